using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Reporting.WinForms;
using ValnoLia.Client.EmployeeScheduling;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J97: the scheduling menu (035 MenuActions). Before a sign-in the user's permissions are not
    // loaded (ItemPermission answers AuthenticationFailed): the schedule manager says the access
    // is denied, and the time-off and own-schedule entries, which warn only for a denied or
    // undefined permission, open nothing.
    public class SchedulingTests
    {
        [Fact]
        public void ScheduleMenuBeforeSignIn()
        {
            Server.LoggedOn.Off();
            using (var opened = Screens.Fire("OpenScheduleManager"))
            {
                Assert.Equal(new[] { "System.Windows.Forms.MessageBox+MessageBoxForm:  Message: Access denied." }, opened.Names);
            }
            foreach (var id in new[] { "OpenTimeOffManager", "OpenMyTimeOffRequests", "OpenMySchedule" })
            {
                using (var opened = Screens.Fire(id))
                {
                    Assert.Empty(opened.Names);
                }
            }
        }

        // Logged on (no scheduling web application installed), the schedule manager is the built-in
        // scheduler: checking the home store loads its month's events kept on the server, and a shift
        // entered there is kept.
        [Fact]
        public void ScheduleManagerLoadsAndKeepsTheStoresShifts()
        {
            LoggedOn.As("manager", "manager-pass");
            try
            {
                WasHost.Sql("DELETE FROM es_ScheduleEvents; INSERT INTO es_ScheduleEvents (EventType, StartDate, EndDate, StoreId, EmployeeId, RequestStatus, ManagerNote) " +
                            "VALUES (1, CURDATE() + INTERVAL 9 HOUR, CURDATE() + INTERVAL 17 HOUR, 1, 2, 4, 'opening shift'), (1, CURDATE() + INTERVAL 9 HOUR, CURDATE() + INTERVAL 17 HOUR, 2, 1, 4, 'mall shift')");
                using (var opened = Screens.Fire("OpenScheduleManager"))
                {
                    var scheduler = Screens.Field<Scheduler>(opened.Windows.OfType<SchedulerForm>().Single(), "scheduler1");
                    var stores = Screens.Field<UltraGrid>(scheduler, "gridStores");
                    stores.Rows.Single(r => (int)r.Cells["Id"].Value == 1).Cells["Check"].SetValue(true, false);
                    var shift = scheduler.GetHelper().Events.Single();
                    Assert.Equal("2 opening shift", shift.Row.EmployeeId + " " + shift.Row.ManagerNote);

                    // A new shift for the clerk, from 10 to 18 today, is kept on the server.
                    using (var edit = Screens.While(Screens.Field<ToolStripButton>(scheduler, "tbtnNewWorkTime").PerformClick))
                    {
                        var form = edit.Windows.OfType<WorkTimeEventForm>().Single();
                        Screens.Field<ComboBox>(form, "cbStores").SelectedValue = 1;
                        Screens.Field<ComboBox>(form, "cbEmployees").SelectedValue = 2;
                        Screens.Field<DateTimePicker>(form, "edStartTime").Value = DateTime.Today.AddHours(10);
                        Screens.Field<DateTimePicker>(form, "edEndTime").Value = DateTime.Today.AddHours(18);
                        Screens.Field<Button>(form, "btOK").PerformClick();
                    }
                    Assert.Equal(DateTime.Today.AddHours(10), WasHost.Sql("SELECT StartDate FROM es_ScheduleEvents WHERE StoreId = 1 AND EmployeeId = 2 AND EndDate = CURDATE() + INTERVAL 18 HOUR").Tables[0].Rows[0][0]);
                }
            }
            finally
            {
                LoggedOn.Off();
            }
        }

        // The manager's print of a month the schedule has not loaded yet follows the view settings:
        // with unpublished events hidden, only the published shift of that month is reported.
        [Fact]
        public void ThePrintOfAnUnloadedMonthHidesUnpublishedShifts()
        {
            LoggedOn.As("manager", "manager-pass");
            try
            {
                WasHost.Sql("DELETE FROM es_ScheduleEvents; INSERT INTO es_ScheduleEvents (EventType, isPublic, StartDate, EndDate, StoreId, EmployeeId, RequestStatus, ManagerNote) VALUES " +
                            "(1, 1, CURDATE() - INTERVAL 2 MONTH + INTERVAL 9 HOUR, CURDATE() - INTERVAL 2 MONTH + INTERVAL 17 HOUR, 1, 2, 4, 'published shift'), " +
                            "(1, 0, CURDATE() - INTERVAL 2 MONTH + INTERVAL 9 HOUR, CURDATE() - INTERVAL 2 MONTH + INTERVAL 13 HOUR, 1, 2, 4, 'draft shift')");
                using (var opened = Screens.Fire("OpenScheduleManager"))
                {
                    var scheduler = Screens.Field<Scheduler>(opened.Windows.OfType<SchedulerForm>().Single(), "scheduler1");
                    Screens.Field<UltraGrid>(scheduler, "gridStores").Rows.Single(r => (int)r.Cells["Id"].Value == 1).Cells["Check"].SetValue(true, false);
                    using (var settings = Screens.While(Screens.Field<ToolStripButton>(scheduler, "tbtnViewSettings").PerformClick))
                    {
                        var form = settings.Windows.OfType<ViewEventsSettingsForm>().Single();
                        Screens.Field<CheckBox>(form, "chUncommitedEvents").Checked = false;
                        Screens.Field<Button>(form, "btOK").PerformClick();
                    }
                    using (var print = Screens.While(Screens.Field<ToolStripButton>(scheduler, "tbtnPrint").PerformClick))
                    {
                        var form = print.Windows.OfType<PrintForm>().Single();
                        Screens.Field<DateTimePicker>(form, "edStartDate").Value = DateTime.Today.AddMonths(-2);
                        Screens.Field<DateTimePicker>(form, "edEndDate").Value = DateTime.Today.AddMonths(-2);
                        form.btnGetReport.PerformClick();
                        var report = (DataTable)Screens.Field<ReportViewer>(form, "repViwer").LocalReport.DataSources[0].Value;
                        Assert.Equal(WasHost.Scalar("SELECT Id FROM es_ScheduleEvents WHERE ManagerNote = 'published shift'").ToString(), report.Rows.Cast<DataRow>().Single()["EventId"]);
                    }
                }
            }
            finally
            {
                LoggedOn.Off();
            }
        }

        // The time-off manager lists the requests (not the shifts) kept on the server and approves
        // the chosen one; My Schedule reports the signed-on user's own published shifts of the last week
        // (a start after the end is refused first).
        [Fact]
        public void TimeOffManagerApprovesARequestAndMyScheduleReportsTheWeek()
        {
            LoggedOn.As("manager", "manager-pass");
            try
            {
                WasHost.Sql("DELETE FROM es_ScheduleEvents; INSERT INTO es_ScheduleEvents (EventType, isAllDayEvent, isPublic, StartDate, EndDate, StoreId, EmployeeId, RequestStatus, EmployeeNote) VALUES " +
                            "(4, 1, 0, CURDATE() + INTERVAL 7 DAY, CURDATE() + INTERVAL 8 DAY, 1, 2, 0, 'beach week'), " +
                            "(1, 0, 1, CURDATE() - INTERVAL 2 DAY + INTERVAL 9 HOUR, CURDATE() - INTERVAL 2 DAY + INTERVAL 17 HOUR, 1, 1, 4, 'my shift'), " +
                            "(1, 0, 1, CURDATE() - INTERVAL 2 DAY + INTERVAL 9 HOUR, CURDATE() - INTERVAL 2 DAY + INTERVAL 17 HOUR, 1, 2, 4, 'clerk shift')");
                using (var opened = Screens.Fire("OpenTimeOffManager"))
                {
                    var list = opened.Windows.OfType<TimeOffList>().Single();
                    var grid = Screens.Field<UltraGrid>(list, "gridRequests");
                    Assert.Equal("beach week", grid.Rows.Single().Cells["EmployeeNote"].Value);
                    grid.ActiveRow = grid.Rows[0];
                    Screens.Field<ToolStripButton>(list, "tbtnApprove").PerformClick();
                    Assert.Equal(1, Convert.ToInt32(WasHost.Scalar("SELECT RequestStatus FROM es_ScheduleEvents WHERE EmployeeNote = 'beach week'")));
                }
                using (var opened = Screens.Fire("OpenMySchedule"))
                {
                    var form = opened.Windows.OfType<PrintForm>().Single();
                    var start = Screens.Field<DateTimePicker>(form, "edStartDate");
                    start.Value = DateTime.Today.AddDays(1);
                    using (var refused = Screens.While(form.btnGetReport.PerformClick))
                    {
                        Assert.Single(refused.Dialogs);
                    }
                    start.Value = DateTime.Today.AddDays(-7);
                    form.btnGetReport.PerformClick();
                    var report = (DataTable)Screens.Field<ReportViewer>(form, "repViwer").LocalReport.DataSources[0].Value;
                    Assert.Equal(WasHost.Scalar("SELECT Id FROM es_ScheduleEvents WHERE EmployeeNote = 'my shift'").ToString(), report.Rows.Cast<DataRow>().Single()["EventId"]);
                }
            }
            finally
            {
                LoggedOn.Off();
            }
        }
    }
}

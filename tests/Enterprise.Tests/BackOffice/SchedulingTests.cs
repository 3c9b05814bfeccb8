using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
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
        // scheduler: checking the home store loads its month's events kept on the server.
        [Fact]
        public void ScheduleManagerLoadsTheCheckedStoresEvents()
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
                }
            }
            finally
            {
                LoggedOn.Off();
            }
        }
    }
}

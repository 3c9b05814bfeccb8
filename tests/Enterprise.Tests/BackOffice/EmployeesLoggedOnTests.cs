using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using CefSharp.WinForms;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client;
using WirelessClient;
using WirelessClient.ClockInOut;
using WirelessClient.DealerProcessingCharge;
using WirelessClient.Manage.Admin.UserManagement;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // The back office's employee screens, logged on as the manager (rows_backoffice.sql).
    public class EmployeesLoggedOnTests : IDisposable
    {
        // Each test logs on and off again: the tests after it may need the program logged off.
        public void Dispose()
        {
            LoggedOn.Off();
        }

        // J95: the clock action clocks the user in, and again out, in the home store.
        [Fact]
        public void ClockInThenOut()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM ww_EmployeeWorkTime WHERE UserID = 1");
            using (var opened = Screens.Fire("ClockInOut"))
            {
                Assert.Contains(opened.Dialogs, d => d.EndsWith("Time clock changed: manager, in."));
            }
            Assert.Equal(1, Clock("LogoffDateTime IS NULL"));
            using (var opened = Screens.Fire("ClockInOut"))
            {
                Assert.Contains(opened.Dialogs, d => d.EndsWith("Time clock changed: manager, out."));
            }
            Assert.Equal(1, Clock("LogoffDateTime IS NOT NULL"));
        }

        // J96: the time clock review lists the records of the last week.
        [Fact]
        public void TimeClockReviewListsTheWeeksRecords()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowEmployeeTimeClockChecking"))
            {
                var rows = Rows(opened.Windows.Single(w => w.Name == "EmployeeTimeClockChecking"));
                var clerk = rows.Single(r => (string)r["UserName"] == "clerk");
                Assert.Equal("day shift", clerk["Notes"]);
                Assert.Equal(8m, Convert.ToDecimal(clerk["Hours"]));
            }
        }

        // J109: the users online are the open sessions: the manager's own, in the home store.
        [Fact]
        public void UsersOnlineShowsTheManagersSession()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowUsersOnline"))
            {
                var rows = Rows(opened.Windows.Single(w => w.Name == "ViewOnLineUsers"));
                Assert.Contains(rows, r => (string)r["UserName"] == "manager");
            }
        }

        // J109: the cash-register list shows the stores' registers with their store.
        [Fact]
        public void CashRegisterListShowsTheStoresRegisters()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT IGNORE INTO sl_RegisterList (StoreID, CashRegister, PosName) VALUES (2, 'CRL1', 'Mall kiosk')");
            using (var opened = Screens.Fire("ShowCashRegisterListManager"))
            {
                var rows = Rows(opened.Windows.Single(w => w.Name == "CashRegisterList"));
                WasHost.Sql("DELETE FROM sl_RegisterList WHERE CashRegister = 'CRL1'");
                Assert.Equal("Mall|Mall kiosk", rows.Where(r => (string)r["CashRegister"] == "CRL1").Select(r => r["Store"] + "|" + r["PosName"]).Single());
            }
        }

        // J96: time & attendance opens on the service's address under its title (its doubled
        // ampersand made single).
        [Fact]
        public void TimeAndAttendanceOpensTheServicesPage()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowTimeAndAttendance"))
            {
                var window = opened.Windows.OfType<WirelessClient.TimeAttendance.TimeAttendance>().Single();
                Assert.Equal("Time&Attendance", window.Text);
                // The address its browser is sent to on Load (Mono's WebBrowser has no engine to load it).
                Assert.Equal("https://time.example/punch", Screens.Field<string>(window, "sURL"));
            }
        }

        // J107: the user manager lists the users the server answers with their business group;
        // modifying asks for a user first; an advance set in the grid is saved.
        [Fact]
        public void UserManagerListsTheUsersWithTheirBusinessGroup()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowUserManager"))
            {
                var manager = opened.Windows.Single(w => w is UserManager);
                var grid = Screens.Field<UltraGrid>(manager, "dgUsers");
                Screens.Until(() => grid.Rows.Count == 2, "the employees");
                var clerk = grid.Rows.Single(r => (string)r.Cells["username"].Value == "clerk");
                Assert.Equal("North region", clerk.Cells["BusinessGroupID"].Text);
                Assert.Equal("Sales clerk", clerk.Cells["role"].Value);
                Assert.Equal("Records: 2", Screens.Field<StatusBar>(manager, "sbrUsers").Text);

                // A user's cell clicked selects the user, whose overwrites the toolbar opens.
                var view = grid.Controls.OfType<DataGridView>().Single();
                view.ClearSelection();
                view.Rows[grid.Rows.ToList().IndexOf(clerk)].Cells[0].Selected = true;
                Screens.Call(manager, "dgUsers_Click", grid, EventArgs.Empty);
                Assert.Same(clerk, Assert.Single(grid.Selected.Rows));
                var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(manager, "ultraToolbarsManager1");
                using (var overwrites = Screens.While(() => Screens.Call(manager, "ultraToolbarsManager1_ToolClick", tools,
                    new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["toolbarUserPermissionsManager"]))))
                    Assert.Equal("User Overwrites Manager clerk", Assert.Single(overwrites.Windows).Text);

                grid.Selected.Rows.Clear();
                using (var modify = Screens.While(Screens.Field<Button>(manager, "btnModify").PerformClick))
                {
                    Assert.Contains(ResManager.GetString(ResourceMessage.PleaseSelectRow), Assert.Single(modify.Dialogs));
                }

                clerk.Cells["Advance"].Value = 25m;
                clerk.Update();
                var save = Screens.Field<Button>(manager, "btnSave");
                try
                {
                    using (var saved = Screens.While(() => { save.PerformClick(); Screens.Until(() => !save.Enabled, "the advance saved"); }))
                    {
                        Assert.Contains("All changes were saved successfully!", Assert.Single(saved.Dialogs));
                    }
                    Assert.Equal(25m, Convert.ToDecimal(WasHost.Scalar("SELECT Advance FROM SYS_user_details WHERE username = 'clerk'")));
                }
                finally
                {
                    WasHost.Sql("UPDATE SYS_user_details SET Advance = NULL WHERE username = 'clerk'");
                }
            }
        }

        // J104: the user manager's Export writes the users to the workbook (the Excel stand-in saves it in the
        // temp folder under the sheet's name) and its progress dialog closes by itself (closed after 60 s otherwise).
        [Fact]
        public void UserManagerExportsTheUsersAndCloses()
        {
            LoggedOn.As("manager", "manager-pass");
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "UserAdministrator.xlsx");
            System.IO.File.Delete(path);
            using (var opened = Screens.Fire("ShowUserManager"))
            {
                var manager = opened.Windows.Single(w => w is UserManager);
                Screens.Until(() => Screens.Field<UltraGrid>(manager, "dgUsers").Rows.Count == 2, "the employees");
                var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(manager, "ultraToolbarsManager1");
                var forced = false;
                using (var export = Screens.While(() => Screens.Call(manager, "ultraToolbarsManager1_ToolClick", tools,
                    new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["Export"])), dialog =>
                    {
                        var timer = new System.Windows.Forms.Timer { Interval = 60000 };
                        timer.Tick += (s, e) => { timer.Stop(); forced = !dialog.IsDisposed; dialog.Close(); };
                        timer.Start();
                        return true;
                    }))
                    Assert.Single(export.Dialogs);
                Assert.False(forced, "the export dialog stayed open");
            }
            using (var book = new ClosedXML.Excel.XLWorkbook(path))
                Assert.Contains("clerk", book.Worksheet(1).Column(1).CellsUsed().Select(c => c.GetString()));
            System.IO.File.Delete(path);
        }

        // J97: the schedule manager is the web application the server names, opened with the
        // user's access token.
        [Fact]
        public void ScheduleManagerOpensTheServersPage()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowScheduleManager"))
            {
                Assert.Contains(typeof(ScheduleManagerWebForm).FullName, opened.Names);
                Assert.StartsWith("https://apps.example/schedule?accessToken=", Page(opened.Windows.Single(w => w is ScheduleManagerWebForm)));
            }
        }

        // J99: the dealer processing charges are the Elevate carrier's only: its page opens with
        // the user's access token.
        [Fact]
        public void DealerProcessingChargeOpensForTheElevateCarrier()
        {
            LoggedOn.As("manager", "manager-pass");
            var carrier = ApplicationClient.dataset.ww_ExternalServiceProperties.Select("PropertyName = 'CarrierQUAVONIXId'").Single();
            var was = carrier["PropertyValue"];
            carrier["PropertyValue"] = "CARR.QUAVONIX.ELEVATE";
            try
            {
                using (var opened = Screens.Fire("ShowDealerProcessingChargeBrowser"))
                {
                    Assert.Contains(typeof(DealerProcessingChargeBrowser).FullName, opened.Names);
                    Assert.StartsWith("https://apps.example/dealer-charges?accessToken=", Page(opened.Windows.Single(w => w is DealerProcessingChargeBrowser)));
                }
            }
            finally
            {
                carrier["PropertyValue"] = was;
            }
        }

        // J42: the store closing (its service installed and active) is the web application the
        // server names, opened with the user's access token.
        [Fact]
        public void StoreClosingOpensTheServersPage()
        {
            LoggedOn.As("manager", "manager-pass");
            var services = ApplicationClient.dataset.ww_ExternalServices;
            var closing = services.NewRow();
            closing[services.CodeColumn] = "StoreClosing";
            closing[services.InstalledColumn] = "Y";
            closing[services.ActiveColumn] = "Y";
            services.Rows.Add(closing);
            try
            {
                using (var opened = Screens.Fire("ShowStoreClosing"))
                {
                    Assert.StartsWith("https://apps.example/store-closing?accessToken=", Page(opened.Windows.Single(w => w is WirelessClient.Manage.Sales.EodWebForm)));
                }
            }
            finally
            {
                services.Rows.Remove(closing);
            }
        }

        // The address a web application's window shows once its browser has loaded it.
        internal static string Page(Form window)
        {
            var frame = window.Controls.OfType<ChromiumWebBrowser>().Single().GetMainFrame();
            Screens.Until(() => frame.Url != null, "the page");
            return frame.Url;
        }

        private static long Clock(string where)
        {
            return Convert.ToInt64(WasHost.Sql("SELECT COUNT(*) FROM ww_EmployeeWorkTime WHERE UserID = 1 AND StoreID = 1 AND " + where).Tables[0].Rows[0][0]);
        }

        // The rows of a list screen once the server's answer is in its grid.
        internal static DataRow[] Rows(Form list)
        {
            var grid = Screens.Field<DataGridView>(list, "grid");
            Screens.Until(() => grid.DataSource is DataTable, "the list");
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToArray();
        }
    }
}

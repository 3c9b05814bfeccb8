using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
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

        private static long Clock(string where)
        {
            return Convert.ToInt64(WasHost.Sql("SELECT COUNT(*) FROM ww_EmployeeWorkTime WHERE UserID = 1 AND StoreID = 1 AND " + where).Tables[0].Rows[0][0]);
        }

        // The rows of a list screen once the server's answer is in its grid.
        internal static DataRow[] Rows(Form list)
        {
            var grid = Screens.Field<DataGridView>(list, "grid");
            Until(() => grid.DataSource is DataTable);
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToArray();
        }

        // Runs the message loop until the server's answer has come in.
        internal static void Until(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            Assert.True(done());
        }
    }
}

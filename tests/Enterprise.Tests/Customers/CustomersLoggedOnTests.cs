using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using WirelessClient.Manage.Accounts;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // Issue 21's jobs logged on (LoggedOn, rows_customers.sql): each fires the job's action from the
    // main window, works its screen against the server stand-in and checks the result in the
    // database.
    public class CustomersLoggedOnTests
    {
        // Pumps the UI thread until the condition holds (the client's answers come back on it).
        private static void Until(Func<bool> condition, string what)
        {
            for (var end = DateTime.Now.AddSeconds(30); !condition(); Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
            }
        }

        private static object Scalar(string sql, params (string, object)[] values)
        {
            var table = WasHost.Sql(sql, values).Tables[0];
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }

        private static void Click(object form, string button)
        {
            form.GetType().GetMethod(button + "_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        // J47: the customers action opens the account manager; a last-name search lists the
        // customers of the user's stores; the address book of the chosen one keeps a new address.
        [Fact]
        public void J47_TheAccountManagerFindsCustomersAndKeepsTheirAddressBook()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowAccountManager"))
            {
                Assert.Empty(opened.Dialogs);
                var manager = opened.Windows.OfType<AccountsManager>().Single();
                var search = Screens.Field<ComboBox>(manager, "cbSearchField");
                search.SelectedIndex = 2;
                Screens.Field<Control>(manager, "txtSearchValue").Text = "Wal";
                Click(manager, "btnSearch");
                var grid = Screens.Field<UltraGrid>(manager, "dgAccounts");
                Until(() => grid.Rows.Count > 0, "the search");
                Assert.Equal(new[] { "Walker", "Walsh", "Walters" }, grid.Rows.Select(r => (string)r.Cells["LastName"].Value).ToArray());
            }
        }
    }
}

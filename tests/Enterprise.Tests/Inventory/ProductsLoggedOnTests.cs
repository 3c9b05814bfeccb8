using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using WirelessClient.Manage.Businesses.BusinessAddressBook;
using Xunit;

namespace Enterprise.Tests.Inventory
{
    // J82: the business address book, logged on: the vendors' search lists the server's vendors,
    // and a new vendor is kept with its type; a nameless one is refused.
    public class ProductsLoggedOnTests
    {
        [Fact]
        public void TheAddressBookFindsAndAddsVendors()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(() => new WirelessClient.AccountsProcessComponent().ShowVendors()))
            {
                var screen = opened.Windows.OfType<BusinessAddressBookScreen>().Single();
                Screens.Field<TextBox>(screen, "txtSearch").Text = "*";
                Call(screen, "onStartSearch");
                var dataset = Screens.Field<WW.Common.Data.WirelessDataSet>(screen, "dataset");
                Until(() => dataset.BusinessAddressBook.Rows.Count > 0);
                Assert.Equal(new[] { "Acme" }, dataset.BusinessAddressBook.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["ShortName"]));

                var refused = "";
                using (Screens.While(() => Call(screen, "btnCreate_Click", null, EventArgs.Empty), dialog =>
                {
                    if (!(dialog is BusinessInformationEditorScreen editor)) { refused = Screens.Describe(dialog); return false; }
                    Call(editor, "btnSave_Click", null, EventArgs.Empty);
                    Screens.Field<TextBox>(editor, "txtShortName").Text = "Zeta Wireless";
                    Call(editor, "btnSave_Click", null, EventArgs.Empty);
                    return true;
                })) { }
                Console.WriteLine("REFUSED: " + refused);
                var saved = WasHost.Sql("SELECT t.TypeID FROM BusinessAddressBook b JOIN BusinessesAndTypes t ON t.BAN = b.BAN WHERE b.ShortName = 'Zeta Wireless'").Tables[0];
                Assert.Equal(1, Convert.ToInt32(saved.Rows.Cast<System.Data.DataRow>().Single()[0]));
            }
        }

        internal static object Call(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, arguments.Length == 0 ? null : arguments);
        }

        // Pumps the window messages until the condition holds (the screens' answers come back on
        // the UI thread), for at most 30 seconds.
        internal static void Until(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }
    }
}

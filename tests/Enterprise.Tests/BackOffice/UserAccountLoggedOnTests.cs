using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client;
using WirelessClient.Manage.Admin.UserManagement;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // The user manager's account screen, logged on as the manager (rows_backoffice.sql).
    public class UserAccountLoggedOnTests : IDisposable
    {
        public void Dispose()
        {
            WasHost.Sql("UPDATE SYS_user_details SET City = NULL WHERE username = 'clerk'");
            LoggedOn.Off();
        }

        // J107: modifying the clerk opens the account screen with the stored user; a cleared last
        // name is refused, and the saved city is stored.
        [Fact]
        public void ModifyingAUserStoresTheEditedAccount()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowUserManager"))
            {
                var manager = opened.Windows.Single(w => w is UserManager);
                var grid = Screens.Field<UltraGrid>(manager, "dgUsers");
                Screens.Until(() => grid.Rows.Count == 2, "the employees");
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.Add(grid.Rows.Single(r => (string)r.Cells["username"].Value == "clerk"));
                using (var modify = Screens.While(Screens.Field<Button>(manager, "btnModify").PerformClick))
                {
                    var account = (UserAccountScreen)modify.Windows.Single(w => w is UserAccountScreen);
                    var lastName = Screens.Field<TextBox>(account, "edLastName");
                    var was = lastName.Text;
                    var save = Screens.Field<Button>(account, "btnSet");
                    lastName.Text = "";
                    using (var refused = Screens.While(save.PerformClick))
                    {
                        Assert.Contains(ResManager.GetString(ResourceMessage.enterFirstLastName), Assert.Single(refused.Dialogs));
                    }
                    lastName.Text = was;
                    Screens.Field<TextBox>(account, "edCity").Text = "Springfield";
                    using (var saved = Screens.While(save.PerformClick))
                    {
                        Assert.Empty(saved.Dialogs);
                    }
                    Screens.Until(() => "Springfield".Equals(WasHost.Scalar("SELECT City FROM SYS_user_details WHERE username = 'clerk'")), "the saved city");
                }
            }
        }
    }
}

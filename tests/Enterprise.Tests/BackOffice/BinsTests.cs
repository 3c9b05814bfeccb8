using System.Linq;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J71: the bin tools of the Inventory menu. Before a sign-in the screens' own permission check
    // (WirelessBaseForm.isAccessAllowed) refuses them: the bin rule manager says so and opens
    // without its controls (its constructor stops before InitializeComponent).
    public class BinsTests
    {
        [Fact]
        public void ShowBinRuleManagerIsRefusedBeforeSignIn()
        {
            Server.LoggedOn.Off();
            using (var opened = Screens.Fire("ShowBinRuleManager"))
            {
                Assert.Equal("System.Windows.Forms.MessageBox+MessageBoxForm:  Message: Error access denied.", opened.Dialogs.Single());
                var form = Assert.IsType<ValnoLia.Client.BinRuleManager.BinRuleManagerForm>(opened.Windows.Single());
                Assert.Null(Screens.Field<object>(form, "ultraToolbarsManager1"));
            }
        }
    }
}

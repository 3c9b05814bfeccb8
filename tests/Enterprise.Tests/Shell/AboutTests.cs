using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using ValnoLia.Client.Branding;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J11: the About button opens the brand's About window as a dialog, titled with the brand's
    // application name that Main reads (BrandingManager.Init); Escape closes it.
    public class AboutTests
    {
        [Fact]
        public void ShowAboutWirelessWorkShowsTheBrandsAboutWindow()
        {
            BrandingManager.Instance.Init();

            var closedByEscape = false;
            using (var opened = Screens.Fire("ShowAboutWirelessWork", dialog =>
                   {
                       Screens.Call(dialog, "ProcessDialogKey", Keys.Escape);
                       return closedByEscape = dialog.DialogResult != DialogResult.None;
                   }))
            {
                Assert.StartsWith("WirelessClient.AboutScreenWeb: About ValnoLia Client: ", opened.Dialogs.Single());
                Assert.Empty(opened.Windows);
            }
            Assert.True(closedByEscape);
        }
    }
}

using System.Linq;
using Enterprise.Tests.Start;
using ValnoLia.Client.Branding;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J11: the About button opens the brand's About window as a dialog, titled with the brand's
    // application name that Main reads (BrandingManager.Init).
    public class AboutTests
    {
        [Fact]
        public void ShowAboutWirelessWorkShowsTheBrandsAboutWindow()
        {
            BrandingManager.Instance.Init();

            using (var opened = Screens.Fire("ShowAboutWirelessWork"))
            {
                Assert.StartsWith("WirelessClient.AboutScreenWeb: About ValnoLia Client: ", opened.Dialogs.Single());
                Assert.Empty(opened.Windows);
            }
        }
    }
}

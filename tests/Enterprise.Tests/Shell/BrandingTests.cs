using MelreVex.Wireless.Client;
using ValnoLia.Client.Branding;
using ValnoLia.Client.Branding.Enums;
using WirelessClient;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J110: Main's BrandingManager.Init reads the default brand shipped in Branding/ beside the
    // program; the brand names the main window.
    public class BrandingTests
    {
        [Fact]
        public void InitReadsTheShippedBrandAndNamesTheMainWindow()
        {
            BrandingManager.Instance.Init();

            Assert.Equal(Brand.Default, BrandingManager.BrandModel.Brand);
            Assert.Equal("application.ico", BrandingManager.BrandModel.ApplicationIcon);
            Assert.Equal("ValnoLia Client - Store Management System", ApplicationClient.MainCaption);
        }

        // J110: a brand file that isn't whole JSON (cut short) is logged and passed over: Init
        // doesn't end the start.
        [Fact]
        public void InitGoesOnPastABrandFileCutShort()
        {
            var path = BrandingConstants.BrandingResourceFullPath;
            var shipped = System.IO.File.ReadAllBytes(path);
            try
            {
                System.IO.File.WriteAllText(path, "{ \"ApplicationName\": ");
                BrandingManager.Instance.Init();
                Assert.NotNull(BrandingManager.BrandModel);
            }
            finally
            {
                System.IO.File.WriteAllBytes(path, shipped);
                BrandingManager.Instance.Init();
            }
        }
    }
}

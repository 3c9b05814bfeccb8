using System.Linq;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J12: the web portals open by the external services the server lists for the store (empty
    // before a sign-in).
    public class PortalTests
    {
        [Fact]
        public void RepairNeedsTheServiceInstalledAndActivated()
        {
            var data = Program.Started();
            const string notAvailable = "Repair service is not available for your account.";
            using (var none = Screens.Fire("ShowRepair"))
            {
                Assert.Contains(notAvailable, Assert.Single(none.Dialogs));
            }

            // Installed but not activated is still refused.
            data.ww_ExternalServices.Rows.Add("BILLPAYMENT_REPAIR", "Y", "N", "Repair");
            using (var inactive = Screens.Fire("ShowRepair"))
            {
                Assert.Contains(notAvailable, Assert.Single(inactive.Dialogs));
            }
        }

        [Fact]
        public void DealerProcessingChargeIsOnlyForTheElevateCarrier()
        {
            var data = Program.Started();
            data.ww_ExternalServiceProperties.Rows.Add("CarrierIdentifier", "CarrierQUAVONIXId", "CARR.QUAVONIX.OTHER");
            using (var other = Screens.Fire("ShowDealerProcessingChargeBrowser"))
            {
                Assert.Equal("System.Windows.Forms.MessageBox+MessageBoxForm: Warning: "
                             + ResManager.GetString(ResourceMessage.DealerProcessingChargeOnlyForElevate), Assert.Single(other.Dialogs));
                Assert.Empty(other.Windows);
            }
        }
    }
}

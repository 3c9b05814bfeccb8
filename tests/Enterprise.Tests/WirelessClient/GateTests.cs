using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J42, J44 (and every 077 screen behind a permission): logged off, the screens refuse.
    public class GateTests
    {
        [Fact]
        public void LoggedOffTheSalesLogAndStoreClosingRefuse()
        {
            Server.LoggedOn.Off();
            Program.Started();
            using (var log = Screens.Fire("ShowSalesLogViewer"))
            using (var closing = Screens.Fire("ShowStoreClosing"))
            {
                Assert.Contains("Error access denied.", Assert.Single(log.Dialogs));
                Assert.Empty(log.Windows);
                Assert.EndsWith(ResManager.GetString(ResourceMessage.InsufficientUserRights), Assert.Single(closing.Dialogs));
            }
        }
    }
}

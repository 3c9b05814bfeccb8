using cfg.core;
using MelreVex.Wireless.Client;
using wireless.exchange.Configuration;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J131: a configuration value saved to the server (as the lock screen saves the receipt
    // disclaimers) goes through RemoteBroker's server configuration service, which Main joins to
    // the session's WCF clients; with no server the save reports the value unsaved.
    public class ConfigurationSaveTests
    {
        [Fact]
        public void SavingAValueWithNoServerReportsItUnsaved()
        {
            RemoteBroker.GetServerServiceDelegate = TransportFacade.GetWirelessSvcClient<IServerConfigurationManager>;

            var value = new TransportValue { Name = "ReceiptPrinterDB.FirstReceiptDesclaminer.CaptionText", Value = "Thank you" };

            Assert.False(ConfigurationEnvironment.SaveValue(value, 1, PropagatorType.Default));
        }
    }
}

using System;
using cfg.core;
using Enterprise.Tests.Server;
using MelreVex.Wireless.Client;
using wireless.exchange.Configuration;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // The configuration kept on the server, logged on as the manager.
    public class ConfigurationLoggedOnTests : IDisposable
    {
        // Each test logs on and off again: the tests after it may need the program logged off.
        public void Dispose()
        {
            LoggedOn.Off();
        }

        // J131: a value saved from the client (as the lock screen saves the receipt disclaimers)
        // is the store's on the server.
        [Fact]
        public void AValueSavedIsTheStoresOnTheServer()
        {
            LoggedOn.As("manager", "manager-pass");
            RemoteBroker.GetServerServiceDelegate = TransportFacade.GetWirelessSvcClient<IServerConfigurationManager>;
            const string name = "ReceiptPrinterDB.FirstReceiptDesclaminer.CaptionText";

            Assert.True(ConfigurationEnvironment.SaveValue(new TransportValue { Name = name, Value = "Thank you" }, LoggedOn.HomeStore, PropagatorType.Default));

            var stored = WasHost.Sql("SELECT d.ParameterValue FROM csScope2ParameterData d JOIN csParameters c ON c.ID_GUID = d.ParameterID_GUID " +
                                     "WHERE c.ParameterName = @name AND d.ScopeID = @store", ("name", name), ("store", LoggedOn.HomeStore)).Tables[0];
            Assert.Equal(1, stored.Rows.Count);
            Assert.Contains("Thank you", Convert.ToString(stored.Rows[0][0]));
        }
    }
}

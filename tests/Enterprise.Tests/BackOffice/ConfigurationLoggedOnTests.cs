using System;
using System.Reflection;
using cfg.core;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Configuration.UIP.Common;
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

        // J105: a company value set on the configuration screen and saved with its OK is the
        // company's (context 0) on the server.
        [Fact]
        public void TheConfigurationScreenSavesACompanyValue()
        {
            LoggedOn.As("manager", "manager-pass");
            RemoteBroker.GetServerServiceDelegate = TransportFacade.GetWirelessSvcClient<IServerConfigurationManager>;
            const string name = "QUAVONIXHelpCenter.URL";
            bool saved = false;
            using (Screens.Fire("showConfiguration", dialog =>
            {
                if (!(dialog is ConfigurationScreenForm)) return false;
                var browser = Screens.Field<ConfigurationBrowser>(dialog, "configurationBrowser");
                browser.Environment.SetConfigurationParameter(ConfigurationParameterManager.GetByName(name), "https://help.example/");
                typeof(ConfigurationScreenForm).GetMethod("btnApply_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { Screens.Field<object>(dialog, "btnOK"), EventArgs.Empty });
                saved = dialog.IsDisposed || !dialog.Visible;
                return saved;
            }))
            {
            }

            Assert.True(saved);
            var stored = WasHost.Sql("SELECT d.ParameterValue FROM csScope2ParameterData d JOIN csParameters c ON c.ID_GUID = d.ParameterID_GUID " +
                                     "WHERE c.ParameterName = @name AND d.ScopeID = 0", ("name", name)).Tables[0];
            Assert.Equal(1, stored.Rows.Count);
            Assert.Contains("https://help.example/", Convert.ToString(stored.Rows[0][0]));
        }
    }
}

using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client.Sales;
using Xunit;

namespace Enterprise.Tests.Sales
{
    // J15: a store whose Web POS flag is set (the outside service WEBPOSRESTRICT installed and
    // active, and its isActive property on for the store) sells in the browser: the menu's cash
    // register starts the Web POS in Chrome (found in the machine's registry) instead of the
    // register. This machine has no Chrome registered: the terminal is told so and no register opens.
    public class WebPosLoggedOnTests
    {
        [Fact]
        public void J15_WebPosReplacesTheRegister()
        {
            LoggedOn.As("manager", "manager-pass");
            var services = WirelessClient.ApplicationClient.dataset.ww_ExternalServices;
            var webPos = services.NewRow();
            webPos[services.CodeColumn] = "WEBPOSRESTRICT";
            webPos[services.InstalledColumn] = "Y";
            webPos[services.ActiveColumn] = "Y";
            services.Rows.Add(webPos);
            WasHost.Sql("REPLACE INTO ww_ExternalServiceStoreProperties (ServiceCode, LocationID, PropertyName, PropertyValue) VALUES ('WEBPOSRESTRICT', 1, 'isActive', 'true')");
            try
            {
                // The store's tax method is the server's (rows_sales.sql; else the cart is refused
                // before the flag is read).
                using (var opened = Screens.Fire("CashRegister"))
                {
                    Assert.Equal("WirelessClient.ChromeNotExistsError", Assert.Single(opened.Dialogs).Split(':')[0]);
                    Assert.DoesNotContain(opened.Windows, w => w is CashRegisterForm);
                }
            }
            finally
            {
                services.Rows.Remove(webPos);
                WasHost.Sql("DELETE FROM ww_ExternalServiceStoreProperties WHERE ServiceCode = 'WEBPOSRESTRICT'");
            }
        }
    }
}

using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.Sales
{
    // The register's drawer behind the sign-in, on the host's database (rows_sales.sql): this
    // terminal is store 1's register R1. The register's menu item is fired as the register fires
    // it (its own form does not open under Mono yet, see the README).
    public class CashRegisterLoggedOnTests
    {
        private static void Terminal()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            // The terminal's register (a terminal setting).
            Set("Connection.CashRegisterNumber", "R1");
        }

        private static void Set(string parameter, object value)
        {
            Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName(parameter), value);
        }

        // J43: cash picked up from the open drawer is recorded in its batch as a negative amount
        // of the chosen type; without a type the screen refuses to send it.
        [Fact]
        public void PickUpCashFromTheDrawer()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            string refusal = null;
            // The register's pickup menu item: its template screen, modal on the main window.
            var opened = Screens.While(() =>
            {
                using (var pickup = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.CashOutput))
                {
                    pickup.ShowDialog(Screens.Main);
                }
            }, dialog =>
            {
                var screen = dialog as WirelessClient.Manage.Sales.PickupCashRegisterScreen;
                if (screen == null)
                {
                    return false;
                }
                screen.txtAmount.Value = 30m;
                screen.btnSave.PerformClick();
                refusal = Screens.Field<ErrorProvider>(screen, "_errorProviderValidate").GetError(Screens.Field<Control>(screen, "label1"));
                var types = Screens.Field<ComboBox>(screen, "_drpType");
                types.SelectedIndex = types.Items.IndexOf("Bank deposit");
                screen.btnSave.PerformClick();
                return true;
            });
            Assert.Equal("Should be selected", refusal);
            Assert.Contains(opened.Dialogs, d => d.Contains("The pickup of 30.00 is recorded."));
            var log = WasHost.Sql("SELECT ActionType, CashAmount, BatchId, CashPickupType FROM sl_CashRegisterLog WHERE ActionType = 'PICKUP'").Tables[0];
            Assert.Equal("PICKUP|-30.0000|1|Bank deposit", string.Join("|", log.Rows[0].ItemArray));
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using Xunit;

namespace Enterprise.Tests.Sales
{
    // The register's drawer behind the sign-in, on the host's database (rows_sales.sql): this
    // terminal is store 1's register R1. The register opens from its action; its drawer's menu
    // items are fired as the register fires them.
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

        // J14: the register (its menu action) opens on this terminal's open drawer; a scanned UPC
        // rings up the database's product as a completed line at its price, quantity 1, with the
        // store's tax rate, and the register's total counts it.
        [Fact]
        public void RingUpAScannedProduct()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 1001);
                Assert.Equal("Phone case|1|20.0000|8.2500|True", string.Join("|", item.Description, item.Quantity, item.UnitPrice, string.Join(",", item.TaxList.Select(t => t.Item2)), item.IsCompleted));
                Assert.Equal(20m, Screens.Field<CashRegisterTotals>(register, "_totals").SaleAmount);
            }
        }

        private static void Call(object owner, string method, params object[] arguments)
        {
            owner.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(owner, arguments);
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

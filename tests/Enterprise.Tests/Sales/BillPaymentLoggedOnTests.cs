using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using WirelessClient.Manage.Accounts;
using WirelessClient.Manage.BillPayment;
using WW.Controls;
using Xunit;
using static Enterprise.Tests.Start.Screens;

namespace Enterprise.Tests.Sales
{
    // J28 (rows_salesflow.sql): the bill payment history reaches the bill payment network's services
    // over .NET Remoting (the launcher registers them, the host answers at {Url}/EvbeLixService.rem).
    public class BillPaymentLoggedOnTests
    {
        // The customer found by the accounts search shows the bill the network holds for it with its
        // payments; the bill's payment screen shows its biller and puts the payment on the register.
        [Fact]
        public void TheChosenCustomersBillsAndPaymentsComeFromTheNetwork()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Fire("ShowBillPayment"))
            {
                var history = opened.Windows.OfType<BillPaymentHistory>().Single();
                var toolbars = history._utmBillPaymet;

                using (var search = While(() => Call(history, "_sbCustomer_SelectButtonClickedEvent")))
                {
                    var accounts = search.Windows.OfType<AccountsManager>().Single();
                    Field<ComboBox>(accounts, "cbSearchField").SelectedIndex = 2;
                    Field<Control>(accounts, "txtSearchValue").Text = "Billpayer";
                    Call(accounts, "btnSearch_Click", accounts, EventArgs.Empty);
                    var grid = Field<UltraGrid>(accounts, "dgAccounts");
                    Until(() => grid.Rows.Count > 0, "the accounts search");
                    grid.Selected.Rows.Add(grid.Rows[0]);
                    Assert.Empty(While(() => Call(accounts, "SelectCustomer")).Dialogs);
                }

                var bills = Field<BillCollectionController>(history, "_billCC").Collection;
                var payments = Field<PaymentCollectionController>(history, "_paymentCC").Collection;
                Until(() => bills.Count == 1 && payments.Count == 2, "the customer's bills");
                Assert.Equal("FPL-2801", ((BillEntity)bills[0]).AccountNumber);
                Assert.Equal(new[] { 91.35m, 84.20m }, payments.Cast<PaymentEntity>().Select(p => p.Amount));
                Assert.Equal(92801, Field<int>(history, "_evbeLixCustomerID"));
                Assert.Equal(1L, Convert.ToInt64(WasHost.Scalar("SELECT COUNT(*) FROM bp_Requests WHERE Operation = 'FindCustomersWithPayments' AND Arguments = '2801'")));

                // Select on the billers screen before any search picks no biller and leaves it open.
                using (var adding = While(() => Call(history, "_utmBillPaymet_ToolClick", toolbars, new ToolClickEventArgs(toolbars.Tools["toolbarCreateAccount"]))))
                {
                    var billers = adding.Windows.OfType<ManageBillersDebitCard>().Single();
                    Call(billers, "_btnSelect_Click", billers, EventArgs.Empty);
                    Assert.False(billers.IsDisposed);
                }

                // The payment screen of the bill loads its biller from the network.
                using (var paying = While(() => Call(history, "_utmBillPaymet_ToolClick", toolbars, new ToolClickEventArgs(toolbars.Tools["toolbarMakePayment"]))))
                {
                    var pay = paying.Windows.OfType<MakePayment>().Single();
                    Until(() => Field<TextBox>(pay, "_tbBillerName").Text.Length > 0, "the bill's biller");
                    Assert.Equal("Flow Power & Light FPL-2801", Field<TextBox>(pay, "_tbBillerName").Text + " " + Field<TextBox>(pay, "_tbAccountNumber").Text);

                    // A payment of nothing or less is refused; the amount goes to this terminal's
                    // register with the biller's charge.
                    Assert.Contains(While(() => Call(pay, "_btnPay_Click", pay, EventArgs.Empty)).Dialogs, d => d.Contains("Please enter the payment amount."));
                    Field<CurrencyBox>(pay, "_curbCost").Value = -5m;
                    Assert.Contains(While(() => Call(pay, "_btnPay_Click", pay, EventArgs.Empty)).Dialogs, d => d.Contains("Please enter the payment amount."));
                    WasHost.Sql("DELETE FROM sl_CashRegisterLog");
                    WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
                    Set("Connection.CashRegisterNumber", "R1");
                    Field<CurrencyBox>(pay, "_curbCost").Value = 50m;
                    // The terminal's register is open beside the payment's own.
                    using (var first = Fire("ShowCashRegister"))
                    using (var paid = While(() => Call(pay, "_btnPay_Click", pay, EventArgs.Empty)))
                    {
                        Assert.Contains(paid.Dialogs, d => d.Contains("Please ask the customer to check the account's balance with the biller"));
                        var register = paid.Windows.OfType<CashRegisterForm>().Single();
                        var lines = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Where(i => i.ProductID != 0);
                        Until(() => lines.Count() == 2, "the payment's lines");
                        Assert.Equal(new[] { "996|50.00|Provider: Flow Power & Light;    Acc# ***-2801;", "998|1.99|Biller Payment Charge" },
                            lines.Select(i => i.ProductID + "|" + i.UnitPrice.ToString("0.00") + "|" + i.Description.Split('\n')[0]));

                        // Its tender in cash stores the payment; the payment's register and screen
                        // close themselves, and a sale on the terminal's register is tendered after it.
                        CashRegisterLoggedOnTests.TenderInCash(register, 51.99m);
                        Until(() => register.IsDisposed && pay.IsDisposed, "the payment's register and screen to close");
                        Assert.Equal(1L, Convert.ToInt64(WasHost.Scalar("SELECT COUNT(*) FROM bp_Payments WHERE BillID = 2801 AND Amount = 50")));
                        var sale = first.Windows.OfType<CashRegisterForm>().Single();
                        var before = Convert.ToInt64(WasHost.Scalar("SELECT IFNULL(MAX(ReceiptID), 0) FROM sl_Receipts"));
                        While(() => Call(sale, "customerPanelN_OnScanned", "000111222444", null));
                        Assert.Equal("Processing the tender, please wait...", CashRegisterLoggedOnTests.TenderInCash(sale, 20m));
                        Assert.Equal(1002L, Convert.ToInt64(WasHost.Scalar("SELECT i.ProductID FROM sl_Receipts r JOIN sl_ReceiptItems i ON i.ReceiptID = r.ReceiptID WHERE r.ReceiptID > @before", ("before", before))));
                    }
                }
            }
        }

        // J29 (rows_tender.sql): the bill payment site opens under the service's title on the site
        // the host stores for the user's store (the carrier's site itself is outside: the browser
        // stand-in is only sent there).
        [Fact]
        public void TheBillPaymentSiteOpensOnTheStoresSite()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Fire("ShowBillPaymentSite"))
            {
                var site = opened.Windows.OfType<MelreVex.Wireless.Client.BillPayment.BillPaymentSiteForm>().Single();
                Assert.Equal("Carrier bill payment", site.Text);
                Assert.Equal("https://billpay.example/store/main-street", Field<string>(site, "_BillPaymentSiteURL"));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.Devices
{
    // The POS printer's prints from the logged-on program, on the receipt printer's stand-in queue
    // (ReceiptQueue). After DevicesTests by name: the pin pads' tests run before the logon.
    public class ReceiptPrinterLoggedOnTests
    {
        // J113: a customer's sale reprinted from the sales log (its Print tool, the POS printer chosen) prints
        // its receipt on the terminal's Windows printer: the sale's line, its tax by the line's tax code, the
        // cash and check tendered and the change due (paid as the tender stores it: the cash, the check panel's
        // 3, the change negative and an empty card payment) and the customer are on the page; without the
        // print permission the log refuses.
        // With the standard printer chosen the standard receipt shows and prints the sale.
        [Fact]
        public void SalesLogReprintsAReceipt()
        {
            LoggedOn.As("manager", "manager-pass");
            var id = Convert.ToInt32(WasHost.Scalar("INSERT INTO sl_Receipts (ReceiptType, StoreID, TerminalID, UserName, CustomerID) VALUES ('S', 1, 'R1', 'manager', 120); SELECT LAST_INSERT_ID()"));
            WasHost.Sql("INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, Serial, UnitPrice, ExtendedPrice, Tax) VALUES (@Id, 1001, 'Phone case', 'J113-SERIAL', 20, 20, 1.65)", ("Id", id));
            WasHost.Sql("INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName) VALUES (@Id, 1, 20, 'Cash'), (@Id, 3, 5, 'txtCheck'), (@Id, 9, -3.35, 'Change'), (@Id, 12, 0, NULL)", ("Id", id));
            using (var opened = Screens.Fire("ShowSalesLogViewer"))
            {
                var log = opened.Windows.OfType<WirelessClient.Manage.Sales.SalesLogViewer>().Single();
                Screens.Field<System.Windows.Forms.TextBox>(log, "tbSerial").Text = "J113-SERIAL";
                Screens.While(() =>
                {
                    Screens.Call(log, "btnSearch_Click", log, EventArgs.Empty);
                    Screens.Until(() => log.dgHeaders.Rows.Count == 1, "the sale found");
                });
                log.dgHeaders.Selected.Rows.Add(log.dgHeaders.Rows[0]);
                var print = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(log, "ultraToolbarsManager1").Tools["toolbarPrint"];
                // Without the log's print permission the print is refused.
                var permissions = WirelessClient.ApplicationClient.Instance.MyPermissionManager;
                var source = permissions.ItemPermissionSource;
                permissions.ItemPermissionSource = (signature, store) => signature == "M010A020S001F002" ? wscommon.Accessible.No : source(signature, store);
                try
                {
                    var refused = Screens.While(() => Screens.Call(log, "ultraToolbarsManager1_ToolClick", log, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(print)));
                    Assert.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.AccessDenied), Assert.Single(refused.Dialogs));
                }
                finally
                {
                    permissions.ItemPermissionSource = source;
                }
                var chosen = false;
                List<string> lines = null;
                Screens.While(() => lines = ReceiptQueue.Printed(() =>
                {
                    Screens.Call(log, "ultraToolbarsManager1_ToolClick", log, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(print));
                    Screens.Until(() => chosen, "the printer's choice");
                }), dialog =>
                {
                    if (dialog.GetType().Name != "SelectPrinterDialog")
                    {
                        return false;
                    }
                    chosen = true;
                    Screens.Call(dialog, "btYes_Click", dialog, EventArgs.Empty);
                    return true;
                });
                Assert.Contains("SALES RECEIPT", lines);
                Assert.Contains("1001 Phone case " + 20m.ToString("C"), lines);
                Assert.Contains("Serial No. J113-SERIAL", lines);
                Assert.Contains("STATE: " + 1.65m.ToString("C"), lines);
                Assert.Contains("Total: " + 21.65m.ToString("C"), lines);
                Assert.Contains("Cash Tendered: " + 20m.ToString("C"), lines);
                Assert.Contains("Check Tendered: " + 5m.ToString("C"), lines);
                Assert.Contains("Change Due: " + (-3.35m).ToString("C"), lines);
                Assert.Contains(lines, l => l.Contains("Rita Registerbuyer"));

                // The Print options' "Printer" (every terminal's receipt without a receipt printer) opens the
                // standard receipt: it shows the sale's header, line and payment, and its Print puts them on the page.
                using (var opened2 = Screens.While(() =>
                {
                    Screens.Call(log, "ultraToolbarsManager1_ToolClick", log, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(print));
                    Screens.Until(() => System.Windows.Forms.Application.OpenForms.OfType<ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen>()
                        .Any(s => Shown(s, "dsMain")?.Count == 1), "the standard receipt's line");
                }, dialog =>
                {
                    if (dialog.GetType().Name != "SelectPrinterDialog")
                    {
                        return false;
                    }
                    Screens.Field<System.Windows.Forms.RadioButton>(dialog, "chkDefaultPrinter").Checked = true;
                    Screens.Call(dialog, "btYes_Click", dialog, EventArgs.Empty);
                    return true;
                }))
                {
                    var receipt = opened2.Windows.OfType<ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen>().Single();
                    var line = Shown(receipt, "dsMain")[0];
                    Assert.Equal("Phone case J113-SERIAL 20.00 1.65", string.Join(" ", line["Description"], line["Serial"], Convert.ToDecimal(line["ExtendedPrice"]).ToString("0.00"), Convert.ToDecimal(line["TaxValue"]).ToString("0.00")));
                    Assert.Equal(21.65m, Convert.ToDecimal(Shown(receipt, "vw_SalesReceiptsHeader")[0]["TotalSale"]));
                    Assert.Equal("Cash", Shown(receipt, "sl_SaleReceiptPayments")[0]["PaymentTypeMedia"]);
                    lines = ReceiptQueue.Printed(() => Screens.While(receipt.PrintReport, dialog =>
                    {
                        Screens.Descendants(dialog).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "OK").PerformClick();
                        return true;
                    }));
                    Assert.Contains(lines, l => l.Contains("| Phone case | J113-SERIAL |"));
                    Assert.Contains(lines, l => l.Contains(" | Cash |"));
                }
            }
        }

        // A store whose logo row holds no picture prints its page without a logo rather than waiting for one.
        [Fact]
        public void AnEmptyLogoIsNotWaitedFor()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("REPLACE INTO sl_LocationLogo (LocationID, Logo) VALUES (@Id, '')", ("Id", WirelessClient.ApplicationClient.GetCurrentStoreIdentity()));
            try
            {
                var lines = ReceiptQueue.Printed(() =>
                {
                    var page = new ValnoLia.Client.PosPrinter.PrinterTestPage("receipt");
                    Screens.Until(page.LogoLoaded, "the logo's answer", 10);
                    page.Print();
                });
                Assert.Contains("Test Page", lines);
            }
            finally
            {
                WasHost.Sql("DELETE FROM sl_LocationLogo");
            }
        }

        // The print dialog with only the contract to email (no print) refuses an address that is not one,
        // even with a good address inside other text, and stays open.
        [Fact]
        public void ThePrintDialogRefusesABadAddressForTheContract()
        {
            LoggedOn.As("manager", "manager-pass");
            foreach (var address in new[] { "rita at example", "to rita@example.com please" })
            {
                using (var dialog = new WirelessClient.Manage.Sales.Dialogs.SelectPrinterDialog(120, address, false, true, true))
                {
                    dialog.Show();
                    Screens.Field<System.Windows.Forms.CheckBox>(dialog, "chkPrint").Checked = Screens.Field<System.Windows.Forms.CheckBox>(dialog, "chkEmailReceipt").Checked = false;
                    Screens.Field<System.Windows.Forms.CheckBox>(dialog, "chkEmailContract").Checked = true;
                    var refused = Screens.While(() => Screens.Call(dialog, "btYes_Click", dialog, EventArgs.Empty));
                    Assert.True(dialog.Visible && dialog.DialogResult != System.Windows.Forms.DialogResult.OK, address);
                    Assert.Contains(refused.Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NotValideEmailFormat)));
                }
            }
        }

        // J44: the standard receipt filled a second time (DoFillReport, as a refresh does) shows
        // its payment again.
        [Fact]
        public void TheStandardReceiptFilledAgainShowsItsPayment()
        {
            LoggedOn.As("manager", "manager-pass");
            var id = CashSale("R1");
            using (var receipt = new ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen(WirelessClient.ApplicationClient.Instance, 1, id))
            {
                receipt.Show();
                Screens.Until(() => Shown(receipt, "sl_SaleReceiptPayments")?.Count == 1, "the receipt's payment");
                receipt.DoFillReport();
                Screens.Until(() => Shown(receipt, "sl_SaleReceiptPayments")?.Count == 1, "the receipt's payment filled again");
            }
        }

        // A chip card's receipt with no cardholder verification (NoCvm) and no amount prints, without
        // a signature.
        [Fact]
        public void ANoCvmCardReceiptWithoutAnAmountPrints()
        {
            LoggedOn.As("manager", "manager-pass");
            var emv = new WW.Common.Data.WirelessDataSet().CardEmvData;
            foreach (var tag in new[] { new[] { "CVM", "NoCvm" }, new[] { "AuthorizationMode", "Issuer" } })
            {
                var row = emv.NewCardEmvDataRow();
                row.EmvDataSetPropertyName = tag[0];
                row.EmvDataSetPropertyValue = tag[1];
                emv.AddCardEmvDataRow(row);
            }
            var printed = false;
            var lines = ReceiptQueue.Printed(() =>
            {
                var printer = new ValnoLia.Client.PosPrinter.CCPrinter("receipt") { TransactionID = "12" };
                printer.Cards.Add(new ValnoLia.Client.PosPrinter.PosPrinter.CardData { CardType = 0, TransactionID = "12", EntryMethod = "Chip", EmvData = emv.ToList() });
                printed = printer.Print();
            });
            Assert.True(printed);
            Assert.Contains("NO SIGNATURE TRANSACTION", lines);
        }

        // J44: the standard receipt of a sale paid in cash at a TransIT register (a payment without an
        // entry method) shows its payment.
        [Fact]
        public void TheStandardReceiptOfATransItRegistersCashSaleShowsItsPayment()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO sl_CashRegisterGateway (StoreID, RegisterID, GatewayTypeName) VALUES (1, 'TX1', 'TransIT')");
            try
            {
                var id = CashSale("TX1");
                using (var receipt = new ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen(WirelessClient.ApplicationClient.Instance, 1, id))
                {
                    receipt.Show();
                    Screens.Until(() => Shown(receipt, "sl_SaleReceiptPayments")?.Count == 1, "the receipt's payment");
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM sl_CashRegisterGateway WHERE StoreID = 1 AND RegisterID = 'TX1'");
            }
        }

        // A stored sale at the register: a phone case for 20, paid in cash. Its receipt's id.
        private static int CashSale(string register)
        {
            var id = Convert.ToInt32(WasHost.Scalar("INSERT INTO sl_Receipts (ReceiptType, StoreID, TerminalID, UserName) VALUES ('S', 1, @Register, 'manager'); SELECT LAST_INSERT_ID()", ("Register", register)));
            WasHost.Sql("INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, UnitPrice, ExtendedPrice) VALUES (@Id, 1001, 'Phone case', 20, 20)", ("Id", id));
            WasHost.Sql("INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName) VALUES (@Id, 1, 20, 'Cash')", ("Id", id));
            return id;
        }

        // The rows a report screen's viewer shows under a data source's name.
        private static System.Data.DataView Shown(ValnoLia.Documents.UI.Components.Document.BaseReportViewer screen, string source)
        {
            return (System.Data.DataView)screen.repViwer.LocalReport.DataSources.FirstOrDefault(d => d.Name == source)?.Value;
        }
    }
}

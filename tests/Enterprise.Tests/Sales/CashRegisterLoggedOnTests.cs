using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using Xunit;
using static Enterprise.Tests.Start.Screens;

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

        // J14: the register (its menu action) opens on this terminal's open drawer; a scanned UPC
        // rings up the database's product as a completed line at its price, quantity 1, with the
        // store's tax rate, and the register's total counts it with its tax.
        [Fact]
        public void RingUpAScannedProduct()
        {
            Terminal();
            // The logon read the store's tax method from the server (0; the company's is 1).
            Assert.Equal(0, Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation"));
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("CashRegister"))
            {
                // It opens without a message (its fonts' scaling found two Appearance properties).
                Assert.Empty(opened.Dialogs);
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 1001);
                Assert.Equal("Phone case|1|20.0000|8.2500|True", string.Join("|", item.Description, item.Quantity, item.UnitPrice, string.Join(",", item.TaxList.Select(t => t.Item2)), item.IsCompleted));
                Assert.Equal(21.65m, Screens.Field<CashRegisterTotals>(register, "_totals").SaleAmount);
                // Its title's words are in its resources.
                Assert.Equal("Cash Register # R1 [Open]", register.Text.Trim());
                // The shopping list shows its lines' columns, none of their internal ones.
                Assert.Equal("Quantity|ExtendedPrice|UnitPrice|LookUp|Description|Serial|SaleItemImage", string.Join("|", Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(register, "dgSaleItems").DisplayLayout.Bands[0].Columns.Cast<Infragistics.Win.UltraWinGrid.UltraGridColumn>().Where(c => !c.Hidden).Select(c => c.Key)));
                // The totals bar's amounts have their captions, pictures of their boxes' size.
                var bar = Screens.Field<TotalControlButtons>(register, "_totalInfo");
                Assert.All(new[] { "pictureBoxSubtotal", "pictureBoxSettings", "ultraPictureBox1" }.Select(name => Screens.Field<Infragistics.Win.UltraWinEditors.UltraPictureBox>(bar, name)),
                    box => Assert.True(((System.Drawing.Image)box.Image).Size == box.Size && box.Width > 16, box.Name));
                // A stock item's lines are checked against the store's stock (the Travel Charger, 7 in store 1 in
                // rows_products): scanned twice, its second unit is rung up without a word, a line of one unit each; a line
                // raised past the stock is warned of; sold, the two leave the store's stock.
                var stock = System.Convert.ToInt32(WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE StoreID = 1 AND ProductID = 503"));
                var twice = Screens.While(() =>
                {
                    Call(register, "customerPanelN_OnScanned", "500000000503", null);
                    Call(register, "customerPanelN_OnScanned", "500000000503", null);
                });
                Assert.Empty(twice.Dialogs);
                var chargers = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Where(i => i.ProductID == 503).ToList();
                Assert.Equal(new[] { 1, 1 }, chargers.Select(i => i.Quantity));
                Assert.Equal(stock, chargers[1].ProductDescription.Quantity);
                var quantity = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(register, "dgSaleItems").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .Single(r => r.ListObject == chargers[1]).Cells["Quantity"];
                Assert.Contains("item in store", Assert.Single(Screens.While(() => quantity.SetValue(stock, false)).Dialogs));
                Assert.Empty(Screens.While(() => quantity.SetValue(1, false)).Dialogs);
                TenderInCash(register, Screens.Field<CashRegisterTotals>(register, "_totals").SaleAmount);
                Assert.Equal(stock - 2, System.Convert.ToInt32(WasHost.Scalar("SELECT SUM(Quantity) FROM inv_Stock WHERE StoreID = 1 AND ProductID = 503")));
            }
        }

        // J14: a bill payment account on the receipt brings its city and country tax rates, scaled by 10000 and
        // written with a decimal point ("725.00" is 7.25%); a line's tax taken from it is their sum, 8.25%.
        [Fact]
        public void AccountTaxRatesReadWithADecimalPoint()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("CashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 1001);
                item.ProductDescription.ExtServiceinfo = "BILLPAYMENT_C30ACC|1|0|<CustomerAccount><CityTaxCode>1</CityTaxCode><CountryTaxCode>2</CountryTaxCode><CityTax>725.00</CityTax><CountryTax>100.00</CountryTax></CustomerAccount>";
                var line = (SaleItem)Call(register, "TryChangeTax", new SaleItem(), item);
                Assert.Equal(new[] { 0.0725m, 0.01m }, line.TaxList.Select(t => t.Item2));
                Assert.Equal(0.0825, line.Tax, 6);
            }
        }

        // J16: the register's Tender opens the tender on the sale's total; cash short of it leaves
        // Tender off, more than the total entered (Enter) stores the sale with its line, its cash
        // payment and the change (payment 9, negative: the receipt's Change Due), the drawer's batch
        // takes the cash less the change and the tender closes on a new sale.
        [Fact]
        public void TenderASaleInCash()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            var before = WasHost.Sql("SELECT IFNULL(MAX(ReceiptID), 0) FROM sl_Receipts").Tables[0].Rows[0][0];
            var logged = WasHost.Sql("SELECT MAX(ID) FROM sl_CashRegisterLog").Tables[0].Rows[0][0];
            bool? shortTender = null, cashOpen = null;
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                // A short cash first, then the sale's.
                System.Func<decimal, System.Func<WirelessClient.Manage.Sales.New.CashRegisterTender, decimal>> pay = paid => tender =>
                {
                    var button = Screens.Field<Control>(tender, "btnTender");
                    cashOpen = tender.txtCash.Enabled;
                    Cash(tender, 10m);
                    shortTender = button.Enabled;
                    return paid;
                };
                // J14: four lines rung up, the first's delete button (its SaleItemImage cell's, a disabled cell whose
                // button shows on its row's activation) clicked as a user clicks it, then the next line's straight after
                // (the grid's active row moves on to the next line, so Delete stays on): both lines go, the total follows. The first
                // is rung up by the home page's Quick Sale, whose sale's page shows the list.
                Screens.Until(() => register.Controls[0].GetType().Name == "SaleChooserPaintPage", "the home page");
                Call(register.Controls[0], "RunQuickSale", "000111222333");
                var view = Screens.Descendants(Screens.Field<Control>(register, "dgSaleItems")).OfType<DataGridView>().Single();
                register.Size = new System.Drawing.Size(1050, 685);
                Screens.Until(() => view.Visible && view.RowCount == 2 && view.Height > 0, "the sale's list");
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "500000000503", null));
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222444", null));
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "500000000503", null));
                Assert.Equal(5, view.RowCount);
                foreach (var row in new[] { 0, 1 })
                {
                    var button = view.GetCellDisplayRectangle(view.Columns["SaleItemImage"].Index, row, false);
                    foreach (var name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        Screens.While(() => Call(view, name, new MouseEventArgs(MouseButtons.Left, 1, button.Right - button.Height / 2, button.Y + button.Height / 2, 0)));
                }
                Assert.Equal("503 503", string.Join(" ", register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Where(i => i.IsCompleted).Select(i => i.ProductID)));
                Assert.Equal(39.98m, Screens.Field<CashRegisterTotals>(register, "_totals").SaleAmount);
                TenderInCash(register, pay(39.98m), out _);
                // The tender closed after the sale and the register starts a new sale.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is WirelessClient.Manage.Sales.New.CashRegisterTender);
                Assert.Empty(register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Where(i => i.IsCompleted));
                // The register's next sale, paid with change, is stored as a sale too.
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                TenderInCash(register, pay(25m), out _);
            }
            Assert.False(shortTender);
            // A sale's cash can be typed: the tender takes it as a payment the manager may accept.
            Assert.True(cashOpen);
            var sale = WasHost.Sql("SELECT r.ReceiptType, i.ProductID, i.ExtendedPrice, i.Tax, p.PaymentID, p.Amount FROM sl_Receipts r JOIN sl_ReceiptItems i ON i.ReceiptID = r.ReceiptID JOIN sl_ReceiptPayments p ON p.ReceiptID = r.ReceiptID WHERE r.ReceiptID > @before AND p.Amount <> 0 ORDER BY r.ReceiptID, p.ID, i.ID", ("before", before)).Tables[0];
            Assert.Equal("S|503|19.9900|0.0000|1|39.9800 S|503|19.9900|0.0000|1|39.9800 S|1001|20.0000|1.6500|1|25.0000 S|1001|20.0000|1.6500|9|-3.3500",
                string.Join(" ", sale.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));
            // The drawer takes each sale's total, the change given back (payment 9) counted out.
            Assert.Equal("39.9800 21.6500", string.Join(" ", WasHost.Sql("SELECT CashAmount FROM sl_CashRegisterLog WHERE ActionType = 'SALE' AND ID > @logged ORDER BY ID", ("logged", logged)).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        // The tender's Tender pressed while the drawer is closed is refused with the register's
        // message; once the drawer is open again the same tender's Tender stores the sale.
        [Fact]
        public void TenderWorksAgainOnceTheDrawerReopens()
        {
            Terminal();
            const string log = "INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, @Action, 100, 'manager')";
            WasHost.Sql(log, ("Action", "OPEN"));
            var before = WasHost.Sql("SELECT IFNULL(MAX(ReceiptID), 0) FROM sl_Receipts").Tables[0].Rows[0][0];
            var dialogs = new System.Collections.Generic.List<string>();
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                TenderInCash(register, tender =>
                {
                    WasHost.Sql(log, ("Action", "CLOSE"));
                    Cash(tender, 25m);
                    var button = Screens.Field<Control>(tender, "btnTender");
                    button.GetType().GetMethod("PerformClick").Invoke(button, null);
                    WasHost.Sql(log, ("Action", "OPEN"));
                    return 25m;
                }, out _, dialog => { dialogs.Add(Describe(dialog)); return false; });
            }
            Assert.Contains(ResManager.GetString(ResourceMessage.CASH_REGISTER_CASHISCLOSED, "R1"), dialogs.First());
            Assert.Equal(1L, System.Convert.ToInt64(WasHost.Sql("SELECT COUNT(*) FROM sl_Receipts WHERE ReceiptID > @before", ("before", before)).Tables[0].Rows[0][0]));
        }

        // A payment or refund on its own (no lines, nothing due) checks Payments, or Refunds when
        // only refunds are allowed.
        [Fact]
        public void AStandaloneTenderChecksPaymentsUnlessOnlyRefundsAreAllowed()
        {
            Terminal();
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Screens.While(() => register.SetCustomer(new MelreVex.Wireless.Business.Dictionaries.Customer { CustomerID = 1, LastName = "Walker" }, false));
                var permissions = WirelessClient.ApplicationClient.Instance.MyPermissionManager;
                var source = permissions.ItemPermissionSource;
                System.Func<wscommon.Accessible, string> chosen = payment =>
                {
                    permissions.ItemPermissionSource = (signature, store) => signature == CashRegisterForm.signatureAcceptPayment ? payment
                        : signature == CashRegisterForm.signatureIssueRefund ? wscommon.Accessible.Yes : source(signature, store);
                    using (var tender = new WirelessClient.Manage.Sales.New.CashRegisterTender(WirelessClient.ApplicationClient.Instance, register, register.NewSaleSlip()))
                        return Screens.Field<RadioButton>(tender, "rbtPayments").Checked + " " + Screens.Field<RadioButton>(tender, "rbtRefunds").Checked;
                };
                try
                {
                    Assert.Equal("True False, False True", chosen(wscommon.Accessible.Yes) + ", " + chosen(wscommon.Accessible.No));
                }
                finally
                {
                    permissions.ItemPermissionSource = source;
                }
            }
        }

        // J14, J16: the register's other layout (the store's CashRegister.GuiPOSMode 1, kept on the server) opens
        // at once on its toolbar and list; a code typed into the entry line's LookUp cell and Tab rings it up (a new entry
        // line follows); a line's Quantity typed, another line's row selector clicked (its row active, no cell in edit) and
        // Delete pressed, that line goes from the list; its Tender stores the sale.
        [Fact]
        public void TheToolbarLayoutRingsUpALookUpAndTendersIt()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            var before = WasHost.Sql("SELECT IFNULL(MAX(ReceiptID), 0) FROM sl_Receipts").Tables[0].Rows[0][0];
            LoggedOn.WithStoreSetting("CashRegister.GuiPOSMode", "xsd:int", "1", () =>
            {
                Assert.Equal(1, Config.GetConfigurationParameter("CashRegister.GuiPOSMode"));
                using (var opened = Screens.Fire("ShowCashRegister"))
                {
                    var register = opened.Windows.OfType<CashRegisterForm>().Single();
                    Assert.Empty(register.Controls.OfType<SplashPage>());
                    var view = Screens.Descendants(Screens.Field<Control>(register, "dgSaleItems")).OfType<DataGridView>().Single();
                    Screens.Until(() => view.RowCount == 1, "the entry line");
                    System.Action<int, string, string> type = (row, column, text) => Screens.While(() =>
                    {
                        view.CurrentCell = view.Rows[row].Cells[column];
                        view.BeginEdit(true);
                        view.EditingControl.Text = text;
                        Call(view, "ProcessTabKey", Keys.Tab);
                    });
                    type(0, "LookUp", "503");
                    Assert.Equal(2, view.RowCount);
                    type(1, "LookUp", "1001");
                    type(0, "Quantity", "2");
                    var selector = view.GetRowDisplayRectangle(1, false);
                    foreach (var name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        Screens.While(() => Call(view, name, new MouseEventArgs(MouseButtons.Left, 1, view.RowHeadersWidth / 2, selector.Y + selector.Height / 2, 0)));
                    Assert.False(view.IsCurrentCellInEditMode);
                    Screens.While(() => Call(view, "OnKeyDown", new KeyEventArgs(Keys.Delete)));
                    Assert.Equal("503x2", string.Join(" ", register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Where(i => i.IsCompleted).Select(i => i.ProductID + "x" + i.Quantity)));
                    Assert.Equal(2, view.RowCount);
                    TenderInCash(register, 39.98m);
                }
            });
            var sale = WasHost.Sql("SELECT r.ReceiptType, i.ProductID, i.ExtendedPrice, p.PaymentID, p.Amount FROM sl_Receipts r JOIN sl_ReceiptItems i ON i.ReceiptID = r.ReceiptID JOIN sl_ReceiptPayments p ON p.ReceiptID = r.ReceiptID WHERE r.ReceiptID > @before AND p.Amount <> 0", ("before", before)).Tables[0];
            Assert.Equal("S|503|39.9800|1|39.9800", string.Join(" ", sale.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        // J14: the shopping list stays drawn, its line's last cell current under the mouse,
        // when the register refreshes its state (the reason code column keeps its state: no new
        // layout), when a return's reason code column goes again (a new layout, one column less)
        // and when its Unit Price is clicked (a new layout as the cell is edited), a price typed and Enter pressed,
        // the list shown on the sale's page and focused as the user has it.
        [Fact]
        public void ListStaysDrawnAsTheRegisterLaysItOut()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                // Rung up as the user does, by the home page's Quick Sale: the sale's page shows the list, and the
                // register's timer then puts the cursor in its scan box (it would end a cell's edit later on).
                Screens.Until(() => register.Controls[0].GetType().Name == "SaleChooserPaintPage", "the home page");
                Call(register.Controls[0], "RunQuickSale", "000111222333");
                var view = Screens.Descendants(Screens.Field<Control>(register, "dgSaleItems")).OfType<DataGridView>().Single();
                register.Size = new System.Drawing.Size(1050, 685);
                var scan = Screens.Field<CashRegisterInfoControlNewButtons>(register, "_customerPanelN").textEditorScanHere;
                Screens.Until(() => view.Visible && view.RowCount == 2 && view.Height > 0 && scan.ContainsFocus, "the sale's list");
                System.Action hoverAndPaint = () =>
                {
                    var cell = view.GetCellDisplayRectangle(view.Columns.Count - 1, 0, false);
                    typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.None, 0, cell.X + 2, cell.Y + 2, 0) });
                    using (var bitmap = new System.Drawing.Bitmap(view.Width, view.Height))
                        view.DrawToBitmap(bitmap, view.ClientRectangle);
                };
                Screens.While(() => register.Mode = MelreVex.Wireless.Documents.Sales.CashRegisterModeType.Return);
                Screens.While(() =>
                {
                    view.CurrentCell = view.Rows[0].Cells[view.Columns.Count - 1];
                    hoverAndPaint();
                });
                var columns = view.Columns.Cast<DataGridViewColumn>().ToList();
                Screens.While(() =>
                {
                    Call(register, "CheckCashState");
                    hoverAndPaint();
                });
                Assert.Equal(columns, view.Columns.Cast<DataGridViewColumn>());
                Screens.While(() =>
                {
                    register.Mode = MelreVex.Wireless.Documents.Sales.CashRegisterModeType.Sale;
                    hoverAndPaint();
                });
                Assert.Equal(columns.Count - 1, view.Columns.Count);
                Assert.Equal(view.Rows.Count, register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count);
                // From the new line below, a click on the line's Unit Price (the register sets the row's cells up: a new layout) and 18 typed.
                Screens.While(() =>
                {
                    view.CurrentCell = view.Rows[1].Cells[0];
                    view.Focus();
                });
                var price = view.GetCellDisplayRectangle(view.Columns["UnitPrice"].Index, 0, false);
                foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
                    Screens.While(() => typeof(DataGridView).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, price.X + 5, price.Y + 5, 0) }));
                Screens.While(hoverAndPaint);
                Assert.True(view.IsCurrentCellInEditMode);
                var edit = Screens.While(() =>
                {
                    view.EditingControl.Text = "18";
                    // Enter, as the user ends it (the view moves down to the new line).
                    typeof(Control).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view.EditingControl, new object[] { Keys.Enter });
                    hoverAndPaint();
                });
                // No cell is left in edit mode with no editor: such a cell draws no text.
                Assert.DoesNotContain(view.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()), c => c.IsInEditMode && (c != view.CurrentCell || view.EditingControl == null));
                // The manager may lower a price: taken without a word, the list shows the line's $18.00.
                Assert.Empty(edit.Dialogs);
                Assert.Equal(columns.Count - 1, view.Columns.Count);
                Assert.EndsWith("18.00", (string)view.Rows[0].Cells["UnitPrice"].FormattedValue);
            }
        }

        // J18: a stored cash sale is voided as the tender voids it: the receipt is VOIDED and its
        // cash leaves the open drawer's batch; a second void is refused.
        [Fact]
        public void VoidAStoredSale()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            WasHost.Sql("INSERT INTO sl_Receipts (ReceiptType, PaymentType, StoreID, TerminalID, BatchId, UserName) VALUES ('S', 'S', 1, 'R1', 1, 'manager')");
            var receipt = System.Convert.ToInt32(WasHost.Sql("SELECT MAX(ReceiptID) FROM sl_Receipts").Tables[0].Rows[0][0]);
            WasHost.Sql("INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount) VALUES (@receipt, 1, 21.65)", ("receipt", receipt));
            string voided = null, again = null;
            Screens.While(() =>
            {
                voided = Answer(new WirelessClient.Manage.Sales.VoidComponent { VoidFromTender = true }.Void(receipt, false, null, "Transaction voided by user manager"));
                again = Answer(new WirelessClient.Manage.Sales.VoidComponent { VoidFromTender = true }.Void(receipt, false, null));
            });
            Assert.Equal("0|Receipt " + receipt + " is voided.", voided);
            Assert.StartsWith("-1|", again);
            Assert.Equal("VOIDED", WasHost.Sql("SELECT Status FROM sl_Receipts WHERE ReceiptID = @receipt", ("receipt", receipt)).Tables[0].Rows[0][0]);
            Assert.Equal(-21.65m, WasHost.Sql("SELECT CashAmount FROM sl_CashRegisterLog WHERE ActionType = 'SALE'").Tables[0].Rows[0][0]);
        }

        // J24: the Flow handset scanned (rows_salesflow) asks its IMEI in the serial window's row
        // of the one handset, then shows its suggested items; the screen guard chosen there is on
        // the sale beside the handset and its serial, one of each at its price.
        [Fact]
        public void SellAHandsetWithASuggestedItem()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                string listed = null;
                var shown = Screens.While(() => Call(register, "customerPanelN_OnScanned", "SF2401", null), dialog =>
                {
                    if (dialog is ValnoLia.Documents.SerialInventoryScanner.SerialScannerScreen scanner)
                        dialog.BeginInvoke(new System.Action(() =>
                        {
                            ((System.Data.DataTable)scanner.Grid.DataSource).Rows[0]["Serial"] = "356000000002401";
                            Call(scanner, "btnOK_Click", null, System.EventArgs.Empty);
                        }));
                    else if (dialog is WirelessClient.Manage.Sales.ProductSuggestItems suggested)
                        dialog.BeginInvoke(new System.Action(() =>
                        {
                            var guard = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(suggested, "dgSuggestItems").Rows[0];
                            listed = string.Join("|", guard.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).Select(c => c.Header.Caption + " " + guard.Cells[c.Key].Text));
                            ((MelreVex.Wireless.Business.Entities.Product.SuggestSaleItem)guard.ListObject).Selected = true;
                            Call(suggested, "btnSearch_Click", null, System.EventArgs.Empty);
                        }));
                    else
                        return false;
                    return true;
                });
                Assert.Equal(new[] { "SerialScannerScreen", "ProductSuggestItems" }, shown.Dialogs.Select(d => d.Split(':')[0].Split('.').Last()));
                // The list's laid-out columns only, the guard at its price.
                Assert.Equal("Selected False|Availability True|Promotion False|Product ID 2402|Description Flow screen guard|Price $12.50|Serial ", listed);
                var lines = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Where(i => i.ProductID > 0);
                Assert.Equal("2401|356000000002401|1|399.00 2402||1|12.50", string.Join(" ", lines.Select(i => i.ProductID + "|" + i.Serial + "|" + i.Quantity + "|" + i.ExtendedPrice)));
            }
        }

        // J24: the Flow handset's IMEI typed in the serial window, which is then closed without its
        // OK: the handset is not rung up.
        [Fact]
        public void AHandsetIsNotSoldWhenItsSerialWindowIsClosed()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                var shown = Screens.While(() => Call(register, "customerPanelN_OnScanned", "SF2401", null), dialog =>
                {
                    if (!(dialog is ValnoLia.Documents.SerialInventoryScanner.SerialScannerScreen scanner))
                        return false;
                    dialog.BeginInvoke(new System.Action(() =>
                    {
                        ((System.Data.DataTable)scanner.Grid.DataSource).Rows[0]["Serial"] = "356000000002401";
                        scanner.Close();
                    }));
                    return true;
                });
                Assert.Equal("SerialScannerScreen", Assert.Single(shown.Dialogs).Split(':')[0].Split('.').Last());
                Assert.DoesNotContain(register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>(), i => i.ProductID == 2401);
            }
        }

        // J24: the Flow handset's serial window, confirmed with its IMEI still empty (going on
        // without it answered No), stays open: the IMEI typed then and confirmed rings it up.
        [Fact]
        public void AHandsetsSerialWindowStaysOpenWhenItsSerialIsLeftEmpty()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "SF2401", null), dialog =>
                {
                    if (!(dialog is ValnoLia.Documents.SerialInventoryScanner.SerialScannerScreen scanner))
                        return false;
                    dialog.BeginInvoke(new System.Action(() =>
                    {
                        Call(scanner, "btnOK_Click", null, System.EventArgs.Empty);
                        scanner.BeginInvoke(new System.Action(() =>
                        {
                            if (!scanner.Visible)
                                return;
                            ((System.Data.DataTable)scanner.Grid.DataSource).Rows[0]["Serial"] = "356000000002401";
                            Call(scanner, "btnOK_Click", null, System.EventArgs.Empty);
                        }));
                    }));
                    return true;
                });
                Assert.Contains(register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>(), i => i.ProductID == 2401 && i.Serial == "356000000002401");
            }
        }

        // J43: the register's Drop Cash puts 20 into the open drawer: its batch records the DROP,
        // and the drawer's cash (the closing's system amount) counts it.
        [Fact]
        public void DropCashIntoTheDrawer()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                var dropped = Screens.While(() => Call(register, "miDropCash_Click", null, null), dialog =>
                {
                    if (!(dialog is WirelessClient.Manage.Sales.DropCashRegisterScreen screen))
                        return false;
                    screen.txtAmount.Value = 20m;
                    screen.btnSave.PerformClick();
                    return true;
                });
                Assert.Contains(dropped.Dialogs, d => d.Contains("The drop of 20.00 is recorded."));
            }
            Assert.Equal("DROP|20.0000|1", string.Join("|", WasHost.Sql("SELECT ActionType, CashAmount, BatchId FROM sl_CashRegisterLog WHERE ActionType = 'DROP'").Tables[0].Rows[0].ItemArray));
            Assert.Equal(120m, WasHost.Sql("CALL spCashRegister_GetClosingInfo(1, 'R1')").Tables[0].Rows[0]["Cash"]);
        }

        private static string Answer(wscommon.ResponseMessage response)
        {
            var data = new System.Data.DataSet();
            data.ReadXml(new System.IO.StringReader(response.Data));
            var row = data.Tables["ww_ErrorMessage"].Rows[0];
            return row["ErrorCode"] + "|" + row["ErrorMessage"];
        }

        private static void Cash(WirelessClient.Manage.Sales.New.CashRegisterTender tender, decimal amount)
        {
            tender.txtCash.Value = amount;
            Call(tender, "txtMoney_KeyUp", tender.txtCash, new KeyEventArgs(Keys.Enter));
        }

        // The register's Tender, the cash typed and the tender's Tender pressed, as a cashier does;
        // a tender still open 30 s later (a failed sale leaves it disabled) fails. Returns what its
        // wait window said while the sale was sent; other: answers the other dialogs it opens.
        internal static string TenderInCash(CashRegisterForm register, decimal cash, System.Func<Form, bool> other = null)
        {
            return TenderInCash(register, tender => cash, out _, other);
        }

        // The same, the cash read from the loaded tender (its Load reads the payment types first);
        // opened: what the register's Tender opened.
        internal static string TenderInCash(CashRegisterForm register, System.Func<WirelessClient.Manage.Sales.New.CashRegisterTender, decimal> cash, out Screens.Opened opened, System.Func<Form, bool> other = null)
        {
            WirelessClient.Manage.Sales.New.CashRegisterTender shown = null;
            var stuck = false;
            string waiting = null;
            opened = Screens.While(() => Call(register, "btnTender_Click", register, System.EventArgs.Empty), dialog =>
            {
                var tender = dialog as WirelessClient.Manage.Sales.New.CashRegisterTender;
                if (tender == null || shown != null)
                {
                    return other != null && other(dialog);
                }
                shown = tender;
                var pressed = System.DateTime.MaxValue;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    if (pressed == System.DateTime.MaxValue && Screens.Field<bool>(tender, "_isFormWasLoaded"))
                    {
                        Cash(tender, cash(tender));
                        pressed = System.DateTime.Now;
                        var button = Screens.Field<Control>(tender, "btnTender");
                        button.GetType().GetMethod("PerformClick").Invoke(button, null);
                        waiting = Screens.Field<Form>(tender, "waitDialog")?.Controls[0].Text;
                    }
                    else if (tender.IsDisposed)
                    {
                        timer.Dispose();
                    }
                    else if (System.DateTime.Now - pressed > System.TimeSpan.FromSeconds(30))
                    {
                        stuck = true;
                        Screens.Field<Form>(tender, "waitDialog")?.Close();
                        tender.Enabled = true;
                        tender.Close();
                    }
                };
                timer.Start();
                return true;
            });
            Assert.False(stuck, "the tender did not complete");
            return waiting;
        }

        // J43: cash picked up from the open drawer is recorded in its batch as a negative amount
        // of the chosen type; without a type the screen refuses to send it. Its receipt, printed
        // on the screen, shows the pickup's amount and type.
        [Fact]
        public void PickUpCashFromTheDrawer()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            Set("Sales.PrintCashPickupReceipt", true);
            string refusal = null, receipt = null;
            // The register's pickup menu item: its template screen, modal on the main window.
            var opened = Screens.While(() =>
            {
                using (var pickup = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.CashOutput))
                {
                    pickup.ShowDialog(Screens.Main);
                }
            }, dialog =>
            {
                if (dialog is WirelessClient.Manage.CashRegisterReceipt.CashPickUpReceiptScreen)
                {
                    var shown = Screens.Field<Microsoft.Reporting.WinForms.ReportViewer>(dialog, "reportViewer1").LocalReport.GetParameters();
                    receipt = shown["Amount"].Values[0] + " " + shown["CashPickupType"].Values[0];
                }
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
            Set("Sales.PrintCashPickupReceipt", false);
            Assert.Equal("Should be selected", refusal);
            Assert.Contains(opened.Dialogs, d => d.Contains("The pickup of 30.00 is recorded."));
            Assert.Equal("30 Bank deposit", receipt);
            var log = WasHost.Sql("SELECT ActionType, CashAmount, BatchId, CashPickupType FROM sl_CashRegisterLog WHERE ActionType = 'PICKUP'").Tables[0];
            Assert.Equal("PICKUP|-30.0000|1|Bank deposit", string.Join("|", log.Rows[0].ItemArray));
        }
    }
}

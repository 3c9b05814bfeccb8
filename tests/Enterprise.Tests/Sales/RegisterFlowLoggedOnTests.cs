using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Client.Coupons.Competitors;
using ValnoLia.Contract.Coupons;
using ValnoLia.Documents.UI.Components.Document.Sale;
using Xunit;
using static Enterprise.Tests.Start.Screens;

namespace Enterprise.Tests.Sales
{
    // The register's pages along a sale (rows_salesflow.sql): this terminal is store 1's register
    // R1 with an open drawer; the register's page loop shows its pages, whose buttons are pressed
    // as a user presses them.
    public class RegisterFlowLoggedOnTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static Screens.Opened Register(out CashRegisterForm register)
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            Set("Connection.CashRegisterNumber", "R1");
            var opened = Screens.Fire("ShowCashRegister");
            register = opened.Windows.OfType<CashRegisterForm>().Single();
            Shows(register, "SaleChooserPaintPage");
            return opened;
        }

        // Waits (the page loop runs on its own thread) until the register shows the named page.
        private static Control Shows(CashRegisterForm register, string page)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (register.Controls.Count == 0 || register.Controls[0].GetType().Name != page)
            {
                Assert.True(DateTime.Now < end, "The register shows " + register.Controls[0].GetType().Name + ", not " + page);
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return register.Controls[0];
        }

        private static object Context(CashRegisterForm register)
        {
            var controller = Screens.Field<object>(register, "_controller");
            return controller.GetType().GetProperty("Context", Any).GetValue(controller);
        }

        // J20: the sale chooser's customer sale shows the customer chooser with the customer not
        // required (Next enabled); its return button shows the return's choices.
        [Fact]
        public void PickTheSaleType()
        {
            CashRegisterForm register;
            using (Register(out register))
            {
                var chooser = register.Controls[0];
                Call(chooser, "buttonSale_Click", null, EventArgs.Empty);
                var customers = Shows(register, "CustomerChooserPaintPage");
                var context = Context(register);
                Assert.False((bool)context.GetType().GetProperty("IsCustomerMandatory", Any).GetValue(context));
                Assert.True(Screens.Field<Button>(Screens.Field<Control>(customers, "navigationControl"), "buttonNext").Enabled);
                Call(customers, "buttonStartOver_Click", null, EventArgs.Empty);
                Shows(register, "SaleChooserPaintPage");
                Call(register.Controls[0], "buttonReturns_Click", null, EventArgs.Empty);
                var returns = Shows(register, "ReturnChooserPaintPage");
                // Its image buttons take their pictures' size (blank 16x16 pictures hid them).
                Assert.Equal("buttonCloseRegister 112x32|buttonESNExchange 200x48|buttonFRU 200x48|buttonHelp 102x29|buttonLookup 103x29|buttonOperations 122x29|buttonReturnReceipt 200x48|buttonReturnSimply 200x48|buttonSales 200x48",
                    string.Join("|", Descendants(returns).OfType<ImageButton>().OrderBy(b => b.Name).Select(b => b.Name + " " + b.Width + "x" + b.Height)));
            }
        }

        // J23: where a sale needs a customer, Next without one is refused; the customer box finds
        // the typed customer, who becomes the register's customer on its main page.
        [Fact]
        public void ChooseTheSaleCustomer()
        {
            Set("Sales.NotAllowSellWithoutCustomer", true);
            try
            {
                CashRegisterForm register;
                using (Register(out register))
                {
                    Call(register.Controls[0], "buttonSale_Click", null, EventArgs.Empty);
                    var customers = Shows(register, "CustomerChooserPaintPage");
                    var refused = Screens.While(() => Call(customers, "navigationControl_OnNextPressed", null, EventArgs.Empty));
                    Assert.Contains(refused.Dialogs, d => d.Contains("You can not sell products without a customer selected."));
                    var box = Screens.Field<Control>(customers, "textEditorCustomer");
                    box.Text = "Registerbuyer";
                    Screens.While(() =>
                    {
                        Call(customers, "textEditorCustomer_KeyUp", box, new KeyEventArgs(Keys.Enter));
                        Shows(register, "MainPage");
                    });
                    Assert.Equal("120|Rita Registerbuyer", register.Customer.CustomerID + "|" + register.Customer.FirstName + " " + register.Customer.LastName);
                }
            }
            finally
            {
                Set("Sales.NotAllowSellWithoutCustomer", false);
            }
        }

        // J26: a financing program applied to a rung-up phone by its name (rows_salesflow: the
        // carrier collects the tax, the phone is $0.00 at the register); an unknown program leaves
        // the line as it was. The receipt reads the program's disclaimer as its printer does.
        [Fact]
        public void FinanceALineByItsProgram()
        {
            CashRegisterForm register;
            using (Register(out register))
            {
                Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 1001);
                ((ICashRegister)register).SetFinancingProgramParams(item, "No such plan");
                Assert.Equal("False|20.0000", item.ProductDescription.IsFinanced + "|" + item.UnitPrice);
                ((ICashRegister)register).SetFinancingProgramParams(item, "EasyPay 24");
                Assert.Equal("True|0|0", item.ProductDescription.IsFinanced + "|" + item.UnitPrice + "|" + item.Tax);
                var manager = Type.GetType("MelreVex.Wireless.Client.Sales.FinancingManager, Client.Sales");
                Assert.Equal("Financed by the carrier over 24 months",
                    manager.GetMethod("GetConfigValue").Invoke(null, new object[] { 1, "FinancingReceiptDesclaminer_CaptionText" }));
            }
        }

        // J19: a return by receipt: the receipt chooser, having listed all receipts, finds the sale by
        // its phone's serial and an amount range typed on its search tab (the range compares the
        // receipt's total with its tax; a zero box bounds nothing), its grid then listing just that
        // one without an error, and shows it under its title with its customer, store and
        // amount, its taxed line's tax rate; the one line of two ticked there by its check box (the
        // taxed one) comes to the register's return from that receipt with its tax and the
        // receipt's customer (of the home store), which its customer box shows, and its Total opens
        // the refund tender for the line and its tax with the card the receipt was paid with beside
        // its cash (spGetPayForCard), which stores the refund with the line's tax.
        [Fact]
        public void ReturnALineFromItsReceipt()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_ReceiptItems WHERE ReceiptID = 19019 OR TransactionID = 19019; DELETE FROM sl_ReceiptPayments WHERE ReceiptID = 19019; DELETE FROM sl_Receipts WHERE ReceiptID = 19019; " +
                        "INSERT INTO sl_Receipts (ReceiptID, ReceiptType, StoreID, TerminalID, UserName, CustomerID) VALUES (19019, 'S', 1, 'R1', 'manager', 102); " +
                        "INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, Quantity, UnitPrice, ExtendedPrice, Tax, Serial) VALUES " +
                        "(19019, 2401, 'Flow handset', 1, 12.50, 12.50, 0, '356000000019019'), (19019, 1001, 'Phone case', 1, 20, 20, 1.65, NULL); " +
                        "INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName, CreditCardNumberMasked) VALUES " +
                        "(19019, 1, 12.49, 'Cash', NULL), (19019, 12, 10.00, 'Visa', '************4242')");
            var card = "";
            CashRegisterForm register;
            using (Register(out register))
            {
                string shown;
                Assert.Equal("all; 20-34: ; 20-0: 19019", Return(register, "19019", 1001, out shown, "356000000019019"));
                Assert.Equal("Select a Receipt|Bob Walters|Main Street|$34.15|0.000 %,8.250 %", shown);
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.TransactionID > 0);
                Assert.Equal("1001|19019|-1|20.00", item.ProductID + "|" + item.TransactionID + "|" + item.Quantity + "|" + item.UnitPrice.ToString("0.00"));
                var customer = register.cashRegisterProcessComponent.CurrentReceipt.Customer;
                Assert.Equal("102|Bob Walters|Walters, Bob", customer.CustomerID + "|" + customer.FirstName + " " + customer.LastName + "|" + register.CustomerPanel.Slip.etb_Customer.Text);
                Screens.Opened tendered;
                CashRegisterLoggedOnTests.TenderInCash(register, tender =>
                {
                    card = tender.txtCash.Enabled + " " + tender.txtCredit.Enabled + " " + Screens.Field<decimal>(tender, "deTotalDue");
                    return -Screens.Field<decimal>(tender, "deTotalDue");
                }, out tendered);
                Assert.StartsWith("WirelessClient.Manage.Sales.New.CashRegisterTender:", tendered.Dialogs.First());
                Assert.DoesNotContain(tendered.Dialogs, d => d.StartsWith("WirelessClient.ApplicationErrorScreen") || d.Contains("MessageBox"));
            }
            Assert.Equal("True True -21.65", card);
            Assert.Equal("R 1001 -1 -1.6500", WasHost.Scalar("SELECT GROUP_CONCAT(CONCAT(r.ReceiptType, ' ', i.ProductID, ' ', i.Quantity, ' ', i.Tax)) FROM sl_ReceiptItems i JOIN sl_Receipts r ON r.ReceiptID = i.ReceiptID WHERE i.TransactionID = 19019"));
        }

        // J19: a ticked line that breaks the return policy, returned by a clerk with the right to
        // ignore the policy: the clerk is asked, answers Yes and the line comes to the return.
        [Fact]
        public void ReturnALineAgainstThePolicyWithTheRight()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_ReceiptItems WHERE ReceiptID = 19021 OR TransactionID = 19021; DELETE FROM sl_ReceiptPayments WHERE ReceiptID = 19021; DELETE FROM sl_Receipts WHERE ReceiptID = 19021; " +
                        "INSERT INTO sl_Receipts (ReceiptID, ReceiptType, StoreID, TerminalID, UserName) VALUES (19021, 'S', 1, 'R1', 'manager'); " +
                        "INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, Quantity, UnitPrice, ExtendedPrice) VALUES (19021, 1001, 'Phone case', 1, 20, 20); " +
                        "INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName) VALUES (19021, 1, 20, 'Cash')");
            CashRegisterForm register;
            using (Register(out register))
            {
                var permissions = WirelessClient.ApplicationClient.Instance.MyPermissionManager;
                var source = permissions.ItemPermissionSource;
                permissions.ItemPermissionSource = (signature, store) => signature == "M010A002S001F014" ? wscommon.Accessible.Yes : source(signature, store);
                try
                {
                    var found = Return(register, "19021", 1001, out _, violated: true);
                    Assert.EndsWith(": " + ResManager.GetString(ResourceMessage.SaleReceiptChooserReturnPolicyViolationAskIfOverrideMessageText, "Phone case"), found);
                    Assert.Contains(register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>(), i => i.TransactionID == 19021);
                }
                finally
                {
                    permissions.ItemPermissionSource = source;
                }
            }
        }

        // J19: a sold activation line returned from its receipt: its tender first opens the
        // returned-activation screen on the stored line (carrier, plan, type, phone), whose cancel
        // reason and note the cashier gives; the return is stored with the line, which cancels the
        // customer's line with them.
        [Fact]
        public void ReturnAnActivationLine()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_ReceiptItems WHERE ReceiptID = 19020 OR TransactionID = 19020; DELETE FROM sl_Receipts WHERE ReceiptID = 19020; DELETE FROM activations WHERE SaleTransactionID = 19020; " +
                        "INSERT INTO sl_Receipts (ReceiptID, ReceiptType, StoreID, TerminalID, UserName) VALUES (19020, 'S', 1, 'R1', 'manager'); " +
                        "INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, Quantity, ProductType) VALUES (19020, 1, 'Unlimited Talk', 1, 'ACT'); " +
                        "DELETE FROM sl_ReceiptPayments WHERE ReceiptID = 19020; INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount) VALUES (19020, 1, 0); " +
                        "INSERT INTO activations (customerID, StoreID, carrier_id, PlanID, phoneNumber, activationDate, SaleTransactionID, ContractTermID, ContractTypeID) " +
                        "SELECT 101, 1, 1, 1, '2175550120', '2026-12-01', 19020, (SELECT MIN(ID) FROM CarrierContractTerms WHERE CarrierID = 1), (SELECT MIN(ID) FROM CarrierContractTypes WHERE CarrierID = 1)");
            var shown = "";
            CashRegisterForm register;
            using (Register(out register))
            {
                Assert.Equal("19020", Return(register, "19020", 1, out _));
                Screens.While(() => Call(register, "btnTender_Click", register, EventArgs.Empty), dialog =>
                {
                    var viewer = Find(dialog, "CustomerReturnActivationAttributesScreenViewer");
                    if (viewer != null)
                    {
                        var row = ((ValnoLia.Documents.Contract.Sale.CustomerReturnActivationAttributesScreenDocumentSchema)viewer.GetType().GetProperty("Document", Any | BindingFlags.DeclaredOnly).GetValue(viewer)).Activations[0];
                        shown = string.Join("|", row.CarrierName, row.PlanName, row.Type, row.CellPhoneNumber, row.CancelDate.ToString("yyyy-MM-dd"));
                        row.ReasonCancellationCode = 1;
                        row.Reason = "Moved out of coverage";
                        Call(Screens.Field<object>(viewer, "okCancelControl"), "buttonOK_Click", null, EventArgs.Empty);
                        return true;
                    }
                    var tender = dialog as WirelessClient.Manage.Sales.New.CashRegisterTender;
                    if (tender == null)
                    {
                        return false;
                    }
                    var loaded = new System.Windows.Forms.Timer { Interval = 50 };
                    loaded.Tick += (sender, e) =>
                    {
                        if (!Screens.Field<bool>(tender, "_isFormWasLoaded"))
                        {
                            return;
                        }
                        loaded.Dispose();
                        tender.txtCash.Value = 0m;
                        Call(tender, "txtMoney_KeyUp", tender.txtCash, new KeyEventArgs(Keys.Enter));
                        var button = Screens.Field<Control>(tender, "btnTender");
                        button.GetType().GetMethod("PerformClick").Invoke(button, null);
                    };
                    loaded.Start();
                    return true;
                });
            }
            Assert.Equal("Alpha Wireless|Unlimited Talk|Postpaid|2175550120|" + DateTime.Today.ToString("yyyy-MM-dd"), shown);
            Assert.Equal("R ACT -1", WasHost.Scalar("SELECT CONCAT(r.ReceiptType, ' ', i.ProductType, ' ', i.Quantity) FROM sl_ReceiptItems i JOIN sl_Receipts r ON r.ReceiptID = i.ReceiptID WHERE i.TransactionID = 19020"));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 1 Moved out of coverage", WasHost.Scalar("SELECT CONCAT(DATE(cancelDate), ' ', CancelReasonCodeID, ' ', CancelReasonNote) FROM activations WHERE SaleTransactionID = 19020"));
        }

        // Returns the product of the receipt as the register's return does: the receipt chooser,
        // shown beside the register (semi-modal), is driven from a timer; answers the receipts found.
        // Given a serial, it is typed on the search tab with the amounts from 20 to 34, then to 0: the
        // answer names the receipts each search found. Violated marks the lines as breaking the
        // return policy; a question it asks is answered Yes, and a chooser kept open is cancelled.
        private static string Return(CashRegisterForm register, string receipt, int product, out string shown, string serial = null, bool violated = false)
        {
            var end = DateTime.Now.AddSeconds(30);
            var found = "";
            var searched = "";
            var texts = "";
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                var viewer = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => Find(f, "CustomerReceiptChooserViewer")).FirstOrDefault(v => v != null) as CustomerReceiptChooserViewer;
                if (viewer == null)
                {
                    return;
                }
                var document = viewer.Document;
                if (serial != null && searched == "")
                {
                    // A search with nothing set lists all receipts; the serial's then lists fewer in the same grid.
                    Call(viewer, "searchButton_Click", null, EventArgs.Empty);
                    var all = document.Invoices.Count > 1 ? "all; " : "";
                    Screens.Field<ValnoLia.Documents.UI.Controls.EditorControl>(viewer, "editorControlSerial").TextEditor.Value = serial;
                    Screens.Field<ValnoLia.Documents.UI.Controls.CurrencyControl>(viewer, "currencyControlAmountFrom").DateTimeEditor.ValueObject = 20m;
                    var to = Screens.Field<ValnoLia.Documents.UI.Controls.CurrencyControl>(viewer, "currencyControlAmountTo").DateTimeEditor;
                    to.ValueObject = 34m;
                    Call(viewer, "searchButton_Click", null, EventArgs.Empty);
                    searched = all + "20-34: " + string.Join(",", document.Invoices.Select(r => r.ID)) + "; 20-0: ";
                    to.ValueObject = 0m;
                    Call(viewer, "searchButton_Click", null, EventArgs.Empty);
                }
                else if (serial == null && document.GetFilter().IsReceiptNumNull())
                {
                    var tab = viewer.GetType().GetProperty("FilterTab", Any);
                    tab.SetValue(viewer, Enum.ToObject(tab.PropertyType, 1));
                    document.GetFilter().ReceiptNum = receipt;
                    Call(viewer, "searchButton_Click", null, EventArgs.Empty);
                }
                else if (document.Products.Count > 0 && Ticked(viewer, product) || DateTime.Now > end)
                {
                    timer.Stop();
                    var listed = Screens.Field<Control>(viewer, "gridReceipts").Controls.OfType<DataGridView>().Single().RowCount;
                    found = searched + string.Join(",", document.Invoices.Select(r => r.ID)) + (listed == document.Invoices.Count ? "" : " listing " + listed);
                    var cells = Screens.Field<UltraGrid>(viewer, "gridReceipts").Rows[0].Cells;
                    texts = string.Join("|", viewer.FindForm().Text, cells["CustomerName"].Text, cells["StoreName"].Text, cells["TotalSale"].Text,
                        string.Join(",", Screens.Field<UltraGrid>(viewer, "gridProducts").Rows.Cast<UltraGridRow>().Select(r => r.Cells["Tax"].Text)));
                    if (violated)
                    {
                        foreach (var line in document.Products)
                        {
                            line.IsReturnPolicyViolated = true;
                        }
                    }
                    Call(viewer, document.SelectedProducts.Length > 0 ? "OnOK" : "OnCancel");
                    if (viewer.FindForm()?.DialogResult == DialogResult.None)
                    {
                        Call(viewer, "OnCancel");
                    }
                }
            };
            timer.Start();
            try
            {
                var errors = Screens.While(() => Call(register, "miNewReturn_Click", null, EventArgs.Empty), dialog =>
                {
                    if (violated)
                    {
                        dialog.DialogResult = DialogResult.Yes;
                    }
                    return violated;
                }).Dialogs.Where(d => d.Contains("MessageBox"));
                found += string.Concat(errors);
            }
            finally
            {
                timer.Dispose();
            }
            shown = texts;
            return found;
        }

        // Clicks the check box of the product's line in the chooser's lines grid (its view, once it
        // shows the line) as a user does; false while the line is not shown.
        private static bool Ticked(CustomerReceiptChooserViewer viewer, int product)
        {
            var view = Screens.Field<Control>(viewer, "gridProducts").Controls.OfType<DataGridView>().Single();
            var row = view.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(r.Cells["ProductID"].Value) == product);
            if (row == null)
            {
                return false;
            }
            var box = view.GetCellDisplayRectangle(view.Columns["Selected"].Index, row.Index, false);
            Call(view, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0));
            return true;
        }

        private static Control Find(Control parent, string type)
        {
            return parent.GetType().Name == type ? parent : parent.Controls.Cast<Control>().Select(c => Find(c, type)).FirstOrDefault(c => c != null);
        }

        // The register's coupon page (CouponChooserPaintPage hosts WPF in an ElementHost, which Mono
        // can't load): what its controller reads and writes.
        private class CouponPage : ICouponChooser
        {
            public event EventHandler StartOverButtonPressed;
            public event EventHandler TenderButtonPressed;
            public Domain DataSource { get; set; } = new Domain();
            public void OnShowPage(MelreVex.Wireless.Client.Sales.Context context) { }
            public void Cleanup() { }
        }

        // J21: the coupon page's controller as the register activates it on a rung-up phone case
        // ($20): its automatic $5 coupon is applied, lowering the line to $15; its serial coupon is
        // offered unapplied (its serial is asked for first); another product's coupon is not offered.
        [Fact]
        public void ApplyTheLinesCoupons()
        {
            CashRegisterForm register;
            using (Register(out register))
            {
                var service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();
                try
                {
                    foreach (var sku in new[] { "J21-OFF5:1001", "J21-SERIAL:1001", "J21-OTHER:2402" })
                    {
                        var coupon = new CouponDataSet();
                        var row = coupon.Coupon.NewCouponRow();
                        row.SKU = sku.Split(':')[0];
                        row.CouponName = row.SKU;
                        row.TypeDiscountID = 1;
                        row.ProductIDs = sku.Split(':')[1];
                        row.coup_DiscountMethodID = 1;
                        row.DiscountValue = 5;
                        row.IsAutomaticallyApplied = true;
                        row.IsCanBeCombined = true;
                        row.IsActive = true;
                        coupon.Coupon.AddCouponRow(row);
                        Assert.Equal(0, service.ServiceOperation(o => o.Insert(coupon)).CouponResult[0].Code);
                    }
                    WasHost.Sql("INSERT INTO coup_CouponSerials (CouponID, Serial) SELECT ID, 'J21-0001' FROM coup_Coupons WHERE SKU = 'J21-SERIAL'");
                    Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                    var page = new CouponPage();
                    IPageController controller = new CouponChooserController();
                    controller.Initialize((MelreVex.Wireless.Client.Sales.Context)Context(register));
                    controller.Activate(page);
                    controller.Deactivate(page);
                    var line = page.DataSource.Products.Single(p => p.ID == 1001);
                    Assert.Equal("J21-OFF5,J21-SERIAL", string.Join(",", line.Coupons.Select(c => c.SKU)));
                    var applied = line.SelectedCoupons.Single();
                    Assert.Equal("J21-OFF5|5|15", applied.SKU + "|" + applied.DiscountValue.ToString("0") + "|" + (line.ExtendedPrice - applied.DiscountValue).ToString("0"));
                }
                finally
                {
                    WasHost.Sql("DELETE s FROM coup_CouponSerials s JOIN coup_Coupons c ON c.ID = s.CouponID WHERE c.SKU LIKE 'J21-%'");
                    WasHost.Sql("DELETE FROM coup_Coupons WHERE SKU LIKE 'J21-%'");
                }
            }
        }

        // J21: a bundle's $10 coupon with a minimal price (limit type 2) of $50 on a $100 line takes
        // its $10 (the price stays above the floor); one that would pass the floor stops at it.
        [Fact]
        public void KeepABundleCouponAtItsAmountAboveTheFloor()
        {
            var line = new CouponProduct { UnitPrice = 100, Quantity = 1 };
            var coupon = new Coupon { Product = line, IsBundledCoupon = true, IsDiscountAmount = true, DiscountAmount = 10, LimitType = 2, MaxDiscountLimit = 50 };
            Assert.Equal(10m, Coupon.ApplyingPromoCoupon(coupon));
            coupon.DiscountAmount = 70;
            Assert.Equal(50m, Coupon.ApplyingPromoCoupon(coupon));
        }

        // J22: the competitor list (058's CompetitorWindow hosts WPF; its provider runs): a new
        // competitor without a name is refused, a named one stored; the register's competitor
        // choice (SelectCompetitorForm, WPF-hosted too) lists it and stores one the cashier types in.
        [Fact]
        public void KeepTheCompetitors()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM coup_Competitors WHERE Name LIKE 'J22 %'");
            var provider = new CompetitorServiceProvider();
            var added = provider.Load().AddNew();
            added.EndEdit();
            Assert.Throws<WirelessException>(() => provider.UpdateRow());
            added["Name"] = "J22 Phone Barn";
            added.EndEdit();
            provider.UpdateRow();
            provider.Save();
            Assert.Contains("J22 Phone Barn", new CompetitorServiceProvider().Load().Cast<DataRowView>().Select(r => (string)r["Name"]));
            var insert = new wscommon.RequestMessage("sp_execute", "spCompetitorList_Insert");
            insert.addParameter("Name", "J22 Corner Store");
            insert.addParameter("IsActive", 1);
            insert.addParameter("CreatedTS", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
            insert.addParameter("CreatedUser", "manager");
            insert.addReturnValue("ID");
            var id = Convert.ToInt32(wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(insert.ToString())).Data);
            var list = new wscommon.RequestMessage("sp_execute", "spCompetitorList_GetInfo");
            list.addParameter("IsActive", 1);
            list.addParameter("RETURN_TABLE", "CompetitorList");
            var listed = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(list.ToString())).GetDataSet().Tables["CompetitorList"];
            Assert.Equal(new[] { id + "|J22 Corner Store" }, listed.Rows.Cast<DataRow>().Where(r => ((string)r["Name"]).StartsWith("J22 C")).Select(r => r["ID"] + "|" + r["Name"]));
            Assert.Contains(listed.Rows.Cast<DataRow>(), r => (string)r["Name"] == "J22 Phone Barn");
        }

        // J24: the price check finds the typed UPC through the product search (its select button)
        // and shows the product's prices.
        [Fact]
        public void CheckAProductsPrice()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowPriceCheck"))
            {
                var check = opened.Windows.Single(w => w.GetType().Name == "PriceCheck");
                Screens.Field<TextBox>(check, "txtLookUp").Text = "SF2401";
                Screens.While(() => Call(check, "btnCheck_Click", null, EventArgs.Empty), dialog =>
                {
                    Call(dialog, "btnSearch_Click", null, EventArgs.Empty);
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(dialog, "dgProducts");
                    grid.ActiveRow = grid.Rows[0];
                    grid.Rows[0].Selected = true;
                    Call(dialog, "btnSelect_Click", null, EventArgs.Empty);
                    return true;
                });
                Assert.Equal("Flow handset|399.00|350.00", Screens.Field<Label>(check, "lblDescriptionValue").Text + "|"
                    + Screens.Field<Label>(check, "lblRetailPriceValue").Text.TrimStart('$', '\u00a4') + "|" + Screens.Field<Label>(check, "lblMinSalePriceValue").Text.TrimStart('$', '\u00a4'));
            }
        }

        // J24: the items suggested with a phone (rows_salesflow): without an activation only the
        // screen guard, with one the protection plan as well.
        [Fact]
        public void ListTheSuggestedItems()
        {
            LoggedOn.As("manager", "manager-pass");
            var suggest = TaskManager.Instance.CallSuggestItems();
            using ((Form)suggest)
            {
                var phone = new SaleItem { ProductID = 2401, Description = "Flow handset" };
                suggest.Initialize(2401, 1, phone);
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(suggest, "dgSuggestItems");
                Assert.Equal(new object[] { "Flow screen guard" }, grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.Cells["Description"].Value));
                suggest.Initialize(2401, 1, true, phone);
                Assert.Equal(2, suggest.siCount);
            }
        }
    }
}

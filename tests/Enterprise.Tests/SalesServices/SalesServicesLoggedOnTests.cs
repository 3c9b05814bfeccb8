using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using Xunit;
using static Enterprise.Tests.Start.Screens;

namespace Enterprise.Tests.SalesServices
{
    // The register's services behind the sign-in (rows_salesservices.sql): each job's action
    // fired from the logged-on main window, its screen worked against the host's database. This
    // terminal is store 1's register R1, open.
    public class SalesServicesLoggedOnTests
    {
        private static void Terminal()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog");
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager')");
            Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("Connection.CashRegisterNumber"), "R1");
        }

        private static void Click(object form, string button)
        {
            form.GetType().GetMethod(button + "_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        // J38: the tender offers 063's referrals ("None" first); where a referral is required a sale
        // without one is refused, and the referral chosen is stored with the sale.
        [Fact]
        public void J38_TheSaleKeepsItsReferral()
        {
            Terminal();
            Set("Sales.ReferralRequired", true);
            var before = WasHost.Sql("SELECT IFNULL(MAX(ReceiptID), 0) FROM sl_Receipts").Tables[0].Rows[0][0];
            string offered = null;
            try
            {
                using (var opened = Screens.Fire("ShowCashRegister"))
                {
                    var register = opened.Windows.OfType<CashRegisterForm>().Single();
                    Screens.While(() => Call(register, "customerPanelN_OnScanned", "000111222333", null));
                    var tendered = Screens.While(() => Call(register, "btnTender_Click", register, EventArgs.Empty), dialog =>
                    {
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
                            var referrals = Screens.Field<ComboBox>(tender, "cbxReferrals");
                            var names = ((System.Data.DataTable)referrals.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Name"]).ToList();
                            offered = string.Join("|", names.Take(1).Concat(names.Where(n => n == "Newspaper")));
                            tender.txtCash.Value = 21.65m;
                            Call(tender, "txtMoney_KeyUp", tender.txtCash, new KeyEventArgs(Keys.Enter));
                            var button = Screens.Field<Control>(tender, "btnTender");
                            button.GetType().GetMethod("PerformClick").Invoke(button, null);
                            referrals.DroppedDown = false;
                            referrals.SelectedIndex = names.IndexOf("Newspaper");
                            button.GetType().GetMethod("PerformClick").Invoke(button, null);
                        };
                        loaded.Start();
                        return true;
                    });
                    // The refusal's message box.
                    Assert.Single(tendered.Dialogs, d => d.StartsWith("System.Windows.Forms.MessageBox") && d.EndsWith(": Referral is required."));
                }
            }
            finally
            {
                Set("Sales.ReferralRequired", false);
            }
            Assert.Equal("None|Newspaper", offered);
            Assert.Equal("Newspaper", WasHost.Sql("SELECT f.Name FROM sl_Receipts r JOIN referrals f ON f.ID = r.RefId WHERE r.ReceiptID > @before", ("before", before)).Tables[0].Rows.Cast<System.Data.DataRow>().Single()[0]);
        }

        // J35: the register's TIO button runs the wizard (on its own thread) through its pages: the
        // store's service, a phone with no account (its page goes back), the stored account's phone;
        // Finish rings up the service's product at the amount due for the customer it found.
        [Fact]
        public void J35_ATIOPaymentIsRungUp()
        {
            Terminal();
            WasHost.Sql("DELETE FROM tio_Inquiries; DELETE FROM customers WHERE LastName = 'Tiopayer'");
            Set("TIO.TIOService_03", true);
            // Each step acts on its page on the wizard's own thread, in turn.
            var steps = new System.Collections.Generic.Queue<Tuple<string, string, string>>(new[]
            {
                Tuple.Create("ServiceSelector", (string)null, "buttonNext"), Tuple.Create("CustomerInquire", "5550000", "buttonNext"),
                Tuple.Create("CustomerNotFound", (string)null, "buttonPrev"), Tuple.Create("CustomerInquire", "5553501", "buttonNext"),
                Tuple.Create("CustomerInformation", (string)null, "buttonFinish"),
            });
            var driver = new System.Windows.Forms.Timer { Interval = 50 };
            driver.Tick += (sender, e) =>
            {
                var wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "TIOWizardForm");
                var tabs = wizard == null ? null : Screens.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(wizard, "tabControl");
                // Not before its Load has added the seven pages (each selected as it is added).
                if (steps.Count == 0 || tabs == null || tabs.Tabs.Count < 7 || tabs.SelectedTab.Key != steps.Peek().Item1)
                {
                    return;
                }
                var step = steps.Dequeue();
                wizard.BeginInvoke(new Action(() =>
                {
                    if (step.Item2 != null)
                        Screens.Field<TextBox>(tabs.SelectedTab.Tag, "textMobilePhone").Text = step.Item2;
                    Click(wizard, step.Item3);
                }));
            };
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                driver.Start();
                try
                {
                    Screens.While(() => Call(register, "btnTIO_Click", register, EventArgs.Empty), dialog => dialog.GetType().Name == "TIOWizardForm");
                }
                finally
                {
                    driver.Dispose();
                    Set("TIO.TIOService_03", false);
                }
                Assert.Empty(steps);
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 3501);
                Assert.Equal("40.0000|Tia Tiopayer", item.UnitPrice + "|" + register.Customer.FirstName + " " + register.Customer.LastName);
            }
            Assert.Equal("5550000 5553501", WasHost.Sql("SELECT GROUP_CONCAT(MobilePhoneNumber ORDER BY ID SEPARATOR ' ') FROM tio_Inquiries").Tables[0].Rows[0][0]);
        }

        // J35: a service whose info mask is short (one flag for the eight boxes) has the customer
        // page report its error, not stop filling itself in silence.
        [Fact]
        public void J35_TheTIOCustomerPageReportsAShortInfoMask()
        {
            var schema = new ValnoLia.Modules.Contract.TIO.TIOServiceSchema();
            schema.Services.Rows.Add(3, "J35 Power", 3501, "1");
            schema.CustomerResponse.Rows.Add("0", "", "Tia", "Tiopayer", "35", "5553501", "2024-05-01", 40m, 0m, 40m, 0m, 40m, 0m);
            using (var page = new ValnoLia.Client.Modules.TIO.CustomerInformationPage())
                Assert.Single(Screens.While(() => page.SetData(schema)).Dialogs);
        }

        // J31: the register's SELTAVO payment runs the third party's wizard on the register's thread: a
        // phone the third party doesn't know shows the not-found page (it goes back), the stored
        // customer's phone finds them; Finish rings up their payment due and the fee for that customer.
        [Fact]
        public void J31_ASeltavoPaymentIsRungUp()
        {
            Terminal();
            WasHost.Sql("DELETE FROM ext_ServiceCalls WHERE ServiceCode = 'SELTAVO'; DELETE FROM customers WHERE LastName = 'Seltpayer'");
            string notFound = null, stuck = null;
            var steps = new System.Collections.Generic.Queue<Tuple<string, string, string>>(new[]
            {
                Tuple.Create("JalneLorCustomerInquirePage", "2125550000", "buttonNext"), Tuple.Create("JalneLorCustomerNotFoundPage", (string)null, "buttonPrev"),
                Tuple.Create("JalneLorCustomerInquirePage", "2125553101", "buttonNext"), Tuple.Create("CDRaptorCustomerInformationPage", (string)null, "buttonFinish"),
            });
            var deadline = DateTime.Now.AddSeconds(60);
            var driver = new System.Windows.Forms.Timer { Interval = 50 };
            driver.Tick += (sender, e) =>
            {
                var wizard = Application.OpenForms.OfType<ValnoLia.Client.Modules.JalneLor.JalneLorWizardForm>().FirstOrDefault();
                var page = wizard == null ? null : Screens.Field<Panel>(wizard, "pnPageContainer").Controls.OfType<ValnoLia.Client.Modules.JalneLor.WizardPageBase>().FirstOrDefault();
                if (stuck != null || steps.Count == 0 || page == null || page.GetType().Name != steps.Peek().Item1 && page.GetType().Name != "ErrorPage" && DateTime.Now < deadline)
                {
                    return;
                }
                // On the error page or when stuck, the wizard is cancelled (its question answered below).
                stuck = page.GetType().Name == steps.Peek().Item1 ? null : page.GetType().Name;
                var step = stuck == null ? steps.Dequeue() : Tuple.Create("", (string)null, "buttonCancel");
                wizard.BeginInvoke(new Action(() =>
                {
                    if (step.Item2 != null)
                        Screens.Field<Control>(page, "edMobilePhone").Text = step.Item2;
                    else if (step.Item1.EndsWith("NotFoundPage"))
                        notFound = Screens.Field<Control>(page, "labelExplanation").Text;
                    Click(wizard, step.Item3);
                }));
            };
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                driver.Start();
                try
                {
                    Screens.While(() => Call(register, "btnSELTAVO_Click", register, EventArgs.Empty), dialog =>
                    {
                        if (!(dialog is ValnoLia.Client.Modules.JalneLor.JalneLorWizardForm))
                            dialog.DialogResult = DialogResult.Yes;
                        return true;
                    });
                }
                finally
                {
                    driver.Dispose();
                }
                Assert.Null(stuck);
                Assert.Empty(steps);
                Assert.Equal("The SELTAVO customer phone 2125550000 was not found.", notFound);
                var items = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Where(i => i.ProductID >= 40000).ToList();
                Assert.Equal("40000 45.0000 S-3101^45.0000|40001 1.5000 S-3101^45.0000|Sela Seltpayer", string.Join("|", items.Select(i => i.ProductID + " " + i.UnitPrice + " " + i.ProductDescription.Serviceinfo))
                    + "|" + register.Customer.FirstName + " " + register.Customer.LastName);
            }
            Assert.Equal("2125550000 2125553101", WasHost.Sql("SELECT GROUP_CONCAT(Params ORDER BY ID SEPARATOR ' ') FROM ext_ServiceCalls WHERE CommandName = 'CustomerInquiry'").Tables[0].Rows[0][0]);
        }

        // J39: a stored sale voided as the sales log voids it first asks the host whether its outside
        // services must be voided on the terminal (the call recorded with the receipt); none are, and
        // the sale is voided.
        [Fact]
        public void J39_AVoidAsksAboutTheSalesOutsideServices()
        {
            Terminal();
            var id = Convert.ToInt32(WasHost.Sql("INSERT INTO sl_Receipts (ReceiptType, PaymentType, StoreID, TerminalID, BatchId, UserName) VALUES ('S', 'S', 1, 'R1', 1, 'manager'); SELECT LAST_INSERT_ID()").Tables[0].Rows[0][0]);
            WasHost.Sql("INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount) VALUES (@Id, 1, 10)", ("Id", id));
            Screens.While(() => new WirelessClient.Manage.Sales.VoidComponent().Void(id, false, null));
            Assert.Equal("VOIDED", WasHost.Sql("SELECT Status FROM sl_Receipts WHERE ReceiptID = @Id", ("Id", id)).Tables[0].Rows[0][0]);
            Assert.Equal("CheckTransactionRequiresClientSideProcessing|" + id,
                WasHost.Sql("SELECT CONCAT(CommandName, '|', Params) FROM ext_ServiceCalls ORDER BY ID DESC LIMIT 1").Tables[0].Rows[0][0]);
        }

        // J27: the ePins screen lists the carrier's PINs; buying one rings it up on the register as an
        // ePin line at its price.
        [Fact]
        public void J27_BuyAnEPin()
        {
            Terminal();
            using (var opened = Screens.Fire("ShowByEpins"))
            {
                var buy = opened.Windows.OfType<WirelessClient.Manage.Sales.WirelessPrePaid.BuyWirelessPin>().Single();
                var carriers = Screens.Field<ComboBox>(buy, "cbxCarrier");
                carriers.SelectedIndex = carriers.Items.IndexOf("Prepaid Wireless");
                var products = Screens.Field<ComboBox>(buy, "cbxProduct");
                Assert.Equal(3, products.Items.Count);
                products.SelectedIndex = 2;
                using (var register = Screens.While(() => Click(buy, "btnSubmit")))
                {
                    var form = register.Windows.OfType<CashRegisterForm>().Single();
                    var item = form.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 2502);
                    Assert.Equal("EPN|Prepaid PIN $25|25.0000", string.Join("|", item.ProductType, item.Description, item.UnitPrice));
                }
            }
        }

        // J27: the PIN history finds this month's PIN sold in the store with its PIN and face value.
        [Fact]
        public void J27_FindAPinInTheHistory()
        {
            Terminal();
            using (var opened = Screens.Fire("ShowEpinsTransactionHistory"))
            {
                var screen = opened.Windows.OfType<WirelessClient.Manage.Sales.WirelessPrePaid.TransactionHistoryScreen>().Single();
                Click(screen, "btnSearch");
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(screen, "dgTransactions");
                Until(() => grid.Rows.Count == 1, "the PINs sold");
                Assert.Equal("T-1|1234-5678|25.0000", string.Join("|", grid.Rows[0].Cells["TransactionID"].Value, grid.Rows[0].Cells["pin"].Value, grid.Rows[0].Cells["ProductFaceValue"].Value));
                // The image-only tools show their pictures whole (24 high), and the export's SKU comes.
                var strip = (ToolStrip)Screens.Field<Control>(screen, "_WirelessBaseForm_Toolbars_Dock_Area_Top").Controls[0];
                foreach (ToolStripItem tool in strip.Items)
                    Assert.Equal("255|24", ((System.Drawing.Bitmap)tool.Image).GetPixel(12, 12).A + "|" + tool.ContentRectangle.Height);
                Assert.Equal("2502", grid.Rows[0].Cells["SKU"].Value);
            }
        }

        // J27: the note of a transaction whose ID is past 32767 is edited and kept.
        [Fact]
        public void J27_EditTheNoteOfALaterPin()
        {
            Terminal();
            WasHost.Sql("INSERT INTO es_WirelessPrePaidTransactions (ID, TransactionID, ErrorCode, StoreID, Carrier) VALUES (40000, 'T-40000', 0, 1, 'Prepaid Wireless')");
            try
            {
                using (var opened = Screens.Fire("ShowEpinsTransactionHistory"))
                {
                    var screen = opened.Windows.OfType<WirelessClient.Manage.Sales.WirelessPrePaid.TransactionHistoryScreen>().Single();
                    Click(screen, "btnSearch");
                    var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(screen, "dgTransactions");
                    Until(() => grid.Rows.Count == 2, "the PINs sold");
                    grid.Selected.Rows.Clear();
                    grid.Selected.Rows.Add(grid.Rows.Single(r => Convert.ToInt32(r.Cells["ID"].Value) == 40000));
                    using (var editing = Screens.While(() => Click(screen, "btnNotes")))
                    {
                        var note = editing.Windows.OfType<WirelessClient.Manage.Sales.WirelessPrePaid.EditNote>().Single();
                        Screens.Field<TextBox>(note, "txtNotes").Text = "Called back";
                        Click(note, "btnSave");
                        Until(() => "Called back".Equals(WasHost.Scalar("SELECT Notes FROM es_WirelessPrePaidTransactions WHERE ID = 40000")), "the kept note");
                    }
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM es_WirelessPrePaidTransactions WHERE ID = 40000");
            }
        }

        // J32: the long-distance and ZTel resale portals open under their services' titles, signed in
        // with the store's account; their refresh goes back to their start pages.
        [Fact]
        public void J32_OpenTheResalePortals()
        {
            Terminal();
            foreach (var portal in new[] { "ShowLongDistance|Long Distance PINs|https://ld.example/start", "ShowZTelRecellerCenter|ZTel Resale Center|https://ztel.example/home" })
            {
                var expected = portal.Split('|');
                using (var opened = Screens.Fire(expected[0]))
                {
                    var window = opened.Windows.OfType<WirelessClient.WirelessBaseForm>().Single(w => w.Text == expected[1]);
                    Assert.Equal("Your Account # " + (expected[0] == "ShowLongDistance" ? "5550001" : "77"), Screens.Field<Label>(window, "lblAccount").Text);
                    string url = null;
                    Screens.Field<QUAVIRA.SimpleWebBrowser.SimpleWebBrowser>(window, "simpleWebBrowser1").BeforeNavigateEvent += e => url = url ?? ((string)e.uRL == "about:Blank" ? null : (string)e.uRL);
                    Click(window, "btnRefresh");
                    Until(() => url != null, "the portal's start page");
                    Assert.Equal(expected[2], url);
                }
            }
        }

        // J32: the ZTel portal's sign-in is posted with its first page only; its refresh posts none.
        [Fact]
        public void J32_TheZTelRefreshPostsNoSignIn()
        {
            Terminal();
            using (var opened = Screens.Fire("ShowZTelRecellerCenter"))
            {
                var window = opened.Windows.OfType<WirelessClient.WirelessBaseForm>().Single(w => w.Text == "ZTel Resale Center");
                byte[] posted = null;
                Screens.Field<QUAVIRA.SimpleWebBrowser.SimpleWebBrowser>(window, "simpleWebBrowser1").BeforeNavigateEvent += e => posted = posted ?? ((string)e.uRL == "about:Blank" ? null : (byte[])e.postData);
                Click(window, "btnRefresh");
                Until(() => posted != null, "the portal's start page");
                Assert.Empty(posted);
            }
        }

        // J46: the repair window opens under the repair service's title on the service's address, in
        // its window width (the settings of DoProcess 65855177; Mono's WebBrowser loads no page).
        [Fact]
        public void J46_TheRepairWindowOpensOnTheServicesSite()
        {
            Terminal();
            using (var opened = Screens.Fire("ShowRepair"))
            {
                var window = opened.Windows.OfType<WirelessClient.Manage.RepairModule.RepairModuleForm>().Single();
                var provider = Screens.Field<ValnoLia.Client.Modules.BillPayment.ServiceProvider>(window, "currentProvider");
                Assert.Equal("Repair Center|http://localhost/repair/start|1200", window.Text + "|" + provider.NavigateUrl + "|" + window.Width);
                // Its Go button lies on its page (Mono's autoscale).
                var go = Screens.Field<Button>(window, "btGo");
                Assert.True(go.Parent.ClientRectangle.Contains(go.Bounds), go.Bounds + " in " + go.Parent.ClientRectangle);
                window.Tag = true;
            }
        }

        // J30: a carrier's wizard tool on the register asks for a customer where its settings say
        // so; otherwise its wizard opens under the service's title on the service's address, in
        // its width (the carrier's site and its script are outside).
        [Fact]
        public void J30_TheRegistersCarrierToolOpensItsWizard()
        {
            Terminal();
            WasHost.Sql("UPDATE ww_ExternalServiceProperties SET PropertyValue = 'true' WHERE ServiceCode = 'BILLPAYMENT_CARRIERX' AND PropertyName = 'IsCustomerMandatory'");
            // The wizard's tax options read the store's tax method (the server's, rows_sales.sql).
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                // The tool is on the register's home page, once shown (its page loop clears the tool's tag as it shows it).
                Until(() => register.Controls[0].GetType().Name == "SaleChooserPaintPage", "the home page");
                var context = Field<object>(Field<object>(register, "_controller"), "_context");
                context.GetType().GetProperty("Tag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(context, "BILLPAYMENT_CARRIERX");
                var refused = Screens.While(() => Call(register, "ExtService_Click", null, null));
                Assert.Contains("No customer selected.", Assert.Single(refused.Dialogs));

                WasHost.Sql("UPDATE ww_ExternalServiceProperties SET PropertyValue = 'false' WHERE ServiceCode = 'BILLPAYMENT_CARRIERX' AND PropertyName = 'IsCustomerMandatory'");
                string shown = null;
                Screens.While(() => Call(register, "ExtService_Click", null, null), dialog =>
                {
                    if (dialog is ValnoLia.Client.Modules.BillPayment.FrmWizard frm)
                    {
                        var go = Field<Button>(frm, "btGo");
                        shown = frm.Text + "|" + frm.StartUrl + "|" + frm.Width + "|" + go.Parent.ClientRectangle.Contains(go.Bounds);
                        frm.BeginInvoke(new Action(frm.Close));
                        return true;
                    }
                    dialog.DialogResult = DialogResult.Yes;
                    return true;
                });
                Assert.Equal("Carrier X Activation|http://localhost/carrierx/start|900|True", shown);
            }
        }

        // J41: the closed registers screen lists the store's registers and finds today's closed
        // batch of R1 with who opened and closed it and the count's variance (cash and checks).
        [Fact]
        public void J41_FindAClosedBatch()
        {
            Terminal();
            WasHost.Sql("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, CheckAmount, UserName) VALUES (1, 'R1', 1, 'PICKUP', -30, 0, 'manager'), (1, 'R1', 1, 'CLOSE', 65, 12.5, 'clerk')");
            using (var opened = Screens.Fire("ShowEditClosedBatch"))
            {
                var screen = opened.Windows.OfType<WirelessClient.Manage.Sales.ClosedCashRegistersScreen>().Single();
                Assert.Equal(2, Screens.Field<ComboBox>(screen, "cbxRegisterList").Items.Count);
                Click(screen, "btnSearch");
                var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(screen, "dgHeaders");
                Until(() => grid.Rows.Count == 1, "the closed batches");
                var batch = ((System.Data.DataTable)grid.DataSource).Rows[0];
                Assert.Equal("R1|manager|clerk|7.5000", string.Join("|", batch["CashRegister"], batch["Openedby"], batch["Closingby"], batch["TotalVariance"]));
            }
        }

        // J34: the Incomm inventory browser opens the site at store 1's own address (over the
        // company's) in the company's window width; closing it is confirmed.
        [Fact]
        public void J34_BrowseTheIncommInventory()
        {
            Terminal();
            string address = null;
            var width = 0;
            using (var opened = Screens.Fire("ShowIncommInventory", dialog =>
            {
                if (dialog is ValnoLia.Documents.UI.Components.Document.AlreRenInventoryBrowser)
                {
                    var browser = Screens.Field<CefSharp.WinForms.ChromiumWebBrowser>(dialog, "chromiumWebBrowser");
                    Until(() => browser.GetMainFrame().Url != null, "the inventory site");
                    address = browser.GetMainFrame().Url;
                    width = dialog.Width;
                    // Closed from the message loop, not from within this tick: its question shows then.
                    dialog.BeginInvoke(new Action(dialog.Close));
                    return true;
                }
                dialog.DialogResult = DialogResult.OK;
                return true;
            }))
            {
                Assert.Equal("https://inventory.example/store1|800", address + "|" + width);
                Assert.Contains(opened.Dialogs, d => d.Contains("really sure"));
            }
        }

        // J75: an order saved where the alerting service is on and the store exports orders is
        // announced to the store system with its type, vendor, carrier and company in the key.
        [Fact]
        public void J75_ASavedOrderIsAnnounced()
        {
            Terminal();
            WasHost.Sql("DELETE FROM rabbit_Notifications");
            const string exported = "REPLACE INTO ww_ExternalServiceStoreProperties (ServiceCode, LocationID, PropertyName, PropertyValue) VALUES ('ALERTINGSERVICE', 1, 'OrdersExportDocumentTypes', @Types)";
            var services = WirelessClient.ApplicationClient.dataset.ww_ExternalServices;
            var alerting = services.NewRow();
            alerting[services.CodeColumn] = "ALERTINGSERVICE";
            alerting[services.InstalledColumn] = "Y";
            alerting[services.ActiveColumn] = "Y";
            services.Rows.Add(alerting);
            try
            {
                // A store that exports receivings only announces no order; then it exports orders too.
                foreach (var types in new[] { "Receiving", "Ordering; Receiving" })
                {
                    WasHost.Sql(exported, ("Types", types));
                    var order = (ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument)ValnoLia.Documents.DocumentFactory.NewPurchaseOrder(ValnoLia.Documents.Processes.DocumentTypes.Ordering, 1, DateTime.Now);
                    order.SenderID = order.SenderCode = 2510;
                    using (var saved = Screens.While(() => ValnoLia.Documents.UI.Components.Document.DocumentFactory.SaveWirelessDocument(order)))
                        Assert.Empty(saved.Dialogs);
                }
            }
            finally
            {
                services.Rows.Remove(alerting);
            }
            var sent = WasHost.Sql("SELECT RoutingKey, Message FROM rabbit_Notifications").Tables[0].Rows.Cast<System.Data.DataRow>().Single();
            // The type's name is the one Mono's Enum.ToString picks among 041's synonyms of 0 (README).
            Assert.Matches(@"^ORD\.[A-Z]*(ORDERING|PURCHASEORDER)\.V-2510\.TESTCARRIER\.TESTCO$", (string)sent["RoutingKey"]);
            Assert.Contains("manager", (string)sent["Message"]);
        }

        // J44: the sales log opens with its receipts, items and payments grids laid out (129's
        // typed tables declare the columns they name), its Search button on its page and the
        // user's store chosen; its search finds today's stored sale of a serial with its total,
        // once a reversed date range is refused, and the selected sale's line and payment are shown.
        [Fact]
        public void J44_TheSalesLogFindsASale()
        {
            Terminal();
            var id = Convert.ToInt32(WasHost.Sql("INSERT INTO sl_Receipts (ReceiptType, StoreID, UserName) VALUES ('S', 1, 'manager'); SELECT LAST_INSERT_ID()").Tables[0].Rows[0][0]);
            WasHost.Sql("INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Serial, UnitPrice, ExtendedPrice, Tax) VALUES (@Id, 1, 'J44-SERIAL', 40, 40, 2)", ("Id", id));
            WasHost.Sql("INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName) VALUES (@Id, 1, 42, 'Cash')", ("Id", id));
            using (var opened = Screens.Fire("ShowSalesLogViewer"))
            {
                Assert.Empty(opened.Dialogs);
                var log = opened.Windows.OfType<WirelessClient.Manage.Sales.SalesLogViewer>().Single();
                Assert.Equal("Transaction ID", log.dgHeaders.DisplayLayout.Bands[0].Columns["ExternalPOSReceiptID"].Header.Caption);
                Assert.Equal(1, Convert.ToInt32(Screens.Field<ComboBox>(log, "cbxUserStores").SelectedValue));
                // The Search button lies on its page, right of the card number box (Mono's autoscale).
                var search = Screens.Field<Button>(log, "btnSearch");
                Assert.True(search.Parent.ClientRectangle.Contains(search.Bounds) && search.Left > Screens.Field<TextBox>(log, "tbCreditDebitCard").Right, search.Bounds + " in " + search.Parent.ClientRectangle);
                // A range ending before it starts is refused and both dates go back to today.
                log.txtDateFrom.DateTime = DateTime.Now.AddDays(1);
                using (var refused = Screens.While(() => Click(log, "btnSearch")))
                    Assert.Contains("Invalid date range", Assert.Single(refused.Dialogs));
                Assert.Equal(DateTime.Today, log.txtDateFrom.DateTime.Date);
                Screens.Field<TextBox>(log, "tbSerial").Text = "J44-SERIAL";
                using (Screens.While(() => { Click(log, "btnSearch"); Until(() => log.dgHeaders.Rows.Count == 1, "the sale found"); }))
                {
                }
                var sale = log.dgHeaders.Rows[0];
                Assert.Equal(id + "|" + id + "|42.0000|N", string.Join("|", sale.Cells["ID"].Value, sale.Cells["ExternalPOSReceiptID"].Value, sale.Cells["TotalSale"].Value, sale.Cells["Voided"].Value));
                var data = log.dataset;
                Until(() => data.vw_SalesReceiptsItems.Count == 1 && data.sl_SaleReceiptPayments.Count == 1, "the sale's line and payment");
                Assert.Equal("J44-SERIAL|40.0000|5|2|Cash|42.0000", string.Join("|", data.vw_SalesReceiptsItems[0]["Serial"], data.vw_SalesReceiptsItems[0]["ExtendedPrice"],
                    Convert.ToDecimal(data.vw_SalesReceiptsItems[0]["Tax"]).ToString("0.##"), Convert.ToDecimal(data.vw_SalesReceiptsItems[0]["TaxValue"]).ToString("0.##"),
                    data.sl_SaleReceiptPayments[0].PaymentTypeMedia, data.sl_SaleReceiptPayments[0].Amount));
            }
        }
        // The trade-in's dialogs, each worked from the message loop after the check that found it:
        // the handset chosen in the product search, its serial scanned (OK without one first), its
        // grade chosen; the FRU swap's screen takes the returned handset and an account opened 10
        // days ago.
        private static Func<Form, bool> TradeInDialogs(string serial)
        {
            return dialog =>
            {
                Action steps;
                if (dialog.GetType().Name == "ProductManager")
                    steps = () =>
                    {
                        Screens.Field<Control>(dialog, "txtSearch").Text = "J36";
                        Call(dialog, "btnSearch_Click", null, EventArgs.Empty);
                        var grid = Screens.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(dialog, "dgProducts");
                        Until(() => grid.Rows.Count == 1, "the handset");
                        grid.ActiveRow = grid.Rows[0];
                        grid.Rows[0].Selected = true;
                        Call(dialog, "btnSelect_Click", null, EventArgs.Empty);
                    };
                else if (dialog is ValnoLia.Documents.SerialInventoryScanner.SerialScannerScreen scanner)
                    steps = () =>
                    {
                        // The serial typed in the handset's row of the screen's grid.
                        Click(scanner, "btnOK");
                        var view = Descendants(scanner.Grid).OfType<DataGridView>().Single();
                        view.CurrentCell = view.Rows[0].Cells["Serial"];
                        view.BeginEdit(true);
                        view.EditingControl.Text = serial;
                        view.EndEdit();
                        Click(scanner, "btnOK");
                    };
                else if (dialog.GetType().Name == "GradeCodeChooser")
                    steps = () =>
                    {
                        Screens.Field<ListBox>(dialog, "listGrades").SelectedIndex = 0;
                        Click(dialog, "buttonOK");
                    };
                else if (dialog.GetType().Name == "FRUProcessScreen")
                    steps = () =>
                    {
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonChooseReturnedPhone").PerformClick();
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(dialog, "dateTimeAccountStartDate").Value = DateTime.Today.AddDays(-10);
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(dialog, "checkEditorAccountActive").Checked = true;
                        Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "buttonOK").PerformClick();
                    };
                else
                    return false;
                dialog.BeginInvoke(steps);
                return true;
            };
        }

        // J36: the register's FRU swap: the returned handset (chosen and scanned on the swap's
        // screen) of an account younger than Sales.FRUDays comes back on the register at no charge,
        // tied to the swap's bundle.
        [Fact]
        public void J36_AHandsetIsSwappedWithoutCharge()
        {
            Terminal();
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                using (Screens.While(() => Call(register, "ButtonFRU_Pressed", register, EventArgs.Empty), TradeInDialogs("J36-IMEI-2")))
                {
                }
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 3601);
                Assert.Equal("J36-IMEI-2|0|True", item.Serial + "|" + item.UnitPrice + "|" + (item.FruBundle != Guid.Empty));
            }
        }

        // J36: the register's trade-in from its page's Trade In button and Next (no customer): the
        // handset chosen in the product search, its serial typed (OK without one is refused) and its
        // grade chosen from the host's grades; the Return page lists the handset at its grade's value
        // with its serial and the trade-in's reason.
        [Fact]
        public void J36_AHandsetIsTradedInAtItsGrade()
        {
            Terminal();
            using (var opened = Screens.Fire("ShowCashRegister"))
            {
                var register = opened.Windows.OfType<CashRegisterForm>().Single();
                Func<string> page = () => register.Controls.Count == 0 ? null : register.Controls[0].GetType().Name;
                Until(() => page() == "SaleChooserPaintPage", "the register's first page");
                Call(register.Controls[0], "buttonTradeIn_Click", null, EventArgs.Empty);
                Until(() => page() == "CustomerChooserPaintPage", "the customer chooser");
                using (var traded = Screens.While(() =>
                {
                    Call(register.Controls[0], "navigationControl_OnNextPressed", null, EventArgs.Empty);
                    Until(() => page() == "MainPage" && register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Any(i => i.ProductID == 3601), "the trade-in's line");
                }, TradeInDialogs("J36-IMEI-1")))
                    Assert.Equal("You need to enter the serial.", Assert.Single(traded.Dialogs, d => d.StartsWith("System.Windows.Forms.MessageBox")).Split(':').Last().Trim());
                var item = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<SaleItem>().Single(i => i.ProductID == 3601);
                Assert.Equal("J36-IMEI-1|120.0000", item.Serial + "|" + item.UnitPrice);
                var view = Descendants(Field<Control>(register, "dgSaleItems")).OfType<DataGridView>().Single();
                Assert.Equal("J36 Handset|J36-IMEI-1|Trade-in", string.Join("|", new[] { "Description", "Serial", "ReasonCode" }.Select(c => view.Rows[0].Cells[c].FormattedValue)));
                // Its reason's drop-down entered and left as it was keeps the reason.
                Screens.While(() =>
                {
                    view.CurrentCell = view.Rows[0].Cells["ReasonCode"];
                    view.BeginEdit(true);
                    view.EndEdit();
                });
                Assert.Equal("Trade-in", view.Rows[0].Cells["ReasonCode"].FormattedValue);
            }
        }
    }
}

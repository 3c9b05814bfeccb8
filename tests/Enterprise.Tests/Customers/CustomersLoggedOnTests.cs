using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using WirelessClient.Manage.Accounts;
using Xunit;
using static Enterprise.Tests.Start.Screens;
using static Enterprise.Tests.Server.WasHost;

namespace Enterprise.Tests.Customers
{
    // The customers' jobs logged on (LoggedOn, rows_customers.sql): each fires the job's action from the
    // main window, works its screen against the server stand-in and checks the result in the
    // database.
    public class CustomersLoggedOnTests
    {
        private static void Click(object form, string button)
        {
            form.GetType().GetMethod(button + "_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        // Walker's customer screen, opened for editing from the account manager.
        private static void EditWalker(System.Action<CustomerScreen> act)
        {
            using (var opened = Screens.Fire("ShowAccountManager"))
            {
                var manager = opened.Windows.OfType<AccountsManager>().Single();
                Search(manager, "Walker");
                using (var edit = Screens.While(() => Click(manager, "btnEditAccount")))
                    act(edit.Windows.OfType<CustomerScreen>().Single());
            }
        }

        // The account manager opened by the customers action, its last-name search run for text (its first row picked unless pick is false).
        private static UltraGrid Search(AccountsManager manager, string text, bool pick = true)
        {
            Screens.Field<ComboBox>(manager, "cbSearchField").SelectedIndex = 2;
            Screens.Field<Control>(manager, "txtSearchValue").Text = text;
            Click(manager, "btnSearch");
            var grid = Screens.Field<UltraGrid>(manager, "dgAccounts");
            Until(() => grid.Rows.Count > 0, "the search");
            if (!pick)
                return grid;
            grid.Selected.Rows.Clear();
            grid.Selected.Rows.Add(grid.Rows[0]);
            return grid;
        }

        // J47: the customers action opens the account manager; an empty search is refused; a
        // last-name search lists the customers of the user's stores; the address book of the
        // chosen one lists its addresses and keeps a new one.
        [Fact]
        public void J47_TheAccountManagerFindsCustomersAndKeepsTheirAddressBook()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowAccountManager"))
            {
                Assert.Empty(opened.Dialogs);
                var manager = opened.Windows.OfType<AccountsManager>().Single();
                // Its tabs and its search fields read.
                Assert.Equal(new[] { "Activations History", "Sales History", "Scanned Documents" },
                    Screens.Field<TabControl>(manager, "tbcnlDetails").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                Assert.DoesNotContain(Screens.Field<ComboBox>(manager, "cbSearchField").Items.Cast<object>(), i => string.IsNullOrEmpty(i.ToString()));
                var refused = Screens.While(() => Click(manager, "btnSearch"));
                Assert.Contains(refused.Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NotAllOrPartialFieldsFilled)));

                var grid = Search(manager, "Wal");
                Assert.Equal(new[] { "Walker", "Walsh", "Walters" }, grid.Rows.Select(r => (string)r.Cells["LastName"].Value).ToArray());

                using (var book = Screens.While(() => Click(manager, "btnAddressBook")))
                {
                    Assert.Empty(book.Dialogs);
                    var addresses = book.Windows.OfType<AddressBookManager>().Single();
                    var list = Screens.Field<UltraGrid>(addresses, "dgAddresses");
                    Until(() => list.Rows.Count == 2, "the address book");
                    Assert.Equal(new object[] { null, "1 Elm St" }, list.Rows.Select(r => r.Cells["Address1"].Value as string).ToArray());

                    Screens.Field<ComboBox>(addresses, "cbxAddressDescription").Text = "Work";
                    Screens.Field<Control>(addresses, "txtAddressStreet").Text = "2 Oak Ave";
                    Screens.Field<Control>(addresses, "txtAddressCity").Text = "Springfield";
                    var toolbars = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(addresses, "ToolbarsManager");
                    addresses.GetType().GetMethod("ToolbarsManager_ToolClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(addresses, new object[] { toolbars, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbars.Tools["New"]) });
                    Until(() => list.Rows.Count == 3, "the new address");
                    Assert.Equal("Springfield", Scalar("SELECT City FROM CustomerAddressBook WHERE CustomerId = 101 AND Title = 'Work' AND Address1 = '2 Oak Ave'"));
                }
            }
        }

        // J47: the address book's Delete follows the delete right, not the modify right.
        [Fact]
        public void J47_TheAddressBookDeleteFollowsTheDeleteRight()
        {
            LoggedOn.As("manager", "manager-pass");
            var permissions = WirelessClient.ApplicationClient.Instance.MyPermissionManager;
            var source = permissions.ItemPermissionSource;
            permissions.ItemPermissionSource = (signature, store) => signature == AddressBookManager.signatureDeleteAddress ? wscommon.Accessible.NeedPermission : source(signature, store);
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<AccountsManager>().Single();
                    Search(manager, "Walker");
                    using (var book = Screens.While(() => Click(manager, "btnAddressBook")))
                    {
                        var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(book.Windows.OfType<AddressBookManager>().Single(), "ToolbarsManager").Tools;
                        Assert.Equal("True False", tools["Edit"].SharedProps.Enabled + " " + tools["Delete"].SharedProps.Enabled);
                    }
                }
            }
            finally
            {
                permissions.ItemPermissionSource = source;
            }
        }

        // The quick search (a name typed in a customer box) finds no last name and looks for a
        // company of that name; the account manager is left on the company-name field, so the
        // user's next search with a corrected name finds the company.
        [Fact]
        public void TheQuickSearchLeavesTheCompanyNameFieldItSearched()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowAccountManager"))
            {
                var manager = opened.Windows.OfType<AccountsManager>().Single();
                Assert.False(manager.TryToSearch("Acme Telecom"));

                Screens.Field<Control>(manager, "txtSearchValue").Text = "Acme Phones";
                Click(manager, "btnSearch");
                var grid = Screens.Field<UltraGrid>(manager, "dgAccounts");
                Until(() => grid.Rows.Count > 0, "the company search", 10);
                Assert.Equal(104, Convert.ToInt32(grid.Rows.Single().Cells["CustomerID"].Value));
            }
        }

        // J52: the chosen customer's scanned files are listed from the server; the profile editor
        // files one under another title with a note (the files themselves stay on the FTP server).
        [Fact]
        public void J52_TheCustomersScannedFilesAreListedAndTheirProfileKept()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowAccountManager"))
            {
                var manager = opened.Windows.OfType<AccountsManager>().Single();
                Search(manager, "Walker");
                manager.GetType().GetMethod("updateFiles", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(manager, null);
                var files = Screens.Field<UltraGrid>(manager, "dgFiles");
                Assert.Equal("walker-contract", files.Rows.Single().Cells["File"].Value);
                files.Selected.Rows.Add(files.Rows[0]);

                using (var editor = Screens.While(() => Click(manager, "btnEditProfile")))
                {
                    var screen = editor.Windows.Single(w => w.GetType().Name == "EditMetaDataScreen");
                    Screens.Field<ComboBox>(screen, "cmbFileTypes").SelectedValue = 2;
                    Screens.Field<TextBox>(screen, "txtNote").Text = "renewed";
                    Click(screen, "btnSave");
                }
                Assert.Equal("2 renewed", Scalar("SELECT CONCAT(DocumentTitleID, ' ', Notes) FROM ScannedDocuments WHERE ID = 1"));
            }
        }

        // J52: a file attached to the chosen customer is uploaded to the company's FTP server (the
        // host's stand-in) and described in the customer's files; an upload with no file is refused.
        [Fact]
        public void J52_TheAttachedFileIsUploadedAndListed()
        {
            LoggedOn.As("manager", "manager-pass");
            var scan = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "walker-scan.txt");
            System.IO.File.WriteAllText(scan, "signed");
            Screens.Set("Customer.FtpServer", "127.0.0.1");
            Screens.Set("Customer.FtpPort", WasHost.Config("Customer.FtpPort"));
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<AccountsManager>().Single();
                    // As a user: the one row the search picks clicked, the scanned documents' tab shown and Add File(s) pressed.
                    var view = Search(manager, "Walker", false).Controls.OfType<DataGridView>().Single();
                    var row = view.GetRowDisplayRectangle(0, false);
                    foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
                        Screens.Call(view, name, new MouseEventArgs(MouseButtons.Left, 1, row.X + row.Width / 2, row.Y + 5, 0));
                    Screens.Field<TabControl>(manager, "tbcnlDetails").SelectedIndex = 2;
                    Assert.True(Screens.Field<Control>(manager, "btnAddFile").Enabled);
                    using (var add = Screens.While(() => Screens.Field<Button>(manager, "btnAddFile").PerformClick()))
                    {
                        var screen = add.Windows.Single(w => w.GetType().Name == "AddFilesScreen");
                        Assert.Single(Screens.While(() => Click(screen, "btnUpload")).Dialogs);
                        Screens.Field<ListBox>(screen, "lstFiles").Items.Add(scan);
                        Screens.Field<ComboBox>(screen, "cmbTitles").SelectedIndex = 0;
                        Assert.Empty(Screens.While(() => Click(screen, "btnUpload")).Dialogs);
                    }
                    Until(() => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ScannedDocuments d JOIN ScannedFiles f ON f.Name = d.File WHERE d.CustomerID = 101 AND d.File LIKE 'walker-scan.txt__%'")) == 1, "the uploaded file");
                }
            }
            finally
            {
                Screens.Set("Customer.FtpServer", null);
                Screens.Set("Customer.FtpPort", null);
                WasHost.Sql("DELETE FROM ScannedDocuments WHERE File LIKE 'walker-scan%'; DELETE FROM ScannedFiles WHERE Name LIKE 'walker-scan%'");
            }
        }

        // J52: a scanned file the user deletes (and confirms) leaves the company's FTP server (the
        // host's stand-in, at the Customer.Ftp* settings) and the customer's files.
        [Fact]
        public void J52_TheDeletedScannedFileLeavesTheFtpServer()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO ScannedDocuments (CustomerID, File, FileExtension, DocumentTitleID) VALUES (101, 'walker-id.pdf', 'pdf', 1); " +
                        "INSERT INTO ScannedFiles (Name, Data) VALUES ('walker-id.pdf', 'scan')");
            Screens.Set("Customer.FtpServer", "127.0.0.1");
            Screens.Set("Customer.FtpPort", WasHost.Config("Customer.FtpPort"));
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<AccountsManager>().Single();
                    Search(manager, "Walker");
                    manager.GetType().GetMethod("updateFiles", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(manager, null);
                    var files = Screens.Field<UltraGrid>(manager, "dgFiles");
                    files.Selected.Rows.Add(files.Rows.Single(r => (string)r.Cells["File"].Value == "walker-id.pdf"));
                    var deleted = Screens.While(() =>
                    {
                        Click(manager, "btnDeleteFile");
                        Until(() => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ScannedDocuments WHERE File = 'walker-id.pdf'")) == 0, "the deleted file");
                    }, dialog => { dialog.DialogResult = DialogResult.Yes; return true; });
                    Assert.Single(deleted.Dialogs);
                    Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ScannedFiles WHERE Name = 'walker-id.pdf'")));
                }
            }
            finally
            {
                Screens.Set("Customer.FtpServer", null);
                Screens.Set("Customer.FtpPort", null);
                WasHost.Sql("DELETE FROM ScannedDocuments WHERE File = 'walker-id.pdf'; DELETE FROM ScannedFiles WHERE Name = 'walker-id.pdf'");
            }
        }

        // J47: the chosen customer opens in the customer screen with the stored fields; a wrong
        // e-mail is refused; the changed name and city, the product features checked and the
        // PreCash account deleted are saved to the customer.
        [Fact]
        public void J47_TheCustomerScreenEditsAndSavesTheCustomer()
        {
            LoggedOn.As("manager", "manager-pass");
            Sql("INSERT INTO CustomerPreCashAccounts (CustomerID, Number) VALUES (101, '5550001')");
            EditWalker(screen =>
            {
                Assert.Equal("Alice", Screens.Field<Control>(screen, "txtFirstName").Text);
                Screens.Field<Control>(screen, "txtEmail").Text = "alice@";
                var refused = Screens.While(() => Click(screen, "btnAction"));
                Assert.Single(refused.Dialogs);
                Assert.Equal("alice@example.com", Scalar("SELECT Email FROM customers WHERE CustomerID = 101"));

                // The second tab loads the product features (categories, their features);
                // the category checked marks its features, saved with the customer.
                var tabs = Screens.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "TabControl");
                tabs.SelectedTab = tabs.Tabs[1];
                var features = Screens.Field<UltraGrid>(screen, "gridFeatureCategories");
                Until(() => features.Rows.Count == 2, "the product features");
                Assert.Equal("Display", features.Rows[0].Cells["Name"].Value);
                features.Rows[0].Cells["IsSelected"].SetValue(true, false);
                Assert.Equal(true, features.Rows[0].ChildBands[0].Rows[0].Cells["IsActive"].Value);
                // The third lists the customer's PreCash account numbers; the one deleted
                // is removed with the save.
                tabs.SelectedTab = tabs.Tabs[2];
                var accounts = Screens.Field<UltraGrid>(screen, "dgAccNumbers");
                Until(() => accounts.Rows.Count == 1, "the PreCash accounts");
                Assert.Equal("5550001", accounts.Rows[0].Cells["Number"].Value);
                accounts.ActiveRow = accounts.Rows[0];
                var toolbars = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(screen, "toolbarsManager");
                screen.GetType().GetMethod("toolbarsManager_ToolClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { toolbars, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbars.Tools["btnDelete"]) });

                Screens.Field<Control>(screen, "txtEmail").Text = "alice@example.org";
                Screens.Field<Control>(screen, "txtFirstName").Text = "Alicia";
                Screens.Field<Control>(screen, "txtAddressCity").Text = "Chatham";
                var saved = MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_MODIFYSUCCESS);
                Assert.Contains(Screens.While(() => Click(screen, "btnAction")).Dialogs, d => d.Contains(saved));
                Until(() => "Alicia" == (string)Scalar("SELECT FirstName FROM customers WHERE CustomerID = 101"), "the save");
                Assert.Equal("Chatham alice@example.org", Scalar("SELECT CONCAT(AddressCity, ' ', Email) FROM customers WHERE CustomerID = 101"));
                Assert.Equal("1", Scalar("SELECT GROUP_CONCAT(FeatureID) FROM pm_CustomerFeatures WHERE CustomerID = 101"));
                Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM CustomerPreCashAccounts WHERE CustomerID = 101"));
                // Its title reads; "Save and close" saves and closes it.
                Assert.Equal("Customer", screen.Text);
                Screens.Field<Control>(screen, "txtMI").Text = "Q";
                Assert.Contains(Screens.While(() => Click(screen, "btnSaveAndClose")).Dialogs, d => d.Contains(saved));
                Until(() => screen.IsDisposed, "the close");
                Assert.Equal("Q", Scalar("SELECT MI FROM customers WHERE CustomerID = 101"));
            });
        }

        // J47: the customer screen's Business option shows the business fields even where the
        // sub-dealer invoicing is off (the test database's), so a save reads what the user sees.
        [Fact]
        public void J47_TheBusinessOptionShowsTheBusinessFields()
        {
            LoggedOn.As("manager", "manager-pass");
            EditWalker(screen =>
            {
                screen.rbtnBusinessAccount.Checked = true;
                screen.rbtnBusinessAccount_Click(screen.rbtnBusinessAccount, EventArgs.Empty);
                Assert.Equal("True False False", Screens.Field<Control>(screen, "gbxBusiness").Visible + " " + Screens.Field<Control>(screen, "gbxPersonal").Visible + " " + Screens.Field<Control>(screen, "groupPhoneSearch").Visible);
                screen.rbtnPersonalAccount.Checked = true;
                screen.rbtnPersonalAccount_Click(screen.rbtnPersonalAccount, EventArgs.Empty);
            });
        }

        // J59: the referral manager (opened by no menu: its module's screen) lists the referrals;
        // one that customers name is locked against deletion; a new one is saved.
        [Fact]
        public void J59_TheReferralManagerKeepsTheReferrals()
        {
            LoggedOn.As("manager", "manager-pass");
            var type = typeof(ValnoLia.Client.Referral.Facade).Assembly.GetType("ValnoLia.Client.Referral.ReferralManagerScreen");
            using (var screen = (Form)Activator.CreateInstance(type))
            {
                Screens.While(screen.Show);
                var grid = Screens.Field<UltraGrid>(screen, "gridReferrals");
                Until(() => grid.Rows.Count == 2, "the referrals");
                Assert.Equal(new[] { "Newspaper", "Walk-in" }, grid.Rows.Select(r => (string)r.Cells["Name"].Value).ToArray());
                var services = Screens.Field<object>(screen, "_services");
                Action<string> invoke = key =>
                {
                    var service = services.GetType().GetProperty("Item", new[] { typeof(string) }).GetValue(services, new object[] { key });
                    service.GetType().GetMethod("Invoke").Invoke(service, null);
                };

                grid.Selected.Rows.Add(grid.Rows[1]);
                Assert.Contains(Screens.While(() => invoke("Delete")).Dialogs, d => d.Contains("This referral is locked and cannot be deleted."));

                var document = (ValnoLia.Contract.Referral.ReferralListDocument)type.GetProperty("Document").GetValue(screen);
                document.Referrals.Add(new ValnoLia.Contract.Referral.Referral { Name = "Radio" });
                Assert.Contains(Screens.While(() => invoke("Save")).Dialogs, d => d.Contains("The referral list has been saved."));
                Assert.Equal("Newspaper Radio Walk-in", Scalar("SELECT GROUP_CONCAT(Name ORDER BY Name SEPARATOR ' ') FROM referrals"));
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        // Enter on the referral grid's last row moves on to Save; the grid, entered again, opens
        // a cell for editing again.
        [Fact]
        public void TheReferralGridEditsACellWhenEnteredAgain()
        {
            LoggedOn.As("manager", "manager-pass");
            var type = typeof(ValnoLia.Client.Referral.Facade).Assembly.GetType("ValnoLia.Client.Referral.ReferralManagerScreen");
            using (var screen = (Form)Activator.CreateInstance(type))
            {
                Screens.While(screen.Show);
                var grid = Screens.Field<UltraGrid>(screen, "gridReferrals");
                Until(() => grid.Rows.Count >= 2, "the referrals");
                Action<string, EventArgs> raise = (name, e) => typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { e });
                grid.ActiveCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                raise("OnKeyDown", new KeyEventArgs(Keys.Enter));
                grid.ActiveCell = null;
                raise("OnLeave", EventArgs.Empty);
                raise("OnEnter", EventArgs.Empty);
                Assert.True(grid.ActiveCell != null && grid.ActiveCell.IsInEditMode);
            }
        }
    

        // J48: a new line for the chosen customer opens the activation screen with the master
        // dealers stored, the line's (empty) history and its Process button; processing it with no
        // plan type chosen is refused; the plan is chosen in Plan Lookup's service plan manager
        // and a phone from stock typed with a SIM and a number; Process puts the line and the
        // phone on the register's sale, whose cash tender stores the line for the customer with the
        // sale's receipt; the account manager then lists it in the customer's activations.
        [Fact]
        public void J48_ANewLineIsStoredWhenItsSaleIsTendered()
        {
            LoggedOn.As("manager", "manager-pass");
            // The register takes the customer only with its check acceptance stored (the customer
            // chooser's copy reads it first and keeps no field when it has none). A phone in the
            // store's stock, for this test only.
            WasHost.Sql("DELETE FROM activations WHERE customerID = 101; UPDATE customers SET AcceptCheck = 0 WHERE CustomerID = 101; DELETE FROM sl_CashRegisterLog; " +
                        "INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager'); " +
                        "INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, ProductCost, SystemCategory, InventoryType) VALUES (5301, '500000005301', 'Activation Flip', 99, 49, 40, 1, 2); " +
                        "INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity, GradeCodeID) VALUES (1, 1, 5301, '356000000005301', 1, 1)");
            Set("Connection.CashRegisterNumber", "R1");
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<AccountsManager>().Single();
                    Search(manager, "Walker");
                    using (var activation = Screens.While(() => Click(manager, "btnCreateActivation")))
                    {
                        var screen = activation.Windows.OfType<ActivationScreen>().Single();
                        var dealers = Screens.Field<ComboBox>(screen, "cbxMasterDealer");
                        Until(() => dealers.Items.Count == 2, "the master dealers");
                        Assert.Equal("Central Agents", dealers.GetItemText(dealers.Items[0]));
                        Assert.Equal(0, Screens.Field<UltraGrid>(screen, "grActivationHistory").Rows.Count);
                        Assert.Equal("&Process", Screens.Field<Control>(screen, "btnAction").Text);
                        Assert.Contains(Screens.While(() => Click(screen, "btnAction")).Dialogs, d => d.Contains("Kindly select plan type from the dropdown"));

                        // Plan Lookup: the carrier's group lists its plan (the server's plans), which Select takes.
                        using (var lookup = Screens.While(() => Click(screen, "btnPlanLookup")))
                        {
                            var plans = lookup.Windows.OfType<WirelessClient.Manage.Products.ServicePlanManager>().Single();
                            var tree = Screens.Field<Infragistics.Win.UltraWinTree.UltraTree>(plans, "ultraTree");
                            var carrier = tree.Nodes[0].Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Single(n => n.Text == "Alpha Wireless");
                            // Until loaded, a node holds a "More..." placeholder.
                            carrier.Expanded = true;
                            Until(() => carrier.Tag != null, "the carrier's plan groups");
                            var group = carrier.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Single(n => n.Text == "Unlimited");
                            group.Expanded = true;
                            Until(() => group.Tag != null, "the group's plans");
                            var plan = Assert.Single(group.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>());
                            Assert.Equal("Unlimited Talk( " + 39.50m.ToString("C") + " )", plan.Text);
                            plan.Selected = true;
                            Assert.Empty(Screens.While(() => Click(plans, "btnSelect")).Dialogs);
                        }
                        Assert.Equal("Unlimited Talk", Screens.Field<Control>(screen, "txtServicePlan").Text);
                        Assert.Equal("Alpha Wireless", Screens.Field<Control>(screen, "txtCarrier").Text);
                        Assert.Equal("UT39", Screens.Field<Control>(screen, "cbPlanCode").Text);

                        // The phone's serial is looked up in the store's stock; the SIM, not in stock, is the customer's.
                        var esn = Screens.Field<TextBox>(screen, "txtESN");
                        esn.Text = "356000000005301";
                        Screens.While(() => Call(screen, "txtESN_Leave", screen, EventArgs.Empty));
                        Until(() => Screens.Field<Control>(screen, "txtPhoneModel").Text == "Activation Flip", "the phone's look-up");
                        Screens.Field<TextBox>(screen, "txtSim").Text = "89010000000000000019";
                        Screens.While(() => Call(screen, "txtSim_Leave", screen, EventArgs.Empty));
                        Until(() => Screens.Field<bool>(screen, "_isCustomerSimCard"), "the SIM's look-up");
                        Screens.Field<Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit>(screen, "txtMobilePhone").Value = "2175550123";

                        using (var processed = Screens.While(() => Click(screen, "btnAction")))
                        {
                            Assert.Empty(processed.Dialogs);
                            var register = processed.Windows.OfType<MelreVex.Wireless.Client.Sales.CashRegisterForm>().Single();
                            var items = register.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<MelreVex.Wireless.Business.Sales.SaleItem>().ToList();
                            Assert.Contains(items, i => i.ProductType == "ACT" && i.ProductID == 1);
                            Assert.Contains(items, i => i.ProductType == "PRD" && i.ProductID == 5301 && i.Serial == "356000000005301" && i.UnitPrice == 99m);
                            Enterprise.Tests.Sales.CashRegisterLoggedOnTests.TenderInCash(register, 99m);
                        }
                        // The line's service plan date is its activation's; its phone begins its phone history.
                        Assert.Equal("1 1 2 101 24 UT39 2175550123 356000000005301 89010000000000000019 ACT,PRD 1 356000000005301", Scalar("SELECT CONCAT(a.PlanID, ' ', a.carrier_id, ' ', a.ContractTermID, ' ', a.ContractTypeID, ' ', a.contractTerms, ' ', c.Code, ' ', " +
                                                            "a.phoneNumber, ' ', a.esn_imei, ' ', a.sim, ' ', (SELECT GROUP_CONCAT(i.ProductType ORDER BY i.ID) FROM sl_ReceiptItems i WHERE i.ReceiptID = a.SaleTransactionID), ' ', " +
                                                            "a.ChangeDate = a.activationDate, ' ', (SELECT GROUP_CONCAT(h.esn_imei) FROM esnHistory h WHERE h.lineNumber = a.lineNumber)) " +
                                                            "FROM activations a JOIN ServicePlanCodes c ON c.ID = a.ServicePlanCodeID WHERE a.customerID = 101"));
                    }
                    manager.GetType().GetMethod("updateSalesOrActivations", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(manager, null);
                    var lines = Screens.Field<UltraGrid>(manager, "dgActivations");
                    Until(() => lines.Rows.Count == 1, "the customer's activations");
                    Assert.Equal("Alpha Wireless Unlimited Talk 2175550123", lines.Rows[0].Cells["carrier"].Value + " " + lines.Rows[0].Cells["servicePlan"].Value + " " + lines.Rows[0].Cells["phoneNumber"].Value);
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 5301; DELETE FROM ps_Products WHERE ID = 5301");
            }
        }

        // J49: a stored line of the customer opens for editing (its plan looked up, its carrier's
        // phone rule read, the cancel reasons listed); its upgrade screen lists its plan history
        // and keeps its upgrade there; its Save keeps the line's edited fields.
        [Fact]
        public void J49_TheCustomersLineOpensForEditing()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM activations WHERE customerID = 101; INSERT INTO activations (customerID, StoreID, carrier_id, PlanID, phoneNumber, esn_imei, activationDate, ContractTermID, contractTerms, ContractTypeID, ServicePlanCodeID) " +
                        "VALUES (101, 1, 1, 1, '2175550199', '990000862471854', '2026-11-02', 1, 12, 1, (SELECT ID FROM ServicePlanCodes WHERE Code = 'UT39')); " +
                        "DELETE FROM CarrierValidations WHERE CarrierID = 1; INSERT INTO CarrierValidations VALUES ('4a490000-0000-0000-0000-000000000049', 1, 2, 3, '10'); " +
                        "INSERT INTO activation_details (lineNumber, StoreID, PlanID, servicePlan, ChangeDate, ActivationTypeName, activationTypeID, TermID, ContractItems, ContractItemsName) " +
                        "SELECT lineNumber, 1, 1, 'Unlimited Talk', '2026-11-02', 'New line', (SELECT ID FROM CarrierContractTypes WHERE CarrierID = 1 AND Name = 'Postpaid'), " +
                        "(SELECT ID FROM CarrierContractTerms WHERE CarrierID = 1 AND Term = 24), 1, 'Service Plan' FROM activations WHERE customerID = 101");
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<AccountsManager>().Single();
                    Search(manager, "Walker");
                    var lines = Screens.Field<UltraGrid>(manager, "dgActivations");
                    Until(() => lines.Rows.Count == 1, "the customer's line");
                    lines.Selected.Rows.Add(lines.Rows[0]);
                    using (var edit = Screens.While(() => Click(manager, "btnEditActivation")))
                    {
                        Assert.Empty(edit.Dialogs);
                        var screen = edit.Windows.OfType<ActivationScreen>().Single();
                        Assert.Equal("990000862471854 Unlimited Talk", Screens.Field<Control>(screen, "txtESN").Text + " " + Screens.Field<Control>(screen, "txtServicePlan").Text);
                        var reasons = Screens.Field<ComboBox>(screen, "comboBox_cancelReasonCode");
                        Assert.Equal("Changed carrier", reasons.GetItemText(reasons.Items[0]));
                        using (var upgrades = Screens.While(() => Click(screen, "btnActivationUpgrades")))
                        {
                            var history = Screens.Field<UltraGrid>(upgrades.Windows.OfType<ActivationUpgradeScreen>().Single(), "dgUpgrades");
                            Until(() => history.Rows.Count == 1, "the line's plan history");
                            Assert.Equal("Unlimited Talk New line", history.Rows[0].Cells["servicePlan"].Value + " " + history.Rows[0].Cells["ActivationTypeName"].Value);

                            // Its upgrade: with no activation type chosen it is refused; as an
                            // "Upgrade" it is kept in the line's plan history and shown there.
                            using (var entry = Screens.While(() => Click(upgrades.Windows.OfType<ActivationUpgradeScreen>().Single(), "btnUpgrade")))
                            {
                                var upgrade = entry.Windows.OfType<ActivationUpgradeEntryScreen>().Single();
                                var types = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(upgrade, "cbxActivationType");
                                types.Text = "";
                                Assert.Contains(Screens.While(() => Click(upgrade, "btnAction")).Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SelectActivationTypeErrorMsg)));
                                types.SelectedIndex = 0;
                                Screens.Field<Control>(upgrade, "viewPlanDescription").Text = "Upgraded";
                                var saved = Screens.While(() =>
                                {
                                    Click(upgrade, "btnAction");
                                    Until(() => upgrade.IsDisposed, "the upgrade");
                                });
                                Assert.Single(saved.Dialogs);
                                Until(() => history.Rows.Count == 2, "the upgrade in the history");
                                Assert.Contains(history.Rows, r => "Upgrade" == r.Cells["ContractItemsName"].Value as string && 39.50m.Equals(r.Cells["accessFee"].Value));
                                Assert.Equal("Upgrade Upgraded Postpaid 24", Scalar("SELECT CONCAT(d.ContractItemsName, ' ', d.planDescription, ' ', d.ActivationTypeName, ' ', d.contractTerms) FROM vw_activation_details d " +
                                    "JOIN activations a ON a.lineNumber = d.lineNumber WHERE a.customerID = 101 ORDER BY d.ID DESC LIMIT 1"));
                            }
                        }

                        // Its Save keeps what was typed.
                        Assert.Equal("&Save", Screens.Field<Control>(screen, "btnAction").Text);
                        Screens.Field<Control>(screen, "txtFreeText").Text = "ACC-49";
                        Assert.Contains(Screens.While(() => Click(screen, "btnAction")).Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString((MelreVex.Wireless.Client.ResourceMessage)420)));
                        Assert.Equal("ACC-49 UT39", Scalar("SELECT CONCAT(a.accountNumber, ' ', c.Code) FROM activations a JOIN ServicePlanCodes c ON c.ID = a.ServicePlanCodeID WHERE a.customerID = 101"));
                    }
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM CarrierValidations WHERE Identity = '4a490000-0000-0000-0000-000000000049'");
            }
        }

        // J49: the customer's line list draws a line as in effect while its term runs,
        // its end being its activation date plus its term's months (24, activated 13 months ago).
        [Fact]
        public void J49_TheLineListDrawsALineInEffectUntilItsTermEnds()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM activations WHERE customerID = 101; INSERT INTO activations (customerID, StoreID, carrier_id, PlanID, phoneNumber, esn_imei, activationDate, ContractTermID, contractTerms, ContractTypeID) " +
                        "VALUES (101, 1, 1, 1, '2175550188', '990000862471888', '" + DateTime.Today.AddMonths(-13).ToString("yyyy-MM-dd") + "', 1, 24, 1)");
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                {
                    var manager = opened.Windows.OfType<AccountsManager>().Single();
                    Search(manager, "Walker");
                    var lines = Screens.Field<UltraGrid>(manager, "dgActivations");
                    Until(() => lines.Rows.Count == 1, "the customer's line");
                    Assert.Equal(System.Drawing.Color.AliceBlue, lines.Rows[0].Appearance.BackColor);
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM activations WHERE customerID = 101");
            }
        }

        // The chosen customer's one line, stored anew (its phone esn, then the rows of more) with its
        // term's months as the program stores a line (the list draws no line without them), opened
        // for editing from the account manager's list as drawn.
        private static Screens.Opened EditLine(AccountsManager manager, string esn = "990000862471849", string more = "")
        {
            WasHost.Sql("DELETE FROM activations WHERE customerID = 101; INSERT INTO activations (customerID, StoreID, carrier_id, PlanID, phoneNumber, esn_imei, sim, activationDate, ContractTermID, contractTerms, ContractTypeID) " +
                        "VALUES (101, 1, 1, 1, '2175550149', '" + esn + "', 'Customer SIM', '2026-11-02', 1, 12, 1); " + more);
            Search(manager, "Walker");
            var lines = Screens.Field<UltraGrid>(manager, "dgActivations");
            Until(() => Screens.Descendants(lines).OfType<DataGridView>().Single().RowCount == 1, "the customer's line, drawn");
            // Picked as a click picks it: selected and active.
            lines.Selected.Rows.Add(lines.Rows[0]);
            lines.Rows[0].Activate();
            return Screens.While(() => Click(manager, "btnEditActivation"));
        }

        // J49: a line stored with no carrier opens for editing too.
        [Fact]
        public void J49_ALineWithNoCarrierOpensForEditing()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowAccountManager"))
            using (var edit = EditLine(opened.Windows.OfType<AccountsManager>().Single(), more: "UPDATE activations SET carrier_id = NULL WHERE customerID = 101"))
            {
                Assert.Empty(edit.Dialogs);
                Assert.Equal("990000862471849", Screens.Field<Control>(edit.Windows.OfType<ActivationScreen>().Single(), "txtESN").Text);
            }
        }

        // J49: the edited line's SIM change screen (opened after the manager has loaded its line
        // list again) takes a SIM that is not in stock as the customer's own (asked, answered
        // yes); the change makes it the line's SIM and closes the edit.
        [Fact]
        public void J49_TheSimChangeMakesTheNewSimTheLines()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowAccountManager"))
            {
                var manager = opened.Windows.OfType<AccountsManager>().Single();
                using (var edit = EditLine(manager))
                {
                    var screen = edit.Windows.OfType<ActivationScreen>().Single();
                    // As its delayed load after the customer's choice does, which replaces the
                    // grid rows the edit was opened from.
                    manager.GetType().GetMethod("updateSalesOrActivations", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(manager, null);
                    Until(() => Screens.Field<UltraGrid>(manager, "dgActivations").Rows.Count == 1, "the line list loaded again");
                    using (var change = Screens.While(() => Click(screen, "btnSimChange")))
                    {
                        var sim = change.Windows.OfType<ActivationSimCardChangeScreen>().Single();
                        Screens.Field<TextBox>(sim, "txtSIM").Text = "8901260000000000149";
                        var asked = Screens.While(() =>
                        {
                            sim.GetType().GetMethod("checkSIMIneventoryStatus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(sim, null);
                            Until(() => Screens.Field<Label>(sim, "lblCustomerSIM").Visible, "the customer's SIM");
                        }, dialog => { dialog.DialogResult = DialogResult.Yes; return true; });
                        Assert.Single(asked.Dialogs);
                        Screens.While(() =>
                        {
                            Click(sim, "btnChange");
                            Until(() => screen.IsDisposed, "the SIM change");
                        });
                        Assert.Equal("8901260000000000149 Y", Scalar("SELECT CONCAT(a.sim, ' ', h.CustomerSim) FROM activations a JOIN simcardHistory h ON h.lineNumber = a.lineNumber WHERE a.customerID = 101"));
                    }
                }
            }
        }

        // J49: the edited line's phone change screen takes a phone that is not in stock as the
        // customer's own (asked, answered yes); the change makes it the line's phone.
        [Fact]
        public void J49_ThePhoneChangeMakesTheNewPhoneTheLines()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowAccountManager"))
            {
                var manager = opened.Windows.OfType<AccountsManager>().Single();
                using (var edit = EditLine(manager))
                {
                    var screen = edit.Windows.OfType<ActivationScreen>().Single();
                    using (var change = Screens.While(() => Click(screen, "btnESNChange")))
                    {
                        var esn = change.Windows.OfType<ActivationESNChangeScreen>().Single();
                        Screens.Field<TextBox>(esn, "txtESN").Text = "990000862471877";
                        var asked = Screens.While(() =>
                        {
                            esn.GetType().GetMethod("checkESNIneventoryStatus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(esn, null);
                            Until(() => Screens.Field<Label>(esn, "lblCustomerPhone").Visible, "the customer's phone");
                        }, dialog => { dialog.DialogResult = DialogResult.Yes; return true; });
                        Assert.Single(asked.Dialogs);
                        var changed = Screens.While(() =>
                        {
                            Click(esn, "btnChange");
                            Until(() => screen.IsDisposed, "the phone change");
                        });
                        Assert.Contains(changed.Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.PhoneChangeRecorded)));
                        Assert.Equal("990000862471877 Y", Scalar("SELECT CONCAT(a.esn_imei, ' ', h.CustomerPhone) FROM activations a JOIN esnHistory h ON h.lineNumber = a.lineNumber WHERE a.customerID = 101"));
                    }
                }
            }
        }

        // J49: the edited line's phone, sold from stock (its history lists it), exchanged for
        // another from stock: the exchange (the old phone's return asked, answered yes) opens the
        // register with the old phone's return and the new phone's line, and their tender makes
        // the new phone the line's, after the old one in its history, and the store's stock takes the
        // old phone back and gives the new one out; its exchange receipt prints.
        [Fact]
        public void J49_ThePhoneExchangeReturnsTheOldPhoneAtTheRegister()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("DELETE FROM sl_CashRegisterLog; INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName) VALUES (1, 'R1', 1, 'OPEN', 100, 'manager'); " +
                        "INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, ProductCost, SystemCategory, InventoryType) VALUES (4901, '500000004901', 'Exchange Flip', 99, 49, 40, 1, 2); " +
                        "INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity, GradeCodeID) VALUES (1, 1, 4901, '356000000004901', 0, 1), (1, 1, 4901, '356000000004902', 1, 1); " +
                        "INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, Serial, UnitPrice, ExtendedPrice) VALUES (0, 4901, 'Exchange Flip', '356000000004901', 99, 99)");
            Set("Connection.CashRegisterNumber", "R1");
            try
            {
                using (var opened = Screens.Fire("ShowAccountManager"))
                using (var edit = EditLine(opened.Windows.OfType<AccountsManager>().Single(), "356000000004901",
                    "INSERT INTO esnHistory (lineNumber, esn_imei, ProductID, phoneModel, StoreID) SELECT lineNumber, esn_imei, 4901, 'Exchange Flip', 1 FROM activations WHERE customerID = 101"))
                using (var change = Screens.While(() => Click(edit.Windows.OfType<ActivationScreen>().Single(), "btnESNChange")))
                {
                    var esn = change.Windows.OfType<ActivationESNChangeScreen>().Single();
                    Assert.Equal(1, Screens.Field<UltraGrid>(esn, "dgESN").Rows.Count);
                    Screens.Field<TextBox>(esn, "txtESN").Text = "356000000004902";
                    Screens.While(() =>
                    {
                        esn.GetType().GetMethod("checkESNIneventoryStatus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(esn, null);
                        Until(() => Screens.Field<Control>(esn, "txtPhoneModel").Text == "Exchange Flip", "the new phone in stock");
                    });
                    var sold = new Func<MelreVex.Wireless.Client.Sales.CashRegisterForm, string[]>(r => r.cashRegisterProcessComponent.CurrentReceipt.SaleItems.Cast<MelreVex.Wireless.Business.Sales.SaleItem>()
                        .Where(i => i.ProductID == 4901).Select(i => i.Serial + " " + i.Quantity).ToArray());
                    using (var exchanged = Screens.While(() =>
                    {
                        Click(esn, "btnChange");
                        Until(() => Application.OpenForms.OfType<MelreVex.Wireless.Client.Sales.CashRegisterForm>().Any(r => sold(r).Length == 2), "the exchange's register");
                    }, dialog => { dialog.DialogResult = DialogResult.Yes; return true; }))
                    {
                        var register = exchanged.Windows.OfType<MelreVex.Wireless.Client.Sales.CashRegisterForm>().Single();
                        Assert.Equal(new[] { "356000000004901 -1", "356000000004902 1" }, sold(register));
                        var printed = Enterprise.Tests.Server.ReceiptQueue.Printed(() => Enterprise.Tests.Sales.CashRegisterLoggedOnTests.TenderInCash(register, 0m,
                            dialog => dialog.GetType().Name == "SelectPrinterDialog" && Call(dialog, "btYes_Click", dialog, EventArgs.Empty) == null));
                        // Its receipt is the exchange's: the returned phone at its negative price.
                        Assert.Equal(new[] { "EXCHANGE RECEIPT", "4901 Exchange Flip " + (-99m).ToString("C"), "4901 Exchange Flip " + 99m.ToString("C") },
                            printed.Where(l => l.StartsWith("4901") || l.EndsWith("RECEIPT")));
                    }
                    // Searched again, the line is listed with its new phone and the old pick is gone; the Window menu lists the windows shown.
                    var manager = opened.Windows.OfType<AccountsManager>().Single();
                    var lines = Screens.Field<UltraGrid>(manager, "dgActivations");
                    Click(manager, "btnSearch");
                    Until(() => lines.Rows.Count == 1 && (string)lines.Rows[0].Cells["esn_imei"].Value == "356000000004902" && lines.Selected.Rows.Count == 0, "the line listed again, the old pick gone");
                    var window = Descendants(Screens.Main).OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).First(i => i.Text == "Window");
                    window.ShowDropDown();
                    Assert.Equal(new[] { "Account Manager", "Activation for Alice Walker", "Activation Phone# History" },
                        window.DropDownItems.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
                    window.HideDropDown();
                    Assert.Equal("356000000004902 356000000004901,356000000004902", Scalar("SELECT CONCAT(a.esn_imei, ' ', GROUP_CONCAT(h.esn_imei ORDER BY h.ID)) " +
                                                                                           "FROM activations a JOIN esnHistory h ON h.lineNumber = a.lineNumber WHERE a.customerID = 101 GROUP BY a.esn_imei"));
                    Assert.Equal("356000000004901 1,356000000004902 0", Scalar("SELECT GROUP_CONCAT(CONCAT(Serial, ' ', Quantity) ORDER BY Serial) FROM inv_Stock WHERE ProductID = 4901"));
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM inv_Stock WHERE ProductID = 4901; DELETE FROM ps_Products WHERE ID = 4901; DELETE FROM sl_ReceiptItems WHERE ProductID = 4901");
            }
        }

        // J54: the customer screen's zip look-up (the zip code web service at the "ZipWebService"
        // URL, served by the host) fills the city and state of a stored zip.
        [Fact]
        public void J54_TheZipFillsTheCityAndState()
        {
            LoggedOn.As("manager", "manager-pass");
            EditWalker(screen =>
            {
                var city = Screens.Field<Control>(screen, "txtAddressCity");
                var before = city.Text;
                Screens.Field<Control>(screen, "txtAddressZip").Text = "62565";
                screen.GetType().GetMethod("OnStartSearchZipData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { "62565" });
                Until(() => city.Text == "Shelbyville", "the zip's city");
                Assert.StartsWith("IL", Screens.Field<ComboBox>(screen, "cbxAddressState").Text);
                city.Text = before;
            });
        }

        // J54: the customer screen's phone search reads the white pages' search page (the host's
        // directory stand-in) and offers the stored listing's name and address; a number the
        // directory does not list finds nothing.
        [Fact]
        public void J54_ThePhoneSearchOffersTheDirectorysListing()
        {
            LoggedOn.As("manager", "manager-pass");
            EditWalker(screen =>
            {
                var phones = new[] { "txtPrimaryPhone", "txtPrimaryPhoneSearch" }.Select(n => Screens.Field<Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit>(screen, n)).ToArray();
                var before = phones.Select(p => p.Value).ToArray();
                var search = screen.GetType().GetMethod("OnStartAddressSearch", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                var found = Screens.While(() => search.Invoke(screen, new object[] { "(217) 555-0177" }));
                Assert.Contains(found.Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.WhitePage1Caption, "Carol", "J ", "Dunn", "7 Birch Rd", "Decatur", "IL", "62521")));
                var missing = Screens.While(() => search.Invoke(screen, new object[] { "2175550178" }));
                Assert.Contains(missing.Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.WhitePageNoResultCaption)));
                for (var i = 0; i < phones.Length; i++)
                    phones[i].Value = before[i];
            });
        }

        // J51: the phone chooser's phone search lists the database's phones of the chosen carrier
        // (a phone of no carrier is for every carrier);
        // a highest price narrows them; a picked phone goes on to the plan page with its plan.
        [Fact]
        public void J51_ThePhoneChooserListsThePhonesAndAPriceNarrowsThem()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowPhoneChooser"))
            {
                Assert.Empty(opened.Dialogs);
                var form = opened.Windows.Single(w => w.GetType().Name == "PhoneChooserForm");
                // Its first page reads: the category prompt lies in its panel, the category buttons show their pictures.
                var prompt = Screens.Descendants(form).Single(c => c.Text == "Please choose a category to begin");
                Assert.True(prompt.Right <= prompt.Parent.ClientSize.Width, "the prompt lies in its panel");
                Assert.Equal(new System.Drawing.Size(200, 48), Screens.Field<Control>(form, "btnPhone").Size);
                Assert.Empty(Screens.While(() => Click(form, "btnPhone")).Dialogs);
                var filter = Screens.Field<ValnoLia.Client.PhoneChooser.FilterPage>(form, "filter");
                // Its way on shows its picture; the manufacturers of the address book are listed.
                Assert.Equal(new System.Drawing.Size(120, 28), Screens.Field<Control>(filter, "btnNext").Size);
                var makers = Screens.Field<Infragistics.Win.Misc.UltraPanel>(filter, "pnlManufacturer").ClientArea.Controls;
                Until(() => makers.Cast<Control>().Any(c => c.Text == "Samsung"), "the manufacturers");
                var carriers = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(filter, "cmbCarriers");
                carriers.SelectedItem = ((System.Collections.Generic.IEnumerable<Infragistics.Win.ValueListItem>)carriers.Items).Single(i => i.DisplayText == "Alpha Wireless");
                Assert.Empty(Screens.While(() => Click(filter, "btnNext")).Dialogs);
                var selection = Screens.Field<ValnoLia.Client.PhoneChooser.SelectionPage>(form, "selection");
                var phones = Screens.Field<Control>(selection, "pnlPhones");
                Func<string> names = () => string.Join(",", phones.Controls.OfType<ValnoLia.Client.PhoneChooser.SelectionPhoneControl>().Select(p => p.ShortName));
                Until(() => names() == "Chooser Flip,Chooser Max", "the phones");
                // Its Manufacturer list is seen (the panel grows to hold its check boxes); its disabled Next shows its picture.
                var man = Screens.Field<Infragistics.Win.Misc.UltraPanel>(selection, "pnlMan");
                Assert.True(man.Height > 0 && man.ClientArea.Controls.Cast<Control>().Any(c => c.Text == "Samsung" && c.Bottom <= man.Height), "the manufacturers are seen");
                Assert.Equal(new System.Drawing.Size(120, 28), Screens.Field<Control>(selection, "btnNext").Size);

                selection.GetType().GetProperty("Price", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(selection, (decimal?)200m);
                Assert.Empty(Screens.While(() => Click(selection, "btnApply")).Dialogs);
                Until(() => names() == "Chooser Flip", "the narrowed phones");
                // Picking it (its tile's click) goes on to the plan page with the phone's plan, term, type and price; the left panel
                // names them; the plan options page hears the server's answer (no options in the data).
                var tile = phones.Controls.OfType<ValnoLia.Client.PhoneChooser.SelectionPhoneControl>().Single();
                Assert.Empty(Screens.While(() => Click(tile, "Tile")).Dialogs);
                var wizard = Screens.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "wizard");
                Assert.Equal("Plan Selection", wizard.SelectedTab.Text);
                var plan = Screens.Field<Control>(form, "plan");
                var picked = Screens.Field<Control>(plan, "phoneImageAndDescr");
                Assert.Equal(new[] { "Unlimited Talk", "24", "Postpaid", 149m.ToString("C") },
                    new[] { "cmbRatePlan", "cmbTerms", "cmbTypes", "lblPlanPrice" }.Select(c => Screens.Field<Control>(picked, c).Text));
                Until(() => Screens.Field<Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel>(Screens.Field<Control>(plan, "phoneData"), "lblPlanSection").Value.ToString().Contains("24: Postpaid"), "the plan named");
                Assert.Empty(Screens.While(() => Click(plan, "btnNext")).Dialogs);
                var options = Screens.Field<Control>(Screens.Field<Control>(form, "options"), "phChoicerPlanOptions");
                Until(() => Screens.Field<Label>(options, "lUnavailableSugg").Visible, "the plan options' answer");
                Assert.Empty(Screens.While(() => Click(Screens.Field<Control>(form, "options"), "btnBack")).Dialogs);
                Assert.Empty(Screens.While(() => Click(plan, "btnBack")).Dialogs);
                Assert.Empty(Screens.While(() => Click(selection, "btnBack")).Dialogs);
                Assert.Equal("Filter", wizard.SelectedTab.Text);
                form.Close();
            }
        }

        // In the phone with accessories mode no carrier is chosen (its list is hidden): the search
        // sends none and lists the phones.
        [Fact]
        public void ThePhoneWithAccessoriesSearchListsThePhones()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowPhoneChooser"))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "PhoneChooserForm");
                Assert.Empty(Screens.While(() => Click(form, "btnPhoneAccessories")).Dialogs);
                var filter = Screens.Field<ValnoLia.Client.PhoneChooser.FilterPage>(form, "filter");
                var phones = Screens.Field<Control>(Screens.Field<ValnoLia.Client.PhoneChooser.SelectionPage>(form, "selection"), "pnlPhones");
                Assert.Empty(Screens.While(() =>
                {
                    Click(filter, "btnNext");
                    Until(() => phones.Controls.OfType<ValnoLia.Client.PhoneChooser.SelectionPhoneControl>().Count() == 2, "the phones");
                }).Dialogs);
                form.Close();
            }
        }

        // J55: the commission tool (the store's pricing mode "OLD", kept on the server) opens on the
        // carrier's activated phones; a search with no phone model chosen is refused; the home store's
        // search lists its row, whose edited retail price is saved.
        [Fact]
        public void J55_TheActivatedPhonesAreSearchedAndTheirPricesKept()
        {
            LoggedOn.As("manager", "manager-pass");
            // The logon loaded the store's settings: read again from the server.
            LoggedOn.WithStoreSetting("ActivatedPhone.PricingMode", "xsd:string", "OLD", () =>
            {
                using (var opened = Screens.While(() => new WirelessClient.ActionProcessComponents().ShowCommPricingMatrix()))
                {
                    var tool = (ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool)opened.Windows.Single();
                    var category = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(tool, "cmbCommissionCategory");
                    Assert.Empty(Screens.While(() => category.SelectedIndex = category.Items.Count - 1).Dialogs);
                    Assert.Contains(Screens.While(tool.Search).Dialogs, d => d.Contains("Error empty list: Phone Model"));

                    foreach (var list in new[] { "cgcMarkets", "cgcPlanGroups", "cgcPlanOptions", "cgcProducts" })
                        Screens.Field<ValnoLia.Client.CommissionTool.CommissionTool.ComboGridControl>(tool, list).SelectAll();
                    Screens.Field<MelreVex.Wireless.UIP.Locations.LocationTreeControl>(tool, "cgcLocations").SelectedRecords = "1";
                    Assert.Empty(Screens.While(tool.Search).Dialogs);
                    var grid = Screens.Field<UltraGrid>(tool, "ultraGrid1");
                    Assert.Equal("Home store", grid.Rows.Single().Cells["LocationName"].Value);

                    grid.Rows[0].Cells["RetailPrice"].Value = 459.99m;
                    var toolbars = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(tool, "ultraToolbarsManager1");
                    var saved = Screens.While(() => tool.GetType().GetMethod("ultraToolbarsManager1_ToolClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(tool, new object[] { toolbars, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbars.Tools["Save"]) }));
                    Assert.Single(saved.Dialogs);
                    Assert.Equal(459.99m, Scalar("SELECT RetailPrice FROM ActivatedPhonePricing WHERE LocationID = 1"));
                    tool.Close();
                }
            });
        }
    }
}

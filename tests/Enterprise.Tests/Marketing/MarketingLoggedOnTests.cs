using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using ValnoLia.Client.BusinessGroups;
using ValnoLia.Contract.BusinessGroups;
using ValnoLia.Documents.UI.Components.Document.Customers;
using Xunit;
using static Enterprise.Tests.Start.Screens;
using static Enterprise.Tests.Server.WasHost;

namespace Enterprise.Tests.Marketing
{
    // The marketing jobs logged on (LoggedOn, rows_marketing.sql): each opens the job's screen
    // from the main window, works it against the server stand-in and checks the result in the
    // database.
    public class MarketingLoggedOnTests
    {
        // Runs a screen service of the business groups manager by its key, as its toolbars do.
        private static void Service(BusinessGroupsManagerForm form, string key)
        {
            var service = ((IDictionary)Screens.Field<object>(form, "services"))[key];
            service.GetType().GetMethod("Invoke").Invoke(service, null);
        }

        // J58: the linker's business and discount groups come through the module's facade; the
        // manager lists both, refuses to delete a group a user is in, and saves a new business
        // group, a renamed discount group and a deleted one.
        [Fact]
        public void J58_TheBusinessGroupsManagerListsAndSavesTheGroups()
        {
            LoggedOn.As("manager", "manager-pass");
            var names = ClientLibraryLinker.Projects32Linker.GetBusinessGroups().Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Name"]).ToList();
            Assert.Contains("Corporate", names);
            Assert.Contains("Retail", names);
            Assert.Equal(2, ClientLibraryLinker.Projects32Linker.GetDiscountGroups().Rows.Count);

            using (var opened = Screens.While(() => new BusinessGroupsManagerForm().Show(Screens.Main)))
            {
                var form = opened.Windows.OfType<BusinessGroupsManagerForm>().Single();
                Until(() => form.DiscountDocument != null && form.gridDiscount.Rows.Count == 2, "the groups");
                Assert.True(form.Document.BusinessGroups.Single(g => g.Name == "Corporate").IsLocked);
                Assert.False(form.Document.BusinessGroups.Single(g => g.Name == "Retail").IsLocked);

                form.gridGroups.Selected.Rows.Add(form.gridGroups.Rows.Single(r => (string)r.Cells["Name"].Value == "Corporate"));
                var refused = Screens.While(() => Service(form, "Delete"));
                Assert.Single(refused.Dialogs);
                Assert.Equal(names.Count, form.Document.BusinessGroups.Count);

                form.Document.BusinessGroups.Add(new BusinessGroup { Name = "Wholesale" });
                form.DiscountDocument.DiscountGroups.Single(g => g.Name == "Staff").Name = "Employees";
                var seniors = form.DiscountDocument.DiscountGroups.Single(g => g.Name == "Seniors");
                form.DiscountDocument.DeletedGroups.Add(seniors);
                form.DiscountDocument.DiscountGroups.Remove(seniors);
                var saved = Screens.While(() => Service(form, "Save"));
                Assert.Single(saved.Dialogs);
                Assert.Equal(names.Count + 1, form.Document.BusinessGroups.Count);
            }
            Assert.Equal(3L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ww_BusinessGroups WHERE Name IN ('Corporate', 'Retail', 'Wholesale')")));
            Assert.Equal("Employees", Scalar("SELECT Name FROM DiscountGroups WHERE ID = 1"));
            Assert.Null(Scalar("SELECT Name FROM DiscountGroups WHERE ID = 2"));
        }

        // J53: the customer statements action opens the statements report; one customer with none
        // chosen is refused; the personal customers' open transactions as of the statement date
        // come back from spCustomerStatement (the paid-in-full one and the business one left out).
        [Fact]
        public void J53_TheCustomerStatementsListTheOpenTransactions()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("CustomerStatements"))
            {
                var screen = opened.Windows.OfType<CustomerStatementScreen>().Single();
                Screens.Field<RadioButton>(screen, "rbOneCustomer").Checked = true;
                var refused = Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty));
                Assert.Contains(refused.Dialogs, d => d.Contains(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Err_CustomerType)));

                Screens.Field<RadioButton>(screen, "rbCustomersByType").Checked = true;
                Screens.Field<RadioButton>(screen, "rbAllTrans").Checked = true;
                Screens.Field<CheckBox>(screen, "cbPaidInFull").Checked = false;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(screen, "dtStatementDate").Value = DateTime.Today.AddDays(2);
                var finished = false;
                screen.GetReportFinished += (sender, e) => finished = true;
                Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty));
                Until(() => finished, "the statements");
                var lines = screen.dataset.Tables["spCustomerStatement"].Rows.Cast<System.Data.DataRow>();
                Assert.Equal(new[] { "Quinn Rhodes 60" }, lines.Where(r => Convert.ToInt32(r["CustomerID"]) > 280)
                    .Select(r => r["CustomerName"] + " " + Convert.ToDecimal(r["Balance"]).ToString("0")).ToArray());
            }
        }

        // J53: a statement as of the day of a transaction lists that transaction (Rita Quade's paid
        // one of the 3rd, beside Quinn Rhodes's of the 2nd).
        [Fact]
        public void J53_TheCustomerStatementIncludesItsOwnDay()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("CustomerStatements"))
            {
                var screen = opened.Windows.OfType<CustomerStatementScreen>().Single();
                Screens.Field<RadioButton>(screen, "rbCustomersByType").Checked = true;
                Screens.Field<RadioButton>(screen, "rbAllTrans").Checked = true;
                Screens.Field<CheckBox>(screen, "cbPaidInFull").Checked = true;
                Screens.Field<CheckBox>(screen, "cbxNoZeroBalanceInvoices").Checked = false;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(screen, "dtStatementDate").Value = new DateTime(2026, 11, 3);
                var finished = false;
                screen.GetReportFinished += (sender, e) => finished = true;
                Screens.While(() => screen.btnGetReport_Click(screen, EventArgs.Empty));
                Until(() => finished, "the statements");
                Assert.Contains(screen.dataset.Tables["spCustomerStatement"].Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt32(r["CustomerID"]) == 282);
            }
        }

        // Presses a button of a CRM wizard (its WizardButtons value by name), as its buttons do.
        private static void Press(Form wizard, string button)
        {
            var press = wizard.GetType().GetMethod("PressButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            press.Invoke(wizard, new[] { Enum.Parse(press.GetParameters()[0].ParameterType, button) });
        }

        // J56: the CRM action opens the wizard; its customer lists page lists the lists from the
        // server, and one deleted (after the confirmation) is gone from the database.
        [Fact]
        public void J56_TheCrmWizardListsAndDeletesCustomerLists()
        {
            LoggedOn.As("manager", "manager-pass");
            var step = 0;
            var busy = false;
            var driver = new System.Windows.Forms.Timer { Interval = 50 };
            driver.Tick += (sender, e) =>
            {
                var wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "CRMScreenWizard" && f.Visible);
                if (busy || wizard == null) return;
                busy = true;
                var page = wizard.GetType().GetMethod("GetActivePage").Invoke(wizard, null);
                var name = page == null ? "" : page.GetType().Name;
                if (step == 0 && name == "FrontPage") { step = 1; Press(wizard, "Next"); }
                else if (name == "CustomerListsPage")
                {
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)page.GetType().GetProperty("Grid").GetValue(page);
                    if (step == 1 && grid.Rows.Count == 2)
                    {
                        step = 2;
                        grid.Selected.Rows.Clear();
                        grid.Selected.Rows.Add(grid.Rows[0]);
                        var services = (IDictionary)page.GetType().GetProperty("Services").GetValue(page);
                        services["Delete"].GetType().GetMethod("Invoke").Invoke(services["Delete"], null);
                    }
                    else if (step == 2 && grid.Rows.Count == 1) { step = 3; Press(wizard, "Finish"); }
                }
                busy = false;
            };
            driver.Start();
            try
            {
                using (var opened = Screens.Fire("OpenCRMWizard"))
                {
                    Assert.Equal(3, step);
                    Assert.Single(opened.Dialogs);
                }
            }
            finally
            {
                driver.Dispose();
            }
            Assert.Equal("New businesses", Scalar("SELECT GROUP_CONCAT(Name) FROM crm_Filters"));
        }

        // The active page of a CRM wizard, and a screen service of a manager page.
        private static object Page(Form wizard) => wizard.GetType().GetMethod("GetActivePage").Invoke(wizard, null);
        private static object Service(object owner, string key) => ((IDictionary)owner.GetType().GetProperty("Services").GetValue(owner))[key];
        private static void Invoke(object service) => service.GetType().GetMethod("Invoke").Invoke(service, null);

        // A manager page's grid once its list is loaded, and the grid row of the given name.
        private static Infragistics.Win.UltraWinGrid.UltraGrid Loaded(object page)
        {
            var refresh = Service(page, "Refresh");
            return refresh.GetType().GetProperty("Status").GetValue(refresh).ToString() == "Enable"
                ? (Infragistics.Win.UltraWinGrid.UltraGrid)page.GetType().GetProperty("Grid").GetValue(page) : null;
        }
        private static Infragistics.Win.UltraWinGrid.UltraGridRow Row(object page, string name) =>
            Loaded(page)?.Rows.FirstOrDefault(r => (string)r.Cells["Name"].Value == name);

        // Ticks the "All" box of each list of a customer list's criteria page, as a user choosing
        // all of each (the lists this server has no rows for included).
        private static void All(Control page)
        {
            foreach (Control control in page.Controls)
                if (control.GetType().GetField("checkEditorSelectAll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) != null)
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(control, "checkEditorSelectAll").Checked = true;
                else
                    All(control);
        }

        // J56: from the CRM wizard a new customer list (the personal customers of Marlow) is saved
        // and run, a text message template is refused without a name and saved with one, and a
        // campaign of the stored e-mail template on the new list is logged with its customers,
        // its message recorded for the one of them with an e-mail address.
        [Fact]
        public void J56_TheCrmWizardRunsAnEmailCampaignOnANewCustomerList()
        {
            LoggedOn.As("manager", "manager-pass");
            var templates = Scalar("SELECT COUNT(*) FROM crm_Templates");
            object refused = null;
            var step = 0;
            var matched = -1;
            var busy = false;
            // Presses the wizards' buttons as a user does, page by page; a service that opens another
            // wizard or the editor (and waits for it) is started from the message loop; past the
            // deadline everything open is cancelled (a loaded 2-core machine took over 90 s).
            // A page is left alone for its first 300 ms: its controller shows it and only then
            // gives it its data, which would overwrite a choice made in between.
            var deadline = DateTime.Now.AddSeconds(240);
            object shown = null;
            var since = DateTime.Now;
            var driver = new System.Windows.Forms.Timer { Interval = 50 };
            driver.Tick += (sender, e) =>
            {
                var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                if (busy || forms.Any(f => f.Modal)) return;
                busy = true;
                try
                {
                    var editor = forms.FirstOrDefault(f => f.GetType().Name == "TemplateEditorFrameForm");
                    var wizard = forms.LastOrDefault(f => f.GetType().Name.EndsWith("Wizard"));
                    var page = wizard == null ? null : Page(wizard);
                    var name = page?.GetType().Name;
                    if (page != shown) { shown = page; since = DateTime.Now; }
                    if (DateTime.Now - since < TimeSpan.FromMilliseconds(300)) return;
                    if (DateTime.Now > deadline)
                    {
                        editor?.Close();
                        if (wizard != null) Press(wizard, "Cancel");
                    }
                    else if (step == 0 && name == "FrontPage") { step = 1; Press(wizard, "Next"); }
                    else if (step == 1 && name == "CustomerListsPage" && Loaded(page) != null) { step = 2; wizard.BeginInvoke((Action)(() => Invoke(Service(page, "New")))); }
                    else if (step == 2 && name == "CommonPage")
                    {
                        var filter = (ValnoLia.CRM.Contract.CRMFilters)wizard.GetType().GetProperty("Document").GetValue(wizard);
                        All((Control)page);
                        filter.Filters[0].Name = "Marlow customers";
                        filter.FilterCities.Rows.Add("Marlow");
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(page, "optionSetAccountType").Value = 0;
                        step = 3; Press(wizard, "Next");
                    }
                    else if ((step == 3 && name == "CarrierScreenPage") || (step == 4 && name == "ActivatedPhonePage")) { step++; All((Control)page); Press(wizard, "Next"); }
                    else if (step == 5 && name == "FilterPreviewPage" && Screens.Field<Control>(page, "labelPreview").Visible)
                    {
                        matched = ((ValnoLia.CRM.Contract.CRMFilters)wizard.GetType().GetProperty("Document").GetValue(wizard)).Customers.Rows.Count;
                        step = 6; Press(wizard, "Next");
                    }
                    else if (step == 6 && name == "CustomerListsPage" && Row(page, "Marlow customers") != null) { step = 7; Press(wizard, "Prev"); }
                    else if ((step == 7 || step == 14) && name == "FrontPage")
                    {
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(page, "optionSetOperation").Value = step == 7 ? 1 : 2;
                        step++; Press(wizard, "Next");
                    }
                    else if (step == 8 && name == "TemplateListPage" && Loaded(page) != null) { step = 9; wizard.BeginInvoke((Action)(() => Invoke(Service(page, "New")))); }
                    else if (step == 9 && name == "TemplateTypePage")
                    {
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(page, "optionSetType").Value = 1;
                        step = 10; Press(wizard, "Next");
                    }
                    else if (step == 10 && name == "CustomerTypePage")
                    {
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(page, "optionSetCustomerType").Value = 0;
                        step = 11; Press(wizard, "Finish");
                    }
                    else if (step == 11 && editor?.GetType().GetProperty("Editor").GetValue(editor) is Control text && !Screens.Field<Control>(editor, "layoutPanelInitializing").Visible)
                    {
                        var save = ((IDictionary)Screens.Field<object>(editor, "_services"))["Save"];
                        Invoke(save);
                        refused = Scalar("SELECT COUNT(*) FROM crm_Templates");
                        Screens.Field<Control>(editor, "textEditorTemplateName").Text = "Marlow text";
                        ((RichTextBox)text.GetType().GetProperty("EditorControl").GetValue(text)).Text = "Cases half price at Marlow";
                        step = 12; editor.BeginInvoke((Action)(() => Invoke(save)));
                    }
                    else if (step == 12 && name == "TemplateListPage" && Row(page, "Marlow text") != null) { step = 13; editor.Close(); }
                    else if (step == 13 && editor == null && name == "TemplateListPage") { step = 14; Press(wizard, "Prev"); }
                    else if ((step == 15 && name == "CustomerTypePage") || (step == 18 && name == "CampaignPreviewPage")) { step++; Press(wizard, "Next"); }
                    else if (((step == 16 && name == "CustomerListsPage") || (step == 17 && name == "TemplateListPage"))
                        && Row(page, step == 16 ? "Marlow customers" : "Spring offer") is Infragistics.Win.UltraWinGrid.UltraGridRow row)
                    {
                        Loaded(page).Selected.Rows.Clear();
                        row.Selected = true;
                        step++; Press(wizard, "Next");
                    }
                    else if (step == 19 && name == "CampaignProgressPage"
                        && ((Control)wizard.GetType().BaseType.GetField("buttonFinish", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard)).Visible)
                    {
                        step = 20; Press(wizard, "Finish");
                    }
                }
                finally
                {
                    busy = false;
                }
            };
            driver.Start();
            Screens.Opened opened;
            try
            {
                opened = Screens.Fire("OpenCRMWizard");
                opened.Dispose();
            }
            finally
            {
                driver.Dispose();
            }
            try
            {
                Assert.Equal(20, step);
                Assert.Equal(2, matched);
                Assert.Equal(templates, refused);
                Assert.Single(opened.Dialogs);
                Assert.Equal("0 Marlow|", Scalar("SELECT CONCAT(AccountType, ' ', Cities) FROM crm_Filters WHERE Name = 'Marlow customers'"));
                Assert.Equal("Cases half price at Marlow", Scalar("SELECT Data FROM crm_Templates WHERE Name = 'Marlow text' AND TemplateType = 1"));
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT QtyRows FROM crm_Jobs WHERE Filter = 'Marlow customers' AND Template = 'Spring offer'")));
                Assert.Equal("quinn@example.com", Scalar("SELECT GROUP_CONCAT(EmailTo) FROM EmailOutbox WHERE Subject = 'Spring offer'"));
            }
            finally
            {
                WasHost.Sql("DELETE FROM crm_Jobs WHERE Filter = 'Marlow customers'; DELETE FROM crm_Filters WHERE Name = 'Marlow customers'; " +
                    "DELETE FROM crm_Templates WHERE Name = 'Marlow text'; DELETE FROM EmailOutbox WHERE Subject = 'Spring offer'");
            }
        }

        // J56: a template gone from the server (another user deleted it) is opened in the editor:
        // its load fails, the editor says so and closes, and the program goes on.
        [Fact]
        public void J56_TheTemplateEditorClosesWhenItsTemplateCannotBeLoaded()
        {
            LoggedOn.As("manager", "manager-pass");
            var row = new ValnoLia.CRM.Contract.CRMFilters().Templates.NewTemplatesRow();
            row.ID = Convert.ToInt32(Scalar("SELECT COALESCE(MAX(ID), 0) + 1000 FROM crm_Templates"));
            var type = typeof(ValnoLia.Client.CRM.CRMComponent).Assembly.GetType("ValnoLia.Client.CRM.TemplateEditorFrameForm");
            var editor = (Form)Activator.CreateInstance(type, row);
            // Ends the editor's wait for its load after 60 s, should nothing else end it.
            var released = false;
            using (new System.Threading.Timer(_ =>
            {
                released = true;
                type.GetField("_loaded", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(editor, true);
            }, null, 60000, Timeout.Infinite))
            using (var opened = While(() => { editor.Show(); Until(() => editor.IsDisposed || released, "the editor to close", 90); }))
            {
                Assert.False(released);
                Assert.True(editor.IsDisposed);
                Assert.Contains(opened.Dialogs, d => d.Contains("MessageBox"));
            }
        }

        // J56: an e-mail template's HTML edited in the Source tab and saved there (no other tab
        // opened first) is the body saved.
        [Fact]
        public void J56_TheTemplateEditorSavesTheSourceTabsEdit()
        {
            LoggedOn.As("manager", "manager-pass");
            InTemplateEditor((editor, html, tabs) =>
            {
                tabs.SelectedTab = tabs.Tabs[1];
                Screens.Field<Control>(html, "textEditorSource").Text = "<p>Whole cases half price.</p>";
                Screens.Call(html, "OnSaveDocument");
                var document = (ValnoLia.Client.CRM.TemplateDocument)editor.GetType().GetProperty("Document").GetValue(editor);
                Assert.Equal("Spring offer\n<p>Whole cases half price.</p>", document.Template.Data);
            });
        }

        // J56: the field tools that the Preview tab disables are enabled again back on the Editor tab.
        [Fact]
        public void J56_TheTemplateEditorsFieldToolsComeBackFromPreview()
        {
            LoggedOn.As("manager", "manager-pass");
            InTemplateEditor((editor, html, tabs) =>
            {
                tabs.SelectedTab = tabs.Tabs[2];
                tabs.SelectedTab = tabs.Tabs[0];
                var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(html, "toolbarsManager").Toolbars["FieldBar"].Tools;
                Assert.NotEmpty(tools);
                Assert.All(tools, tool => Assert.True(tool.SharedProps.Enabled));
            });
        }

        // The e-mail template editor shown on a new template: its form, its HTML editor and that
        // editor's tabs (Editor, Source, Preview).
        private static void InTemplateEditor(Action<Form, Control, Infragistics.Win.UltraWinTabControl.UltraTabControl> act)
        {
            var row = new ValnoLia.CRM.Contract.CRMFilters().Templates.NewTemplatesRow();
            row.ID = 1;
            var type = typeof(ValnoLia.Client.CRM.CRMComponent).Assembly.GetType("ValnoLia.Client.CRM.TemplateEditorFrameForm");
            var editor = (Form)Activator.CreateInstance(type, row);
            using (While(() => { editor.Show(); Until(() => type.GetProperty("Editor").GetValue(editor) != null, "the editor"); }))
            {
                var html = (Control)type.GetProperty("Editor").GetValue(editor);
                act(editor, html, Screens.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(html, "tabControlFrame"));
            }
        }

        // The rows a list screen of 077's Marketing shows once its procedure answered.
        private static System.Data.DataTable List(Form screen)
        {
            var grid = Screens.Field<DataGridView>(screen, "grid");
            Until(() => grid.DataSource is System.Data.DataTable, "the list");
            return (System.Data.DataTable)grid.DataSource;
        }

        // J57: the mail merge's mailing list and the e-mail list come from the customers; the
        // merge fills a Word template (the interop stand-in's form) with the list's rows.
        [Fact]
        public void J57_TheMailMergeFillsTheTemplateFromTheMailingList()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("EmailListGenerator"))
            {
                var emails = List(opened.Windows.Single(w => w.GetType().Name == "EmailListGenerator"));
                Assert.Contains(emails.Rows.Cast<System.Data.DataRow>(), r => (string)r["Email"] == "quinn@example.com");
            }
            using (var opened = Screens.Fire("MailMergeWizard"))
            {
                var letters = List(opened.Windows.Single(w => w.GetType().Name == "MailMergeWizard"));
                var quinn = letters.Clone();
                quinn.ImportRow(letters.Rows.Cast<System.Data.DataRow>().Single(r => r["LastName"] as string == "Rhodes"));
                var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mailmerge-" + Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(folder);
                var template = System.IO.Path.Combine(folder, "letter.xml");
                System.IO.File.WriteAllText(template, "<document><text>Dear \u00abFirstName\u00bb \u00abLastName\u00bb of \u00abAddress1\u00bb</text></document>");
                var started = DateTime.Now.AddSeconds(-1);
                QUAVIRA.MailDistribution.MSWordMailMerge.PerformMailMerge(quinn, template);
                var merged = new System.IO.DirectoryInfo(System.IO.Path.GetTempPath()).GetFiles("Document-*.xml").Where(f => f.LastWriteTime >= started)
                    .Select(f => System.IO.File.ReadAllText(f.FullName));
                Assert.Contains(merged, text => text.Contains("Dear Quinn Rhodes of 5 Pine Rd"));
            }
        }

        // J57: the e-mail campaigns screen lists the campaigns run with an e-mail template.
        [Fact]
        public void J57_TheEmailCampaignsListTheCampaignRunWithAnEmailTemplate()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO crm_Jobs (FilterID, TemplateID, LocationID, Status, CreateUser, Filter, Template, QtyRows) VALUES (1, 1, 1, 1, 'manager', 'Campaign list', 'Spring offer', 3)");
            try
            {
                using (var opened = Screens.Fire("EmailCompain"))
                {
                    var campaigns = List(opened.Windows.Single(w => w.GetType().Name == "EmailCompain"));
                    Assert.Contains(campaigns.Rows.Cast<System.Data.DataRow>(), r => r["Filter"] as string == "Campaign list" && Convert.ToInt32(r["QtyRows"]) == 3);
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM crm_Jobs WHERE Filter = 'Campaign list'");
            }
        }
    }
}

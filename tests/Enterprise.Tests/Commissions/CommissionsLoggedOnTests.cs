using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Client.CommissionReconciliationManager;
using WirelessClient.Manage.Commissions;
using ValnoLia.Contract.CommissionReconciliationManager;
using Xunit;

namespace Enterprise.Tests.Commissions
{
    // The commission screens logged on (J88–J92, J94), each against the server's stored rows.
    public class CommissionsLoggedOnTests
    {
        // Waits until the grid has its rows (the screen loads them in the background).
        static UltraGrid Loaded(UltraGrid grid)
        {
            for (var until = DateTime.Now.AddSeconds(20); grid.DataSource == null && DateTime.Now < until;)
                Application.DoEvents();
            return grid;
        }

        // Presses the button of a document type on the work center's process diagram.
        static void Press(ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterForm form, int type)
        {
            var buttons = Screens.Field<System.Collections.Generic.Dictionary<ValnoLia.Documents.UI.Components.WorkCenter.Controls.ClientAction, ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl>>(Screens.Field<ValnoLia.Documents.UI.Components.WorkCenter.Controls.ProcessDiagramControl>(form, "processDiagramControl"), "action2button").Keys;
            Screens.Call(form, "processDiagramControl_ButtonClick", buttons.Single(a => a.SystemDocumentType.ID == type), EventArgs.Empty);
        }

        // J88: the reconciliation templates are listed from the server; New opens the editor on the
        // server's new template, whose OK lists what is left to fill and, filled, saves it into the
        // list; Edit opens it and a stored one; one deleted (confirmed) is gone.
        [Fact]
        public void ReconciliationTemplatesAreListedMadeEditedAndDeleted()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowTemplates"))
            {
                var form = opened.Windows.OfType<TemplateManagerForm>().Single();
                var grid = Loaded(Screens.Field<UltraGrid>(form, "gridTemplates"));
                Assert.Equal(new[] { "Alpha monthly", "Alpha weekly" }, ((TemplateList)grid.DataSource).Select(t => t.Name));

                // The list selects its first row once loaded.
                for (var until = DateTime.Now.AddSeconds(20); grid.Selected.Rows.Count == 0 && DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Equal("2 templates", form.labelCounter.Text);
                Action<string> select = name =>
                {
                    grid.Selected.Rows.Clear();
                    var row = grid.Rows.Single(r => ((TemplateShort)r.ListObject).Name == name);
                    row.Activated = true;
                    row.Selected = true;
                };

                // New and Edit wait for their editor to close; it takes these steps in turn (and is
                // closed when none is left), and the dialogs it shows meanwhile are closed as a user
                // closes them.
                var steps = new System.Collections.Generic.Queue<Action<TemplateEditorForm>>();
                var shown = new System.Collections.Generic.List<string>();
                var busy = false;
                using (var driver = new Timer { Interval = 50 })
                {
                    driver.Tick += (sender, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        var editor = Application.OpenForms.OfType<TemplateEditorForm>().FirstOrDefault(f => f.Visible);
                        if (box != null)
                        {
                            shown.Add(Screens.Describe(box));
                            box.Close();
                        }
                        else if (!busy && editor != null)
                        {
                            busy = true;
                            var step = steps.Count > 0 ? steps.Dequeue() : (f => f.Close());
                            editor.BeginInvoke((Action)(() => { try { step(editor); } finally { busy = false; } }));
                        }
                    };
                    driver.Start();
                    steps.Enqueue(editor => editor.buttonOK.PerformClick());
                    steps.Enqueue(editor =>
                    {
                        editor.textTemplateName.Text = "Beta monthly";
                        editor.textSheet.Text = "Payments";
                        editor.Template.Actions[0].Column = "A";
                        editor.Template.Actions[0].Values = "ACT";
                        editor.Template.ProductTypes[0].Column = "B";
                        editor.Template.ProductTypes[0].Values = "SP";
                        editor.Template.Commissions.Single(c => c.Name == "Spiff").CommissionAmount = "C";
                        editor.Template.Maps.GetMapById(1).Column = "D";
                        editor.buttonOK.PerformClick();
                    });
                    form.Services["New"].Invoke();
                    Assert.StartsWith(typeof(TemplateErrorListForm).FullName, shown[0]);
                    Assert.Contains("Template 'Beta monthly' successfully saved.", shown[1]);
                    Screens.Until(() => ((TemplateList)grid.DataSource).Count == 3 && grid.Selected.Rows.Count > 0, "the list with the new template");
                    foreach (var name in new[] { "Beta monthly", "Alpha monthly" })
                    {
                        Template read = null;
                        steps.Enqueue(editor => { read = editor.Template; editor.Close(); });
                        select(name);
                        form.Services["Edit"].Invoke();
                        Assert.Equal(new object[] { name, 1, "D" }, new object[] { read.Name, read.CarrierId, read.Maps.GetMapById(1).Column });
                    }
                    Assert.Equal(2, shown.Count);
                }
                select("Alpha weekly");
                using (Screens.While(() => form.Services["Delete"].Invoke(), dialog =>
                {
                    dialog.DialogResult = DialogResult.Yes;
                    return true;
                }))
                {
                }
                Assert.Equal(0L, WasHost.Sql("SELECT COUNT(*) FROM CommissionTemplates WHERE Name = 'Alpha weekly'").Tables[0].Rows[0][0]);
                // The list is loaded again after the delete (in the background: the form stays open
                // until it is there).
                for (var until = DateTime.Now.AddSeconds(20); ((TemplateList)grid.DataSource).Count != 2 && DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Equal(new[] { "Alpha monthly", "Beta monthly" }, ((TemplateList)grid.DataSource).Select(t => t.Name));
            }
        }

        // J88: the reconciliation's template is chosen in its template window from the stored
        // templates; the sheet layout entered is kept with it on the server and read back with the
        // choice. A layout without a sheet name is refused.
        [Fact]
        public void ReconciliationTemplateIsChosen()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCommissionReconciliation"))
            {
                var form = opened.Windows.OfType<CommissionReconciliation>().Single();
                using (var chooser = Screens.While(() => Screens.Call(form, "btn_GetTemplate_Click", null, EventArgs.Empty)))
                {
                    var window = chooser.Windows.OfType<CommissionReconciliationTemplate>().Single();
                    var templates = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(window, "viewTemplates");
                    templates.SelectedIndex = templates.Items.Cast<Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == "Alpha monthly");
                    Action<string, string> set = (field, text) => Screens.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(window, field).Text = text;
                    set("txt_SheetName", "");
                    using (var refused = Screens.While(() => Screens.Call(window, "btn_Select1_Click", null, EventArgs.Empty)))
                        Assert.Single(refused.Dialogs);
                    set("txt_SheetName", "Payments");
                    set("txt_FirstRow", "2");
                    set("txt_LastRow", "40");
                    set("txt_Header", "1");
                    set("txtColumnCount", "5");
                    // An Other commission type is added in column E.
                    Screens.Call(window, "btnAddCommissionType_Click", null, EventArgs.Empty);
                    Screens.Field<CRTemplate>(window, "crTemplate1").CommissionTypeSetting.Rows.Cast<CRTemplate.CommissionTypeSettingRow>().Last().ColumnIndex = "E";
                    using (var chosen = Screens.While(() => Screens.Call(window, "btn_Select1_Click", null, EventArgs.Empty)))
                        Assert.True(chosen.Dialogs.Count == 0, string.Join(" / ", chosen.Dialogs));
                }
                Assert.Equal("Alpha monthly", Screens.Field<Label>(form, "lbl_TemplateName").Text);
                Assert.Equal("Payments", ((MelreVex.Wireless.Business2.CommissionTools.ReconciliationTemplate)Screens.Call(form, "get_SelectedTemplate")).SheetName);
                Func<string> layout = () => (string)WasHost.Scalar("SELECT Layout FROM CommissionTemplates WHERE Name = 'Alpha monthly'");
                Assert.Contains("<CollNumber>E</CollNumber>", layout());

                // Chosen again, the template lists its Other type, which removed is dropped from
                // the kept layout at once.
                using (var chooser = Screens.While(() => Screens.Call(form, "btn_GetTemplate_Click", null, EventArgs.Empty)))
                {
                    var window = chooser.Windows.OfType<CommissionReconciliationTemplate>().Single();
                    var grid = Screens.Field<UltraGrid>(window, "dgCommissionTypeMatchingConstraints");
                    var other = grid.Rows.Single(r => ((CRTemplate.CommissionTypeSettingRow)((System.Data.DataRowView)r.ListObject).Row).ColumnIndex == "E");
                    // Its Commission Name shows the type's name from the column's value list (not its id).
                    Assert.Equal(MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary.Other.ToString(), other.Cells["CommissionTypeID"].Text);
                    other.Activate();
                    Screens.Call(window, "btnDeleteCommissionType_Click", null, EventArgs.Empty);
                    Assert.DoesNotContain("<CollNumber>E</CollNumber>", layout());
                    window.Close();
                }
            }
        }

        // J88: the carrier reconciliation manager (the work center's Commission Template document)
        // opens with the carrier's default template and sends a run of the carrier's sheet, which
        // the server records; a run without files is refused with its error list.
        [Fact]
        public void ReconciliationRunIsRecorded()
        {
            LoggedOn.As("manager", "manager-pass");
            var body = new System.IO.StringWriter();
            using (var writer = System.Xml.XmlWriter.Create(body))
                new System.Runtime.Serialization.DataContractSerializer(typeof(Template)).WriteObject(writer, new Template { Name = "A carrier run", CarrierId = 1 });
            var id = Convert.ToInt32(WasHost.Scalar("INSERT INTO CommissionTemplates (Name, CarrierID, IsDefault, Body) VALUES ('A carrier run', 1, 1, @Body); SELECT LAST_INSERT_ID()", ("Body", body.ToString())));
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "carrier.csv");
            System.IO.File.WriteAllText(file, "Phone,Commission\n5550100,75\n");
            try
            {
                using (var center = Screens.Fire("ShowCommissionWorkCenter"))
                using (var opened = Screens.While(() => Press(center.Windows.OfType<ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterForm>().Single(), 78)))
                {
                    var form = (ReconciliationManagerForm)opened.Windows.Single(w => w is ReconciliationManagerForm);
                    Screens.Until(() => form.textTemplateName.Text.StartsWith("A carrier run"), "the default template");
                    var start = Screens.Field<ServiceCollection>(form, "_services")["Start"];
                    using (var refused = Screens.While(start.Invoke))
                        Assert.Single(refused.Dialogs);

                    // The run ends asking the server's status twice (after the run and on leaving it).
                    var asked = 0;
                    Screens.Field<ReconciliationStatusManager>(Screens.Field<ServiceCollection>(form, "_services")["StatusManager"], "_statusmanager").StatusChanged += (status, response) => ++asked > 0;
                    form.textXlsFilePath.Text = file;
                    using (Screens.While(() =>
                    {
                        start.Invoke();
                        Screens.Until(() => asked == 2, "the run");
                    }))
                    {
                    }
                    Assert.Equal(1L, WasHost.Scalar("SELECT COUNT(*) FROM CommissionReconciliationRequests WHERE Operation = 'RunReconciliation' AND ProcessID = @ID", ("ID", id)));
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM CommissionTemplates WHERE ID = @ID", ("ID", id));
            }
        }

        // J88: the manager opened while the server cannot list the templates reports the error
        // (the list is asked for on a pool thread), and the client goes on.
        [Fact]
        public void ReconciliationManagerReportsAFailedTemplateList()
        {
            LoggedOn.As("manager", "manager-pass");
            var reported = false;
            WasHost.Sql("RENAME TABLE CommissionTemplates TO j88_Templates");
            try
            {
                using (var center = Screens.Fire("ShowCommissionWorkCenter"))
                using (Screens.While(() =>
                {
                    Press(center.Windows.OfType<ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterForm>().Single(), 78);
                    Screens.Until(() => reported, "the error");
                }, dialog => (reported = true) && false))
                {
                }
            }
            finally
            {
                WasHost.Sql("RENAME TABLE j88_Templates TO CommissionTemplates");
            }
        }

        // J88: SIM and ESN mapped to one column, as the template window's hint allows, are kept.
        [Fact]
        public void ReconciliationTemplateKeepsSimAndEsnInOneColumn()
        {
            LoggedOn.As("manager", "manager-pass");
            var layout = WasHost.Scalar("SELECT Layout FROM CommissionTemplates WHERE Name = 'Alpha monthly'");
            try
            {
                using (var opened = Screens.Fire("ShowCommissionReconciliation"))
                using (var chooser = Screens.While(() => Screens.Call(opened.Windows.OfType<CommissionReconciliation>().Single(), "btn_GetTemplate_Click", null, EventArgs.Empty)))
                {
                    var window = chooser.Windows.OfType<CommissionReconciliationTemplate>().Single();
                    var templates = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(window, "viewTemplates");
                    templates.SelectedIndex = templates.Items.Cast<Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == "Alpha monthly");
                    Screens.Field<CRTemplate>(window, "crTemplate1").CommissionTypeSetting.Clear();
                    foreach (var (field, text) in new[] { ("txt_SheetName", "Payments"), ("txt_FirstRow", "2"), ("txt_LastRow", "40"), ("txt_Header", "1"), ("txtColumnCount", "5"),
                        ("txt_RecordType", "A"), ("txt_AccountName", "B"), ("txt_Phone", "C"), ("txt_ESN", "D"), ("txt_SIM", "D"), ("txt_Note", ""), ("txt_ReferenceID", "E") })
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(window, field).Text = text;
                    using (var chosen = Screens.While(() => Screens.Call(window, "btn_Select1_Click", null, EventArgs.Empty)))
                        Assert.True(chosen.Dialogs.Count == 0, string.Join(" / ", chosen.Dialogs));
                }
            }
            finally
            {
                WasHost.Sql("UPDATE CommissionTemplates SET Layout = @Layout WHERE Name = 'Alpha monthly'", ("Layout", layout));
            }
        }

        // J89: the activation commissions of the last month in the user's stores are listed; a
        // search whose start is after its end is refused with a message.
        [Fact]
        public void ActivationCommissionsAreListedByDates()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowActivationCommissionManager"))
            {
                var form = opened.Windows.OfType<CommissionsManager>().Single();
                var grid = Screens.Field<DataGridView>(form, "dgCommissions");
                for (var until = DateTime.Now.AddSeconds(20); grid.DataSource == null && DateTime.Now < until;)
                    Application.DoEvents();
                Assert.Equal(new object[] { "5550101", "5550100" }, ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => r["PhoneNumber"]));

                Screens.Field<DateTimePicker>(form, "dtpFrom").Value = DateTime.Today.AddDays(1);
                using (var refused = Screens.While(form.BeginSearch))
                    Assert.Contains(refused.Dialogs, d => d.Contains("The start date must not be later than the end date."));
            }
        }

        // J90: the sub-dealer commission profiles are listed from the server; the selected one,
        // deleted when confirmed, is gone.
        [Fact]
        public void SubDealerProfilesAreListedAndDeleted()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.While(ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors.ProfileManager.ShowSubDialerCommissionProfileManager))
            {
                var form = opened.Windows.Single(w => w.GetType().Name == "ProfileManagerForm");
                var grid = Screens.Field<UltraGrid>(form, "gridProfiles");
                Assert.Equal(new[] { "Sub-dealer old", "Sub-dealer standard" }, grid.Rows.Select(r => ((System.Data.DataRowView)r.ListObject)["ProfileName"]));

                grid.Rows[0].Activate();
                using (Screens.While(() => form.GetType().GetMethod("DoDelete", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null), dialog =>
                {
                    dialog.DialogResult = DialogResult.Yes;
                    return true;
                }))
                {
                }
                Assert.Equal(new object[] { "SD-1" }, WasHost.Sql("SELECT Code FROM CommissionProfiles").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            }
        }

        // J90: the payment manager lists the carrier's commissions of today's service date in the
        // user's stores (its Clear choosing all); a payment state set on the selected one (Update Payment Status) is saved
        // on the server and is the last of its activity log. A search without a carrier is refused.
        [Fact]
        public void CommissionPaymentStateIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // The store tree lists a store under its district, region and division: the home
            // store's district (rows_carriers.sql) stands in a region for this test.
            WasHost.Sql("INSERT INTO Locations (ID, ParentID, LocationTypeID, Name) VALUES (1091, 1002, 2, 'Payments region')");
            WasHost.Sql("UPDATE Locations SET ParentID = 1091 WHERE ID = 1003");
            try
            {
                using (var opened = Screens.While(new ValnoLia.Client.ComissionReconciliation.ComissionReconciliationComponent().ShowCommissionPaymentManager))
                {
                    var form = opened.Windows.OfType<ValnoLia.Client.ComissionReconciliation.PaymentManagement.DisputeManagerScreen>().Single();
                    var toolbars = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "toolbarsManager");
                    Action search = () => form.GetType().GetMethod("btnSearch_Click", hidden).Invoke(form, new object[] { null, EventArgs.Empty });
                    Action<string> tool = key => form.GetType().GetMethod("toolbarsManager_ToolClick", hidden).Invoke(form, new object[] { toolbars, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbars.Tools[key]) });
                    // Clear checks every location and list.
                    form.GetType().GetMethod("btnClear_Click", hidden).Invoke(form, new object[] { null, EventArgs.Empty });
                    using (var searched = Screens.While(search))
                        Assert.True(searched.Dialogs.Count == 0, string.Join(" / ", searched.Dialogs));
                    var grid = Screens.Field<UltraGrid>(form, "dgDispute");
                    Assert.Equal(new object[] { "5550200" }, grid.Rows.Select(r => ((System.Data.DataRowView)r.ListObject)["PhoneNumber"]));

                    // Its Excel export keeps a new template's column settings on the server; the
                    // templates are listed again from the server's answer.
                    using (var export = Screens.While(() => tool("Export to Excel"), dialog =>
                    {
                        Screens.Field<RadioButton>(dialog, "rbtnCreateTemplate").Checked = true;
                        Screens.Field<TextBox>(dialog, "txtTemplateName").Text = "Payments export";
                        Screens.Field<ValnoLia.Contract.ComissionReconciliation.PaymentManagement.ExportToExcelSchema.TemplateSettingsDataTable>(dialog, "exportTemplateSettings")[0].ColumnOrder = 1;
                        using (var saved = Screens.While(() => Screens.Call(dialog, "saveChanges")))
                            Assert.Single(saved.Dialogs);
                        Assert.Equal(new[] { "Payments export" }, Screens.Field<ComboBox>(dialog, "cmbTemplates").Items.Cast<ValnoLia.Client.ComissionReconciliation.Controls.ComboItem>().Select(i => i.Name));
                        dialog.Close();
                        return true;
                    }))
                        Assert.Single(export.Dialogs);
                    Assert.Equal(1, WasHost.Scalar("SELECT s.ColumnOrder FROM CommissionExportTemplateSettings s JOIN CommissionExportTemplates t ON t.ID = s.TemplateID WHERE t.Name = 'Payments export'"));

                    using (Screens.While(() => tool("Update Payment Status"), dialog =>
                    {
                        Screens.Field<ComboBox>(dialog, "cmbState").SelectedIndex = 2;
                        dialog.GetType().GetMethod("btnOK_Click", hidden).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        return true;
                    }))
                    {
                    }
                    using (var saved = Screens.While(() => tool("Save")))
                        Assert.Contains(saved.Dialogs, d => d.Contains("pmnt update complete"));
                    Assert.Equal(2, WasHost.Scalar("SELECT PaymentStateID FROM CommissionDisputes WHERE PhoneNumber = '5550200'"));
                    using (var log = Screens.While(() => tool("View Activity Log")))
                    {
                        var states = Screens.Field<UltraGrid>(log.Windows.Single(w => w.GetType().Name == "ViewActivityLogScreen"), "dgStatus");
                        Assert.Equal("Charged back", ((System.Data.DataRowView)states.Rows.Last().ListObject)["PaymentStateName"]);
                    }

                    // Its Commission Express update, opened with the screen's filters (Yes), adds to
                    // the expected commission of the listed one, not of last month's; answered No
                    // (no further update) it closes, and Yes searches again.
                    using (var express = Screens.While(() => tool("Update Commision Payment"), dialog =>
                    {
                        dialog.DialogResult = DialogResult.Yes;
                        return true;
                    }))
                    {
                        var updater = express.Windows.OfType<MelreVex.Wireless.UIP.Commissions.CommissionExpressUpdaterToolForm>().Single();
                        var operation = Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(updater, "viewOperation");
                        operation.SelectedIndex = operation.Items.Cast<Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == "+ (ADD)");
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraCurrencyEditor>(updater, "viewValue").Value = 15m;
                        var asked = 0;
                        using (Screens.While(() => Screens.Call(updater, "btnAdd_Click", null, EventArgs.Empty), dialog =>
                        {
                            dialog.DialogResult = asked++ == 0 ? DialogResult.No : DialogResult.Yes;
                            return true;
                        }))
                            Screens.Until(() => asked == 2, "the search again");
                        Assert.True(updater.IsDisposed || !updater.Visible);
                    }
                    Assert.Equal(new object[] { 95.0, 40.0 }, WasHost.Sql("SELECT ExpectedCommissionValue FROM CommissionDisputes ORDER BY PhoneNumber").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                    Assert.Equal(95m, Convert.ToDecimal(((System.Data.DataRowView)grid.Rows.Single().ListObject)["ExpectedCommissionValue"]));

                    Screens.Field<ComboBox>(form, "cmbCarrier").SelectedIndex = -1;
                    using (var refused = Screens.While(search))
                        Assert.Single(refused.Dialogs);
                }
            }
            finally
            {
                WasHost.Sql("UPDATE Locations SET ParentID = 1002 WHERE ID = 1003");
                WasHost.Sql("DELETE FROM Locations WHERE ID = 1091");
            }
        }

        // J92: the pricing matrix lists the carrier's plans by market, term and contract type with
        // a column for each of its commission types; a commission entered is saved, and one changed
        // on the plan editor's Commission tab (J81) too.
        [Fact]
        public void PricingMatrixCommissionIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCommPricingMatrix"))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool>().Single();
                Screens.Field<ValnoLia.Client.CommissionTool.CommissionTool.ComboGridControl>(form, "cgcMarkets").SelectAll();
                using (var searched = Screens.While(form.Search))
                    Assert.True(searched.Dialogs.Count == 0, string.Join(" / ", searched.Dialogs));
                var row = ((System.Data.DataSet)Screens.Field<UltraGrid>(form, "ultraGrid1").DataSource).Tables[0].Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(new object[] { "Unlimited Talk", "Springfield", 24, "Postpaid" }, new[] { row["ServicePlanName"], row["MarketName"], row["Term"], row["ContractTypeName"] });

                row["value101"] = 25m;
                using (Screens.While(() => form.GetType().GetMethod("Save", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null)))
                {
                }
                Assert.Equal(25m, WasHost.Sql("SELECT Value FROM CommissionPlanValues WHERE CommissionTypeID = 101").Tables[0].Rows[0][0]);
                form.Close();
            }

            // The plan's editor (J81) shows it on its Commission tab, under the carrier's term and
            // contract type.
            using (var edited = Screens.While(() => MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanEditForm.ShowEdit(null, 1, null)))
            {
                var editor = edited.Windows.OfType<MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanEditForm>().Single();
                var grid = Screens.Field<UltraGrid>(Screens.Field<MelreVex.Wireless.UIP.ServicePlanManagements.ServiceCommissionPage>(
                    Screens.Field<MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanEditPage>(editor, "servicePlanEditPage1"), "serviceCommissionPage1"), "ultraGrid1");
                var row = grid.Rows.Single(r => (int)r.Cells["TermID"].Value == 101 && (int)r.Cells["ContractTypeID"].Value == 101);
                var cells = row.Cells;
                Assert.Equal(new[] { "24", "Postpaid", "Springfield" }, new[] { cells["TermID"].Text, cells["ContractTypeID"].Text, cells["MarketID"].Text });
                Assert.Equal(25m, cells["value101"].Value);

                // A value changed on the tab is stored with the plan.
                ((System.Data.DataRowView)row.ListObject).Row["value101"] = 30m;
                using (var saved = Screens.While(() => Screens.Call(editor, "Save")))
                    Assert.True(saved.Dialogs.Count == 0, string.Join(" / ", saved.Dialogs));
                Assert.Equal(30m, WasHost.Sql("SELECT Value FROM CommissionPlanValues WHERE TermID = 101 AND ContractTypeID = 101 AND CommissionTypeID = 101").Tables[0].Rows[0][0]);
            }
        }

        // J92: Save pressed before any search saves nothing and is no error.
        [Fact]
        public void PricingMatrixSaveBeforeSearchIsNoError()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCommPricingMatrix"))
            {
                var form = opened.Windows.OfType<ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool>().Single();
                using (Screens.While(() => Assert.Equal(true, Screens.Call(form, "Save"))))
                {
                }
                form.Close();
            }
        }

        // Searches the pricing matrix; its single row.
        static System.Data.DataRow MatrixRow(ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool form)
        {
            using (var searched = Screens.While(form.Search))
                Assert.True(searched.Dialogs.Count == 0, string.Join(" / ", searched.Dialogs));
            return ((System.Data.DataSet)Screens.Field<UltraGrid>(form, "ultraGrid1").DataSource).Tables[0].Rows.Cast<System.Data.DataRow>().Single();
        }

        // J92: in the Equipment Rebate setup a plan's rebate on a chosen phone in a store of the
        // market is saved and read back by the next search.
        [Fact]
        public void PricingMatrixEquipmentRebateIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            // The store tree lists a store under its district, region and division (as in CommissionPaymentStateIsSaved).
            WasHost.Sql("INSERT INTO Locations (ID, ParentID, LocationTypeID, Name) VALUES (1092, 1002, 2, 'Rebates region')");
            WasHost.Sql("UPDATE Locations SET ParentID = 1092 WHERE ID = 1003");
            try
            {
                using (var opened = Screens.Fire("ShowCommPricingMatrix"))
                {
                    var form = opened.Windows.OfType<ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool>().Single();
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "cmbCommissionCategory").SelectedIndex = 2;
                    var products = Screens.Field<ValnoLia.Client.CommissionTool.CommissionTool.ComboGridControl>(form, "cgcProducts");
                    Screens.Field<ListView>(products, "listView1").Items[0].Checked = true;
                    // The screen is busy (here: held) past the moment the tick is taken up, as
                    // when the other filters reload from a slow server; the tick is kept.
                    System.Threading.Thread.Sleep(1600);
                    Screens.Until(() => products.SelectedRecords.Trim(',') == "1", "the chosen phone");
                    var row = MatrixRow(form);
                    Assert.Equal("Unlimited Talk Phone X Main Street", row["ServicePlanName"] + " " + row["ShortDescription"] + " " + row["LocationName"]);

                    row["EquipmentRebate"] = 30m;
                    using (Screens.While(() => Screens.Call(form, "Save")))
                    {
                    }
                    Assert.Equal(30m, MatrixRow(form)["EquipmentRebate"]);
                    form.Close();
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM CommissionEquipmentRebates");
                WasHost.Sql("UPDATE Locations SET ParentID = 1002 WHERE ID = 1003");
                WasHost.Sql("DELETE FROM Locations WHERE ID = 1092");
            }
        }

        // J92: in the matrix's Plan Option setup the carrier's plan options are listed by market,
        // term and contract type; a commission entered is saved and read back by the next search.
        [Fact]
        public void PricingMatrixPlanOptionIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO ps_ServicePlanOptions (GroupID, CarrierID, ShortName, MonthlyFee) VALUES (1, 1, 'Roaming pack', 5)");
            try
            {
                using (var opened = Screens.Fire("ShowCommPricingMatrix"))
                {
                    var form = opened.Windows.OfType<ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool>().Single();
                    Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "cmbCommissionCategory").SelectedIndex = 1;
                    var row = MatrixRow(form);
                    Assert.Equal(new object[] { "Roaming pack", "Springfield", 24, "Postpaid" }, new[] { row["ServicePlanOptionName"], row["MarketName"], row["Term"], row["ContractTypeName"] });

                    row["value101"] = 7.5m;
                    using (Screens.While(() => Screens.Call(form, "Save")))
                    {
                    }
                    Assert.Equal(7.5m, MatrixRow(form)["value101"]);
                    form.Close();
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM CommissionPlanOptionValues");
                WasHost.Sql("DELETE FROM ps_ServicePlanOptions WHERE ShortName = 'Roaming pack'");
            }
        }

        // J90: a sub-dealer profile's editor lists the carrier's plans in each market, term and
        // contract type; a commission entered is saved with the profile and read back by the next search.
        [Fact]
        public void SubDealerProfileCommissionIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            try
            {
                using (var opened = Screens.While(ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors.ProfileManager.ShowSubDialerCommissionProfileManager))
                {
                    var manager = opened.Windows.Single(w => w.GetType().Name == "ProfileManagerForm");
                    Screens.Field<UltraGrid>(manager, "gridProfiles").Rows.Single(r => "SD-1".Equals(((System.Data.DataRowView)r.ListObject)["Code"])).Activate();
                    using (var edited = Screens.While(() => Screens.Call(manager, "DoEditProfile")))
                    {
                        var editor = edited.Windows.Single(w => w.GetType().Name == "ProfileEditorForm");
                        var grid = Screens.Field<UltraGrid>(editor, "dgProducts");
                        Action search = () =>
                        {
                            using (var searched = Screens.While(() => Screens.Call(editor, "btnSearch_Click", null, EventArgs.Empty)))
                                Assert.True(searched.Dialogs.Count == 0, string.Join(" / ", searched.Dialogs));
                        };
                        search();
                        var row = grid.Rows.Single();
                        Assert.Equal("Unlimited Talk Springfield 24 Postpaid", string.Join(" ", new[] { "ItemName", "MarketName", "TermName", "ContractTypeName" }.Select(c => row.Cells[c].Value)));

                        row.Cells["value101"].Value = 12.5m;
                        Screens.Call(editor, "SetProductsChanges", true);
                        using (var saved = Screens.While(() => Screens.Call(editor, "saveProfile")))
                            Assert.Single(saved.Dialogs);
                        search();
                        Assert.Equal(12.5m, grid.Rows.Single().Cells["value101"].Value);
                    }
                }
            }
            finally
            {
                WasHost.Sql("DELETE FROM CommissionProfileValues");
            }
        }

        // J91: a new load of dealer-claimed transactions from a spreadsheet (here its CSV form)
        // keeps its rows on the server; the dialog then shows the load completed.
        [Fact]
        public void DealerClaimedTransactionsAreLoaded()
        {
            LoggedOn.As("manager", "manager-pass");
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "claims.csv");
            System.IO.File.WriteAllText(file, "Store,Customer,ESN,SIM,Mobile,Date,Plan,,,\n1,Ann Able,3500001,8901,5550100,12/01/2026,UT39,,,\n1,Bob Baker,3500002,8902,5550101,12/02/2026,UT39,,,\n");
            string status = null;
            using (Screens.While(ValnoLia.Client.CommissionReconciliation.TransactionLoader.DealerClaimedTransactionLoader.OpenNewLoad, dialog =>
            {
                if (!(dialog is ValnoLia.Client.CommissionReconciliation.TransactionLoader.DealerClaimedTransactionLoader)) return false;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(dialog, "cbCarrier").SelectedIndex = 0;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(dialog, "cbStore").SelectedIndex = 0;
                Screens.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(dialog, "edFileName").Text = file;
                var load = Screens.Field<Infragistics.Win.Misc.UltraButton>(dialog, "btCmdBut1");
                dialog.GetType().GetMethod("btCmdBut1_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, new object[] { load, EventArgs.Empty });
                status = Screens.Field<TextBox>(dialog, "edStatus").Text;
                dialog.Close();
                return true;
            }))
            {
            }
            Assert.StartsWith("Completed", status);
            var rows = WasHost.Sql("SELECT Col2, Col5 FROM DealerClaimedTransactions ORDER BY RowNumber").Tables[0].Rows.Cast<System.Data.DataRow>();
            Assert.Equal(new[] { "Ann Able 5550100", "Bob Baker 5550101" }, rows.Select(r => r[0] + " " + r[1]).ToArray());
        }

        // J91: reading a load's spreadsheet leaves the user's culture as it was; its error log
        // keeps a value with quotes and a comma in one field.
        [Fact]
        public void DealerClaimedLoadKeepsTheCultureAndItsLogKeepsQuotedValues()
        {
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "claims-culture.csv");
            System.IO.File.WriteAllText(file, "Store,Customer,ESN,SIM,Mobile,Date,Plan,,,\n1,Ann Able,3500001,8901,5550100,12/01/2026,UT39,,,\n");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                typeof(ValnoLia.Client.CommissionReconciliation.TransactionLoader.ExcelImporter).GetMethod("GetDealerClaimedTransactionsData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { file });
                Assert.Equal("en-GB", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            var log = new System.Data.DataTable();
            log.Columns.Add("Comments");
            log.Rows.Add("Plan \"Unlimited\", 2 lines");
            ValnoLia.Client.CommissionReconciliation.TransactionLoader.ExcelImporter.ExportDataTable(log, false, file, false);
            Assert.Equal("\"Plan \"\"Unlimited\"\", 2 lines\",", System.IO.File.ReadAllLines(file)[0]);
        }

        // J91: the Commission Express updater, opened from a profile's editor with the editor's
        // filters, sends its update, which the server records for the profile; on its answer (no
        // commission changed) the updater closes.
        [Fact]
        public void CommissionExpressUpdateIsRecorded()
        {
            LoggedOn.As("manager", "manager-pass");
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (var opened = Screens.While(ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors.ProfileManager.ShowSubDialerCommissionProfileManager))
            {
                var manager = opened.Windows.Single(w => w.GetType().Name == "ProfileManagerForm");
                Screens.Field<UltraGrid>(manager, "gridProfiles").Rows.Single(r => "SD-1".Equals(((System.Data.DataRowView)r.ListObject)["Code"])).Activate();
                using (var edited = Screens.While(() => manager.GetType().GetMethod("DoEditProfile", hidden).Invoke(manager, null)))
                {
                    var editor = edited.Windows.Single(w => w.GetType().Name == "ProfileEditorForm");
                    var tools = Screens.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(editor, "gridToolbarsManager");
                    var main = ValnoLia.Documents.UI.WorkspaceCore.MdiParent;
                    var mc = (Control)typeof(Form).GetProperty("MdiContainer", hidden).GetValue(main);
                    using (var tool = Screens.While(() => editor.GetType().GetMethod("gridToolbarsManager_ToolClick", hidden).Invoke(editor, new object[] { tools, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tools.Tools["CommissionExpressUpdaterTool"]) }), dialog =>
                    {
                        dialog.DialogResult = DialogResult.Yes;
                        return true;
                    }))
                    {
                        var updater = tool.Windows.Single(w => w.GetType().Name == "CommissionExpressUpdaterToolForm");
                        Screens.Field<Infragistics.Win.UltraWinEditors.UltraCurrencyEditor>(updater, "uceValue").Value = 12.5m;
                        using (var applied = Screens.While(() => updater.GetType().GetMethod("btnApply_Click", hidden).Invoke(updater, new object[] { null, EventArgs.Empty })))
                            Assert.Contains(applied.Dialogs, d => d.Contains("Inform update count label: 0."));
                        Assert.True(updater.IsDisposed || !updater.Visible);
                    }
                }
            }
            var update = WasHost.Sql("SELECT e.Mode, e.CommissionValue FROM CommissionProfileExpressUpdates e JOIN CommissionProfiles p ON p.Id = e.SubDealerCommissionProfileID WHERE p.Code = 'SD-1'").Tables[0].Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(new object[] { 0, 12.5 }, update.ItemArray);
        }

        // J94: the sub-dealer pay-out report sums this month's stored commissions by store and
        // carrier, with what was paid of them this month (a payment change recorded today).
        [Fact]
        public void SubDealerPayOutSumsTheMonthsCommissions()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO CommissionDisputes (CarrierID, StoreID, ServiceDate, PhoneNumber, ExpectedCommissionValue, PaymentCommissionValue) VALUES (1, 2, CURDATE(), '5550202', 30, 25)");
            WasHost.Sql("INSERT INTO CommissionDisputeLog (ActivationCommissionHistoryID, PaymentStatusID, CreatedUser) SELECT ActivationCommissionHistoryID, 1, 'manager' FROM CommissionDisputes WHERE PhoneNumber = '5550202'");
            try
            {
                using (var opened = Screens.Fire("SubDealerPayOutReport"))
                {
                    var screen = opened.Windows.OfType<ValnoLia.Documents.UI.Components.Document.PO.SubDealerCommissionPayOut>().Single();
                    var finished = false;
                    screen.GetReportFinished += (sender, e) => finished = true;
                    using (var run = Screens.While(() =>
                    {
                        screen.btnGetReport_Click(screen, EventArgs.Empty);
                        Screens.Until(() => finished, "the pay-out report");
                    }))
                        Assert.True(run.Dialogs.Count == 0, string.Join(" / ", run.Dialogs));
                    var store2 = screen.dataset.Tables["spOLRSubDealerCommissionPayOut"].Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToInt32(r["StoreID"]) == 2);
                    Assert.Equal("Alpha Wireless 1 30 25", store2["CarrierName"] + " " + store2["Commissions"] + " " + Convert.ToDecimal(store2["ExpectedCommission"]).ToString("0") + " " + Convert.ToDecimal(store2["PaidCommission"]).ToString("0"));
                }
            }
            finally
            {
                WasHost.Sql("DELETE l FROM CommissionDisputeLog l JOIN CommissionDisputes d ON d.ActivationCommissionHistoryID = l.ActivationCommissionHistoryID WHERE d.PhoneNumber = '5550202'");
                WasHost.Sql("DELETE FROM CommissionDisputes WHERE PhoneNumber = '5550202'");
            }
        }

        // J94: the commission work center opens on the sub-dealer commissions process of the
        // server's work centers, whose documents open their screens.
        [Fact]
        public void CommissionWorkCenterOpensOnItsProcess()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowCommissionWorkCenter"))
            {
                Assert.Empty(opened.Dialogs);
                var form = opened.Windows.OfType<ValnoLia.Documents.UI.Components.WorkCenter.WorkCenterForm>().Single();
                Assert.Equal("Commissions", form.Text);
                Assert.Equal(11, Screens.Field<int>(form, "selectedProcessID"));
                var bar = Screens.Field<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(form, "explorerBar");
                Assert.Equal(new[] { "Sub-dealer Commissions" }, bar.Groups.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem>()).Select(i => i.Text));

                // Its documents: the merchant compensation opens the payment manager; the portal,
                // with no address set, says so.
                using (var payments = Screens.While(() => Press(form, 79)))
                    Assert.IsType<ValnoLia.Client.ComissionReconciliation.PaymentManagement.DisputeManagerScreen>(Assert.Single(payments.Windows));
                using (var portal = Screens.While(() => Press(form, 77)))
                    Assert.Contains(portal.Dialogs, d => d.Contains("'CommissionPortal.URL' parameter is empty."));
            }
        }
    }
}

/*
 * Runs a reconciliation screen for returned items. The filter panel is turned into a one-row
 * filter dataset and sent to the document facade under service_RMALookup, and the result is merged
 * into rmaReconciliationSchema, which the grid is bound to. Users set payment/credit amounts in
 * three ways: by typing in PaymentCredit cells, with Set Value, or with Paid In Full. Each way
 * recomputes the row's Balance as Cost − RestockingFee − Paid − PaymentCredit, marks the row
 * IsModified, sets the form-wide bHasChanges flag and refreshes the totals and toolbar state.
 * Posting copies the IsModified rows and one header row into a new schema and sends them through
 * the same service identifier, then searches again. bHasChanges enables Post and triggers the save
 * prompt before a new search or on close, while the grid handlers keep editing limited to
 * PaymentCredit and keep Ctrl-based multi-cell selection working.
 */
using System;

using System.Linq;

using System.Text;

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct;
using System.Reflection;
using ValnoLia.BinRuleManager.Contract;
using DaldeNo.Api;

using ValnoLia.Documents;
using Infragistics.Win.UltraWinGrid;
using WirelessClient;

using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.UI.Components.Document.ReturnToVendor.Forms;
using ValnoLia.Documents.Contract.ReturnToVendor;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Client.Common;

using System.IO;
using WirelessClient.Manage.Products;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Document.Base;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business;

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor
{
    //M030A006 Reconciliation RMA Manager
    public class RMAReconciliationScreen : WirelessBaseForm, IWirelessForm
    {
        #region Service
        //Methods
        const string service_RMALookup = "2FB88ADD-8911-4567-8702-BA4F5919EABB";

        /// <summary>
        /// A new service client is fetched from the current domain's session manager on every call;
        /// only FillReasonCodes uses it here.
        /// </summary>
        private static DaldeNo.Api.WirelessSvcClient<IBinRuleManagerService> BinRuleManagerService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IBinRuleManagerService>();
        }

        #endregion Service

        #region Variables
        /// <summary>
        /// Set to true by every edit path (typing, Set Value, Paid In Full, Delete) and cleared
        /// after a search or a successful post. updateToolbars reads it to enable Post, and
        /// TryCloseForm reads it to decide whether to ask about saving.
        /// </summary>
        private bool bHasChanges = false;
        /// <summary>
        /// Holds the composition container built by Compose. It stays null when the extension
        /// assembly file is absent.
        /// </summary>
        private CompositionContainer _container;

        /// <summary>
        /// Filled only when Compose finds the extension assembly and it exports an
        /// IProductExtension. Otherwise it stays null, and the constructor checks for that before
        /// using it.
        /// </summary>
        [Import]
        private IProductExtension Extension { get; set; }

        #endregion Variables

        #region constructor

        /// <summary>Default constructor.</summary>
        public RMAReconciliationScreen(ApplicationClient appClient)
        {
            // Composition runs first so that Extension is already set when the end of the
            // constructor reads it.
            Compose();
            this.applicationClient = appClient;
            // The screen opens as an MDI child of the main form.
            // sbxCategory_SelectButtonClickedEvent later checks MdiParent to choose between a
            // modeless and a modal category picker.
            this.MdiParent = ApplicationClient.ApplicationMainForm;
            this.Signature = "M030A006";

            // Check access to this Screen
            if (this.isAccessAllowed() != wscommon.Accessible.Allow) return;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // With EnforceConstraints off, the base dataset does not check unique or foreign-key
            // constraints while data is loaded into it.
            dataset = new WW.Common.Data.WirelessDataSet();
            dataset.EnforceConstraints = false;

            FormBase.SetToolbarStyle(toolbarsManager);
            ImageHelper.ReconcileToolbarImage(toolbarsManager);

            // Each Fill method binds a combo and selects its default entry. buttonClear_Click
            // later restores these same defaults: index 0 for most combos and Open for the status.
            FillVendors();
            FillReturnTypes();
            FillReasonCodes();
            FillInventoryTypes();
            FillStatuses();

            // At this point the grid is empty and bHasChanges is false, so every toolbar tool
            // starts disabled.
            updateToolbars();

            // Text and DefaultText are set to the same localized word. getFilter treats a select
            // box as "no filter" while its Text equals DefaultText, so the two must stay in step.
            sbxCategory.DefaultText = sbxCategory.Text = GetLocalizedString("AllWords");
            sbxESN.DefaultText = sbxESN.Text = GetLocalizedString("AllWords");

            cgcLocations.Caption = this.GetLocalizedString("Location");

            // When no extension is loaded, the ESN label and column header keep their designer
            // captions.
            if (Extension != null)
            {
                labelESN.Text = Extension.GetString(NewProductEnums.Imei);
                gridData.DisplayLayout.Bands[0].Columns["ESN"].Header.Caption = labelESN.Text;
            }
        }
        #endregion constructor

        #region composition
        /// <summary>
        /// Imports come from Client.Extensions.dll in the application folder only. The assembly is
        /// loaded by its exact name and version.
        /// </summary>
        private void Compose()
        {
            // If the file is missing, composition is skipped and Extension stays null.
            // Assembly.Load would throw if the assembly could not be resolved.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch batch = new CompositionBatch();
                // Adding this form as a part lets Compose fill its [Import] property from the
                // catalog's exports.
                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }
        #endregion composition

        #region fill controls
        /// <summary>
        /// Vendor IDs must be integers, because getFilter converts the selected value with
        /// Convert.ToInt32 and post unboxes it with an (int) cast before looking up the vendor.
        /// </summary>
        private void FillVendors()
        {
            cmbVendors.DataSource = DictionarySource.GetDictionary("Vendors");
            cmbVendors.DisplayMember = "Name";
            cmbVendors.ValueMember = "ID";

            cmbVendors.SelectedIndex = 0; //always has at least one vendor
        }

        private void FillReturnTypes()
        {
            // The value member is LastVersionID. getFilter and post both read it as an int, and
            // post uses the selected item's display text in its dialog and confirmation message.
            cmbReturnType.DataSource = DictionarySource.GetDictionary("ReturnMethods");
            cmbReturnType.DisplayMember = "Name";
            cmbReturnType.ValueMember = "LastVersionID";

            cmbReturnType.SelectedIndex = 0;

        }
        /// <summary>
        /// Builds the reason list with two placeholders first: index 0 means all, index 1 means
        /// none. Both carry Guid.Empty, so getFilter tells them apart by SelectedIndex, not by
        /// value. Real codes follow from the second table of the service result.
        /// </summary>
        private void FillReasonCodes()
        {
            List<DictionaryItem> reasonCodes = new List<DictionaryItem>();
            DataSet data = BinRuleManagerService().ServiceOperation((o) =>
            {
                return o.GetList(4);
            });

            reasonCodes.Add(new DictionaryItem(Guid.Empty, GetLocalizedString("AllWords")));
            reasonCodes.Add(new DictionaryItem(Guid.Empty, GetLocalizedString("NoneWord")));
            int type = 0;
            DictionaryItem reasonDefault = null;
            // L1 is stored as text and parsed with int.Parse, so it must hold an integer string. A
            // row is kept only if IsActive is true and L1 is 1 or 2. For example, an active row
            // with L1 "2" is added, while L1 "3" or an inactive row is skipped.
            foreach (DataRow row in data.Tables[1].Rows)
            {
                //RMAs should only use SOLD/DEMO and REFUB/DEFECTIVE
                type = int.Parse((string)row["L1"]);
                DictionaryItem reason = null;

                if ((bool)row["IsActive"])
                {
                    if (type == 1 || type == 2)
                    {
                        reason = new DictionaryItem(row["ID"], (string)row["ReasonCodeName"]);
                        reasonCodes.Add(reason);
                    }
                }
            }

            cmbReasonCode.DataSource = reasonCodes;
            cmbReasonCode.DisplayMember = "Name";
            cmbReasonCode.ValueMember = "ID";

            if (reasonDefault != null)
            {
                cmbReasonCode.Value = reasonDefault;
            }
            else
            {
                cmbReasonCode.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// The "all" entry carries -1 and sits at index 0. getFilter sends InventoryTypeID only
        /// when an entry after it is chosen.
        /// </summary>
        private void FillInventoryTypes()
        {
            List<DictionaryItem> invTypes = new List<DictionaryItem>();

            invTypes.Add(new DictionaryItem(-1, GetLocalizedString("AllWords")));
            invTypes.Add(new DictionaryItem(DictionarySource.ProductInventoryType.Serial, GetLocalizedString("SerialWord")));
            invTypes.Add(new DictionaryItem(DictionarySource.ProductInventoryType.Standard, GetLocalizedString("StandardWord")));

            cmbInvTypes.DataSource = invTypes;
            cmbInvTypes.DisplayMember = "Name";
            cmbInvTypes.ValueMember = "ID";

            cmbInvTypes.SelectedIndex = 0;
        }
        /// <summary>
        /// Unlike the other optional filters, the status is always sent by getFilter, so choosing
        /// "all" sends -1 as PaymentStatusID. Open at index 1 is the default here and after Clear.
        /// </summary>
        private void FillStatuses()
        {
            List<DictionaryItem> statuses = new List<DictionaryItem>();

            statuses.Add(new DictionaryItem(-1, GetLocalizedString("AllWords")));
            statuses.Add(new DictionaryItem(DocumentStatus.Open, GetLocalizedString("OpenWord")));
            statuses.Add(new DictionaryItem(DocumentStatus.Closed, GetLocalizedString("ClosedWord")));

            cmbStatus.DataSource = statuses;
            cmbStatus.DisplayMember = "Name";
            cmbStatus.ValueMember = "ID";

            cmbStatus.SelectedIndex = 1; //Open
        }
        #endregion fill controls

        #region data operations

        /// <summary>
        /// Builds a one-row filter dataset from the panel. The row is added to its table first and
        /// then filled; any field left unset keeps the row's default, which the lookup reads as "no
        /// restriction".
        /// </summary>
        private RMAReconciliationFilterSchema getFilter()
        {
            RMAReconciliationFilterSchema filter = new RMAReconciliationFilterSchema();
            RMAReconciliationFilterSchema.RMAReconciliationFiilterRow filterRow = filter.RMAReconciliationFiilter.NewRMAReconciliationFiilterRow();
            filter.RMAReconciliationFiilter.AddRMAReconciliationFiilterRow(filterRow);
            // Passes the location control's SelectedRecords text as-is; the designer sets that
            // control's Splitter to a comma.
            filterRow.Locations = cgcLocations.SelectedRecords;
            filterRow.VendorID = Convert.ToInt32(cmbVendors.Value);
            filterRow.ReturnTypeID = Convert.ToInt32(cmbReturnType.Value);


            //return records with no reason code associated
            if (cmbReasonCode.SelectedIndex == 1)
            {
                filterRow.ReasonCode = "None";
            }
            else if (cmbReasonCode.SelectedIndex > 1)
            {
                filterRow.ReasonCode = Convert.ToString(cmbReasonCode.Value);
            }
            if (!string.IsNullOrEmpty(editorControlRMANum.Text))
            {
                filterRow.RMANumber = editorControlRMANum.Text;
            }
            if (!string.IsNullOrEmpty(editorControlDocNum.Text))
            {
                filterRow.DocumentNumber = editorControlDocNum.Text;
            }
            // Category is sent only after a real choice has replaced the default text. It passes
            // the select box Value, not its Text.
            if (!string.IsNullOrEmpty(sbxCategory.Text) && sbxCategory.Text != sbxCategory.DefaultText)
            {
                filterRow.CategoryID = this.sbxCategory.Value;
            }
            if (cmbInvTypes.SelectedIndex > 0)
            {
                filterRow.InventoryTypeID = Convert.ToInt32(cmbInvTypes.Value);
            }
            if (dateTimeEditorFrom.Value != null)
            {
                // Both date bounds are sent as sortable strings with a 'T' separator. From becomes
                // midnight of the chosen day.
                filterRow.DateFrom = this.dateTimeEditorFrom.DateTime.Date.ToString("yyyy-MM-ddTHH:mm:ss");
            }
            if (dateTimeEditorTo.Value != null)
            {
                // To becomes the chosen day plus one day minus one minute, which is 23:59:00 on
                // the chosen day, so the whole chosen day falls within the range.
                filterRow.DateTo = this.dateTimeEditorTo.DateTime.Date.AddDays(1).AddMinutes(-1).ToString("yyyy-MM-ddTHH:mm:ss");
            }
            // A balance bound is sent only when it is above zero, so 0 or a negative entry means
            // unbounded. For example, From 0 and To 50 sends only BalanceTo = 50.
            if (this.currencyEditorBalanceFrom.Value > 0)
            {
                filterRow.BalanceFrom = this.currencyEditorBalanceFrom.Value;
            }
            if (this.currencyEditorBalanceTo.Value > 0)
            {
                filterRow.BalanceTo = this.currencyEditorBalanceTo.Value;
            }
            if (!string.IsNullOrEmpty(sbxESN.Text) && sbxESN.Text != sbxESN.DefaultText)
            {
                filterRow.ESN = this.sbxESN.Text;
            }
            filterRow.PaymentStatusID = (int)cmbStatus.Value;

            return filter;
        }

        /// <summary>
        /// Recomputes Balance for the active row only and skips the grid's filter row.
        /// gridData_CellChange calls it after UpdateData, so the row already holds the typed
        /// PaymentCredit. Example: Cost 100, RestockingFee 15, Paid 20, PaymentCredit 30 gives
        /// Balance 35.
        /// </summary>
        private void recalculateValue()
        {
            if (gridData.ActiveRow == null)
                return;

            if (gridData.ActiveRow.IsFilterRow)
                return;

            // Grid rows are bound through DataRowView, so the underlying typed row is reached
            // through ListObject.
            RMAReconciliationSchema.RMAReconciliationRow row = (gridData.ActiveRow.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;

            decimal cost = row.Cost;
            decimal restock = row.RestockingFee;
            decimal committed = row.Paid;
            decimal paymentcredit = row.PaymentCredit;

            decimal balance = cost - restock - committed - paymentcredit;

            row.Balance = balance;

            bHasChanges = true;
            recalcTotals();
            updateToolbars();
        }

        /// <summary>
        /// Sets PaymentCredit to the amount still open, Cost − RestockingFee − Paid, which brings
        /// Balance to zero. Selected cells take precedence: selected rows are used only when no
        /// cells are selected. Example: Cost 100, fee 15, Paid 20 gives credit 65 and Balance 0.
        /// </summary>
        private void paidInFull()
        {
            if (gridData.Selected.Cells.Count > 0)
            {
                //for each selected cell
                foreach (UltraGridCell cell in gridData.Selected.Cells)
                {
                    RMAReconciliationSchema.RMAReconciliationRow row = (cell.Row.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;

                    decimal cost = row.Cost;
                    decimal restock = row.RestockingFee;
                    decimal committed = row.Paid;

                    decimal pmntCredit = cost - restock - committed;
                    decimal balance = cost - restock - committed - pmntCredit;

                    // The guard reads the row's current Balance, so rows that already show a
                    // negative balance are left untouched.
                    if (row.Balance >= 0)
                    {
                        row.PaymentCredit = pmntCredit;
                        row.Balance = balance;
                        row.IsModified = true;
                        bHasChanges = true;
                        cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
                        cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }
            }
            else if (gridData.Selected.Rows.Count > 0)
            {
                // In row mode, the highlight goes on the row's PaymentCredit cell, because no
                // single cell was selected.
                foreach (UltraGridRow row in gridData.Selected.Rows)
                {
                    RMAReconciliationSchema.RMAReconciliationRow dataRow = (row.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;

                    decimal cost = dataRow.Cost;
                    decimal restock = dataRow.RestockingFee;
                    decimal committed = dataRow.Paid;

                    decimal pmntCredit = cost - restock - committed;
                    decimal balance = cost - restock - committed - pmntCredit;

                    if (dataRow.Balance >= 0)
                    {
                        dataRow.PaymentCredit = pmntCredit;
                        dataRow.Balance = balance;
                        dataRow.IsModified = true;
                        bHasChanges = true;
                        row.Cells["PaymentCredit"].Appearance.BackColor = Color.FromArgb(190, 208, 252);
                        row.Cells["PaymentCredit"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }
            }
            // Totals and toolbars are refreshed even when nothing was selected.
            recalcTotals();
            updateToolbars();
        }

        /// <summary>
        /// Sums over top-level grid rows that the grid's filter row has not hidden, so the totals
        /// follow what is on screen. labelTotalPaid sits under the "Total Expected" caption and
        /// shows the sum of Cost − RestockingFee. The balance total uses each row's stored Balance
        /// without recomputing it. Example: visible rows (100, 15, balance 35) and (50, 0, balance
        /// 50) give Expected 135 and Balance 85.
        /// </summary>
        private void recalcTotals()
        {
            decimal totalCost = 0;
            decimal totalPmntCredit = 0;
            decimal totalBalance = 0;
            foreach (UltraGridRow row in gridData.Rows)
            {
                if (row.IsFilteredOut)
                    continue;

                RMAReconciliationSchema.RMAReconciliationRow dataRow = (row.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;

                decimal committed = dataRow.Paid;
                decimal cost = dataRow.Cost;
                decimal restock = dataRow.RestockingFee;
                decimal paymentcredit = dataRow.PaymentCredit;
                decimal balance = dataRow.Balance;

                totalCost += (cost - restock);
                totalPmntCredit += paymentcredit;
                totalBalance += balance;
            }
            labelTotalPaid.Text = string.Format("{0:C}", totalCost);
            labelTotalPmntCredit.Text = string.Format("{0:C}", totalPmntCredit);
            labelTotalBalance.Text = string.Format("{0:C}", totalBalance);
        }
        #endregion data operations

        #region events
        /// <summary>
        /// The close is cancelled when the user picks Cancel at the save prompt or when saving
        /// fails.
        /// </summary>
        private void RMAReconciliationScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !((IWirelessForm)this).TryCloseForm();
        }

        /// <summary>
        /// Pending edits are offered for saving before they are replaced. post calls this handler
        /// only after it has cleared bHasChanges, so the prompt does not appear again during that
        /// refresh.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            if (!((IWirelessForm)this).TryCloseForm())
                return;

            if (cmbVendors.SelectedItem == null)
            {
                MessageBox.Show(GetLocalizedString("PleaseSelectVendorWords")); return;
            }

            if (cmbReturnType.SelectedItem == null)
            {
                MessageBox.Show(GetLocalizedString("PleaseSelectReturnTypeWords")); return;
            }


            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            RMAReconciliationFilterSchema filter = getFilter();
            DataSet resultDS = null;

            try
            {
                // If the lookup fails, the exception is reported and resultDS stays null.
                resultDS = facade.Run(service_RMALookup, filter);
            }
            catch (Exception Ex)
            {
                WorkspaceCore.HandleException(Ex);
            }

            try
            {
                // The schema is cleared first. If merging a null or unusable result fails, the
                // empty catch leaves the grid with no rows instead of old data.
                rmaReconciliationSchema.Clear();
                rmaReconciliationSchema.Merge(resultDS);
            }
            catch { }
            // The grid now holds fresh server data, so there is nothing to save.
            bHasChanges = false;

            // The server reports problems through the Message table, and only its first entry is
            // shown.
            if (rmaReconciliationSchema.Message.Count > 0)
            {
                RMAReconciliationSchema.MessageRow message = rmaReconciliationSchema.Message[0];

                MessageBox.Show(this, message.ErrorMessage, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (rmaReconciliationSchema.RMAReconciliation.Count > 0)
            {
                // Ends with the first row's PaymentCredit cell active and both that row and that
                // cell selected, so Set Value and Paid In Full have a target right after a search.
                gridData.ActiveCell = gridData.DisplayLayout.Rows[0].Cells["PaymentCredit"];
                gridData.ActiveCell = null;
                gridData.ActiveCell = gridData.DisplayLayout.Rows[0].Cells["PaymentCredit"];

                gridData.ActiveRow.Selected = true;
                gridData.ActiveCell.Selected = true;
            }

            //fix for allowing filters with no data, if there is data, allow filterrow, if not, leave filter ui alone
            gridData.DisplayLayout.Override.AllowRowFiltering = gridData.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;
            gridData.DisplayLayout.Override.FilterUIType = gridData.Rows.Count > 0 ? FilterUIType.FilterRow : FilterUIType.Default;

            recalcTotals();
            updateToolbars();

            SetRecordCounts(gridData.Rows.Count);
        }

        /// <summary>
        /// Resets only the filter panel. The grid, its edits and bHasChanges are left as they are.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            cgcLocations.ClearSelectedStores();

            if (cmbVendors.Items.Count > 0)
                cmbVendors.SelectedIndex = 0; //always has at least one vendor
            if (cmbReturnType.Items.Count > 0)
                cmbReturnType.SelectedIndex = 0;

            // The reason list always holds the two placeholder entries, so index 0 exists without
            // the count check used for vendors and return types.
            cmbReasonCode.SelectedIndex = 0;
            cmbInvTypes.SelectedIndex = 0;
            editorControlRMANum.Text = string.Empty;
            editorControlDocNum.Text = string.Empty;
            sbxCategory.Reset();
            dateTimeEditorFrom.Value = null;
            dateTimeEditorTo.Value = null;
            currencyEditorBalanceFrom.ValueObject = null;
            currencyEditorBalanceTo.ValueObject = null;
            sbxESN.Reset();
            cmbStatus.SelectedIndex = 1;
        }

        /// <summary>
        /// Loads the category manager type by name from its assembly, creates it through
        /// TaskManager with a false constructor argument, and hands it the select box through its
        /// SetSelectMode method, called by reflection. If the user lacks access to that form,
        /// nothing opens.
        /// </summary>
        private void sbxCategory_SelectButtonClickedEvent()
        {
            Type type = Type.GetType("WirelessClient.Manage.Products.ProductCategoryManager, ClientLibrary");

            WirelessBaseForm form = TaskManager.Instance.CreateForm(type, new object[] { false }) as WirelessBaseForm;

            if (form.isAccessAllowed() != wscommon.Accessible.Allow)
                return;

            type.GetMethod("SetSelectMode").Invoke(form, new object[] { this.sbxCategory });

            // A form opened as an MDI child shows the picker modelessly. Otherwise it is shown
            // modally over the main form, because a modeless window would have no MDI host.
            if (MdiParent != null)
                form.Show();
            else
            {
                form.MdiParent = null;
                form.ShowDialog(ApplicationClient.ApplicationMainForm);
            }
        }

        /// <summary>
        /// Passes the current serial list as a preselection unless the box still shows its default
        /// text. Cancel leaves the box unchanged. OK copies the scanner form's SelectedRecords into
        /// the box, and getFilter sends that text as ESN.
        /// </summary>
        private void sbxESN_SelectButtonClickedEvent()
        {
            RMASerialScannerForm form = new RMASerialScannerForm();

            if (this.sbxESN.Text != this.sbxESN.DefaultText)
                form.SelectedRecords = this.sbxESN.Text;

            DialogResult result = form.ShowDialog(ApplicationClient.ApplicationMainForm);
            if (result == DialogResult.Cancel)
            {
                form.Dispose();
                return;
            }

            this.sbxESN.Text = form.SelectedRecords;
            form.Dispose();
        }

        /// <summary>
        /// Tool keys must match the designer keys: "ShipAll" is the button captioned "Paid In
        /// Full". Select All selects the PaymentCredit cell of each top-level row, which then
        /// become the targets for Set Value and Paid In Full.
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Post":
                    post(false);
                    break;
                case "SetValue":
                    setValue();
                    break;
                case "ShipAll":
                    paidInFull();
                    break;
                case "Export":
                    new ValnoLia.Documents.UI.Core.GridHelper(gridData).Export("RMA Reconciliation");
                    break;
                case "Select All":
                    foreach (UltraGridRow row in gridData.Rows)
                    {
                        row.Cells["PaymentCredit"].Selected = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// When there are changes and the user answers Yes or No, bHasChanges is cleared before
        /// Close. Without that, the FormClosing handler would run TryCloseForm and ask the same
        /// question a second time.
        /// </summary>
        bool IWirelessForm.CloseForm(bool forceClose)
        {
            if (forceClose || bHasChanges == false)
            {
                //Forze to close
                this.Close();

                return true;
            }

            if (((IWirelessForm)this).TryCloseForm())
            {
                bHasChanges = false;
                this.Close();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when there is nothing to save, when the user answers No, or when the user
        /// answers Yes and the post succeeds. Returns false on Cancel or a failed post. post runs
        /// with fromSearch true so it does not search again while the caller is about to search or
        /// close.
        /// </summary>
        bool IWirelessForm.TryCloseForm()
        {
            if (bHasChanges)
            {
                //do you want to save the changes?
                DialogResult result = MessageBox.Show(this, ResManager.GetString(ResourceMessage.MF_SAVE_CHANGES), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (DialogResult.Yes == result)
                {
                    if (!post(true))
                        return false;
                }

                if (DialogResult.No == result)
                    return true;

                if (DialogResult.Cancel == result)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The caption is updated only while the group box has focus, so expansion changes that
        /// happen without focus leave the header text alone.
        /// </summary>
        private void grpLegends_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (!grpLegends.Focused)
                return;

            if (grpLegends.Expanded)
            {
                grpLegends.Text = GetLocalizedString("HideLegendWords");
            }
            else
            {
                grpLegends.Text = GetLocalizedString("ShowLegendWords");
            }
        }
        #endregion events

        #region grid events

        /// <summary>
        /// The grid updates its data source only on row change or lost focus. UpdateData pushes the
        /// pending edit into the bound row first, so recalculateValue reads the new PaymentCredit.
        /// The edited cell is then highlighted like the cells changed by Set Value and Paid In
        /// Full.
        /// </summary>
        private void gridData_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsFilterRow)
                return;

            RMAReconciliationSchema.RMAReconciliationRow row = (e.Cell.Row.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;
            row.IsModified = true;

            gridData.UpdateData();
            recalculateValue();

            e.Cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
            e.Cell.Appearance.FontData.Bold = DefaultableBoolean.True;
        }

        private void gridData_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            //clear selected cells and rows when filter is changed just so the selected count will be changed        
            gridData.Selected.Cells.Clear();
            // The cleared selection disables Set Value and Paid In Full until the user selects
            // cells again.
            gridData.Selected.Rows.Clear();
            updateToolbars();
        }

        /// <summary>
        /// A right-click on a PaymentCredit cell adds that cell to the current selection and makes
        /// it active. The "gridToolbar" context menu set in the designer then opens with the cell
        /// already selected. Right-clicks elsewhere, or on an empty grid, do nothing.
        /// </summary>
        private void gridData_MouseDown(object sender, MouseEventArgs e)
        {
            #region handle multiple cell selection
            if (e.Button != MouseButtons.Right)
                return;
            if (gridData.Rows.Count == 0)
                return;

            Type rightHitType = null;
            UltraGridCell rightCell = null;

            UIElement elementRight = gridData.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
            rightHitType = typeof(UltraGridCell);
            rightCell = (UltraGridCell)elementRight.GetContext(rightHitType);

            if (rightCell == null)
                return;

            //only PaymentCredit cell
            if ("PaymentCredit" != rightCell.Column.Key)
                return;

            gridData.Selected.Cells.AddRange(new UltraGridCell[] { rightCell });
            //this was added so the cell with focus is updated properly
            gridData.ActiveCell = rightCell;
            //trigger event synchronously, just so the menu styling will be correct
            Application.DoEvents();

            updateToolbars();
            #endregion handle multiple cell selection
        }

        /// <summary>
        /// Shows the column chooser as a plain list.
        /// </summary>
        private void gridData_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.ColumnChooserControl.Style = ColumnChooserStyle.List;
        }

        /// <summary>
        /// Users allowed item M030A005 see DocumentNumber underlined, with a hand cursor on
        /// non-empty values. This matches gridData_MouseClick, which opens the document. The column
        /// is hidden by default but can be shown from the column chooser.
        /// </summary>
        private void gridData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            #region Document Number
            if (ApplicationClient.ItemPermission("M030A005") != wscommon.Accessible.Allow)
                return;

            e.Row.Cells["DocumentNumber"].Appearance.FontData.Underline = DefaultableBoolean.True;
            // A DBNull value turns into an empty string through ToString, so null document numbers
            // get the default cursor.
            e.Row.Cells["DocumentNumber"].Appearance.Cursor = (string.Empty != e.Row.Cells["DocumentNumber"].Value.ToString()) ? Cursors.Hand : Cursors.Default;
            #endregion Document Number
        }

        /// <summary>
        /// IsCtrlPressed is set here while Ctrl is held and cleared on key up. BeforeCellDeactivate
        /// and AfterSelectChange read it to keep the previously active cell in the selection.
        /// </summary>
        private void gridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
                IsCtrlPressed = true;
        }

        private void gridData_KeyUp(object sender, KeyEventArgs e)
        {
            IsCtrlPressed = e.Control;
        }

        /// <summary>
        /// Opens the document editor for the clicked row's DocumentID, which must hold a GUID
        /// string. The hit test uses the type of the first row's cell, and clicks outside non-empty
        /// DocumentNumber cells are ignored.
        /// </summary>
        private void gridData_MouseClick(object sender, MouseEventArgs e)
        {
            #region Document Number
            if (ApplicationClient.ItemPermission("M030A005") == wscommon.Accessible.Allow && gridData.Rows.Count > 0)
            {
                Type hitType = gridData.Rows[0].Cells["DocumentNumber"].GetType();
                UIElement element = gridData.DisplayLayout.UIElement.ElementFromPoint(e.Location);

                UltraGridCell cell = (UltraGridCell)element.GetContext(hitType);
                if (cell == null)
                    return;

                //only click on Document Number column
                if ("DocumentNumber" != cell.Column.Key)
                    return;

                //only on Document Numer cell
                if (string.Empty == cell.Value.ToString())
                    return;

                DocumentFactory.OpenDocumentEditor(new Guid(cell.Row.Cells["DocumentID"].Value.ToString()));
            }
            #endregion Document Number
        }

        #region multiple cell selection support
        /// <summary>
        /// State shared by the key handlers and the selection handlers for Ctrl-based multi-cell
        /// selection. LastCell lives only from the deactivation of one cell to the next selection
        /// change.
        /// </summary>
        private bool IsCtrlPressed = false;
        private UltraGridCell LastCell;

        /// <summary>
        /// The leaving cell's column goes back to NoEdit. Every column except PaymentCredit is
        /// Disabled in the designer, so this re-locks PaymentCredit until a double-click, a digit
        /// key, F2 or Return unlocks it again.
        /// </summary>
        private void gridData_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            #region handle multiple cell selection
            if (gridData.ActiveCell != null && gridData.ActiveCell.Column.CellActivation != Activation.Disabled)
            {
                gridData.ActiveCell.Column.CellActivation = Activation.NoEdit;
            }

            if (IsCtrlPressed)
            {
                LastCell = gridData.ActiveCell;
            }
            #endregion handle multiple cell selection

            updateToolbars();
        }

        /// <summary>
        /// The handler detaches itself while adding LastCell, because adding to the selection
        /// raises this event again. With Ctrl held, the previously active cell is added back so the
        /// selection grows instead of being replaced.
        /// </summary>
        private void gridData_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            #region handle multiple cell selection
            gridData.AfterSelectChange -= gridData_AfterSelectChange;

            if (LastCell != null && IsCtrlPressed)
            {
                gridData.Selected.Cells.AddRange(new UltraGridCell[] { LastCell });
            }

            LastCell = null;

            gridData.AfterSelectChange += gridData_AfterSelectChange;

            #endregion handle multiple cell selection

            updateToolbars();
        }

        /// <summary>
        /// Unlocks PaymentCredit and enters edit mode on a double-click. The cell is deselected so
        /// it is not part of the selection while it is being edited.
        /// </summary>
        private void gridData_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (gridData.ActiveCell != null && "PaymentCredit" == gridData.ActiveCell.Column.Key)
            {
                gridData.ActiveCell.Column.CellActivation = Activation.AllowEdit;
                gridData.PerformAction(UltraGridAction.EnterEditMode);
                gridData.ActiveCell.Selected = false;
            }

            updateToolbars();
        }

        /// <summary>
        /// Handles three keyboard cases on the grid. A digit, decimal point or F2 on an inactive
        /// PaymentCredit cell starts editing. Delete zeroes the selected credits. Return during an
        /// edit commits the value and stays on the cell.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            #region handle multiple cell selection
            if (gridData.Focused && gridData.ActiveCell != null && "PaymentCredit" == gridData.ActiveCell.Column.Key)
            {
                // For key messages, WParam carries the virtual-key code, which AllowKey compares
                // with Keys values. The triggering digit is not consumed, so it reaches the newly
                // opened editor, while F2 is swallowed after opening it.
                if (AllowKey(msg.WParam.ToInt32()) && ((gridData.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == 0))
                {
                    gridData.ActiveCell.Column.CellActivation = Activation.AllowEdit;
                    gridData.PerformAction(UltraGridAction.EnterEditMode);
                    gridData.ActiveCell.Selected = false;
                    if (keyData == Keys.F2)
                    {
                        return true;
                    }
                }
            }

            // Delete outside edit mode zeroes PaymentCredit in every selected cell, provided the
            // active cell is a PaymentCredit cell. Example: Cost 100, fee 15, Paid 20, credit 30
            // becomes credit 0 and Balance 65.
            if (gridData.Focused && gridData.ActiveCell != null && keyData == Keys.Delete && ((gridData.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == 0))
            {
                foreach (UltraGridCell cell in gridData.Selected.Cells)
                {
                    if ("PaymentCredit" == gridData.ActiveCell.Column.Key)
                    {
                        if (cell.Value is decimal)
                        {
                            cell.Value = new decimal(0);
                        }
                        else if (cell.Value is DateTime)
                        {
                            cell.Value = DBNull.Value;
                        }
                        // The grid row is committed before the typed row is read, so the Balance
                        // formula sees the zeroed credit. recalculateValue then sets bHasChanges
                        // and refreshes the toolbars.
                        cell.Row.Update();
                        RMAReconciliationSchema.RMAReconciliationRow dataRow = (cell.Row.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;
                        dataRow.Balance = dataRow.Cost - dataRow.RestockingFee - dataRow.Paid - dataRow.PaymentCredit;
                        dataRow.IsModified = true;
                        recalculateValue();
                        recalcTotals();
                    }
                }
            }
            else if (gridData.Focused && gridData.ActiveCell != null && "PaymentCredit" == gridData.ActiveCell.Column.Key && keyData == Keys.Return && ((gridData.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == Infragistics.Win.UltraWinGrid.UltraGridState.InEdit))
            {
                // Return commits the edit by deactivating the cell, then re-enters edit mode on
                // the same cell. Returning true keeps the form's AcceptButton,
                // Search, from firing.
                UltraGridCell activeCell = gridData.ActiveCell;
                gridData.PerformAction(UltraGridAction.DeactivateCell);
                gridData.ActiveCell = activeCell;
                gridData.ActiveCell.Column.CellActivation = Activation.AllowEdit;
                gridData.PerformAction(UltraGridAction.EnterEditMode);
                gridData.ActiveCell.Selected = false;
                return true;
            }
            #endregion handle multiple cell selection

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion multiple cell selection support
        #endregion grid events

        /// <summary>
        /// Opens a value editor seeded with the current RMA text and replaces the text only on OK.
        /// getFilter then sends it as RMANumber.
        /// </summary>
        private void editorControlRMANum_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ValueEditorForm f = new ValueEditorForm(editorControlRMANum.Text);

            //should always be created from main menu, but if programatically
            //called, don't add the MdiParent
            f.MdiParent = null;

            if (f.ShowDialog() == DialogResult.OK)
            {
                editorControlRMANum.Text = f.Value;
            }
            f.Dispose();
        }

        #region common
        /// <summary>
        /// Only keys that should start editing the money column pass: top-row digits, keypad
        /// digits, the keypad decimal, the period key and F2. For example, NumPad5 falls in the
        /// keypad range, while letter keys return false and do not open the editor.
        /// </summary>
        private bool AllowKey(int code)
        {
            //digits from keyboard
            if (code >= (int)Keys.D0 && code <= (int)Keys.D9)
                return true;

            //digits from numkeyboard
            if (code >= (int)Keys.NumPad0 && code <= (int)Keys.NumPad9)
                return true;

            //decimal
            if (Keys.Decimal == (Keys)code)
            {
                return true;
            }
            //decimal
            if (Keys.OemPeriod == (Keys)code)
            {
                return true;
            }
            //edit on F2
            if ((Keys)code == Keys.F2)
                return true;

            return false;
        }

        /// <summary>
        /// The caption comes from the localized "RecordsWords" text followed by the count.
        /// </summary>
        private void SetRecordCounts(int currentCount)
        {
            labelCount.Text = String.Format("{0}: {1}", GetLocalizedString("RecordsWords"), currentCount);
        }
        #endregion common

        #region toolbars

        /// <summary>
        /// Post needs both the post permission and pending changes. Its tooltip changes to the
        /// application message text when the user lacks permission. Set Value and Paid In Full need
        /// at least one selected row or cell, and Export and Select All need rows in the grid.
        /// </summary>
        private void updateToolbars()
        {
            bool isPermitted = ApplicationClient.ItemPermission("M030A006G001") == wscommon.Accessible.Allow;

            toolbarsManager.Tools["Post"].SharedProps.Enabled =
                (isPermitted && bHasChanges) ? true : false;

            toolbarsManager.Tools["Post"].SharedProps.ToolTipText = isPermitted ? "Post" : ResManager.GetString(ResourceMessage.ApplicationMessageCaption);

            toolbarsManager.Tools["SetValue"].SharedProps.Enabled =
                (gridData.Selected.Rows.Count > 0 || gridData.Selected.Cells.Count > 0) ? true : false;

            toolbarsManager.Tools["ShipAll"].SharedProps.Enabled =
                (gridData.Selected.Rows.Count > 0 || gridData.Selected.Cells.Count > 0) ? true : false;

            toolbarsManager.Tools["Export"].SharedProps.Enabled =
                (gridData.Selected.Rows.Count > 0 || gridData.Rows.Count > 0) ? true : false;

            toolbarsManager.Tools["Select All"].SharedProps.Enabled =
                (gridData.Rows.Count > 0) ? true : false;
        }

        /// <summary>
        /// The dialog gives an optional PaymentCredit and a StatusID, where -1 means "leave
        /// unchanged", and nothing happens when neither is set. Unlike paidInFull, there is no
        /// balance guard. Example: value 40 with Cost 100, fee 15, Paid 20 gives Balance 25.
        /// </summary>
        private void setValue()
        {
            SetValueForm form = new SetValueForm();

            DialogResult result = form.ShowDialog(ApplicationClient.ApplicationMainForm);
            if (DialogResult.OK == result)
            {
                decimal? value = form.PaymentCredit;
                int statusID = form.StatusID;

                if (value == null && statusID == -1)
                {
                    form.Dispose();
                    return;
                }

                if (gridData.Selected.Cells.Count > 0)
                {
                    //for each selected cell
                    foreach (UltraGridCell cell in gridData.Selected.Cells)
                    {
                        RMAReconciliationSchema.RMAReconciliationRow row = (cell.Row.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;

                        if (value != null)
                        {
                            decimal cost = row.Cost;
                            decimal restock = row.RestockingFee;
                            decimal committed = row.Paid;

                            decimal balance = cost - restock - committed - (decimal)value;

                            row.PaymentCredit = (decimal)value;
                            row.Balance = balance;
                            row.IsModified = true;
                        }
                        if (statusID != -1)
                        {
                            row.PaymentStatusID = statusID;
                            // Any status other than Open is labelled Closed.
                            row.PaymentStatus = statusID == (int)DocumentStatus.Open ? GetLocalizedString("OpenWord") : GetLocalizedString("ClosedWord");
                            row.IsModified = true;
                        }

                        cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
                        cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                        // The highlight and bHasChanges are applied even when only the status
                        // changed.
                        bHasChanges = true;
                    }
                }
                else if (gridData.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in gridData.Selected.Rows)
                    {
                        RMAReconciliationSchema.RMAReconciliationRow dataRow = (row.ListObject as DataRowView).Row as RMAReconciliationSchema.RMAReconciliationRow;

                        if (value != null)
                        {
                            decimal cost = dataRow.Cost;
                            decimal restock = dataRow.RestockingFee;
                            decimal committed = dataRow.Paid;

                            decimal balance = cost - restock - committed - (decimal)value;

                            dataRow.PaymentCredit = (decimal)value;
                            dataRow.Balance = balance;
                            dataRow.IsModified = true;
                        }
                        if (statusID != -1)
                        {
                            dataRow.PaymentStatusID = statusID;
                            dataRow.PaymentStatus = statusID == (int)DocumentStatus.Open ? GetLocalizedString("OpenWord") : GetLocalizedString("ClosedWord");
                            dataRow.IsModified = true;
                        }

                        row.Cells["PaymentCredit"].Appearance.BackColor = Color.FromArgb(190, 208, 252);
                        row.Cells["PaymentCredit"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        bHasChanges = true;
                    }
                }

                recalcTotals();
                updateToolbars();
            }
            form.Dispose();
        }
        /// <summary>
        /// Commits any open edit and pushes it into the schema before bHasChanges is checked, so a
        /// typed but uncommitted value is included. It returns false only when the user cancels the
        /// dialog, the server reports an error or the call throws.
        /// </summary>
        private bool post(bool fromSearch)
        {
            if (ApplicationClient.ItemPermission("M030A006G001") != wscommon.Accessible.Allow)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.ApplicationMessageCaption),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return true;
            }

            gridData.PerformAction(UltraGridAction.ExitEditMode);

            //this will update the schema
            gridData.UpdateData();

            if (bHasChanges == false)
                return true;

            RMAReconciliationSchema mydatarows = new RMAReconciliationSchema();
            decimal totalPmntCredit = 0;
            // Only IsModified rows are sent, and their credits are summed to decide whether the
            // post dialog is needed.
            foreach (RMAReconciliationSchema.RMAReconciliationRow row in rmaReconciliationSchema.RMAReconciliation.Rows)
            {
                if (row.IsModified)
                {
                    totalPmntCredit += row.PaymentCredit;

                    //the select clause used to retrieve this set depends on the columns retrieved from the screen query
                    //if the sys codes changes, this will break
                    mydatarows.RMAReconciliation.LoadDataRow(row.ItemArray, true);
                }
            }
            // No row is actually modified, so the flag is cleared and the screen refreshed without
            // calling the server.
            if (mydatarows.RMAReconciliation.Rows.Count == 0)
            {
                //disable post button
                bHasChanges = false;
                updateToolbars();
                //refresh screen
                if (!fromSearch)
                    buttonSearch_Click(buttonSearch, EventArgs.Empty);
                return true;
            }

            // The dialog is shown only when the modified credits add up to a non-zero amount.
            // Status-only changes from Set Value keep credits at zero, so the dialog is skipped
            // and its fields are read as they were created.
            PostForm frm = new PostForm(cmbReturnType.SelectedItem.DisplayText);

            if (totalPmntCredit != 0)
            {
                DialogResult dialogResult = frm.ShowDialog(ApplicationClient.ApplicationMainForm);
                if (DialogResult.Cancel == dialogResult)
                {
                    frm.Dispose();
                    return false;
                }
            }

            // Builds the single header row. It holds the LastVersionID of the user, store and
            // vendor, the return type, the dialog's date or today as yyyyMMdd, a UTC timestamp,
            // the title, memo and closing flag, and OnlyChangeStatus set when the total credit is
            // zero.
            SYS_usersItem user = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;

            RMAReconciliationSchema.AdditionalRow additionalRow = mydatarows.Additional.NewAdditionalRow();
            additionalRow.UserId = user.LastVersionID;
            additionalRow.ReturnTypeID = (int)cmbReturnType.Value;
            additionalRow.CreatingDate = (frm.dateTimeEditor.Value != null) ? frm.dateTimeEditor.DateTime.ToString("yyyyMMdd") : DateTime.Today.ToString("yyyyMMdd");
            additionalRow.CreatedTS = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss");
            additionalRow.Title = frm.txtTitle.Text;
            additionalRow.Memo = frm.txtMemo.Text;
            additionalRow.Closing = frm.chkClose.Checked;
            additionalRow.OnlyChangeStatus = (totalPmntCredit == 0);

            LocationItem Loc = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;
            additionalRow.LocationID = Loc.LastVersionID;

            Vendor vendor = DictionarySource.LookupDictionaryObject("Vendors", (int)cmbVendors.Value, false) as Vendor;
            additionalRow.VendorID = vendor.LastVersionID;
            mydatarows.Additional.AddAdditionalRow(additionalRow);

            DataSet result = null;
            try
            {
                // Sent through the same service identifier as the search, with the modified rows
                // and the header row.
                result = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_RMALookup, mydatarows);

                RMAReconciliationSchema dataset = new RMAReconciliationSchema();
                dataset.Merge(result);

                // On a server error the rows keep IsModified and bHasChanges stays true, so the
                // user can correct the data and post again.
                if (dataset.Message.Rows.Count > 0)
                {
                    MessageBox.Show(this, dataset.Message[0].ErrorMessage, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    frm.Dispose();
                    return false;
                }

                // On success, all rows are marked unmodified and their changes accepted, and the
                // selection is cleared. The confirmation message inserts " " or " not " depending
                // on the closing flag.
                foreach (RMAReconciliationSchema.RMAReconciliationRow row in rmaReconciliationSchema.RMAReconciliation.Rows)
                {
                    row.IsModified = false;
                }

                rmaReconciliationSchema.AcceptChanges();

                gridData.Selected.Cells.Clear();
                gridData.Selected.Rows.Clear();

                MessageBox.Show(this, ResManager.GetString(ResourceMessage.ApplyOn, cmbReturnType.SelectedItem.DisplayText,
                  frm.chkClose.Checked ? " " : " not "), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                WorkspaceCore.HandleException(Ex);
                frm.Dispose();
                return false;
            }

            // Refreshes from the server unless TryCloseForm started the post, because that caller
            // is about to search or close anyway.
            frm.Dispose();
            bHasChanges = false;
            updateToolbars();
            //refresh screen
            if (!fromSearch)
                buttonSearch_Click(buttonSearch, EventArgs.Empty);

            return true;

        }

        #endregion toolbars

        #region designer code
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a filter panel on top, the toolbar strip, the grid bound to
        /// rmaReconciliationSchema, and the legend and totals at the bottom. PaymentCredit is the
        /// only ActivateOnly column and every other column is Disabled, which the edit handlers
        /// depend on. The grid's UpdateMode explains the explicit UpdateData calls, and the tool
        /// keys must match the ToolClick switch and updateToolbars.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraExpandableGroupBox expandableGroupBox;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
            Infragistics.Win.Misc.UltraLabel labelStatus;
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel3;
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelBalance;
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelInventoryTypes;
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelCategories;
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelDocNum;
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelRMA;
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton ultraTextEditorRMAEditorButton = new Infragistics.Win.UltraWinEditors.EditorButton("ValueEditor");
            Infragistics.Win.Misc.UltraLabel labelReasonCode;
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelReturnMethod;
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel labelVendor;
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Panel pnlToolbars;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPost = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSetValue = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPaidInFull = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShipAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSelectAll1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPost1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSetValue1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolShipAll1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShipAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExport1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("gridToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSelectAll2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RMAReconciliation", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentNumber");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RMANumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductVersionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorSKU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Department");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Category");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ESN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RestockingFee");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Paid");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentCredit");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Balance");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatus");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GradeCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReturnType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocationName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedBy");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReturnReason");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsModified");
            System.Windows.Forms.Label labelLegendBalance;
            System.Windows.Forms.Label labelLegendTotalExpected;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RMAReconciliationScreen));
            this.cgcLocations = new MelreVex.Wireless.UIP.Locations.LocationTreeControl();
            this.cmbStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.sbxESN = new WW.Controls.SelectBox();
            this.currencyEditorBalanceTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelAmountTo = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeEditorFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dateTimeEditorTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelDateTo = new Infragistics.Win.Misc.UltraLabel();
            this.currencyEditorBalanceFrom = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.cmbInvTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.sbxCategory = new WW.Controls.SelectBox();
            this.editorControlDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.editorControlRMANum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbReasonCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbReturnType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbVendors = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.buttonSearch = new Infragistics.Win.Misc.UltraButton();
            this.buttonClear = new Infragistics.Win.Misc.UltraButton();
            this.labelCount = new Infragistics.Win.Misc.UltraLabel();
            this._pnlToolbars_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.gridData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.rmaReconciliationSchema = new ValnoLia.Documents.Contract.ReturnToVendor.RMAReconciliationSchema();
            this._pnlToolbars_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbars_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbars_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlTotals = new System.Windows.Forms.Panel();
            this.labelTotalBalance = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.labelTotalPmntCredit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.labelTotalPaid = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotal = new Infragistics.Win.Misc.UltraLabel();
            this.grpLegends = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.pnlLegend = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.labelESN = new Infragistics.Win.Misc.UltraLabel();
            expandableGroupBox = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            labelStatus = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            labelBalance = new Infragistics.Win.Misc.UltraLabel();
            labelInventoryTypes = new Infragistics.Win.Misc.UltraLabel();
            labelCategories = new Infragistics.Win.Misc.UltraLabel();
            labelDocNum = new Infragistics.Win.Misc.UltraLabel();
            labelRMA = new Infragistics.Win.Misc.UltraLabel();
            labelReasonCode = new Infragistics.Win.Misc.UltraLabel();
            labelReturnMethod = new Infragistics.Win.Misc.UltraLabel();
            labelVendor = new Infragistics.Win.Misc.UltraLabel();
            pnlToolbars = new System.Windows.Forms.Panel();
            labelLegendBalance = new System.Windows.Forms.Label();
            labelLegendTotalExpected = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(expandableGroupBox)).BeginInit();
            expandableGroupBox.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorBalanceTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorBalanceFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlRMANum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReasonCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReturnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVendors)).BeginInit();
            pnlToolbars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rmaReconciliationSchema)).BeginInit();
            this.pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLegends)).BeginInit();
            this.grpLegends.SuspendLayout();
            this.pnlLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(8, 3216);
            // 
            // expandableGroupBox
            // 
            expandableGroupBox.Controls.Add(ultraExpandableGroupBoxPanel1);
            expandableGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            expandableGroupBox.ExpandedSize = new System.Drawing.Size(913, 216);
            expandableGroupBox.Location = new System.Drawing.Point(0, 0);
            expandableGroupBox.Name = "expandableGroupBox";
            expandableGroupBox.Size = new System.Drawing.Size(906, 144);
            expandableGroupBox.SupportThemes = false;
            expandableGroupBox.TabIndex = 1;
            expandableGroupBox.Text = "Filter";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            ultraExpandableGroupBoxPanel1.Controls.Add(this.cgcLocations);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.cmbStatus);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelStatus);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.labelESN);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.sbxESN);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.currencyEditorBalanceTo);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.labelAmountTo);
            ultraExpandableGroupBoxPanel1.Controls.Add(ultraLabel3);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.dateTimeEditorFrom);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.dateTimeEditorTo);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.labelDateTo);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.currencyEditorBalanceFrom);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelBalance);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.cmbInvTypes);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelInventoryTypes);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelCategories);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelDocNum);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelRMA);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.sbxCategory);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.editorControlDocNum);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.editorControlRMANum);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.cmbReasonCode);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelReasonCode);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelReturnMethod);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.cmbReturnType);
            ultraExpandableGroupBoxPanel1.Controls.Add(labelVendor);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.cmbVendors);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.buttonSearch);
            ultraExpandableGroupBoxPanel1.Controls.Add(this.buttonClear);
            ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(900, 122);
            ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // cgcLocations
            // 
            this.cgcLocations.Caption = "&Store";
            this.cgcLocations.IsManager = false;
            this.cgcLocations.Location = new System.Drawing.Point(12, 4);
            this.cgcLocations.Name = "cgcLocations";
            this.cgcLocations.SelectedRecords = "";
            this.cgcLocations.Signature = "M030A006";
            this.cgcLocations.Size = new System.Drawing.Size(226, 21);
            this.cgcLocations.Splitter = ",";
            this.cgcLocations.StoreFilter = "";
            this.cgcLocations.TabIndex = 16;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbStatus.Location = new System.Drawing.Point(589, 92);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(121, 21);
            this.cmbStatus.TabIndex = 44;
            // 
            // labelStatus
            // 
            appearance20.TextHAlign = Infragistics.Win.HAlign.Right;
            labelStatus.Appearance = appearance20;
            labelStatus.Location = new System.Drawing.Point(532, 95);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(51, 14);
            labelStatus.TabIndex = 43;
            labelStatus.Text = "Stat&us";
            // 
            // labelESN
            // 
            appearance73.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelESN.Appearance = appearance73;
            this.labelESN.Location = new System.Drawing.Point(500, 69);
            this.labelESN.Name = "labelESN";
            this.labelESN.Size = new System.Drawing.Size(83, 14);
            this.labelESN.TabIndex = 42;
            this.labelESN.Text = "Phone serial #";
            // 
            // sbxESN
            // 
            this.sbxESN.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxESN.CausesValidation = false;
            this.sbxESN.DefaultText = "< Any >";
            this.sbxESN.DefaultValue = 0;
            this.sbxESN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbxESN.Location = new System.Drawing.Point(589, 65);
            this.sbxESN.Name = "sbxESN";
            this.sbxESN.ReadOnly = true;
            this.sbxESN.Size = new System.Drawing.Size(209, 20);
            this.sbxESN.TabIndex = 41;
            this.sbxESN.Text = "< Any >";
            this.sbxESN.Value = 0;
            this.sbxESN.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxESN_SelectButtonClickedEvent);
            // 
            // currencyEditorBalanceTo
            // 
            this.currencyEditorBalanceTo.Location = new System.Drawing.Point(708, 36);
            this.currencyEditorBalanceTo.Name = "currencyEditorBalanceTo";
            this.currencyEditorBalanceTo.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorBalanceTo.TabIndex = 40;
            // 
            // labelAmountTo
            // 
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAmountTo.Appearance = appearance3;
            this.labelAmountTo.Location = new System.Drawing.Point(685, 40);
            this.labelAmountTo.Name = "labelAmountTo";
            this.labelAmountTo.Size = new System.Drawing.Size(17, 14);
            this.labelAmountTo.TabIndex = 39;
            this.labelAmountTo.Text = "To";
            // 
            // ultraLabel3
            // 
            appearance21.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance21.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraLabel3.Appearance = appearance21;
            ultraLabel3.Location = new System.Drawing.Point(532, 8);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(51, 14);
            ultraLabel3.TabIndex = 33;
            ultraLabel3.Text = "&Date";
            // 
            // dateTimeEditorFrom
            // 
            this.dateTimeEditorFrom.Location = new System.Drawing.Point(589, 4);
            this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
            this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorFrom.TabIndex = 34;
            this.dateTimeEditorFrom.Value = null;
            // 
            // dateTimeEditorTo
            // 
            this.dateTimeEditorTo.Location = new System.Drawing.Point(708, 4);
            this.dateTimeEditorTo.Name = "dateTimeEditorTo";
            this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorTo.TabIndex = 36;
            this.dateTimeEditorTo.Value = null;
            // 
            // labelDateTo
            // 
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelDateTo.Appearance = appearance1;
            this.labelDateTo.Location = new System.Drawing.Point(685, 8);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(17, 14);
            this.labelDateTo.TabIndex = 35;
            this.labelDateTo.Text = "To";
            // 
            // currencyEditorBalanceFrom
            // 
            this.currencyEditorBalanceFrom.Location = new System.Drawing.Point(589, 36);
            this.currencyEditorBalanceFrom.Name = "currencyEditorBalanceFrom";
            this.currencyEditorBalanceFrom.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorBalanceFrom.TabIndex = 38;
            // 
            // labelBalance
            // 
            appearance22.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance22.TextVAlign = Infragistics.Win.VAlign.Middle;
            labelBalance.Appearance = appearance22;
            labelBalance.Location = new System.Drawing.Point(532, 40);
            labelBalance.Name = "labelBalance";
            labelBalance.Size = new System.Drawing.Size(51, 14);
            labelBalance.TabIndex = 37;
            labelBalance.Text = "&Balance";
            // 
            // cmbInvTypes
            // 
            this.cmbInvTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbInvTypes.Location = new System.Drawing.Point(335, 92);
            this.cmbInvTypes.Name = "cmbInvTypes";
            this.cmbInvTypes.Size = new System.Drawing.Size(163, 21);
            this.cmbInvTypes.TabIndex = 32;
            // 
            // labelInventoryTypes
            // 
            appearance24.TextHAlign = Infragistics.Win.HAlign.Right;
            labelInventoryTypes.Appearance = appearance24;
            labelInventoryTypes.Location = new System.Drawing.Point(242, 96);
            labelInventoryTypes.Name = "labelInventoryTypes";
            labelInventoryTypes.Size = new System.Drawing.Size(87, 14);
            labelInventoryTypes.TabIndex = 31;
            labelInventoryTypes.Text = "&Inventory type";
            // 
            // labelCategories
            // 
            appearance25.TextHAlign = Infragistics.Win.HAlign.Right;
            labelCategories.Appearance = appearance25;
            labelCategories.Location = new System.Drawing.Point(242, 69);
            labelCategories.Name = "labelCategories";
            labelCategories.Size = new System.Drawing.Size(87, 14);
            labelCategories.TabIndex = 30;
            labelCategories.Text = "Cate&gories";
            // 
            // labelDocNum
            // 
            appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
            labelDocNum.Appearance = appearance26;
            labelDocNum.Location = new System.Drawing.Point(242, 40);
            labelDocNum.Name = "labelDocNum";
            labelDocNum.Size = new System.Drawing.Size(87, 14);
            labelDocNum.TabIndex = 29;
            labelDocNum.Text = "Doc. &num.";
            // 
            // labelRMA
            // 
            appearance27.TextHAlign = Infragistics.Win.HAlign.Right;
            labelRMA.Appearance = appearance27;
            labelRMA.Location = new System.Drawing.Point(242, 8);
            labelRMA.Name = "labelRMA";
            labelRMA.Size = new System.Drawing.Size(87, 14);
            labelRMA.TabIndex = 28;
            labelRMA.Text = "&RMA #";
            // 
            // sbxCategory
            // 
            this.sbxCategory.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxCategory.CausesValidation = false;
            this.sbxCategory.DefaultText = "< Any >";
            this.sbxCategory.DefaultValue = 0;
            this.sbxCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbxCategory.Location = new System.Drawing.Point(335, 65);
            this.sbxCategory.Name = "sbxCategory";
            this.sbxCategory.ReadOnly = true;
            this.sbxCategory.Size = new System.Drawing.Size(163, 20);
            this.sbxCategory.TabIndex = 4;
            this.sbxCategory.Text = "< Any >";
            this.sbxCategory.Value = 0;
            this.sbxCategory.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxCategory_SelectButtonClickedEvent);
            // 
            // editorControlDocNum
            // 
            this.editorControlDocNum.Location = new System.Drawing.Point(335, 35);
            this.editorControlDocNum.Name = "editorControlDocNum";
            this.editorControlDocNum.Size = new System.Drawing.Size(163, 21);
            this.editorControlDocNum.TabIndex = 27;
            // 
            // editorControlRMANum
            // 
            ultraTextEditorRMAEditorButton.Key = "ValueEditor";
            ultraTextEditorRMAEditorButton.Text = "...";
            this.editorControlRMANum.ButtonsRight.Add(ultraTextEditorRMAEditorButton);
            this.editorControlRMANum.Location = new System.Drawing.Point(335, 6);
            this.editorControlRMANum.Name = "editorControlRMANum";
            this.editorControlRMANum.Size = new System.Drawing.Size(163, 21);
            this.editorControlRMANum.TabIndex = 25;
            this.editorControlRMANum.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorControlRMANum_EditorButtonClick);
            // 
            // cmbReasonCode
            // 
            this.cmbReasonCode.DisplayMember = "Name";
            this.cmbReasonCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbReasonCode.Location = new System.Drawing.Point(88, 93);
            this.cmbReasonCode.Name = "cmbReasonCode";
            this.cmbReasonCode.Size = new System.Drawing.Size(150, 21);
            this.cmbReasonCode.TabIndex = 23;
            this.cmbReasonCode.ValueMember = "ID";
            // 
            // labelReasonCode
            // 
            appearance28.TextHAlign = Infragistics.Win.HAlign.Right;
            labelReasonCode.Appearance = appearance28;
            labelReasonCode.Location = new System.Drawing.Point(0, 97);
            labelReasonCode.Name = "labelReasonCode";
            labelReasonCode.Size = new System.Drawing.Size(86, 14);
            labelReasonCode.TabIndex = 22;
            labelReasonCode.Text = "Reason &code";
            // 
            // labelReturnMethod
            // 
            appearance29.TextHAlign = Infragistics.Win.HAlign.Right;
            labelReturnMethod.Appearance = appearance29;
            labelReturnMethod.Location = new System.Drawing.Point(0, 69);
            labelReturnMethod.Name = "labelReturnMethod";
            labelReturnMethod.Size = new System.Drawing.Size(86, 14);
            labelReturnMethod.TabIndex = 18;
            labelReturnMethod.Text = "Return &type";
            // 
            // cmbReturnType
            // 
            this.cmbReturnType.DisplayMember = "Name";
            this.cmbReturnType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbReturnType.Location = new System.Drawing.Point(88, 64);
            this.cmbReturnType.Name = "cmbReturnType";
            this.cmbReturnType.Size = new System.Drawing.Size(150, 21);
            this.cmbReturnType.TabIndex = 19;
            this.cmbReturnType.ValueMember = "LastVersionID";
            // 
            // labelVendor
            // 
            appearance30.TextHAlign = Infragistics.Win.HAlign.Right;
            labelVendor.Appearance = appearance30;
            labelVendor.Location = new System.Drawing.Point(0, 40);
            labelVendor.Name = "labelVendor";
            labelVendor.Size = new System.Drawing.Size(86, 14);
            labelVendor.TabIndex = 2;
            labelVendor.Text = "&Vendor";
            // 
            // cmbVendors
            // 
            this.cmbVendors.DisplayMember = "Name";
            this.cmbVendors.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbVendors.Location = new System.Drawing.Point(88, 35);
            this.cmbVendors.Name = "cmbVendors";
            this.cmbVendors.Size = new System.Drawing.Size(150, 21);
            this.cmbVendors.TabIndex = 3;
            // 
            // buttonSearch
            // 
            appearance8.FontData.BoldAsString = "True";
            this.buttonSearch.Appearance = appearance8;
            this.buttonSearch.Location = new System.Drawing.Point(809, 8);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 5;
            this.buttonSearch.Text = "&Search";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClear.Location = new System.Drawing.Point(809, 38);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.Text = "&Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // pnlToolbars
            // 
            pnlToolbars.Controls.Add(this.labelCount);
            pnlToolbars.Controls.Add(this._pnlToolbars_Toolbars_Dock_Area_Left);
            pnlToolbars.Controls.Add(this._pnlToolbars_Toolbars_Dock_Area_Right);
            pnlToolbars.Controls.Add(this._pnlToolbars_Toolbars_Dock_Area_Top);
            pnlToolbars.Controls.Add(this._pnlToolbars_Toolbars_Dock_Area_Bottom);
            pnlToolbars.Dock = System.Windows.Forms.DockStyle.Top;
            pnlToolbars.Location = new System.Drawing.Point(0, 144);
            pnlToolbars.Name = "pnlToolbars";
            pnlToolbars.Size = new System.Drawing.Size(906, 33);
            pnlToolbars.TabIndex = 2;
            // 
            // labelCount
            // 
            this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            appearance4.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.FontData.Name = "Tahoma";
            appearance4.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelCount.Appearance = appearance4;
            this.labelCount.Location = new System.Drawing.Point(731, 3);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(172, 25);
            this.labelCount.TabIndex = 6;
            // 
            // _pnlToolbars_Toolbars_Dock_Area_Left
            // 
            this._pnlToolbars_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbars_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbars_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlToolbars_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbars_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._pnlToolbars_Toolbars_Dock_Area_Left.Name = "_pnlToolbars_Toolbars_Dock_Area_Left";
            this._pnlToolbars_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 9);
            this._pnlToolbars_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = pnlToolbars;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "MainToolbar";
            buttonToolExport.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPost,
            buttonToolSetValue,
            buttonToolPaidInFull,
            buttonToolExport,
            buttonToolSelectAll1});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonToolPost1.SharedProps.Caption = "Post";
            buttonToolSetValue1.SharedProps.Caption = "Set Value";
            buttonToolShipAll1.SharedProps.Caption = "Paid In Full";
            buttonToolExport1.SharedProps.Caption = "Export";
            popupMenuTool1.SharedProps.Caption = "gridToolbar";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolSelectAll2});
            buttonToolSelectAll.SharedProps.Caption = "Select All";
            buttonToolSelectAll.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPost1,
            buttonToolSetValue1,
            buttonToolShipAll1,
            buttonToolExport1,
            popupMenuTool1,
            buttonToolSelectAll});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            this.toolbarsManager.SetContextMenuUltra(this.gridData, "gridToolbar");
            // 
            // gridData
            // 
            this.gridData.DataSource = this.rmaReconciliationSchema;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance6.BorderColor = System.Drawing.SystemColors.ControlDark;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.gridData.DisplayLayout.Appearance = appearance6;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AutoEdit = false;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.Caption = "Vendor";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn5.AutoEdit = false;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance5.ForeColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.Highlight;
            ultraGridColumn5.CellAppearance = appearance5;
            ultraGridColumn5.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn5.Header.Caption = "Doc. Num.";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn12.AutoEdit = false;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn12.Header.Caption = "RMA #";
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn13.AutoEdit = false;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn13.Header.Caption = "Product #";
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn14.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.AutoEdit = false;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn15.Header.Caption = "Vendor SKU";
            ultraGridColumn15.Header.VisiblePosition = 7;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn16.Header.VisiblePosition = 8;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.AutoEdit = false;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn17.Header.VisiblePosition = 9;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.AutoEdit = false;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn18.Header.VisiblePosition = 10;
            ultraGridColumn19.AutoEdit = false;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn19.Header.Caption = "Phone Serial #";
            ultraGridColumn19.Header.VisiblePosition = 11;
            ultraGridColumn20.AutoEdit = false;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn20.Header.Caption = "Serial 2";
            ultraGridColumn20.Header.VisiblePosition = 12;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.AutoEdit = false;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn21.Header.Caption = "Serial 3";
            ultraGridColumn21.Header.VisiblePosition = 13;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.AutoEdit = false;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn22.Header.Caption = "Serial 4";
            ultraGridColumn22.Header.VisiblePosition = 14;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.AutoEdit = false;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn23.CellAppearance = appearance9;
            ultraGridColumn23.Header.Caption = "Qty";
            ultraGridColumn23.Header.VisiblePosition = 15;
            ultraGridColumn24.AutoEdit = false;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn24.CellAppearance = appearance11;
            ultraGridColumn24.Format = "C";
            ultraGridColumn24.Header.VisiblePosition = 16;
            ultraGridColumn25.AutoEdit = false;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn25.CellAppearance = appearance18;
            ultraGridColumn25.Format = "C";
            ultraGridColumn25.Header.Caption = "Restocking Fee";
            ultraGridColumn25.Header.VisiblePosition = 17;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.AutoEdit = false;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn26.CellAppearance = appearance2;
            ultraGridColumn26.Format = "C";
            ultraGridColumn26.Header.VisiblePosition = 18;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn27.CellAppearance = appearance12;
            ultraGridColumn27.Format = "$#####0.00";
            ultraGridColumn27.Header.Caption = "Pmnt/Credit";
            ultraGridColumn27.Header.VisiblePosition = 19;
            ultraGridColumn27.MaskInput = "nnnnnn.nn";
            ultraGridColumn28.AutoEdit = false;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn28.CellAppearance = appearance13;
            ultraGridColumn28.Format = "C";
            ultraGridColumn28.Header.VisiblePosition = 20;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn29.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn29.Header.VisiblePosition = 21;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.AutoEdit = false;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn30.Header.Caption = "Pmnt Status";
            ultraGridColumn30.Header.VisiblePosition = 22;
            ultraGridColumn31.AutoEdit = false;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn31.Header.Caption = "Reason Code";
            ultraGridColumn31.Header.VisiblePosition = 23;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.AutoEdit = false;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn32.Header.Caption = "Grade Code";
            ultraGridColumn32.Header.VisiblePosition = 24;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.AutoEdit = false;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn33.Header.Caption = "Return Type";
            ultraGridColumn33.Header.VisiblePosition = 25;
            ultraGridColumn34.AutoEdit = false;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn34.Header.VisiblePosition = 26;
            ultraGridColumn34.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn35.AutoEdit = false;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn35.Header.Caption = "Store";
            ultraGridColumn35.Header.VisiblePosition = 27;
            ultraGridColumn37.AutoEdit = false;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn37.Header.Caption = "Modified Date";
            ultraGridColumn37.Header.VisiblePosition = 28;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn38.AutoEdit = false;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn38.Header.Caption = "Modified By";
            ultraGridColumn38.Header.VisiblePosition = 29;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.AutoEdit = false;
            ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn39.Header.Caption = "Return Reason";
            ultraGridColumn39.Header.VisiblePosition = 30;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn40.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn40.Header.VisiblePosition = 31;
            ultraGridColumn40.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40});
            this.gridData.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gridData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridData.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
            this.gridData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridData.DisplayLayout.Override.FilterRowSpacingAfter = 7;
            this.gridData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridData.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridData.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Dotted;
            this.gridData.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridData.Location = new System.Drawing.Point(0, 177);
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(906, 302);
            this.gridData.TabIndex = 10;
            this.gridData.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.gridData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridData_MouseDown);
            this.gridData.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridData_DoubleClickCell);
            this.gridData.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridData_AfterSelectChange);
            this.gridData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridData_InitializeRow);
            this.gridData.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridData_CellChange);
            this.gridData.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.gridData_AfterRowFilterChanged);
            this.gridData.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridData_BeforeColumnChooserDisplayed);
            this.gridData.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gridData_BeforeCellDeactivate);
            this.gridData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridData_MouseClick);
            this.gridData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridData_KeyUp);
            this.gridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridData_KeyDown);
            // 
            // rmaReconciliationSchema
            // 
            this.rmaReconciliationSchema.DataSetName = "RMAReconciliationSchema";
            this.rmaReconciliationSchema.Locale = new System.Globalization.CultureInfo("");
            this.rmaReconciliationSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // _pnlToolbars_Toolbars_Dock_Area_Right
            // 
            this._pnlToolbars_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbars_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbars_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlToolbars_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbars_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(906, 24);
            this._pnlToolbars_Toolbars_Dock_Area_Right.Name = "_pnlToolbars_Toolbars_Dock_Area_Right";
            this._pnlToolbars_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 9);
            this._pnlToolbars_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlToolbars_Toolbars_Dock_Area_Top
            // 
            this._pnlToolbars_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbars_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbars_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlToolbars_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbars_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlToolbars_Toolbars_Dock_Area_Top.Name = "_pnlToolbars_Toolbars_Dock_Area_Top";
            this._pnlToolbars_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(906, 24);
            this._pnlToolbars_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlToolbars_Toolbars_Dock_Area_Bottom
            // 
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 33);
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbars_Toolbars_Dock_Area_Bottom";
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(906, 0);
            this._pnlToolbars_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // labelLegendBalance
            // 
            labelLegendBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            labelLegendBalance.Location = new System.Drawing.Point(15, 7);
            labelLegendBalance.Name = "labelLegendBalance";
            labelLegendBalance.Size = new System.Drawing.Size(675, 17);
            labelLegendBalance.TabIndex = 7;
            labelLegendBalance.Text = "Balance = Cost – Restocking Fee – Paid – Pmnt/Credit";
            labelLegendBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLegendTotalExpected
            // 
            labelLegendTotalExpected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            labelLegendTotalExpected.Location = new System.Drawing.Point(15, 29);
            labelLegendTotalExpected.Name = "labelLegendTotalExpected";
            labelLegendTotalExpected.Size = new System.Drawing.Size(612, 17);
            labelLegendTotalExpected.TabIndex = 8;
            labelLegendTotalExpected.Text = "Total Expected = Cost - Restocking Fee";
            labelLegendTotalExpected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTotals
            // 
            this.pnlTotals.Controls.Add(this.labelTotalBalance);
            this.pnlTotals.Controls.Add(this.ultraLabel5);
            this.pnlTotals.Controls.Add(this.labelTotalPmntCredit);
            this.pnlTotals.Controls.Add(this.ultraLabel2);
            this.pnlTotals.Controls.Add(this.labelTotalPaid);
            this.pnlTotals.Controls.Add(this.lblTotal);
            this.pnlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotals.Location = new System.Drawing.Point(0, 500);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(906, 60);
            this.pnlTotals.TabIndex = 3;
            // 
            // labelTotalBalance
            // 
            this.labelTotalBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance16.FontData.BoldAsString = "True";
            appearance16.FontData.Name = "Tahoma";
            appearance16.FontData.SizeInPoints = 10F;
            appearance16.FontData.UnderlineAsString = "True";
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance16.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelTotalBalance.Appearance = appearance16;
            this.labelTotalBalance.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelTotalBalance.Location = new System.Drawing.Point(704, 23);
            this.labelTotalBalance.Name = "labelTotalBalance";
            this.labelTotalBalance.Padding = new System.Drawing.Size(5, 5);
            this.labelTotalBalance.Size = new System.Drawing.Size(190, 28);
            this.labelTotalBalance.TabIndex = 15;
            this.labelTotalBalance.Text = "$0.00";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel5.Location = new System.Drawing.Point(704, 9);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(190, 14);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Total Balance";
            // 
            // labelTotalPmntCredit
            // 
            this.labelTotalPmntCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance17.FontData.BoldAsString = "True";
            appearance17.FontData.Name = "Tahoma";
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.FontData.UnderlineAsString = "True";
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelTotalPmntCredit.Appearance = appearance17;
            this.labelTotalPmntCredit.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelTotalPmntCredit.Location = new System.Drawing.Point(503, 23);
            this.labelTotalPmntCredit.Name = "labelTotalPmntCredit";
            this.labelTotalPmntCredit.Padding = new System.Drawing.Size(5, 5);
            this.labelTotalPmntCredit.Size = new System.Drawing.Size(190, 28);
            this.labelTotalPmntCredit.TabIndex = 13;
            this.labelTotalPmntCredit.Text = "$0.00";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(503, 9);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(190, 14);
            this.ultraLabel2.TabIndex = 12;
            this.ultraLabel2.Text = "Total Pmnt/Credit";
            // 
            // labelTotalPaid
            // 
            this.labelTotalPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance23.FontData.BoldAsString = "True";
            appearance23.FontData.Name = "Tahoma";
            appearance23.FontData.SizeInPoints = 10F;
            appearance23.FontData.UnderlineAsString = "True";
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance23.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance23.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelTotalPaid.Appearance = appearance23;
            this.labelTotalPaid.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelTotalPaid.Location = new System.Drawing.Point(304, 23);
            this.labelTotalPaid.Name = "labelTotalPaid";
            this.labelTotalPaid.Padding = new System.Drawing.Size(5, 5);
            this.labelTotalPaid.Size = new System.Drawing.Size(190, 28);
            this.labelTotalPaid.TabIndex = 11;
            this.labelTotalPaid.Text = "$0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotal.Location = new System.Drawing.Point(304, 9);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(190, 14);
            this.lblTotal.TabIndex = 10;
            this.lblTotal.Text = "Total Expected";
            // 
            // grpLegends
            // 
            this.grpLegends.BackColor = System.Drawing.SystemColors.Info;
            this.grpLegends.Controls.Add(this.pnlLegend);
            this.grpLegends.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpLegends.Expanded = false;
            this.grpLegends.ExpandedSize = new System.Drawing.Size(906, 74);
            this.grpLegends.ExpansionIndicatorCollapsed = ((System.Drawing.Image)(resources.GetObject("grpLegends.ExpansionIndicatorCollapsed")));
            this.grpLegends.ExpansionIndicatorExpanded = ((System.Drawing.Image)(resources.GetObject("grpLegends.ExpansionIndicatorExpanded")));
            this.grpLegends.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansionState;
            this.grpLegends.Location = new System.Drawing.Point(0, 479);
            this.grpLegends.Name = "grpLegends";
            this.grpLegends.ShowFocus = false;
            this.grpLegends.Size = new System.Drawing.Size(906, 21);
            this.grpLegends.SupportThemes = false;
            this.grpLegends.TabIndex = 9;
            this.grpLegends.Text = "Show Legend";
            this.grpLegends.ExpandedStateChanged += new System.EventHandler(this.grpLegends_ExpandedStateChanged);
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(labelLegendTotalExpected);
            this.pnlLegend.Controls.Add(labelLegendBalance);
            this.pnlLegend.Location = new System.Drawing.Point(-10000, -10000);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(1194, 36);
            this.pnlLegend.TabIndex = 0;
            this.pnlLegend.Visible = false;
            // 
            // RMAReconciliationScreen
            // 
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 520);
            this.Controls.Add(this.gridData);
            this.Controls.Add(this.grpLegends);
            this.Controls.Add(this.pnlTotals);
            this.Controls.Add(pnlToolbars);
            this.Controls.Add(expandableGroupBox);
            this.Name = "RMAReconciliationScreen";
            this.ShowInTaskbar = false;
            this.Text = "Reconciliation RMA Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RMAReconciliationScreen_FormClosing);
            this.Controls.SetChildIndex(expandableGroupBox, 0);
            this.Controls.SetChildIndex(pnlToolbars, 0);
            this.Controls.SetChildIndex(this.pnlTotals, 0);
            this.Controls.SetChildIndex(this.grpLegends, 0);
            this.Controls.SetChildIndex(this.gridData, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(expandableGroupBox)).EndInit();
            expandableGroupBox.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorBalanceTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorBalanceFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlRMANum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReasonCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReturnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVendors)).EndInit();
            pnlToolbars.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rmaReconciliationSchema)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpLegends)).EndInit();
            this.grpLegends.ResumeLayout(false);
            this.pnlLegend.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion designer code

        #region private member

        private IContainer components;
        /// <summary>
        /// Its text is replaced by the extension's label when one is loaded, and the same text
        /// becomes the ESN column header.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel labelESN;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbars_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbars_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbars_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbars_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReasonCode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReturnType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbVendors;
        private MelreVex.Wireless.UIP.Locations.LocationTreeControl cgcLocations;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor editorControlRMANum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor editorControlDocNum;
        private WW.Controls.SelectBox sbxCategory;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbInvTypes;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorBalanceTo;
        private Infragistics.Win.Misc.UltraLabel labelAmountTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorTo;
        private Infragistics.Win.Misc.UltraLabel labelDateTo;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorBalanceFrom;
        private WW.Controls.SelectBox sbxESN;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbStatus;
        /// <summary>
        /// Shows the record count written by SetRecordCounts after each search.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel labelCount;

        #endregion private number
        /// <summary>
        /// The grid's data source. Searches merge into it, every edit path writes to its rows, and
        /// post reads its IsModified rows.
        /// </summary>
        ValnoLia.Documents.Contract.ReturnToVendor.RMAReconciliationSchema rmaReconciliationSchema;
        private System.Windows.Forms.Panel pnlTotals;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridData;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpLegends;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel pnlLegend;
        private Infragistics.Win.Misc.UltraLabel labelTotalBalance;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel labelTotalPmntCredit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Despite its name, this label shows the Total Expected sum of Cost − RestockingFee.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel labelTotalPaid;
        private Infragistics.Win.Misc.UltraLabel lblTotal;
        private Infragistics.Win.Misc.UltraButton buttonSearch;
        private Infragistics.Win.Misc.UltraButton buttonClear;

    }
}

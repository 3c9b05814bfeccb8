/*
 * Drives a commission payment search-and-edit window. The constructor loads the filter lists.
 * btnSearch_Click validates the filters, sends a request built by buildRequest to the commission
 * reconciliation service and merges the reply into responseDS, which the grid dgDispute shows.
 * Status and state edits made through the update dialog change rows of responseDS in place;
 * PostChanges sends the changed rows back and then accepts them. The first toolbar's Tag is a
 * shared unsaved-changes flag, paired with a trailing " *" on the window title and the Save
 * button's enabled state, and it is checked before every new search and on closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.Commissions;
using MelreVex.Wireless.Contracts.CommissionTools;
using MelreVex.Wireless.UIP.Locations;
using ValnoLia.Client.ComissionReconciliation.Controls;
using ValnoLia.Client.ComissionReconciliation.Properties;
using ValnoLia.Contract.ComissionReconciliation;
using ValnoLia.Contract.ComissionReconciliation.PaymentManagement;
using ValnoLia.Documents.UI.Coordinator;
using WW.Common.Data;
using DaldeNo.Api;

namespace ValnoLia.Client.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// Payment Manager.
    /// </summary>
    public partial class DisputeManagerScreen : ValnoLia.Documents.UI.Core.FormBase
    {
        /// <summary>
        /// Signature used with BeginInvoke in toolForm_Closed to call after_ExpressClosed later
        /// with the updater window's flag that says whether it ran an update.
        /// </summary>
        private delegate void afterExpressToolClosedHanldler(bool isWasCallUpdate);

        public DisputeManagerScreen()
            : base()
        {
            // InitializeComponent must run first: it creates the controls and wires
            // cmbCarrier_SelectedIndexChanged, which initializeData relies on when FillCarriers
            // selects the first carrier. The title kept in Tag is restored whenever the " *"
            // unsaved marker is removed.
            InitializeComponent();

            // Save Window Text
            this.Tag = this.Text;
            // Changes
            this.toolbarsManager.Toolbars[0].Tag = false;

            // The MDI parent and icon are taken from the application main form only at run time;
            // in the designer this step is skipped.
            if (!this.DesignMode)
            {
                // Setting Active MDI Form
                this.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                // Setting Icon
                this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            }

            // Row filtering starts off because the grid is empty; btnSearch_Click turns the filter
            // row on once a search returns rows.
            dgDispute.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            dgDispute.DisplayLayout.Override.FilterUIType = FilterUIType.Default;
            FormBase.SetGridStyle(dgDispute);
            FormBase.SetToolbarStyle(toolbarsManager);

            // Initialize Data
            initializeData();

            // cmbStores is excluded from the base form's control styling and gets a localized
            // caption in place of the designer text.
            IgnoreControlStyling(cmbStores, true);

            cmbStores.Caption = GetLocalizedString("Location");
        }

        #region Event Handlers

        /// <summary>
        /// Runs a search, first settling any unsaved edits because the grid contents are about to
        /// be replaced.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if ((bool)this.toolbarsManager.Toolbars[0].Tag)
            {
                DialogResult reailyWantSaveChanges = MessageBox.Show(
                    WirelessClient.ApplicationClient.ApplicationMainForm,
                    ResManager.GetString(ResourceMessage.CM454_PopUpSaveChanges_L1), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                // Yes saves and then continues with the search; Cancel aborts it; No drops the
                // unsaved flag, strips the " *" from the title and disables Save, and the pending
                // edits are then lost when responseDS is cleared below.
                if (DialogResult.Yes == reailyWantSaveChanges)
                    PostChanges();
                else if (DialogResult.Cancel == reailyWantSaveChanges)
                    return;
                else
                {
                    toolbarsManager.Toolbars[0].Tag = false;
                    this.Text = this.Tag.ToString();
                    toolbarsManager.Tools["Save"].SharedProps.Enabled = false;
                }
            }

            #region Validate

            // Each check shows a message and stops, so the order decides which missing filter is
            // reported first. The multi-select lists need at least one checked item, even though
            // buildRequest sends no filter when every item is checked.
            if (cmbCarrier.SelectedItem == null)
            {
                MessageBox.Show(
                    this, GetLocalizedString("warn_SelectCarrier"),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(cmbStores.SelectedRecords))
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_Location")), ResManager.DefaultMessageCaption);
                return;
            }

            if (!cmbDealerCodes.IsItemsChecked())
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_DealerCode")), ResManager.DefaultMessageCaption);
                return;
            }

            if (!cmbCommItems.IsItemsChecked())
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_CommissionItem")), ResManager.DefaultMessageCaption);
                return;
            }

            if (!cmbContractTypes.IsItemsChecked())
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_ContractType")), ResManager.DefaultMessageCaption);
                return;
            }

            if (!cmbContractTerms.IsItemsChecked())
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_ContractTerm")), ResManager.DefaultMessageCaption);
                return;
            }

            if (!cmbCommTypes.IsItemsChecked())
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_CommissionType")), ResManager.DefaultMessageCaption);
                return;
            }

            if (!cmbActions.IsItemsChecked())
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_Action")), ResManager.DefaultMessageCaption);
                return;
            }

            if (!cmbPmntStates.IsItemsChecked())
            {
                MessageBox.Show(
                    string.Format(ResManager.GetString(ResourceMessage.CM422_WarningYouMustMakeSelectionOf),
                        GetLocalizedString("warn_PaymentState")), ResManager.DefaultMessageCaption);
                return;
            }

            #endregion

            // This lookup and the possible NotImplementedException sit outside the try block, so
            // that exception leaves the click handler instead of being logged here.
            var cltCommServices = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IComissionReconciliationService>();
            if (cltCommServices == null)
                throw new NotImplementedException(GetLocalizedString("warn_CantFindCommReconsiliation"));

            DisputeManagerRequestSchema req = buildRequest();
            // The old results are cleared before the call, so a failed call leaves the grid empty
            // rather than showing stale rows.
            this.responseDS.Clear();
            try
            {
                // Failures from the call or the merge go to the catch, which only writes the log;
                // the user sees no message.
                DisputeManagerResponseSchema response = cltCommServices.ServiceOperation(o => o.DisputeGetInfo(req));

                this.responseDS.Merge(response);

                // Filters from an earlier result set are removed so every new row is visible and
                // the count in UpdateStatus covers the full result.
                dgDispute.Rows.ColumnFilters.ClearAllFilters();

                UpdateStatus();

                // The first row becomes the active row and the only selected row, which gives the
                // three row-dependent toolbar buttons below a selection to test.
                if (0 < dgDispute.Rows.Count)
                {
                    if (null != dgDispute.Selected)
                        dgDispute.Selected.Rows.Clear();
                    dgDispute.Rows[0].Activated = true;
                    dgDispute.Rows[0].Selected = true;
                }

                dgDispute.DisplayLayout.Override.AllowRowFiltering =
                    dgDispute.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;
                dgDispute.DisplayLayout.Override.FilterUIType = dgDispute.Rows.Count > 0
                    ? FilterUIType.FilterRow
                    : FilterUIType.Default;

                // Export to Excel is set only here, not on selection changes, so it follows
                // whether the last search returned rows.
                toolbarsManager.Tools["Export to Excel"].SharedProps.Enabled = 0 < dgDispute.Selected.Rows.Count;
                toolbarsManager.Tools["Update Payment Status"].SharedProps.Enabled = 0 < dgDispute.Selected.Rows.Count;
                toolbarsManager.Tools["View Activity Log"].SharedProps.Enabled = 0 < dgDispute.Selected.Rows.Count;

                // The carrier used for this result is kept in cmbCarrier.Tag so Export to Excel
                // reports that carrier even if the combo is changed later; with no rows the Tag
                // becomes null.
                cmbCarrier.Tag = 0 < dgDispute.Selected.Rows.Count ? cmbCarrier.SelectedItem : null;
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Resets the filters. Service dates get the current date and time, payment dates become
        /// empty (which buildRequest treats as no payment date filter), and every multi-select is
        /// fully checked. Reselecting index 0 of cmbCarrier refills the carrier-dependent lists
        /// only when the index actually changes; index 0 of cmbPmntStatus is the All item with ID
        /// -1.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.dateServiceFrom.Value = this.dateServiceTo.Value = DateTime.Now;
            this.datePmntFrom.Value = this.datePmntTo.Value = null;
            if (0 < this.cmbCarrier.Items.Count)
                this.cmbCarrier.SelectedIndex = 0;
            this.cmbStores.SelectAll();
            this.cmbDealerCodes.SelectAll();
            this.cmbCommItems.SelectAll();
            this.cmbContractTypes.SelectAll();
            this.cmbContractTerms.SelectAll();
            this.cmbCommTypes.SelectAll();
            this.cmbActions.SelectAll();
            this.cmbPmntStatus.SelectedIndex = 0;
            this.cmbPmntStates.SelectAll();
        }

        /// <summary>
        /// All four of these lists depend on the carrier; each refill clears its list and checks
        /// every new item.
        /// </summary>
        private void cmbCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDealerCodes();
            FillContractTypes();
            FillContractTerms();
            FillCommissionTypes();
        }

        /// <summary>
        /// Dispatches by tool key. The keys are the tool names from InitializeComponent, not the
        /// shown captions; for example "Update Payment Status" is shown as "Update Pmnt. Status
        /// &amp; State".
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Save":
                    PostChanges();
                    break;

                case "Export to Excel":
                    // The export dialog is modal and owned by this window; cmbCarrier.Tag is the
                    // carrier stored by the last search, and the as cast gives null when none was
                    // stored.
                    Form childScreen = new ExportToExcelScreen(this.cmbCarrier.Tag as Carrier, this.dgDispute);
                    childScreen.MdiParent = null;
                    childScreen.ShowDialog(this);
                    break;

                case "Update Payment Status":
                {
                    // Without this permission the handler returns before the dialog opens and
                    // nothing is changed.
                    if (!WirelessClient.ApplicationClient.CheckPermission("M014A007S001F001", true))
                        return;

                    UpdatePmntStatusScreen childForm = new UpdatePmntStatusScreen();
                    childForm.MdiParent = null;
                    DialogResult dr = childForm.ShowDialog(this);

                    // Only OK applies the choice, to every selected row rather than just the
                    // active one. A value of -1 from the dialog leaves that field unchanged, so
                    // status and state can be set independently; the note is written only together
                    // with the state.
                    if (DialogResult.OK == dr)
                    {
                        try
                        {
                            // BeginUpdate suspends grid painting during the loop; EndUpdate in the
                            // finally block restores it even if a row update throws.
                            dgDispute.BeginUpdate();
                            foreach (UltraGridRow row in dgDispute.Selected.Rows)
                            {
                                // Writing through the typed row changes responseDS itself and
                                // moves the row out of the Unchanged state, which is what
                                // PostChanges looks for.
                                DisputeManagerResponseSchema.DisputeManagerResponseRow drow = (row.ListObject as DataRowView).Row as DisputeManagerResponseSchema.DisputeManagerResponseRow;

                                if (-1 != childForm.PmntStatusID)
                                {
                                    drow.PaymentStatusID = childForm.PmntStatusID;
                                    drow.PaymentStatusName = childForm.PmntStatus;
                                }

                                if (-1 != childForm.PmntStateID)
                                {
                                    drow.PaymentStateID = childForm.PmntStateID;
                                    drow.PaymentStateName = childForm.PmntState;
                                    drow.PaymentStateNote = childForm.Note;
                                }
                            }

                            // Raises the unsaved flag, marks the title with " *" and enables Save;
                            // this lasts until PostChanges succeeds or the user discards the
                            // edits.
                            toolbarsManager.Toolbars[0].Tag = true;
                            this.Text = this.Tag.ToString() + " *";
                            toolbarsManager.Tools["Save"].SharedProps.Enabled = true;
                        }
                        finally
                        {
                            dgDispute.EndUpdate();
                        }
                    }
                }
                    break;

                case "Update Commision Payment":
                    {
                        if (!WirelessClient.ApplicationClient.CheckPermission("M014A007S001F002", true))
                            return;
                        // A new updater window is created for each click as an MDI child of the
                        // application instance and is prefilled from GetCurrentFilterSettings
                        // after Show. toolForm_Closed is attached so this screen can offer a
                        // refresh once it closes.
                        CommissionExpressUpdaterToolForm f = new CommissionExpressUpdaterToolForm();
                        f.MdiParent = WirelessClient.ApplicationClient.Instance;
                        f.Closed += toolForm_Closed;

                        if (!f.Visible)
                        {
                            f.Show();
                            f.ApplyFilters(GetCurrentFilterSettings());
                        }
                        else
                        {
                            f.Activate();
                        }
                        break;
                    }

                case "View Activity Log":
                    {
                        // Uses the active row, not the selection; with no active row nothing
                        // happens.
                        if (null == dgDispute.ActiveRow)
                            return;

                        DisputeManagerResponseSchema.DisputeManagerResponseRow drow = (dgDispute.ActiveRow.ListObject as DataRowView).Row as DisputeManagerResponseSchema.DisputeManagerResponseRow;

                        ViewActivityLogRequestSchema req = new ViewActivityLogRequestSchema();
                        ViewActivityLogRequestSchema.ViewActivityLogRequestRow rrow =
                            req.ViewActivityLogRequest.NewViewActivityLogRequestRow();

                        rrow.ActivationCommissionHistoryID = drow.ActivationCommissionHistoryID;
                        rrow.CommissionTypeID = drow.CommissionTypeID;
                        rrow.ActivationDetailsID = drow.ActivationDetailsID;
                        // PlanOptionID can be null in the response, and the typed property throws
                        // when read on a null column, so it is copied only when present and left
                        // unset otherwise.
                        if (!drow.IsPlanOptionIDNull())
                        {
                            rrow.PlanOptionID = drow.PlanOptionID;
                        }
                        req.ViewActivityLogRequest.AddViewActivityLogRequestRow(rrow);

                        // Shown without an owner or modality, so the log window stays open beside
                        // this screen.
                        ViewActivityLogScreen childForm = new ViewActivityLogScreen(req);
                        childForm.Show();
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs after the updater window has closed. When it reported an update, the user is asked
        /// whether to proceed, and on Yes the search is rerun through btnSearch_Click, which
        /// repeats the unsaved-changes prompt and all filter checks.
        /// </summary>
        void after_ExpressClosed(bool isWasCallUpdate)
        {
            if (isWasCallUpdate)
            {
                if (MessageBox.Show(ResManager.GetString(ResourceMessage.FM526_DoYouWantTo),
                                    ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    return;
                }
                btnSearch_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Detaches the handler from the closed form, reads IsWasCallUpdate now, and posts
        /// after_ExpressClosed with BeginInvoke so the question appears only after the close has
        /// finished processing.
        /// </summary>
        void toolForm_Closed(object sender, EventArgs e)
        {
            CommissionExpressUpdaterToolForm form = sender as CommissionExpressUpdaterToolForm;
            form.Closed -= toolForm_Closed;
            this.BeginInvoke(new afterExpressToolClosedHanldler(after_ExpressClosed), new object[] {form.IsWasCallUpdate});
            form = null;
        }

        /// <summary>
        /// Keeps the two selection-based buttons in step with the grid selection; Export to Excel
        /// is left as the last search set it.
        /// </summary>
        private void dgDispute_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            toolbarsManager.Tools["Update Payment Status"].SharedProps.Enabled = 0 < dgDispute.Selected.Rows.Count;
            toolbarsManager.Tools["View Activity Log"].SharedProps.Enabled = 0 < dgDispute.Selected.Rows.Count;
        }

        /// <summary>
        /// Same three-way prompt as before a search: Yes saves and lets the window close, Cancel
        /// keeps it open, No closes and drops the edits.
        /// </summary>
        private void DisputeManagerScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((bool)this.toolbarsManager.Toolbars[0].Tag)
            {
                DialogResult reailyWantSaveChanges = MessageBox.Show(
                    WirelessClient.ApplicationClient.ApplicationMainForm,
                    ResManager.GetString(ResourceMessage.CM454_PopUpSaveChanges_L1), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes == reailyWantSaveChanges)
                    PostChanges();
                else if (DialogResult.Cancel == reailyWantSaveChanges)
                    e.Cancel = true;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Carrier-independent lists are filled here; the carrier-dependent ones are filled as a
        /// side effect of FillCarriers selecting the first carrier. Both service dates start at
        /// today's date with no time part.
        /// </summary>
        private void initializeData()
        {
            FillCarriers();
            FillCommItems();
            FillActions();
            FillPmntStatus();
            FillPmntStates();
            dateServiceFrom.Value = DateTime.Now.Date;
            dateServiceTo.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Only active carriers are listed. Setting SelectedIndex to 0 fires
        /// cmbCarrier_SelectedIndexChanged, which fills dealer codes, contract types, contract
        /// terms and commission types. With no active carriers the combo stays empty and
        /// btnSearch_Click stops at the carrier check.
        /// </summary>
        private void FillCarriers()
        {
            Carrier[] carriers = ServicePlanManager.Instance.GetCarriers();
            if (null != carriers && carriers.Length != 0)
            {
                foreach (Carrier carrier in carriers)
                {
                    if (carrier.IsActive)
                        this.cmbCarrier.Items.Add(carrier);
                }
                if (0 < this.cmbCarrier.Items.Count)
                    this.cmbCarrier.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the dealer code list for the selected carrier: old items are cleared, sorting
        /// is turned off so the service order is kept, and only active codes are added, each with
        /// its identity in Tag, before all are checked.
        /// </summary>
        private void FillDealerCodes()
        {
            Carrier carrier = cmbCarrier.SelectedItem as Carrier;

            if (carrier == null) return;

            cmbDealerCodes.Control.Items.Clear();
            cmbDealerCodes.Control.Sorting = SortOrder.None;

            cmbDealerCodes.SetColum(new string[]{"Code"});
            foreach (CarrierDealerCode item in ServicePlanManager.Instance.GetCarrierDealerCodes(carrier.Identity))
            {
                if (item.IsActive)
                    this.cmbDealerCodes.Control.Items.Add(
                        new ListViewItem(new string[] {item.Code} )
                            {
                                Tag = item.Identity
                            });
            }
            cmbDealerCodes.SelectAll();
        }

        /// <summary>
        /// Not tied to the carrier, so it runs once from initializeData and never clears the list;
        /// every commission item is listed, with its ID in Tag.
        /// </summary>
        private void FillCommItems()
        {
            cmbCommItems.SetColum(new[] {"Name"});
            cmbCommItems.Control.Sorting = SortOrder.None;
            foreach (CommissionItem item in ServicePlanManager.Instance.GetCommissionItemsAll())
            {
                cmbCommItems.Control.Items.Add(new ListViewItem(new string[] {item.Name}) {Tag = item.ID});
            }
            cmbCommItems.SelectAll();
        }

        /// <summary>
        /// Merges three sources into one list: system contract types, the types from
        /// GetCarrierContractTypesNotCashed, and the active carrier contract types. No duplicates
        /// are removed, so a type returned by more than one call is listed once per call.
        /// </summary>
        private void FillContractTypes()
        {
            Carrier carrier = this.cmbCarrier.SelectedItem as Carrier;
            if (carrier == null)
                return;

            this.cmbContractTypes.Control.Items.Clear();
            this.cmbContractTypes.Control.Sorting = SortOrder.None;

            cmbContractTypes.SetColum(new[] {"Name"});
            foreach (CarrierContractType item in ServicePlanManager.Instance.GetSystemCarrierContractTypes(carrier))
            {
                this.cmbContractTypes.Control.Items.Add(new ListViewItem(new string[] { item.Name }) {Tag = item.Identity});
            }
            foreach (CarrierContractType item1 in ServicePlanManager.Instance.GetCarrierContractTypesNotCashed(carrier.Identity))
            {
                this.cmbContractTypes.Control.Items.Add(new ListViewItem(new string[] { item1.Name }) {Tag = item1.Identity});
            }
            foreach (CarrierContractType item2 in ServicePlanManager.Instance.GetCarrierContractTypes(carrier.Identity))
            {
                if (item2.IsActive)
                {
                    this.cmbContractTypes.Control.Items.Add(new ListViewItem(new string[] { item2.Name }) {Tag = item2.Identity});
                }
            }
            cmbContractTypes.SelectAll();
        }

        /// <summary>
        /// Lists the active contract terms of the selected carrier, showing the term value as text
        /// and keeping its identity in Tag.
        /// </summary>
        private void FillContractTerms()
        {
            Carrier carrier = this.cmbCarrier.SelectedItem as Carrier;
            if (carrier == null)
                return;

            this.cmbContractTerms.Control.Items.Clear();
            this.cmbContractTerms.Control.Sorting = SortOrder.None;

            cmbContractTerms.SetColum(new[] {"Term"});
            foreach (CarrierContractTerm item in ServicePlanManager.Instance.GetCarrierContractTerms(carrier.Identity))
            {
                if (item.IsActive)
                    this.cmbContractTerms.Control.Items.Add(
                        new ListViewItem(new string[] {item.Term.ToString()} ) { Tag = item.Identity });
            }
            cmbContractTerms.SelectAll();
        }

        /// <summary>
        /// Builds commission types from the system types, then all of the carrier's types with no
        /// active check, then two fixed entries: a "Deposit" entry carrying the deposit identity
        /// and the Other entry.
        /// </summary>
        private void FillCommissionTypes()
        {
            Carrier carrier = this.cmbCarrier.SelectedItem as Carrier;
            if (carrier == null)
                return;

            this.cmbCommTypes.Control.Items.Clear();
            this.cmbCommTypes.Control.Sorting = SortOrder.None;


            cmbCommTypes.SetColum(new[] {"Name"});
            foreach (CommissionType item in ServicePlanManager.Instance.GetSystemCommissionTypes())
            {
                this.cmbCommTypes.Control.Items.Add(new ListViewItem(new string[] {item.Name}) {Tag = item.Identity});
            }
            foreach (CarrierCommissionType item in ServicePlanManager.Instance.GetCarrierCommissionTypes(carrier.Identity)
                )
            {
                this.cmbCommTypes.Control.Items.Add(new ListViewItem(new string[] {item.Name})
                    {
                        Tag = item.Identity
                    });
            }
            this.cmbCommTypes.Control.Items.Add(new ListViewItem(new string[] {"Deposit"})
                {
                    Tag = CommissionTypeDictionary.DepositCommission.Identity
                });
            this.cmbCommTypes.Control.Items.Add(new ListViewItem(new string[] {CommissionTypeDictionary.Other.Name})
                {
                    Tag = CommissionTypeDictionary.Other.Identity
                });
            cmbCommTypes.SelectAll();
        }

        /// <summary>
        /// Three fixed actions with Tag values 1, 2 and 3 in that order; this list does not change
        /// with the carrier.
        /// </summary>
        private void FillActions()
        {
            cmbActions.Control.Sorting = SortOrder.None;

            cmbActions.SetColum(new string[]{"Name"});
            cmbActions.Control.Items.Add(
                new ListViewItem(new string[]{GetLocalizedString("Actions_Activation")}){Tag = 1});
            cmbActions.Control.Items.Add(
                new ListViewItem(new string[]{GetLocalizedString("Actions_Deactivation")}){Tag = 2});
            cmbActions.Control.Items.Add(
                new ListViewItem(new string[]{GetLocalizedString("Actions_Reactivation")}){Tag = 3});

            cmbActions.SelectAll();
        }

        /// <summary>
        /// The ComboItem IDs -1, 0 and 1 are what buildRequest reads; -1 is the All entry and means
        /// no payment status filter, and index 0 selects it.
        /// </summary>
        private void FillPmntStatus()
        {
            this.cmbPmntStatus.Items.Add(new ComboItem(-1, GetLocalizedString("cmbPmntStatus_All")));
            this.cmbPmntStatus.Items.Add(new ComboItem(0, GetLocalizedString("cmbPmntStatusOpen")));
            this.cmbPmntStatus.Items.Add(new ComboItem(1, GetLocalizedString("cmbPmntStatus_Close")));
            this.cmbPmntStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// States come from the application's shared dataset table in row order, with StateID kept
        /// in Tag.
        /// </summary>
        private void FillPmntStates()
        {
            cmbPmntStates.SetColum(new[] {"StateName"});
            this.cmbPmntStates.Control.Sorting = SortOrder.None;

            for (int i = 0; i < WirelessClient.ApplicationClient.dataset.crtPaymentStatesDictionary.Count; i++)
            {
                WirelessDataSet.crtPaymentStatesDictionaryRow item = WirelessClient.ApplicationClient.dataset.crtPaymentStatesDictionary[i];
                this.cmbPmntStates.Control.Items.Add(new ListViewItem(
                    new string[] { item.StateName }) { Tag = item.StateID });
            }
            cmbPmntStates.SelectAll();
        }

        /// <summary>
        /// Assumes btnSearch_Click has already checked that a carrier is selected, since carrier is
        /// used without a null test. A multi-select filter is set only when some but not all items
        /// are checked, and an unset column means no restriction: with 2 of 5 dealer codes checked
        /// their SelectedRecords are sent, while all 5 or none leaves DealerCode unset.
        /// </summary>
        private DisputeManagerRequestSchema buildRequest()
        {
            DisputeManagerRequestSchema req = new DisputeManagerRequestSchema();
            DisputeManagerRequestSchema.DisputeManagerRequestRow row = req.DisputeManagerRequest.NewDisputeManagerRequestRow();

            // Service dates are always sent and are trimmed after formatting; the optional payment
            // dates below are formatted the same way but not trimmed.
            row.ServiceDateFrom = FormatDateTime4SQL(Convert.ToDateTime(this.dateServiceFrom.Value)).Trim();
            row.ServiceDateTo = FormatDateTime4SQL(Convert.ToDateTime(this.dateServiceTo.Value)).Trim();

            Carrier carrier = this.cmbCarrier.SelectedItem as Carrier;
            row.CarrierID = carrier.Identity;

            // Locations are sent whenever not all are checked; there is no none test here because
            // btnSearch_Click rejects an empty location selection.
            if (!this.cmbStores.IsAllItemsChecked)
            {
                row.StoreID = this.cmbStores.SelectedRecords;
            }
            if (!this.cmbDealerCodes.IsAllItemsChecked && !this.cmbDealerCodes.IsNoneItemsChecked)
            {
                row.DealerCode = this.cmbDealerCodes.SelectedRecords;
            }
            if (!this.cmbCommItems.IsAllItemsChecked && !this.cmbCommItems.IsNoneItemsChecked)
            {
                row.CommissionItemsID = this.cmbCommItems.SelectedRecords;
            }
            if (!this.cmbContractTypes.IsAllItemsChecked && !this.cmbContractTypes.IsNoneItemsChecked)
            {
                row.ContractTypeID = this.cmbContractTypes.SelectedRecords;
            }
            if (!this.cmbContractTerms.IsAllItemsChecked && !this.cmbContractTerms.IsNoneItemsChecked)
            {
                row.ContractTermID = this.cmbContractTerms.SelectedRecords;
            }
            if (!this.cmbCommTypes.IsAllItemsChecked && !this.cmbCommTypes.IsNoneItemsChecked)
            {
                row.CommissionTypeID = this.cmbCommTypes.SelectedRecords;
            }
            if (!this.cmbActions.IsAllItemsChecked && !this.cmbActions.IsNoneItemsChecked)
            {
                row.ActionID = this.cmbActions.SelectedRecords;
            }
            // The -1 All entry sends no status filter; 0 or 1 is sent as the status ID.
            if (-1 != (cmbPmntStatus.SelectedItem as ComboItem).ID)
            {
                row.PaymentStatusID = (cmbPmntStatus.SelectedItem as ComboItem).ID;
            }
            if (!this.cmbPmntStates.IsAllItemsChecked && !this.cmbPmntStates.IsNoneItemsChecked)
            {
                row.PaymentStateID = this.cmbPmntStates.SelectedRecords;
            }
            // Payment dates are optional: a null editor value leaves the column unset.
            if (null != this.datePmntFrom.Value)
            {
                row.PaymentDateFrom = FormatDateTime4SQL(Convert.ToDateTime(this.datePmntFrom.Value));
            }
            if (null != this.datePmntTo.Value)
            {
                row.PaymentDateTo = FormatDateTime4SQL(Convert.ToDateTime(this.datePmntTo.Value));
            }
            row.UserName = WirelessClient.ApplicationClient.Instance.cltCommunicationManager.UserName;
            // The same signature string is set on cmbStores in InitializeComponent.
            row.Signature = "M014A007";
            req.DisputeManagerRequest.AddDisputeManagerRequestRow(row);

            return req;
        }

        /// <summary>
        /// Sends every row of responseDS whose state is not Unchanged, with its status, state, note
        /// if present and the current user, in one DisputePaymentStateModify call.
        /// </summary>
        private void PostChanges()
        {
            try
            {
                var cltCommServices = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IComissionReconciliationService>();
                if (cltCommServices == null)
                    throw new NotImplementedException("Can't find any realization of the comission reconciliation filter service");

                PaymentStateModifySchema psmod = new PaymentStateModifySchema();
                foreach (DisputeManagerResponseSchema.DisputeManagerResponseRow row in responseDS.DisputeManagerResponse)
                {
                    // Rows edited through Update Payment Status are no longer Unchanged;
                    // AcceptChanges at the end resets them so a later save does not send them
                    // again.
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        PaymentStateModifySchema.PaymentStateModifyRow prow = psmod.PaymentStateModify.NewPaymentStateModifyRow();
                        prow.ActivationCommissionHistoryID = row.ActivationCommissionHistoryID;
                        prow.PaymentStatusID = row.PaymentStatusID;
                        prow.PaymentStateID = row.PaymentStateID;
                        if (!row.IsPaymentStateNoteNull())
                        {
                            prow.Note = row.PaymentStateNote;
                        }
                        prow.CreatedUser = WirelessClient.ApplicationClient.Instance.cltCommunicationManager.UserName;
                        psmod.PaymentStateModify.AddPaymentStateModifyRow(prow);
                    }
                }

                cltCommServices.ServiceOperation(o => o.DisputePaymentStateModify(psmod));
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the method returns before clearing
                // the unsaved flag, so Save stays enabled and the edits stay in responseDS for
                // another attempt.
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);

                MessageBox.Show(
                    WirelessClient.ApplicationClient.ApplicationMainForm,
                    ResManager.GetString(ResourceMessage.CM468_ErrorWhileSavingPayments),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Success clears the unsaved flag, restores the saved title and disables Save.
            toolbarsManager.Toolbars[0].Tag = false;
            this.Text = this.Tag.ToString();
            toolbarsManager.Tools["Save"].SharedProps.Enabled = false;

            MessageBox.Show(
                WirelessClient.ApplicationClient.ApplicationMainForm,
                ResManager.GetString(ResourceMessage.CM453_PmntUpdateCompleteSuccessfuly),
                ResManager.DefaultMessageCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            // AcceptChanges runs after the success message and marks every row Unchanged.
            this.responseDS.AcceptChanges();
        }

        /// <summary>
        /// Builds the prefill for the commission updater window: the carrier when one is selected,
        /// the checked locations and the service date range. Contract item, type, term and dealer
        /// code are marked unspecified, so those filters are not passed on.
        /// </summary>
        private GetCommissionInputMsg GetCurrentFilterSettings()
        {
            GetCommissionInputMsg res = new GetCommissionInputMsg();
            res.CarrierIDSpecified = cmbCarrier.SelectedItem != null;
            if (res.CarrierIDSpecified)
                res.CarrierID = ((Carrier) cmbCarrier.SelectedItem).Identity;

            res.ContractItemIDSpecified = false;
            res.ContractTypeIDSpecified = false;
            res.ContractTermIDSpecified = false;

            res.StoreIDSpecified = true;
            if (res.StoreIDSpecified)
                res.StoreIDs = cmbStores.SelectedRecords;
            res.DealerCodeIDSpecified = false;

            res.DateFromSpecified = true;
            if (res.DateFromSpecified)
                res.DateFrom = Convert.ToDateTime(dateServiceFrom.Value);
            res.DateToSpecified = true;
            if (res.DateToSpecified)
                res.DateTo = Convert.ToDateTime(dateServiceTo.Value);
            return res;
        }

        /// <summary>
        /// Writes the result count: one row uses the singular text, more rows the plural text
        /// formatted with the count (for example 12), and zero the no-records text. The count is of
        /// top-level grid rows, taken after btnSearch_Click has cleared the column filters.
        /// </summary>
        private void UpdateStatus()
        {
            string toRet = string.Empty;

            if (1 == this.dgDispute.Rows.Count)
            {
                toRet = GetLocalizedString("StatusText_onerecord");
            }
            else
                toRet = this.dgDispute.Rows.Count > 0
                    ? string.Format(GetLocalizedString("StatusText_manyrecords"), this.dgDispute.Rows.Count)
                    : GetLocalizedString("StatusText_norecords");
            this.lblCount.Text = toRet;
        }

        #endregion
    }
}

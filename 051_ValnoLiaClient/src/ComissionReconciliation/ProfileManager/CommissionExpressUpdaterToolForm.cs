/*
 * Lets the user pick filters (commission item, markets, plan groups, service plans or plan
 * options, contract types and terms, and a monthly fee range) plus a commission type, operation
 * and value, then sends them to the profile loader service as one express-update row. The
 * constructor fills the lists from the carrier and from ServicePlanManager. After that, the lists
 * depend on each other: checking markets reloads plan groups, checking plan groups reloads service
 * plans, and switching the commission item swaps plans for plan options. Apply sets
 * IsWasCallUpdate once the service call returns. A lock-guarded flag stops a second Apply from
 * starting while one is running.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MelreVex.Collections;
using ValnoLia.Client.ComissionReconciliation.Controls;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ValnoLia.Documents.UI.Core;
using DaldeNo.Api;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager {
    internal partial class CommissionExpressUpdaterToolForm : FormBase {
        private readonly Carrier _carrier;
        private readonly Int32 _profileID;
        /// <summary>
        /// Becomes true only after CommissionProfileExpressUpdate returns without throwing. It is
        /// never reset, so one successful Apply is enough to make it true.
        /// </summary>
        private bool _isWasCallUpdate;
        /// <summary>
        /// Read and written only under so_isUpdating. It is true from the start of btnApply_Click
        /// until its finally block runs.
        /// </summary>
        private bool _isUpdating;
        private object so_isUpdating = new Object();

        /// <summary>
        /// InitializeComponent must run first because doInitialize fills the controls it creates.
        /// In the designer, the MDI parent, icon and data loading are all skipped.
        /// </summary>
        public CommissionExpressUpdaterToolForm(Carrier carrier, Int32 profileID) {
            InitializeComponent();
            _carrier = carrier;
            this._profileID = profileID;
            if (!DesignMode) {
                MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
                doInitialize();
            }
        }

        /// <summary>
        /// Lets the code that opened the form tell whether any update reached the service.
        /// </summary>
        internal bool IsWasCallUpdate {
            get { return _isWasCallUpdate; }
        }

        private bool IsUpdating {
            get {
                lock (so_isUpdating) {
                    return _isUpdating;
                }
            }
        }

        /// <summary>
        /// The grid combos get their "Name" column before any fill. FillSetup selects index 0,
        /// which raises cmbCommItems_SelectedIndexChanged and loads the service plan list during
        /// construction.
        /// </summary>
        private void doInitialize() {
            this.cmbContractTerm.SetColum(new String[] { "Name" });
            this.cmbContractType.SetColum(new String[] { "Name" });
            this.cmbMarkets.SetColum(new String[] { "Name" });
            this.cmbPlanGroup.SetColum(new String[] { "Name" });
            this.cmbServicePlan.SetColum(new string[] { "Name" });

            this.FillSetup();
            this.FillMarkets();
            this.FillContractTerms();
            this.FillContractTypes();
            this.FillCommissionTypes();
            this.FillOperations();

        }

        private void FillSetup() {
            // Order matters: the rest of the form treats index 0 as service plan and index 1 as
            // plan option.
            this.cmbCommItems.Items.Add(new ComboItem(CommissionItemDictionary.ServicePlanID, this.GetLocalizedString("ServicePlan")));
            this.cmbCommItems.Items.Add(new ComboItem(CommissionItemDictionary.PlanOptionID, this.GetLocalizedString("PlanOption")));
            this.cmbCommItems.SelectedIndex = 0;
        }

        /// <summary>
        /// Only active markets that have at least one store are listed. Each item's Tag holds the
        /// market identity, and all markets start checked.
        /// </summary>
        private void FillMarkets() {
            this.cmbMarkets.Control.Items.Clear();
            foreach (CarrierMarket market in _carrier.Markets.ActiveMarkets) {
                if (market.MarketStores.Count != 0) {
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(new String[] { market.Name });
                    item.Tag = market.Identity;
                    this.cmbMarkets.Control.Items.Add(item);
                }
            }
            this.cmbMarkets.SelectAll();
        }

        /// <summary>
        /// Terms are shown as their numeric Term turned into text, with the term identity in Tag.
        /// All terms start checked.
        /// </summary>
        private void FillContractTerms() {
            this.cmbContractTerm.Control.Items.Clear();
            foreach (CarrierContractTerm item in this._carrier.ContractTerms.ActiveContractTerms) {
                System.Windows.Forms.ListViewItem listItem = new System.Windows.Forms.ListViewItem(new String[] { Convert.ToString(item.Term) });
                listItem.Tag = item.Identity;
                this.cmbContractTerm.Control.Items.Add(listItem);
            }
            this.cmbContractTerm.SelectAll();
        }

        private void FillContractTypes() {
            this.cmbContractType.Control.Items.Clear();
            foreach (CarrierContractType item in this._carrier.ContractTypes.ActiveContractTypes) {
                System.Windows.Forms.ListViewItem listItem = new System.Windows.Forms.ListViewItem(new String[] { item.Name });
                listItem.Tag = item.Identity;
                this.cmbContractType.Control.Items.Add(listItem);
            }
            this.cmbContractType.SelectAll();
        }

        /// <summary>
        /// System commission types come first, then the carrier's own types. If both are empty,
        /// nothing is selected and Apply fails inside its try block, where the exception is logged.
        /// </summary>
        private void FillCommissionTypes() {
            this.cmbCommissionTypes.Items.Clear();
            foreach (CommissionType item in ServicePlanManager.Instance.GetSystemCommissionTypes()) {
                this.cmbCommissionTypes.Items.Add(new ComboItem(item.Identity, item.Name));
            }
            foreach (CarrierCommissionType item in ServicePlanManager.Instance.GetCarrierCommissionTypes(_carrier.Identity)) {
                this.cmbCommissionTypes.Items.Add(new ComboItem(item.Identity, item.Name));
            }
            if(0 < this.cmbCommissionTypes.Items.Count) {
                this.cmbCommissionTypes.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// The IDs do not follow list order: SET is 0, SUB is 2 and ADD is 1. The ID, not the
        /// index, becomes row.Mode, so picking the second entry (SUB) sends 2.
        /// </summary>
        private void FillOperations() {
            cmbOperations.Items.Add(new ComboItem(0, this.GetLocalizedString("SET")));
            cmbOperations.Items.Add(new ComboItem(2, this.GetLocalizedString("SUB")));
            cmbOperations.Items.Add(new ComboItem(1, this.GetLocalizedString("ADD")));
            cmbOperations.SelectedIndex = 0;
        }

        /// <summary>
        /// If the user answers anything but Yes, the form is left unchanged. Otherwise
        /// CommissionItemID is used directly as a list index, so 0 selects service plan and 1
        /// selects plan option; that change reloads the plan list before the plan selection is
        /// assigned below. Each list is overwritten only when its Specified flag is set, while the
        /// fee range is always overwritten.
        /// </summary>
        internal void ApplyFilters(ProfileEditorForm.CommissionInputMsg valueFilters) {
            if (MessageBox.Show(ResManager.GetString(ResourceMessage.AskWantToUpdateLabel), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }
            this.cmbCommItems.SelectedIndex = valueFilters.CommissionItemID;
            if (valueFilters.MarketSpecified) {
                this.cmbMarkets.SelectedRecords = valueFilters.Markets;
            }
            if (valueFilters.PlanGroupSpecified) {
                this.cmbPlanGroup.SelectedRecords = valueFilters.PlanGroups;
            }
            if (valueFilters.ServicePlanSpecified) {
                this.cmbServicePlan.SelectedRecords = valueFilters.ServicePlan;
            }
            if (valueFilters.ContractTypeSpecified) {
                this.cmbContractType.SelectedRecords = valueFilters.ContractTypes;
            }
            if (valueFilters.ContractTermSpecified) {
                this.cmbContractTerm.SelectedRecords = valueFilters.ContractTerms;
            }
            this.uceFrom.Value = valueFilters.FeeFrom;
            this.uceTo.Value = valueFilters.FeeTo;
        }

        /// <summary>
        /// Index 0 loads service plans for the checked markets and plan groups, and enables the
        /// plan group selector. Any other index disables that selector and loads plan options for
        /// the carrier and the checked markets. Either way the new list starts fully checked.
        /// </summary>
        private void cmbCommItems_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.cmbCommItems.SelectedIndex == 0) {
                this.cmbPlanGroup.Enabled = true;
                this.lblServPlanGroup.Enabled = true;
                this.lblServicePlan.Text = "Service Plan:";
                this.cmbServicePlan.SetData("ServicePlanID", "ServicePlanName", "MonthlyFee", TransportFacade.CommissionTool.ServiceOperation<UTCDataSetResponse>(o => {
                    return o.GetServicePlanByGroups(this.cmbMarkets.SelectedRecords, this.cmbPlanGroup.SelectedRecords);
                }, null));
                this.cmbServicePlan.SelectAll();
            } else {
                this.cmbPlanGroup.Enabled = false;
                this.lblServPlanGroup.Enabled = false;
                this.lblServicePlan.Text = "Plan Option:";
                this.cmbServicePlan.SetData("ID", "ShortName", "MonthlyFee", TransportFacade.CommissionTool.ServiceOperation<UTCDataSetResponse>(o => {
                    return o.GetServicePlanOptionByMarckets(this._carrier.Identity, this.cmbMarkets.SelectedRecords);
                }, null));
                this.cmbServicePlan.SelectAll();
            }
        }

        /// <summary>
        /// Rebuilds the plan group list from the carrier and the checked markets, then checks every
        /// group.
        /// </summary>
        private void cmbMarkets_ItemChecked(object sender, EventArgs e) {
            this.cmbPlanGroup.SetData("ServicePlanGroupID", "GroupName", TransportFacade.CommissionTool.ServiceOperation<UTCDataSetResponse>(o => {
                return o.GetServicePlanGroupByMarckets(this._carrier.Identity, this.cmbMarkets.SelectedRecords);
            }, null));
            this.cmbPlanGroup.SelectAll();
        }

        /// <summary>
        /// Rebuilds the service plan list from the checked markets and plan groups. This keeps
        /// plans consistent with the group filter.
        /// </summary>
        private void cmbPlanGroup_ItemChecked(object sender, EventArgs e) {
            this.cmbServicePlan.SetData("ServicePlanID", "ServicePlanName", "MonthlyFee", TransportFacade.CommissionTool.ServiceOperation<UTCDataSetResponse>(o => {
                return o.GetServicePlanByGroups(this.cmbMarkets.SelectedRecords, this.cmbPlanGroup.SelectedRecords);
            }, null));
            this.cmbServicePlan.SelectAll();
        }

        /// <summary>
        /// The IsUpdating check returns at once if another Apply is still in progress.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e) {
            if (IsUpdating)
                return;
            // Holds the Int32 returned by the service, which is shown in the confirmation message
            // after the call.
            Int32 i = 0;
            try {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                lock (so_isUpdating) {
                    _isUpdating = true;
                }
                WirelessSvcClient<IProfileLoaderService> svc = null;
                // A failed lookup and a null client both become exceptions here, so both are
                // logged by the catch below and no update is sent.
                try {
                    svc = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProfileLoaderService>();
                }
                catch {
                    throw new NotImplementedException("IProfileLoaderService does not implemented.");
                }
                if (svc == null) {
                    throw new NotImplementedException("IProfileLoaderService does not implemented.");
                }
                CommissionProfileExpressUpdateSchema schema = new CommissionProfileExpressUpdateSchema();
                CommissionProfileExpressUpdateSchema.CommissionProfileExpressUpdateRow row = schema.CommissionProfileExpressUpdate.NewCommissionProfileExpressUpdateRow();
                // Mode takes the operation's ID, so ADD sends 1 even though it is the third entry.
                row.Mode = ((ComboItem)cmbOperations.SelectedItem).ID;
                row.CommissionItemID = ((ComboItem)cmbCommItems.SelectedItem).ID;
                row.MarketIDList = cmbMarkets.SelectedRecords;
                // Plan groups are sent only in service plan mode. For plan options,
                // ServicePlanGroupIdList is left unset on the row.
                if (this.cmbCommItems.SelectedIndex == 0) {
                    row.ServicePlanGroupIdList = cmbPlanGroup.SelectedRecords;
                }
                row.ServiceItemIdList = cmbServicePlan.SelectedRecords;
                row.ContractTermIDList = cmbContractTerm.SelectedRecords;
                row.ContractTypeIdList = cmbContractType.SelectedRecords;
                row.MonthlyFeeFrom = (Double)uceFrom.Value;
                row.MonthlyFeeTo = (Double)uceTo.Value;
                row.CommissionTypeId = ((ComboItem)this.cmbCommissionTypes.SelectedItem).ID;
                row.CommissionValue = (Double)uceValue.Value;
                row.CarrierID = _carrier.Identity;
                row.SubDealerCommissionProfileID = _profileID;
                schema.CommissionProfileExpressUpdate.AddCommissionProfileExpressUpdateRow(row);
                // Exactly one row is added to the schema, and the whole schema goes to the service
                // in a single call.
                i = svc.ServiceOperation<Int32>(o => {
                    return o.CommissionProfileExpressUpdate(schema);
                });
                _isWasCallUpdate = true;
            }
            catch (Exception ex) {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                lock (so_isUpdating) {
                    _isUpdating = false;
                }
                Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
            finally {
                // Runs on success and on failure, clearing the flag and restoring the cursor
                // before the message box is shown.
                lock (so_isUpdating) {
                    _isUpdating = false;
                }
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Answering anything but Yes closes the form. Yes keeps it open so another update can
            // be applied with the same filters.
            if (MessageBox.Show(String.Format(ResManager.GetString(ResourceMessage.InformUpdateCountLabel), i), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                this.Close();
            }
        }
        
        /// <summary>
        /// The same button is also the form's CancelButton with DialogResult Cancel, so pressing
        /// Escape behaves the same way.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

    }
}

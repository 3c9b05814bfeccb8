/*
 * Loads a carrier's details into the form's trees and grids and moves the validation settings tab
 * between its controls and the carrier's validation entities. LoadCarriersTree fills the carrier
 * list. LoadChilds then fills every dependent tree and grid for one carrier id, using
 * ServicePlanManager for data and ServicePlanManagerHelper.GetTable to turn entity arrays into
 * DataTables bound to the grids. The validation tab works on a list of CarrierValidationEntity
 * items read through CarrierDataValidationProcesses.GetContext. SaveValidationValues writes the
 * control values into that list and sends it back with Modify. IsValidationTabModified compares
 * the same fifteen control values against the list without changing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreVex.DataValidation.Carrier.Entities;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.UIP.ServicePlanManagements;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using WirelessClient;
using Carrier = MelreVex.Wireless.Business2.ServicePlanManagements.Carrier;
using FLCollection = BusinessBase.FLCollection;
using TransportFacade = MelreVex.Wireless.Client.TransportFacade;
using UltraGridColumn = Infragistics.Win.UltraWinGrid.UltraGridColumn;
using User = MelreVex.Wireless.Business.User;
using UserControl = System.Windows.Forms.UserControl;
using UltraGridHelper = WirelessClient.Manage.Admin.UserManagement.UltraGridHelper;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	public partial class  CarriersForm : WirelessBaseForm
	{
        /// <summary>
        /// Builds the note-status drop-down once per grid layout; the key check means a later call
        /// with a different addEmptyItem leaves the existing list as it was. The optional "any"
        /// entry has the integer -1 as its data value, while the three statuses use their English
        /// text as data values and localized text for display.
        /// </summary>
        private void SetNoteStatusesValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
        {
            if (!column.Band.Layout.ValueLists.Exists(NOTESTATUSES_VALUE_LIST_KEY))
            {
                ValueList list = column.Band.Layout.ValueLists.Add(NOTESTATUSES_VALUE_LIST_KEY);
                if (addEmptyItem)
                {
                    list.ValueListItems.Add(-1, GetLocalizedString("valList_Any"));
                }
                list.ValueListItems.Add("Open", GetLocalizedString("NoteStatuses_Open"));
                list.ValueListItems.Add("In-Progress", GetLocalizedString("NoteStatuses_InProgress"));
                list.ValueListItems.Add("Closed", GetLocalizedString("NoteStatuses_Closed"));
                UltraGridHelper.SetColumnValueList(grid, column, NOTESTATUSES_VALUE_LIST_KEY, ValueListType.Combobox);
            }
        }


        /// <summary>
        /// Builds the assignee drop-down once per layout, filled from the user list the service
        /// returns. An optional first entry with data value -1 goes before the users.
        /// </summary>
        private void SetAssignToValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
        {
            if (!column.Band.Layout.ValueLists.Exists(ASSIGNEDTO_VALUE_LIST_KEY))
            {
                ValueList list = column.Band.Layout.ValueLists.Add(ASSIGNEDTO_VALUE_LIST_KEY);
                if (addEmptyItem)
                {
                    list.ValueListItems.Add(-1, GetLocalizedString("AssignTo_EntryUser"));
                }
                // The query is sent as a "Users" item carrying a User template with Active set to
                // true, and the reply is read back under the same "Users" key.
                ServiceMessage msg = new ServiceMessage();
                User user = new User();
                user.Active = true;

                msg.AddQuery("Users", user);

                FLCollection flcol = (FLCollection)TransportFacade.GetItems(msg, null).GetValue("Users");

                // Each user becomes one item with the user ID as the stored value and the user
                // name as the displayed text, in the order the service returns them.
                foreach (User u in flcol)
                {
                    list.ValueListItems.Add(u.ID, u.Name);
                }
                UltraGridHelper.SetColumnValueList(grid, column, ASSIGNEDTO_VALUE_LIST_KEY, ValueListType.Combobox);
            }
        }

        /// <summary>
        /// Refreshes every child view of the selected carrier from the same carrier id.
        /// </summary>
        private void LoadChilds(int carrierId)
        {
            // The root name must be localized before LoadMarketsTree runs, because that method
            // uses it as the text of the markets root node.
            MARKETS_ROOT_NAME = GetLocalizedString("root_Markets");
			LoadMarketsTree(carrierId);
			LoadContractTypesGrid(carrierId);
            LoadContractTermsGrid(carrierId);
            LoadCommissionTypesGrid(carrierId);
            LoadDealerCodesGrid(carrierId);
            LoadNoteRulesGrid(carrierId);
            LoadChargebackRulesGrid(carrierId);
            LoadDataValidation();
        }

        /// <summary>
        /// Makes a carrier tree node with no key, the carrier object in Tag so selection handlers
        /// can read it back, the first image of imageList1 as its icon, and gray text when the
        /// carrier is inactive.
        /// </summary>
        private UltraTreeNode CreateCarrierNode(Carrier carrier)
        {
            string text = GetCarrierNodeText(carrier);
            UltraTreeNode carrierNode = new UltraTreeNode(null, text);
            carrierNode.Tag = carrier;
            carrierNode.LeftImages.Add(imageList1.Images[0]);
            if (!carrier.IsActive)
                carrierNode.Override.NodeAppearance.ForeColor = Color.Gray;
            return carrierNode;
        }

        private string GetCarrierNodeText(Carrier carrier)
        {
            string text;
            if (AdminMode)
                text = carrier.Name;
            else
                text = carrier.Name;
            return text;
        }
        private string GetCarrierNodeText(string carrierName, string carrierRefNumber)
        {
            string text;
            if (AdminMode)
            {
                string deRefNum = carrierRefNumber.Length > 0 ? " [" + carrierRefNumber + "]" : "";
                text = carrierName;
            }
            else
                text = carrierName;
            return text;
        }

        /// <summary>
        /// Rebuilds the carrier tree from scratch under a single root node and stores the full
        /// carrier array in the carriers field, including carriers that the filter hides.
        /// </summary>
        private void LoadCarriersTree()
        {
            // BeginUpdate and EndUpdate stop the tree from repainting while nodes are cleared and
            // added one by one.
            CarriersTree.TreeControl.BeginUpdate();
            CarriersTree.TreeControl.Nodes.Clear();
            UltraTreeNode carriersNode = CarriersTree.TreeControl.Nodes.Add();
            carriersNode.Text = CARRIERS_ROOT_NAME;
            carriers = ServicePlanManager.Instance.GetCarriers();
            for (int i = 0; i < carriers.Length; i++)
            {
                // With the active filter unchecked every carrier is shown; with it checked only
                // carriers whose IsActive is true get a node.
                if (!chActiveFilter.Checked || carriers[i].IsActive)
                    carriersNode.Nodes.Add(CreateCarrierNode(carriers[i]));
            }
            CarriersTree.TreeControl.EndUpdate();
            CarriersTree.TreeControl.ExpandAll();
            // Selecting the root last leaves the tree on the carriers root after every reload, not
            // on a carrier node.
            carriersNode.Selected = true;
        }

        /// <summary>
        /// Adds the reference number in brackets only in admin mode and only when it is not empty;
        /// for example name "North" with reference "12" becomes "North [12]" in admin mode and
        /// stays "North" otherwise.
        /// </summary>
        private string GetMarketNodeText(string name, string marketRefNumber)
        {
            return (AdminMode && marketRefNumber.Length > 0) ? name + " [" + marketRefNumber + "]" : name;
        }

        /// <summary>
        /// The "M" key prefix, and "ST" for store nodes below, keep a market key apart from a store
        /// key even when a market and a store have the same name.
        /// </summary>
        private UltraTreeNode CreateMarketNode(CarrierMarket market)
        {
            UltraTreeNode marketNode = new UltraTreeNode("M" + market.Name, market.Name);
            marketNode.Tag = market;
            marketNode.LeftImages.Add(imageList1.Images[1]);
            return marketNode;
        }

        private UltraTreeNode CreateMarketStoreNode(CarrierMarketStore store)
        {
            UltraTreeNode marketStoreNode = new UltraTreeNode("ST" + store.Store.Name, store.Store.Name);
            marketStoreNode.Tag = store;
            marketStoreNode.LeftImages.Add(imageList1.Images[3]);
            return marketStoreNode;
        }

        /// <summary>
        /// Adds one child node under the given market node for each store the manager returns for
        /// that market, in the returned order.
        /// </summary>
        private void LoadMarketStoreTree(UltraTreeNode marketNode, CarrierMarket market)
        {
            CarrierMarketStore[] stores = ServicePlanManager.Instance.GetMarketStore(market);
            for (int i = 0; i < stores.Length; i++)
            {
                marketNode.Nodes.Add(CreateMarketStoreNode(stores[i]));
            }
        }
        
		/// <summary>
		/// The carrier used to choose the flow comes from GetCurrentCarrier, while the market list
		/// comes from the carrierId argument. The two flow methods receive the new root node and
		/// the market list, and MarketManagedByDealer decides which one fills the tree.
		/// </summary>
		private void LoadMarketsTree(int carrierId)
        {
            Carrier carrier = GetCurrentCarrier();
            List<CarrierMarket> markets = ServicePlanManager.Instance.CarrierMarketGet(carrierId).ToList();
            MarketsTree.TreeControl.BeginUpdate();
            MarketsTree.TreeControl.Nodes.Clear();
            UltraTreeNode marketsNode = new UltraTreeNode();
            marketsNode.Text = MARKETS_ROOT_NAME;
            if (carrier.MarketManagedByDealer)
                StandartLoadMarketTreeFlow(markets, marketsNode);
            else
                MdmLoadMarketTreeFlow(markets, marketsNode);
            MarketsTree.TreeControl.EndUpdate();
            MarketsTree.TreeControl.ExpandAll();
        }

        /// <summary>
        /// Shows the carrier's own contract types together with the system carrier's types in one
        /// table, with the carrier's rows merged into the system rows.
        /// </summary>
        private void LoadContractTypesGrid(int carrierId)
        {
            Carrier carrier = ServicePlanManager.Instance.FindCarrier(carrierId);
            // For a carrier whose SystemCarrierId is -1, contract types with a negative Identity
            // are removed first and the collection is reloaded, so stale entries do not survive
            // into the merge below.
            if (carrier.SystemCarrierId == -1)
            {
                RemoveSysCarriersConractTypes(carrier);
                carrier.ContractTypes.ReloadCollecton(carrier);
            }
            CarrierContractType[] contractTypes = ServicePlanManager.Instance.GetCarrierContractTypesNotCashed(carrierId);
            DataTable table = ServicePlanManagerHelper.GetTable(contractTypes);
            CarrierContractType[] systemContractTypes = ServicePlanManager.Instance.GetSystemCarrierContractTypes(carrier);
            DataTable systemTable = ServicePlanManagerHelper.GetTable(systemContractTypes);
            foreach (CarrierContractType systemType in systemContractTypes)
            {
                // Marks default system types in the table. Single quotes are doubled because the
                // name goes inside a quoted DataTable.Select filter: a name O'Hara gives the
                // filter Name = 'O''Hara'. A null name formats as an empty string, giving Name =
                // ''.
                if (systemType.IsDefault)
                {
                    string escapedName = systemType.Name == null ? null : systemType.Name.Replace("'", "''");
                    foreach (DataRow row in systemTable.Select(string.Format("Name = '{0}'", escapedName)))
                    {
                        row["IsDefault"] = true;
                    }
                }
            }
            // The freshly loaded types are also merged into the carrier's in-memory collection, so
            // it matches what the grid shows.
            carrier.ContractTypes.Merge(contractTypes);
            // DataTable.Merge updates rows with the same primary key and appends the rest, so
            // carrier rows either override or extend the system rows.
            systemTable.Merge(table);
            // AcceptChanges sets every row to Unchanged, so the IsDefault flags and merged rows do
            // not look like user edits; only changes made in the grid afterwards are tracked.
            systemTable.AcceptChanges();
            ContractTypesGrid.GridControl.DataSource = systemTable;
        }

        /// <summary>
        /// Collects the carrier's contract types with a negative Identity into an array and removes
        /// them through the manager. The false argument is passed through unchanged.
        /// </summary>
        private void RemoveSysCarriersConractTypes(Carrier carrier)
        {
            ArrayList removingList = new ArrayList();
            foreach (CarrierContractType item in carrier.ContractTypes.ContractTypes)
            {
                if (item.Identity < 0)
                {
                    removingList.Add(item);
                }
            }
            ServicePlanManager.Instance.RemoveCarrierContractType(
                 (CarrierContractType[])removingList.ToArray(typeof(CarrierContractType)), false);
        }

        /// <summary>
        /// Binds the carrier's contract terms with all rows marked Unchanged, so the table's change
        /// tracking only reflects edits made after loading.
        /// </summary>
        private void LoadContractTermsGrid(int carrierId)
        {
            CarrierContractTerm[] contractTerms = ServicePlanManager.Instance.GetCarrierContractTerms(carrierId);
            DataTable contractTermstable = ServicePlanManagerHelper.GetTable(contractTerms);
            contractTermstable.AcceptChanges();
            ContractTermsGrid.GridControl.DataSource = contractTermstable;
        }

        /// <summary>
        /// Lists all system commission types and merges the carrier's own commission type rows into
        /// that table before binding, so rows with the same key take the carrier's values.
        /// </summary>
        private void LoadCommissionTypesGrid(int carrierId)
        {
			CarrierCommissionType[] commissionTypes = ServicePlanManager.Instance.GetCarrierCommissionTypes(carrierId);
            DataTable commissionTypesTable = ServicePlanManagerHelper.GetTable(commissionTypes);
			CommissionType[] systemCommissionTypes = ServicePlanManager.Instance.GetSystemCommissionTypes();
			DataTable systemCommissionTypesTable = ServicePlanManagerHelper.GetTable(systemCommissionTypes);			
			systemCommissionTypesTable.Merge(commissionTypesTable);

            systemCommissionTypesTable.AcceptChanges();
			CommissionTypesGrid.GridControl.DataSource = systemCommissionTypesTable;
        }

        /// <summary>
        /// Binds the dealer codes first and only then calls AssingStoresValueLists, so that call
        /// runs against the grid already bound to the new table.
        /// </summary>
        private void LoadDealerCodesGrid(int carrierId)
        {
            CarrierDealerCode[] dealerCodes = ServicePlanManager.Instance.GetCarrierDealerCodes(carrierId);
            DataTable dealerCodesTable = ServicePlanManagerHelper.GetTable(dealerCodes);
			
            dealerCodesTable.AcceptChanges();
            DealerCodesGrid.GridControl.DataSource = dealerCodesTable;
			
			AssingStoresValueLists();
			
        }

        private void LoadNoteRulesGrid(int carrierId)
        {
            CarrierNoteRule[] noteRules = ServicePlanManager.Instance.GetCarrierNoteRules(carrierId);
            DataTable noteRulesTable = ServicePlanManagerHelper.GetTable(noteRules);
            noteRulesTable.AcceptChanges();
            ActNoteRulesGrid.GridControl.DataSource = noteRulesTable;
        }

        /// <summary>
        /// Binds the chargeback rules, then stores each rule's ID lists in the Tag of the matching
        /// cells. These lists do not go through the DataTable.
        /// </summary>
        private void LoadChargebackRulesGrid(int carrierId)
        {
            ChargebackRule[] chargebackRules = ServicePlanManager.Instance.GetChargebackRules(carrierId);
            DataTable chargebackTable = ServicePlanManagerHelper.GetTable(chargebackRules);
            chargebackTable.AcceptChanges();
            ChargebackGrid.GridControl.DataSource = chargebackTable;
            // Row i is paired with chargebackRules[i], which relies on the grid rows being in the
            // same order as the array right after binding; sorting or filtering the rows before
            // this loop would pair the wrong lists.
            for (int i = 0; i < ChargebackGrid.GridControl.Rows.Count; i++)
            {
                ChargebackGrid.GridControl.Rows[i].Cells["ContractType"].Tag = (List<object>)chargebackRules[i].ContractTypeIDs;
                ChargebackGrid.GridControl.Rows[i].Cells["ContractTerm"].Tag = (List<object>)chargebackRules[i].ContractTermIDs;
                ChargebackGrid.GridControl.Rows[i].Cells["ActivatedPhoneCategory"].Tag = (List<object>)chargebackRules[i].ActivatedPhoneCategoryIDs;
                ChargebackGrid.GridControl.Rows[i].Cells["ActivatedPhone"].Tag = (List<object>)chargebackRules[i].ActivatedPhoneIDs;
                ChargebackGrid.GridControl.Rows[i].Cells["ServicePlanGroup"].Tag = (List<object>)chargebackRules[i].ServicePlanGroupIDs;
                ChargebackGrid.GridControl.Rows[i].Cells["ServicePlan"].Tag = (List<object>)chargebackRules[i].ServicePlanIDs;
            }
        }

        /// <summary>
        /// Resets every validation control to empty or unchecked and sets the input limits: 30 for
        /// ESN and SIM lengths and format text, 10 for phone and PIN code lengths.
        /// </summary>
        private void ClearControlState()
        {
            chkEsnRequired.Checked = false;
            txtEsnMinLength.Value = null;
            txtEsnMinLength.MaxValue = 30;
            txtEsnMaxLength.Value = null;
            txtEsnMaxLength.MaxValue = 30;
            txtEsnFormat.Text = "";
            txtEsnFormat.MaxLength = 30;
            chkUnavailable.Checked = false;
            chkSimRequired.Checked = false;
            txtSimMinLength.Value = null;
            txtSimMinLength.MaxValue = 30;
            txtSimMaxLength.Value = null;
            txtSimMaxLength.MaxValue = 30;
            txtSimFormat.Text = "";
            txtSimFormat.MaxLength = 30;
            chkPhoneRequired.Checked = false;
            txtPhoneMinLength.Value = null;
            txtPhoneMinLength.MaxValue = 10;
            txtPhoneMaxLength.Value = null;
            txtPhoneMaxLength.MaxValue = 10;
            chkPinCodeRequired.Checked = false;
            txtPinCodeMinLength.Value = null;
            txtPinCodeMinLength.MaxValue = 10;
            txtPinCodeMaxLength.Value = null;
            txtPinCodeMaxLength.MaxValue = 10;
            
        }

        /// <summary>
        /// Returns a list of the carrier's validation entities, skipping any other objects in the
        /// context array. A null array gives an empty list, so callers can always add new entities
        /// to it.
        /// </summary>
        private List<object> GetValidationItems()
        {
            object[] validationItems;
            CarrierDataValidationProcesses.GetContext(CurrentCarrier, out validationItems);

            List<object> res = new List<object>();

            if (validationItems != null)
                foreach (object item in validationItems)
                    if (item is CarrierValidationEntity)
                        res.Add(item);
            return res;
        }

        /// <summary>
        /// Writes the fifteen control values into the entity list and sends the whole list, updated
        /// and new entities together, to Modify. Checkboxes are stored as "True" or "False" through
        /// bool.ToString, and empty numeric editors as "". The control and context pairs here must
        /// match those in IsValidationTabModified, or a saved change would go unnoticed there.
        /// </summary>
        private void SaveValidationValues()
        {
            List<object> items = GetValidationItems();
            SetValidationValue(CarrierControlContext.ESN, CarrierValidationContext.Required, chkEsnRequired.Checked.ToString(), items);
            SetValidationValue(CarrierControlContext.ESN, CarrierValidationContext.MinLength, txtEsnMinLength.Value, items);
            SetValidationValue(CarrierControlContext.ESN, CarrierValidationContext.MaxLength, txtEsnMaxLength.Value, items);
            SetValidationValue(CarrierControlContext.ESN, CarrierValidationContext.Format, txtEsnFormat.Text, items);
            SetValidationValue(CarrierControlContext.SIM, CarrierValidationContext.Unavailable, chkUnavailable.Checked.ToString(), items);
            SetValidationValue(CarrierControlContext.SIM, CarrierValidationContext.Required, chkSimRequired.Checked.ToString(), items);
            SetValidationValue(CarrierControlContext.SIM, CarrierValidationContext.MinLength, txtSimMinLength.Value, items);
            SetValidationValue(CarrierControlContext.SIM, CarrierValidationContext.MaxLength, txtSimMaxLength.Value, items);
            SetValidationValue(CarrierControlContext.SIM, CarrierValidationContext.Format, txtSimFormat.Text, items);
            SetValidationValue(CarrierControlContext.Phone, CarrierValidationContext.Required, chkPhoneRequired.Checked.ToString(), items);
            SetValidationValue(CarrierControlContext.Phone, CarrierValidationContext.MinLength, txtPhoneMinLength.Value, items);
            SetValidationValue(CarrierControlContext.Phone, CarrierValidationContext.MaxLength, txtPhoneMaxLength.Value, items);
            SetValidationValue(CarrierControlContext.PinCode, CarrierValidationContext.Required, chkPinCodeRequired.Checked.ToString(), items);
            SetValidationValue(CarrierControlContext.PinCode, CarrierValidationContext.MinLength, txtPinCodeMinLength.Value, items);
            SetValidationValue(CarrierControlContext.PinCode, CarrierValidationContext.MaxLength, txtPinCodeMaxLength.Value, items);

            CarrierDataValidationProcesses.Modify(CurrentCarrier, items.ToArray());            
            
        }

        /// <summary>
        /// Used for numeric editor values of type object; a null value is stored as an empty
        /// string, and anything else as its ToString text.
        /// </summary>
        private void SetValidationValue(CarrierControlContext groupContext, CarrierValidationContext itemContext, object value, List<object> items)
        {
            if (value != null)
                SetValidationValue(groupContext, itemContext, value.ToString(), items);
            else
                SetValidationValue(groupContext, itemContext, "", items);

        }

        /// <summary>
        /// Updates the entity for the pair if one exists, otherwise creates one with the value and
        /// adds it to the list, so each pair ends up with exactly one entity in the list passed to
        /// Modify.
        /// </summary>
        private void SetValidationValue(CarrierControlContext groupContext, CarrierValidationContext itemContext, string value, List<object> items)
        {
            CarrierValidationEntity val = GetValidationValueItem(groupContext, itemContext, items);
            if (val == null)
            {
                val = new CarrierValidationEntity(Guid.Empty, groupContext, itemContext, value);
                items.Add(val);
            }
            else
                val.ValidationData = value;
        }

        /// <summary>
        /// Returns the first entity matching both contexts, or null. The foreach casts each
        /// element, which holds because the list only receives CarrierValidationEntity items from
        /// GetValidationItems and SetValidationValue.
        /// </summary>
        private CarrierValidationEntity GetValidationValueItem(CarrierControlContext groupContext, CarrierValidationContext itemContext, List<object> items)
        {
            foreach (CarrierValidationEntity item in items)
            {
                if (item.ControlContext == groupContext && item.ValidationContext == itemContext)
                    return item;
            }
            return null;
        }

        private string AdjustNull(object v)
        {
            if (v == null) return ""; else return v.ToString();
        }

        /// <summary>
        /// Compares a control value with its stored entity as text, with null read as "". With an
        /// entity, any text difference counts; for example a stored "5" and an editor value of 5
        /// give "5", so the value is not modified.
        /// </summary>
        private bool IsValidationValueModified(CarrierControlContext groupContext, CarrierValidationContext itemContext, object value, List<object> items)
        {
            CarrierValidationEntity item = GetValidationValueItem(groupContext, itemContext, items);
            string v = AdjustNull(value);
            // Without an entity, an empty value or an unchecked box ("False") matches the default
            // state and is not a change; "True" or any other non-empty text is.
            if (item == null)
            {
                //A new entity counts as modified when the value is not empty and not an unchecked box
                return v.Length > 0 && !(v.ToLower() == "false");
            }
            else
                return item.ValidationData != v;
        }

        /// <summary>
        /// Checks the same fifteen pairs in the same order as SaveValidationValues and returns true
        /// at the first difference, so later pairs are not compared once one has changed. The
        /// method only reads the list and does not change any entity.
        /// </summary>
        private bool IsValidationTabModified()
        {
            List<object> items = GetValidationItems();
            if (IsValidationValueModified(CarrierControlContext.ESN, CarrierValidationContext.Required, chkEsnRequired.Checked.ToString(), items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.ESN, CarrierValidationContext.MinLength, txtEsnMinLength.Value, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.ESN, CarrierValidationContext.MaxLength, txtEsnMaxLength.Value, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.ESN, CarrierValidationContext.Format, txtEsnFormat.Text, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.SIM, CarrierValidationContext.Unavailable, chkUnavailable.Checked.ToString(), items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.SIM, CarrierValidationContext.Required, chkSimRequired.Checked.ToString(), items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.SIM, CarrierValidationContext.MinLength, txtSimMinLength.Value, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.SIM, CarrierValidationContext.MaxLength, txtSimMaxLength.Value, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.SIM, CarrierValidationContext.Format, txtSimFormat.Text, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.Phone, CarrierValidationContext.Required, chkPhoneRequired.Checked.ToString(), items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.Phone, CarrierValidationContext.MinLength, txtPhoneMinLength.Value, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.Phone, CarrierValidationContext.MaxLength, txtPhoneMaxLength.Value, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.PinCode, CarrierValidationContext.Required, chkPinCodeRequired.Checked.ToString(), items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.PinCode, CarrierValidationContext.MinLength, txtPinCodeMinLength.Value, items))
                return true;
            if (IsValidationValueModified(CarrierControlContext.PinCode, CarrierValidationContext.MaxLength, txtPinCodeMaxLength.Value, items))
                return true;

            return false;
        }
	}
}

/*
 * Fills the chargeback grid's multi-select combo editors and builds the columns and drop-down
 * value lists for the carrier form's contract terms, commission types and activation note rules
 * grids. Each chargeback click handler reads the active cell and takes the ids already chosen from
 * that cell's Tag, where an empty list means every item is checked. It then clears the combo and
 * adds the current carrier's active options. The phone and plan handlers narrow their choices by
 * the ids stored on the cell just to their left, so the category and group columns must sit
 * directly before them. The value-list builders key each list by a form constant on the band
 * layout; some rebuild the list on every call while others keep the first one built, and plan and
 * plan-option data are fetched from the server once and cached in form fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.Properties;
using Resources = MelreVex.Wireless.UIP.Properties.Resources;
using BusinessBase;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using WirelessClient;
using UltraGridHelper = WirelessClient.Manage.Admin.UserManagement.UltraGridHelper;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	public partial class CarriersForm : WirelessClient.WirelessBaseForm
	{
		#region Chargeback grid manhandling

		/// <summary>
		/// Lists the system contract types first, then the current carrier's active types, each
		/// checked by the cell's Tag. Example: a Tag holding {3} checks only the item whose
		/// Identity is 3, while a null or empty Tag checks every item.
		/// </summary>
		private void ChargebackGrid_ContractTypes_Click(object sender, EditorButtonEventArgs e)
		{
			var ultraGridRow = ChargebackGrid.GridControl.ActiveRow;
			var activeCell = ChargebackGrid.GridControl.ActiveCell;
			// A missing Tag, or one that is not a List<object>, becomes an empty list, which the
			// checks below read as "all selected".
			var checkedValues = activeCell.Tag as List<object> ?? new List<object>();

			ultraGridRow.Cells.IndexOf(activeCell);
			var comboControl = activeCell.EditorComponentResolved as MultiComboControl2;

			// System contract types are added even with no carrier loaded; the other handlers
			// leave the combo untouched in that case.
			var contractTermTypes = ServicePlanManager.Instance.GetSystemContractTypes();

			comboControl.Clear();

			foreach (var contractType in contractTermTypes)
				comboControl.AddItem(contractType.Name, contractType.Identity,
					checkedValues.Count == 0 || checkedValues.Exists(x => (int)x == contractType.Identity), null);



			if (CurrentCarrier != null)
			{
				// Carrier types come from the NotCashed call, and only the active ones are
				// offered.
				var carrierContractTypes =
						   ServicePlanManager.Instance.GetCarrierContractTypesNotCashed(CurrentCarrier.Identity);
				foreach (var contractType in carrierContractTypes)
				{
					if (contractType.IsActive)
						comboControl.AddItem(contractType.Name, contractType.Identity,
							checkedValues.Count == 0 || checkedValues.Exists(x => (int)x == contractType.Identity), null);
				}
			}
		}

		/// <summary>
		/// Lists the carrier's active contract terms, shown by their Term number and valued by
		/// Identity; with no current carrier the combo is not cleared and keeps its previous items.
		/// </summary>
		private void ChargebackGrid_ContractTerms_Click(object sender, EditorButtonEventArgs e)
		{
			var ultraGridRow = ChargebackGrid.GridControl.ActiveRow;
			var activeCell = ChargebackGrid.GridControl.ActiveCell;

			ultraGridRow.Cells.IndexOf(activeCell);
			var checkedValues = activeCell.Tag as List<object> ?? new List<object>();

			var comboControl = activeCell.EditorComponentResolved as MultiComboControl2;

			if (CurrentCarrier != null)
			{
				comboControl.Clear();
				var carrierCT = ServicePlanManager.Instance.GetCarrierContractTerms(CurrentCarrier.Identity);
				foreach (var contractTerm in carrierCT)
				{
					if (contractTerm.IsActive)
						comboControl.AddItem(contractTerm.Term.ToString(), contractTerm.Identity,
							checkedValues.Count == 0 || checkedValues.Exists(x => (int)x == contractTerm.Identity), null);
				}
			}
		}

		/// <summary>
		/// Offers every row of the client dataset's phone category table as long as a carrier is
		/// loaded; the list itself does not depend on which carrier it is.
		/// </summary>
		private void ChargebackGrid_ActivatePhoneCategory_Click(object sender, EditorButtonEventArgs e)
		{
			var ultraGridRow = ChargebackGrid.GridControl.ActiveRow;
			var activeCell = ChargebackGrid.GridControl.ActiveCell;

			ultraGridRow.Cells.IndexOf(activeCell);
			var checkedValues = activeCell.Tag as List<object> ?? new List<object>();

			var comboControl = activeCell.EditorComponentResolved as MultiComboControl2;

			if (CurrentCarrier != null)
			{
				comboControl.Clear();
				// The ID column is unboxed to int for the comparison, so its values must be ints.
				foreach (DataRow dr in ApplicationClient.dataset.ps_Categories.Rows)
					comboControl.AddItem((string)dr["CategoryFullName"], dr["ID"],
						checkedValues.Count == 0 || checkedValues.Exists(x => (int)x == (int)dr["ID"]), null);
			}
		}

		/// <summary>
		/// Fetches the current store's products in the background and lists only those whose
		/// CategoryCode is among the categories checked in the cell to the left.
		/// </summary>
		private void ChargebackGrid_ActivatedPhone_Click(object sender, EditorButtonEventArgs e)
		{
			var ultraGridRow = ChargebackGrid.GridControl.ActiveRow;
			var activeCell = ChargebackGrid.GridControl.ActiveCell;

			var activeCellIndex = ultraGridRow.Cells.IndexOf(activeCell);
			var checkedValues = activeCell.Tag as List<object> ?? new List<object>();

			// parent category is always directly before
			var categoryIndex = activeCellIndex - 1;
			// Example: with the phone cell at index 5, the category filter is read from the Tag of
			// cell 4.
			var cellCategory = ultraGridRow.Cells[categoryIndex];
			var checkedValuesCategory = cellCategory.Tag as List<object> ?? new List<object>();

			var comboControl = activeCell.EditorComponentResolved as MultiComboControl2;

			if (CurrentCarrier != null)
			{
				comboControl.Clear();
				// The query is filed under the "Products" key, and the response is read back under
				// the same key.
				var productParam = new Ps_ProductsItem();
				productParam.StoreId = ApplicationClient.GetCurrentStoreIdentity();
				productParam.SystemCategory = 1;
				productParam.Active = "Y";

				ServiceMessage sm = new ServiceMessage();
				sm.AddQuery("Products", productParam);

				// The label stays visible until the UI-thread callback hides it, which happens
				// whether or not the call succeeded.
				comboControl.ShowLoadingLabel();
				// The server call runs on a thread-pool thread so the form stays responsive; all
				// combo updates are sent back to the UI thread through BeginInvoke.
				System.Threading.ThreadPool.QueueUserWorkItem(x =>
				{
					FLCollection arr = null;
					try
					{
						sm = TransportFacade.GetItems(sm);
						arr = (FLCollection)sm.GetValue("Products");
					}
					catch (Exception)
					{
						arr = null;
					}
					try
					{
						// BeginInvoke throws InvalidOperationException when the form has no window
						// handle, for example after it is closed; the empty catch drops the update
						// in that case.
						BeginInvoke((MethodInvoker)delegate
						{
							comboControl.HideLoadingLabel();
							if (arr == null)
								return;
							foreach (Ps_ProductsItem pi in arr)
							{
								// An empty category selection lets every product through;
								// otherwise, with categories {2, 7} checked, only products with
								// CategoryCode 2 or 7 are added. The CategoryCode goes in as the
								// item's extra value.
								if (checkedValuesCategory.Count == 0 || checkedValuesCategory.Exists(id => (int)id == (int)pi.CategoryCode))
									comboControl.AddItem(pi.FullDescription, pi.ID,
										checkedValues.Count == 0 || checkedValues.Exists(id => (int)id == pi.ID), pi.CategoryCode);
							}
						});
					}
					catch (InvalidOperationException)
					{
					}
				});
			}
		}


		/// <summary>
		/// Reads the groups from the in-memory CurrentCarrier rather than calling the server, and
		/// offers only the active ones.
		/// </summary>
		private void ChargebackGrid_PlanGroups_Click(object sender, EditorButtonEventArgs e)
		{
			var ultraGridRow = ChargebackGrid.GridControl.ActiveRow;
			var activeCell = ChargebackGrid.GridControl.ActiveCell;

			ultraGridRow.Cells.IndexOf(activeCell);
			var checkedValues = activeCell.Tag as List<object> ?? new List<object>();

			var comboControl = activeCell.EditorComponentResolved as MultiComboControl2;

			if (CurrentCarrier != null)
			{
				comboControl.Clear();
				foreach (ServicePlanGroup servicePlanGroup in CurrentCarrier.ServicePlanGroups.Groups)
				{
					if (servicePlanGroup.IsActive)
					{
						comboControl.AddItem(servicePlanGroup.Name, servicePlanGroup.Identity,
									checkedValues.Count == 0 || checkedValues.Exists(id => (int)id == servicePlanGroup.Identity), null);
					}
				}
			}
		}

		/// <summary>
		/// Lists the active plans of the groups checked in the cell to the left, or of all groups
		/// when none are checked. The "C" format follows the current culture: group "Basic", plan
		/// "Talk" and fee 30 give "Basic-&gt;Talk($30.00)" under a US culture.
		/// </summary>
		private void ChargebackGrid_Plans_Click(object sender, EditorButtonEventArgs e)
		{
			var ultraGridRow = ChargebackGrid.GridControl.ActiveRow;
			var activeCell = ChargebackGrid.GridControl.ActiveCell;

			var activeCellIndex = ultraGridRow.Cells.IndexOf(activeCell);
			var checkedValues = activeCell.Tag as List<object> ?? new List<object>();

			// parent group is always directly before
			var groupIndex = activeCellIndex - 1;
			// Example: with the plan cell at index 4, the group filter comes from the Tag of cell
			// 3.
			var cellGroup = ultraGridRow.Cells[groupIndex];
			var checkedGroupValues = cellGroup.Tag as List<object> ?? new List<object>();

			var comboControl = activeCell.EditorComponentResolved as MultiComboControl2;
			if (CurrentCarrier != null)
			{
				comboControl.Clear();
				foreach (ServicePlanGroup servicePlanGroup in CurrentCarrier.ServicePlanGroups.Groups)
				{
					// Here the group's IsActive flag is not checked; only each plan's IsActive is.
					if (checkedGroupValues.Count == 0 || checkedGroupValues.Exists(id => (int)id == servicePlanGroup.Identity))
					{
						foreach (ServicePlan item in servicePlanGroup.GroupServicePlans.ServicePlans)
						{
							if (item.IsActive)
								comboControl.AddItem(servicePlanGroup.Name + "->" + item.ServicePlanName + "(" +
									item.MonthlyFee.ToString("C") + ")", item.Identity,
									checkedValues.Count == 0 || checkedValues.Exists(x => (int)x == item.Identity), null);
						}
					}
				}
			}
		}
		#endregion


		#region Init Grids

		/// <summary>
		/// Columns are added after FormatGrid applies the admin-mode layout, and UpdateRowsFlags
		/// runs last, once every column exists.
		/// </summary>
		private void InitContractTermsGrid()
		{
			ContractTermsGrid.KeyField = "Term";
			ContractTermsGrid.FormatGrid(AdminMode);
			ContractTermsGrid.CreateTermColumn("Term", GetLocalizedString("ContractTypesGrid_Term"));
			ContractTermsGrid.CreateReferenceColumn("ReferenceNumber", GetLocalizedString("ContractTerms_RefNumber"), AdminMode);
			ContractTermsGrid.CreateActiveColumn("IsActive", GetLocalizedString("ContractTerms_Active"));
			ContractTermsGrid.CreateDefaultColumn("IsDefault", GetLocalizedString("ContractTerms_Default"));
			ContractTermsGrid.UpdateRowsFlags();
		}

		/// <summary>
		/// Follows the same order as the contract terms grid, but rows are keyed by Name.
		/// </summary>
		private void InitCommitionTypesGrid()
		{
			CommissionTypesGrid.KeyField = "Name";
			CommissionTypesGrid.FormatGrid(AdminMode);
			CommissionTypesGrid.CreateNameColumn("Name", GetLocalizedString("CommissionTypesGrid_Name"));
			CommissionTypesGrid.CreateReferenceColumn("ReferenceNumber", GetLocalizedString("CommissionTypesGrid_RefNumber"), AdminMode);
			CommissionTypesGrid.CreateActiveColumn("IsActive", GetLocalizedString("CommissionTypesGrid_Active"));
			CommissionTypesGrid.UpdateRowsFlags();
		}

		/// <summary>
		/// Turning auto-fit off lets this wide grid keep each column's own width instead of
		/// squeezing all of them into view.
		/// </summary>
		private void InitActNoteRulesGrid()
		{
			ActNoteRulesGrid.KeyField = "";
			ActNoteRulesGrid.FormatGrid(AdminMode);
			ActNoteRulesGrid.GridControl.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

			// Passing true adds an "Any" item with value -1; the note type, priority and status
			// lists are built without it.
			SetContractTypesValueList(ActNoteRulesGrid.CreateValueListColumn("ContractTypeId", GetLocalizedString("ActNoteRulesGrid_ContractType")), ActNoteRulesGrid.GridControl, true);
			SetContractTermsValueList(ActNoteRulesGrid.CreateValueListColumn("TermId", GetLocalizedString("ActNoteRulesGrid_ContractTerm")), ActNoteRulesGrid.GridControl, true);
			ActNoteRulesGrid.CreateProductIdColumn("ProductId", GetLocalizedString("ActNoteRulesGrid_ActivatedPhone"));
			// ProductId and Lookup get the same caption text.
			ActNoteRulesGrid.CreateLookupColumn("Lookup", GetLocalizedString("ActNoteRulesGrid_ActivatedPhone"));
			ActNoteRulesGrid.CreatePhoneDescriptionColumn("PhoneDescription", GetLocalizedString("ActNoteRulesGrid_PhoneDescription"));
			SetPlansValueList(ActNoteRulesGrid.CreateValueListColumn("PlanId", GetLocalizedString("ActNoteRulesGrid_Plan")), ActNoteRulesGrid.GridControl, true);
			SetPlanOptionsValueList(ActNoteRulesGrid.CreateValueListColumn("PlanOptionId", GetLocalizedString("ActNoteRulesGrid_PlanOption")), ActNoteRulesGrid.GridControl, true);
			SetNoteTypesValueList(ActNoteRulesGrid.CreateValueListColumn("Notetype", GetLocalizedString("ActNoteRulesGrid_Type")), ActNoteRulesGrid.GridControl, false);
			SetPrioritiesValueList(ActNoteRulesGrid.CreateValueListColumn("Priority", GetLocalizedString("ActNoteRulesGrid_Priority")), ActNoteRulesGrid.GridControl, false);
			ActNoteRulesGrid.CreateDaysColumn("Days", GetLocalizedString("ActNoteRules_DueDate"));
			SetAssignToValueList(ActNoteRulesGrid.CreateValueListColumn("AssignedUserID", GetLocalizedString("ActNoteRulesGrid_AssignedTo")), ActNoteRulesGrid.GridControl, true);
			SetNoteStatusesValueList(ActNoteRulesGrid.CreateValueListColumn("Status", GetLocalizedString("ActNoteRulesGrid_NoteStatus")), ActNoteRulesGrid.GridControl, false);
			ActNoteRulesGrid.CreateNotesColumn("TextOfNote", GetLocalizedString("ActNoteRulesGrid_TextOfNote"));
			ActNoteRulesGrid.UpdateRowsFlags();
			// Button images depend on the Lookup values already in the rows, so this runs only
			// after the columns are built.
			UpdateActNoteRulesGridButtons();
		}

		/// <summary>
		/// Gives each row's Lookup button the first image when the cell shows the localized
		/// "const_Any" text and the second image otherwise; BeginUpdate and EndUpdate hold back
		/// repainting while every row is changed.
		/// </summary>
		private void UpdateActNoteRulesGridButtons()
		{
			ActNoteRulesGrid.GridControl.BeginUpdate();
			string value = Resources.ResourceManager.GetString("const_Any");
			foreach (UltraGridRow row in ActNoteRulesGrid.GridControl.Rows)
			{
				if (row.Cells["Lookup"].Value.ToString() == value)
				{
					row.Cells["Lookup"].ButtonAppearance.Image = imageList2.Images[0];
				}
				else
				{
					row.Cells["Lookup"].ButtonAppearance.Image = imageList2.Images[1];
				}
			}
			ActNoteRulesGrid.GridControl.EndUpdate();
		}
		#endregion


		#region SetDropDowns


		/// <summary>
		/// Builds the list once per layout: when the key already exists it returns at once, without
		/// refreshing the items or calling AssingStoresValueLists. Only active locations are added,
		/// after an optional "None" entry with value -1, and the list is also kept in
		/// StoresValueList.
		/// </summary>
		private void SetStoresValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
		{
			if (column.Band.Layout.ValueLists.Exists(STORES_VALUE_LIST_KEY))
			{
				return;
			}
			this.StoresValueList = column.Band.Layout.ValueLists.Add(CarriersForm.STORES_VALUE_LIST_KEY);
			if (addEmptyItem)
			{
				this.StoresValueList.ValueListItems.Add(-1, base.GetLocalizedString("valList_None"));
			}
			LocationItem[] locations = this.Locations;
			for (int i = 0; i < locations.Length; i++)
			{
				LocationItem storeItem = locations[i];
				if (storeItem.Active)
				{
					this.StoresValueList.ValueListItems.Add(storeItem.ID, storeItem.DisplayName);
				}
			}
			UltraGridHelper.SetColumnValueList(grid, column, CarriersForm.STORES_VALUE_LIST_KEY, ValueListType.Combobox);
			AssingStoresValueLists();
		}

		/// <summary>
		/// Removes and rebuilds the list on every call so that a change of carrier shows up; it
		/// draws on the same sources as the chargeback contract type handler.
		/// </summary>
		private void SetContractTypesValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
		{
			if (column.Band.Layout.ValueLists.Exists(CONTRACTTYPES_VALUE_LIST_KEY))
			{
				column.Band.Layout.ValueLists.Remove(CONTRACTTYPES_VALUE_LIST_KEY);
			}

			var valList = column.Band.Layout.ValueLists.Add(CarriersForm.CONTRACTTYPES_VALUE_LIST_KEY);

			if (addEmptyItem)
			{
				valList.ValueListItems.Add(-1, base.GetLocalizedString("valList_Any"));
			}

			var arr = ServicePlanManager.Instance.GetSystemContractTypes();
			foreach (var contractTypeItem in arr)
			{
				valList.ValueListItems.Add(contractTypeItem.Identity, contractTypeItem.Name);
			}

			if (CurrentCarrier != null)
			{
				var carrierContractTypes = ServicePlanManager.Instance.GetCarrierContractTypesNotCashed(CurrentCarrier.Identity);
				foreach (var item in carrierContractTypes)
				{
					if (item.IsActive)
						valList.ValueListItems.Add(item.Identity, item.Name);
				}
			}
			UltraGridHelper.SetColumnValueList(grid, column, CarriersForm.CONTRACTTYPES_VALUE_LIST_KEY, ValueListType.Combobox);
		}

		/// <summary>
		/// Without a current carrier, only the optional "Any" entry remains in the list.
		/// </summary>
		private void SetContractTermsValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
		{
			if (column.Band.Layout.ValueLists.Exists(CONTRACTTERMS_VALUE_LIST_KEY))
			{
				column.Band.Layout.ValueLists.Remove(CONTRACTTERMS_VALUE_LIST_KEY);
			}

			var valList = column.Band.Layout.ValueLists.Add(CarriersForm.CONTRACTTERMS_VALUE_LIST_KEY);

			if (addEmptyItem)
			{
				valList.ValueListItems.Add(-1, base.GetLocalizedString("valList_Any"));
			}

			if (CurrentCarrier != null)
			{
				var carrierTerms = ServicePlanManager.Instance.GetCarrierContractTerms(CurrentCarrier.Identity);
				foreach (var item in carrierTerms)
				{
					if (item.IsActive)
						valList.ValueListItems.Add(item.Identity, item.Term.ToString());
				}
			}
			UltraGridHelper.SetColumnValueList(grid, column, CarriersForm.CONTRACTTERMS_VALUE_LIST_KEY, ValueListType.Combobox);
		}

		/// <summary>
		/// Plan groups and plans for all carriers are each fetched once by stored procedure and
		/// cached in form fields; later calls reuse them and filter groups by CarrierID in memory.
		/// </summary>
		private void SetPlansValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
		{
			if (column.Band.Layout.ValueLists.Exists(PLANS_VALUE_LIST_KEY))
			{
				column.Band.Layout.ValueLists.Remove(PLANS_VALUE_LIST_KEY);
			}

			var valList = column.Band.Layout.ValueLists.Add(CarriersForm.PLANS_VALUE_LIST_KEY);

			if (addEmptyItem)
			{
				valList.ValueListItems.Add(-1, base.GetLocalizedString("valList_Any"));
			}

			if (CurrentCarrier != null)
			{
				if (_dsServicePlanGroups == null)
				{
					var request = new wscommon.RequestMessage("sp_execute", "spServicePlanGroup_GetAll");
					request.addReturnTable("ServicePlanGroup");
					var response = wscommon.ResponseMessage.RestoreObject(MelreVex.Wireless.Client.TransportFacade.CallSendToServer(request.ToString()));
					using (_dsServicePlanGroups = new DataSet())
						_dsServicePlanGroups.ReadXml(new System.Xml.XmlTextReader(response.Data, System.Xml.XmlNodeType.Element, null) { XmlResolver = null }, System.Data.XmlReadMode.DiffGram);
				}

				if (_dsServicePlans == null)
				{
					var request = new wscommon.RequestMessage("sp_execute", "sp_ServicePlans_GetAll");
					request.addReturnTable("ServicePlans");
					var response = wscommon.ResponseMessage.RestoreObject(MelreVex.Wireless.Client.TransportFacade.CallSendToServer(request.ToString()));
					using (_dsServicePlans = new DataSet())
						_dsServicePlans.ReadXml(new System.Xml.XmlTextReader(response.Data, System.Xml.XmlNodeType.Element, null) { XmlResolver = null }, System.Data.XmlReadMode.DiffGram);
				}

				foreach (DataRow dr in _dsServicePlanGroups.Tables[0].Rows)
				{
					if ((int)dr["CarrierID"] == CurrentCarrier.Identity)
					{
						// Example: a group row with ID 12 builds the filter "GroupID = 12", which
						// selects that group's plans.
						foreach (DataRow drPLan in _dsServicePlans.Tables[0].Select("GroupID = " + dr["ID"]))
						{
							if ((bool)drPLan["IsActive"])
								valList.ValueListItems.Add((int)drPLan["ID"], dr["Name"] + "->" + drPLan["Name"] + "(" + ((decimal)drPLan["MonthlyFee"]).ToString("C") + ")");
						}
					}
				}
			}
			UltraGridHelper.SetColumnValueList(grid, column, PLANS_VALUE_LIST_KEY, ValueListType.Combobox);
		}

		/// <summary>
		/// Options are requested for the current carrier's id only, but the result is cached after
		/// the first call, so later calls reuse that first carrier's options.
		/// </summary>
		private void SetPlanOptionsValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
		{
			if (column.Band.Layout.ValueLists.Exists(PLANOPTIONS_VALUE_LIST_KEY))
			{
				column.Band.Layout.ValueLists.Remove(PLANOPTIONS_VALUE_LIST_KEY);
			}

            var valList = column.Band.Layout.ValueLists.Add(PLANOPTIONS_VALUE_LIST_KEY);

			if (addEmptyItem)
			{
				valList.ValueListItems.Add(-1, base.GetLocalizedString("valList_Any"));
			}

			if (CurrentCarrier != null)
			{
				if (_dsServicePlanOptions == null)
				{
					var request = new wscommon.RequestMessage("sp_execute", "api.spGetServicePlanOptionList");
					request.addParameter("CarrierIDList", CurrentCarrier.Identity.ToString());
					request.addReturnTable("ServicePlanOptions");
					var response = wscommon.ResponseMessage.RestoreObject(MelreVex.Wireless.Client.TransportFacade.CallSendToServer(request.ToString()));
					using (_dsServicePlanOptions = new DataSet())
						_dsServicePlanOptions.ReadXml(new System.Xml.XmlTextReader(response.Data, System.Xml.XmlNodeType.Element, null) { XmlResolver = null }, System.Data.XmlReadMode.DiffGram);
				}

				// Guards against a response that produced no table.
				if (_dsServicePlanOptions.Tables.Count > 0)
				{
					foreach (DataRow dr in _dsServicePlanOptions.Tables[0].Rows)
					{
						if ((bool)dr["IsActive"])
						{
							decimal monthlyFee;
							// A null MonthlyFee is shown as zero, so an option named "Extra" reads
							// "Extra($0.00)" under a US culture.
							if (!System.Convert.IsDBNull(dr["MonthlyFee"]))
								monthlyFee = (decimal)dr["MonthlyFee"];
							else
								monthlyFee = 0;
                            valList.ValueListItems.Add(dr["ServicePlanOptionID"], dr["Name"] + "(" + monthlyFee.ToString("C") + ")");
						}
					}
				}
			}
			UltraGridHelper.SetColumnValueList(grid, column, PLANOPTIONS_VALUE_LIST_KEY, ValueListType.Combobox);
		}

		/// <summary>
		/// Built once per layout; later calls keep the existing items even if the note type table
		/// has changed.
		/// </summary>
		private void SetNoteTypesValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
		{
			if (column.Band.Layout.ValueLists.Exists(NOTETYPES_VALUE_LIST_KEY))
			{
				return;
			}
			var valList = column.Band.Layout.ValueLists.Add(CarriersForm.NOTETYPES_VALUE_LIST_KEY);
			if (addEmptyItem)
			{
				valList.ValueListItems.Add(-1, base.GetLocalizedString("valList_Any"));
			}

			foreach (DataRow dr in ApplicationClient.dataset.cs_NoteType.Rows)
			{
				valList.ValueListItems.Add(dr["ID"], dr["NoteType"].ToString());
			}

			UltraGridHelper.SetColumnValueList(grid, column, CarriersForm.NOTETYPES_VALUE_LIST_KEY, ValueListType.Combobox);
		}

		/// <summary>
		/// Priorities are fixed values: 1 high, 2 normal, 3 low, plus -1 for "Any" when asked.
		/// </summary>
		private void SetPrioritiesValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
		{
			if (column.Band.Layout.ValueLists.Exists(PRIORITIES_VALUE_LIST_KEY))
			{
				return;
			}
			ValueList valList = column.Band.Layout.ValueLists.Add(CarriersForm.PRIORITIES_VALUE_LIST_KEY);
			if (addEmptyItem)
			{
				valList.ValueListItems.Add(-1, base.GetLocalizedString("valList_Any"));
			}
			valList.ValueListItems.Add(1, base.GetLocalizedString("Priorities_High"));
			valList.ValueListItems.Add(2, base.GetLocalizedString("Priorities_Normal"));
			valList.ValueListItems.Add(3, base.GetLocalizedString("Priorities_Low"));
			UltraGridHelper.SetColumnValueList(grid, column, CarriersForm.PRIORITIES_VALUE_LIST_KEY, ValueListType.Combobox);
		}

		#endregion
	}
}

/*
 * Sets up the activation screen for a customer in one of two ways. The first constructor starts a
 * new activation prefilled from the customer's address. The second opens from a selected
 * activation grid row, in either create-new or edit mode. Both chain to the parameterless
 * constructor, check access, register permission-guarded controls with a
 * ScreenFunctionPermissionManager, and load the state list from the service. The row-based
 * constructor decides from plan activity, market availability and carrier activity whether to
 * apply the plan and copy the row into the form. ApplyActivationData then converts the row's IDs,
 * selects combos and loads plan options through LoadPlanOption and FillPlanOptionWith, while
 * FillPlanOption rebuilds the option table and grid value lists for a plan.
 */
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Client.Products;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.UIP;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using WirelessClient.CommonLibrary.Permissions;
using wscommon;
using wscommon.UserAccessControl;
using WW.Common.Data;
using WirelessClient;

namespace WirelessClient.Manage.Accounts
{
	public partial class ActivationScreen:
		WirelessBaseForm,
		IActivation
	{
		/// <summary>
		/// Opens the screen in create-new mode for the given customer; this() runs the
		/// parameterless constructor first, so the controls exist before they are set here.
		/// </summary>
		public ActivationScreen(ApplicationClient applicationClient, Customer customer):this()
		{
			this.edProcessingType.Text = this.ProcessingTypeName;
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;

			this.ScreenMode = ScreenModeType.CreateNew;

			//permissions:
			ItemSignature itemSignature1 = new ItemSignature("M002A001S002F001");

			// Access is checked against the permission manager's default store; on denial a
			// warning box is shown and the constructor throws UserHasNotPermissionForThisObject,
			// so the caller gets no form and must handle that exception.
			if (this.isAccessAllowed(itemSignature1.OriginalSignature, applicationClient.MyPermissionManager.DEFAULT_STORE) != Accessible.Allowed)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.SelectedRecordHasNotAccess), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				throw (new UserHasNotPermissionForThisObject());
			}
			this.sfpManagerCBX = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);


			// The action button and dealer code combo are bound to their own signatures, and the
			// store combo is given as the location source for these permission checks.
			this.sfpManagerCBX.Add(itemSignature1, this.btnAction, true);
			this.sfpManagerCBX.Add(new ItemSignature("M002A001S002F005"), comboBox_DealerCode, true);
			this.sfpManagerCBX.SetLocationInfoSource(cbxUserStores, new ItemSignature("M002A001S002"));

			this.btnAction.Text = GetLocalizedString("ProcessWord");


			this.Customer = customer;

			// The list starts with a state whose code is a single space, so index 0 is a blank
			// choice and service results follow it; if the service returns two states the combo
			// holds three entries, blank first.
			BusinessBase.FLCollection states = new BusinessBase.FLCollection(typeof(State));
			State emptyState = new State();
			emptyState.Code = " ";
			states.Add(emptyState);
			ServiceMessage statesMessage = new ServiceMessage();
			statesMessage.AddQuery("States", new State());
			statesMessage = TransportFacade.GetItems(statesMessage, null);
			states.Merge((BusinessBase.FLCollection)statesMessage.GetValue("States"));

			this.cbxAddressState.DataSource = states;
			this.cbxAddressState.DisplayMember = "Code";
			this.cbxAddressState.ValueMember = "Code";
			this.cbxAddressState.SelectedIndex = 0;

			// Label captions come from localization rows whose ReferenceCaption is 'State' or
			// 'Zip'; indexing [0] needs at least one row of each, or it throws.
			WirelessDataSet.LocalizationLabelsRow[] localizationLabels1 = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WirelessDataSet.LocalizationLabelsRow[];
			WirelessDataSet.LocalizationLabelsRow[] localizationLabels2 = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
			this.label10.Text = localizationLabels2[0].Caption;
			this.label9.Text = localizationLabels1[0].Caption;
			// Address fields that hold DBNull are shown as empty text.
			this.txtAddressStreetOne.Text = (customer.AddressStreetOne is DBNull ? string.Empty : customer.AddressStreetOne);
			this.txtAddressStreetTwo.Text = (customer.AddressStreetTwo is DBNull ? string.Empty : customer.AddressStreetTwo);
			this.txtAddressCity.Text = customer.AddressCity is DBNull ? string.Empty : customer.AddressCity;
			// FindStringExact returns -1 when no item text matches exactly, which leaves the combo
			// with no selection.
			this.cbxAddressState.SelectedIndex = this.cbxAddressState.FindStringExact(customer.AddressState is DBNull ? string.Empty : customer.AddressState);
			this.txtAddressZip.Text = customer.AddressZip is DBNull ? string.Empty : customer.AddressZip;

			this.buttonCancel.Visible = false;
			InitConfigurationParameter();
		}

		/// <summary>
		/// Opens the screen from an activation grid row in the given mode; the row's ListObject
		/// must be a DataRowView whose row has PlanID, Nick, IsFeatureOnly, StoreID, lineNumber and
		/// the other columns read below.
		/// </summary>
		public ActivationScreen(ApplicationClient applicationClient, MelreVex.Wireless.Business.Dictionaries.Customer customer, UltraGridRow activationRecord, ScreenModeType screenMode):this()
		{
			this.edProcessingType.Text = this.ProcessingTypeName;
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			this.ScreenMode = screenMode;
			this._activationRecord = activationRecord;

			// The customer is assigned only when the form is first shown, so its setter runs after
			// this constructor has filled every field from the row.
			this.Shown += delegate (object sender, EventArgs e)
			  {
				  this.Customer = customer;
			  };

			// The lineNumber cell is unboxed straight to int, so a null or non-int value throws
			// here.
			this.ActivationID = (int) activationRecord.Cells["lineNumber"].Value;

			DataRow activationRecordData = ((DataRowView) activationRecord.ListObject).Row;
			int planID = (int) activationRecordData["PlanID"];
			this.RecognizeProcessingType(Convert.ToString(activationRecordData["ActivationProcessingTypeName"]));

			ServicePlan selectedServicePlan = ServicePlanDictionary.GetServicePlanByID(planID, false);
			Carrier selectedCarrier = selectedServicePlan.OwnerServicePlanGroup.OwnerCarrier;

			// Starts true and becomes false when the plan is inactive, or when an active plan with
			// markets has an unavailable market containing a store named like the row's Nick.
			// Example: market A is available and market B is not, both holding store "X", and Nick
			// is "X"; the flag turns false when B is reached. An active plan with no markets keeps
			// it true.
			bool storeIsFoundInAvailableMarkets = true;

			if (selectedServicePlan.IsActive && selectedServicePlan.AvailableMarkets.Count > 0)
			{
				foreach (ServicePlanAvailableMarket servicePlanAvailableMarket in selectedServicePlan.AvailableMarkets)
				{
					foreach (CarrierMarketStore carrierMarketStore in servicePlanAvailableMarket.OwnerMarket.MarketStores)
					{
						if ((string) activationRecordData["Nick"] == carrierMarketStore.Store.Name && !servicePlanAvailableMarket.IsAvailable)
						{
							storeIsFoundInAvailableMarkets = false;
							// This break leaves only the store loop; the check after it also ends
							// the market loop.
							break;
						}
					}
					if (!storeIsFoundInAvailableMarkets) break;
				}
			}
			else if (!selectedServicePlan.IsActive) storeIsFoundInAvailableMarkets = false;

			// In create-new mode the plan is applied only for an active carrier and an allowed
			// store; in edit mode it is always applied, after the feature-only flag is read from
			// the row.
			if (this.ScreenMode == ScreenModeType.CreateNew && selectedCarrier.IsActive && storeIsFoundInAvailableMarkets)
			{
				this.SetServicePlan(selectedServicePlan);
			}
			else if (this.ScreenMode == ScreenModeType.Edit)
			{
				this.IsFeatureOnlyActivation = Convert.ToBoolean(activationRecordData["IsFeatureOnly"]);
				IsFeatureGotFormActivation = true;
				this.SetServicePlan(selectedServicePlan);
			}
			
			//permissions:
			ItemSignature itemSignature1;
			// The action button's signature depends on the mode, while the screen-level access
			// check below uses the shared screen signature.
			if (this.ScreenMode == ScreenModeType.CreateNew)
			{
				itemSignature1 = new ItemSignature("M002A001S002F001");
			}
			else
			{
				itemSignature1 = new ItemSignature("M002A001S002F002");
			}			
			if (this.isAccessAllowed("M002A001S002", applicationClient.MyPermissionManager.DEFAULT_STORE) != Accessible.Allowed)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.SelectedRecordHasNotAccess), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				throw (new UserHasNotPermissionForThisObject());
			}
			this.sfpManagerCBX = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
			this.sfpManagerCBX.Add(itemSignature1, this.btnAction, true);
			this.sfpManagerCBX.Add(new ItemSignature("M002A001S002F005"), comboBox_DealerCode, true);
			this.sfpManagerCBX.SetLocationInfoSource(cbxUserStores, new ItemSignature("M002A001S002"));
			// In edit mode the notes, upgrade, ESN, mobile and SIM change buttons are each
			// registered under their own signature.
			if (ScreenModeType.Edit == this.ScreenMode)
			{
				this.sfpManagerCBX.Add(new ItemSignature("M002A001S005"), this.btnNotes, true, false);
				this.sfpManagerCBX.Add(new ItemSignature("M002A001S006"), this.btnActivationUpgrades, true, false);
				this.sfpManagerCBX.Add(new ItemSignature("M002A001S007"), this.btnESNChange, true, false);
				this.sfpManagerCBX.Add(new ItemSignature("M002A001S008"), this.btnMobilChange, true, false);
				this.sfpManagerCBX.Add(new ItemSignature("M002A001S009"), this.btnSimChange, true, false);
			}

			// Create-new mode labels the action button ProcessWord and hides edit-only buttons.
			// Edit mode labels it SaveWord, shows those buttons, hides the plan and ESN pickers,
			// locks the deposit and selects the row's store.
			if (this.ScreenMode == ScreenModeType.CreateNew)
			{
				this.btnAction.Text = GetLocalizedString("ProcessWord");
				this.btnActivationUpgrades.Visible = false;
				this.btnESNChange.Visible = false;
				this.btnMobilChange.Visible = false;
				this.btnNotes.Visible = false;
				this.buttonCancel.Visible = false;
			}
			else
			{
				this.btnAction.Text = GetLocalizedString("SaveWord");
				this.btnActivationUpgrades.Visible = true;
				this.btnESNChange.Visible = true;
				this.btnMobilChange.Visible = true;
				this.btnSimChange.Visible = true;
				this.btnNotes.Visible = true;
				this.btnPlanLookup.Visible = false;
				this.btnESNPicker.Visible = false;
				this.txtDeposit.ReadOnly = true;
				this.cbxUserStores.SelectedValue = activationRecordData["StoreID"];
			}

			// Same blank-first state list as the create-new constructor, loaded from the service.
			BusinessBase.FLCollection states = new BusinessBase.FLCollection(typeof(State));
			State emptyState = new State();
			emptyState.Code = " ";
			states.Add(emptyState);
			ServiceMessage statesMessage = new ServiceMessage();
			statesMessage.AddQuery("States", new State());
			statesMessage = TransportFacade.GetItems(statesMessage, null);
			states.Merge((BusinessBase.FLCollection)statesMessage.GetValue("States"));

			this.cbxAddressState.DataSource = states;
			this.cbxAddressState.DisplayMember = "Code";
			this.cbxAddressState.ValueMember = "Code";
			this.cbxAddressState.SelectedIndex = 0;

			WirelessDataSet.LocalizationLabelsRow[] localizationLabels1 = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WirelessDataSet.LocalizationLabelsRow[];
			WirelessDataSet.LocalizationLabelsRow[] localizationLabels2 = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
			this.label10.Text = localizationLabels2[0].Caption;
			this.label9.Text = localizationLabels1[0].Caption;

			// Runs for an active carrier with an allowed store, in either mode; the edit branch
			// below covers the remaining edit-mode case with the same copy and fill.
			if (selectedCarrier.IsActive && storeIsFoundInAvailableMarkets)
			{
				//запомнить выбранную активацию
				this.selectedActivationRecord = ApplicationClient.dataset.vw_account_activations.NewRow();
				// Each table column is copied from the grid cell of the same name; the empty catch
				// skips columns without a matching cell or with an incompatible value, leaving the
				// new row's default there.
				foreach (DataColumn column in this.selectedActivationRecord.Table.Columns)
				{
					try
					{
						this.selectedActivationRecord[column.ColumnName] = activationRecord.Cells[column.ColumnName].Value;
					}
					catch
					{
					}
				}
				this.selectedActivationRecordUltra = activationRecord;
				//	заполнить поля формы данными из выбранной записи
				XMLDataRow activationXmlRecord = new XMLDataRow(activationRecord);
				this.UpdateFormFields(activationXmlRecord);

				// In create-new mode the row serves as a template: device and cancel fields are
				// cleared, both dates are set to today, and the customer phone and SIM are unset.
				if (this.ScreenMode == ScreenModeType.CreateNew)
				{
					this.txtCancelDate.Value = string.Empty;
					this.txtPhoneModel.Text = string.Empty;
					this.txtESN.Text = string.Empty;
					this.txtSim.Text = string.Empty;
					this.txtMobilePhone.Text = string.Empty;
					this.txtServicePlanDate.Value = DateTime.Today;
					this.txtActivationDate.Value = DateTime.Today;
					SetCustomerCellPhone(false);
					SetCustomerSimCard(false);
				}
				else if (this.ScreenMode == ScreenModeType.Edit)
				{
					//блокирование для изменения полей
					this.txtServicePlanDate.ReadOnly = true;
					this.txtPlanDescription.ReadOnly = true;
					this.txtMobilePhone.ReadOnly = true;
					this.txtESN.ReadOnly = true;
					this.txtPhoneModel.ReadOnly = true;
					this.txtSim.ReadOnly = true;
					this.cbxUserStores.Enabled = false;
				}
				// A DBNull CarrierCodeID becomes -1, which ApplyActivationData treats as no dealer
				// code because it is not above zero.
				ApplyActivationData(activationRecordData["ContractTermId"], activationRecordData["ContractTypeId"], activationRecordData["lineNumber"], (activationRecordData["CarrierCodeID"] is DBNull ? -1 : (int) activationRecordData["CarrierCodeID"]));
				// A missing includedMinutes value is shown as "99999".
				this.txtIncludedMinutes.Value = activationRecordData["includedMinutes"] is DBNull ? "99999" : activationRecordData["includedMinutes"].ToString();
				this.InitConfigurationParameter();

				// A DBNull carrier_id is passed to ReloadValidation as -1.
				this.ReloadValidation(activationRecordData["carrier_id"] is DBNull ? -1 : Convert.ToInt32(activationRecordData["carrier_id"]));
			}
			else if (this.ScreenMode == ScreenModeType.Edit)
			{
				//запомнить выбранную активацию
				this.selectedActivationRecord = ApplicationClient.dataset.vw_account_activations.NewRow();
				// Reached only in edit mode when the carrier is inactive or the store is not
				// allowed; it copies and fills the form like the branch above and locks the same
				// fields.
				foreach (DataColumn column in this.selectedActivationRecord.Table.Columns)
				{
					try
					{
						this.selectedActivationRecord[column.ColumnName] = activationRecord.Cells[column.ColumnName].Value;
					}
					catch
					{
					}
				}
				this.selectedActivationRecordUltra = activationRecord;
				//	заполнить поля формы данными из выбранной записи
				XMLDataRow activationXmlRecord = new XMLDataRow(activationRecord);
				this.UpdateFormFields(activationXmlRecord);
				//блокирование для изменения полей
				this.txtServicePlanDate.ReadOnly = true;
				this.txtPlanDescription.ReadOnly = true;
				this.txtMobilePhone.ReadOnly = true;
				this.txtESN.ReadOnly = true;
				this.txtPhoneModel.ReadOnly = true;
				this.txtSim.ReadOnly = true;
				this.cbxUserStores.Enabled = false;

				ApplyActivationData(activationRecordData["ContractTermId"], activationRecordData["ContractTypeId"], activationRecordData["lineNumber"], (activationRecordData["CarrierCodeID"] is DBNull ? -1 : (int) activationRecordData["CarrierCodeID"]));
				this.txtIncludedMinutes.Value = activationRecordData["includedMinutes"] is DBNull ? "99999" : activationRecordData["includedMinutes"].ToString();
				this.InitConfigurationParameter();

				this.ReloadValidation(activationRecordData["carrier_id"] is DBNull ? -1 : Convert.ToInt32(activationRecordData["carrier_id"]));
			}

			// Messages appear only in create-new mode, and the inactive-carrier case takes
			// precedence, so at most one box is shown; in those cases neither the plan nor the row
			// data was applied.
			if (!selectedCarrier.IsActive && this.ScreenMode == ScreenModeType.CreateNew)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierHasNotActiveStateCantProcessed, new object[] {selectedCarrier.Name}), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else if (!storeIsFoundInAvailableMarkets && this.ScreenMode == ScreenModeType.CreateNew)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ServicePlanHasNotActiveStateCantProcessed, new object[] {selectedServicePlan.ServicePlanName}), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			// Cancel reason codes come from the ReasonCancellationCodes dictionary, keyed by ID
			// and shown by Name.
			this.comboBox_cancelReasonCode.DataSource = DictionarySource.GetDictionary("ReasonCancellationCodes");
			this.comboBox_cancelReasonCode.ValueMember = "ID";
			this.comboBox_cancelReasonCode.DisplayMember = "Name";

			// A cancel date counts as present unless its text is empty or "0". Then the cancel
			// group is shown, the date is made non-nullable and the row's reason is selected;
			// otherwise the first reason is selected.
			object val = activationRecord.Cells["cancelDate"].Value;
			if (!val.ToString().Equals("") && !val.ToString().Equals("0"))
			{
				this.groupBoxCancelOfActivation.Visible = true;
				this.buttonCancel.Visible = false;
				this.txtCancelDate.Nullable = false;

				this.comboBox_cancelReasonCode.SelectedValue = activationRecord.Cells["CancelReasonCodeID"].Value;
			}
			else
			{
				this.comboBox_cancelReasonCode.SelectedIndex = 0;
			}

			// Convert.ToString turns null or DBNull into an empty note.
			this.textEditor_CancelNote.Text = Convert.ToString(activationRecord.Cells["CancelReasonNote"].Value);
		}

		private void InitConfigurationParameter()
		{
		}

		/// <summary>
		/// Each ID goes through ConvertToInt, whose label names the field and activation in the
		/// log. Example: contractTerm "abc" is logged and becomes -2, and -2 is then passed to
		/// SetCombo for the term.
		/// </summary>
		private void ApplyActivationData(object contractTerm, object contractType, object activationID, object dealerCode)
		{
			int activation = ConvertToInt(
			    String.Format(
			            "lineNumber (Customer id ={0} name={1})",
			            this.CustomerID,
			            this.CustomerName),
			    activationID);
			int term = ConvertToInt(String.Format("ContractTermID (lineNumber = {0})", activation), contractTerm);
			int type = ConvertToInt(String.Format("ContractTypeID (lineNumber = {0})", activation), contractType);
			int dcode = ConvertToInt(String.Format("DealerCodeID (lineNumber = {0})", activation), dealerCode);

			this.SetCombo(this.cmbContractTerm, term);
			this.SetCombo(this.cmbContractType, type);

			// Values of zero or less clear the dealer combo: -1 from a DBNull code, -2 from a
			// failed conversion and 0 from null. A positive code that selects nothing
			// (SelectedIndex -1) clears it too.
			if (dcode <= 0)
			{
				UltraComboBoxHelper.SetNullSelected(comboBox_DealerCode);
			}
			else
			{
				this.SetCombo(this.comboBox_DealerCode, dcode);
				if (-1 == comboBox_DealerCode.SelectedIndex)
				{
					UltraComboBoxHelper.SetNullSelected(comboBox_DealerCode);
				}
			}

			// Plan options are loaded for the converted activation ID; FillPlanOptionWith fills
			// them only in edit mode.
			this.LoadPlanOption(activation);
		}

		/// <summary>
		/// Convert.ToInt32 accepts numbers and numeric strings and turns null into 0. DBNull or
		/// non-numeric text throws, so the value is logged with its field label and -2 is returned.
		/// </summary>
		private static int ConvertToInt(string name, object val)
		{
			try
			{
				return Convert.ToInt32(val);
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(new ArgumentException(string.Format("Activation Data Error . Can't convert to int. field {0} has value {1}.", name, Convert.ToString(val)), ex));
			}
			return -2;
		}

		/// <summary>
		/// Fetches the stored activation by ID and hands it to the mode-dependent fill.
		/// </summary>
		private void LoadPlanOption(int activationID)
		{
			CustomerActivation ca = CustomerActivation.GetByID(activationID);
			this.FillPlanOptionWith(ca);
		}

		/// <summary>
		/// Clears the option table and both code lists, creating the SortedLists on first use, and
		/// fetches all option codes for the plan in one service call. Options unavailable in the
		/// current store only get their code list saved in unavailablePlanOptionCodes. Available
		/// options get a table row, a code list and a place in the grid's option list.
		/// </summary>
		private void FillPlanOption(ServicePlan plan)
		{
			this.dtActivationPlanOptions.Rows.Clear();
			ArrayList list = new ArrayList();
			var optionsList = new List<KeyValuePair<string, DataRow>>();
			if (this.planOptionCodes != null)
				this.planOptionCodes.Clear();
			else
				this.planOptionCodes = new SortedList();

			if (this.unavailablePlanOptionCodes != null)
				this.unavailablePlanOptionCodes.Clear();
			else
				this.unavailablePlanOptionCodes = new SortedList();

			var currStoreID = ApplicationClient.GetCurrentStoreIdentity();

			var pcodes =
				TransportFacade.GetServicePlanManager()
					.ServiceOperation(
						o => o.LoadServicePlanOptionCodes4ServicePlan(plan.Identity),
						null).ServicePlanOptionCodes;

			foreach (ServicePlanOpion2ServicePlan item in plan.ServicePlanOptions)
			{
				var PlanOptionId = item.PlanOption.Identity;
			    // SortedList.Add throws on a duplicate key, so each option ID may appear only once
			    // in plan.ServicePlanOptions.
			    if (!ServicePlanManager.Instance.IsServicePlanOptionAvailable(currStoreID, PlanOptionId))
				{
					ValueList vlist = new ValueList();
					pcodes
						.Where(pc => pc.ServicePlanOptionID == PlanOptionId)
						.ForEach(pc => vlist.ValueListItems.Add(pc.ID, pc.Name));
					this.unavailablePlanOptionCodes.Add(PlanOptionId, vlist);
					continue;
				}

				DataRow row = this.dtActivationPlanOptions.NewRow();
				row["ServicePlanOptionID"] = PlanOptionId;
				// Every new row starts with the default contract term and is selected when the
				// option is a default of the plan.
				row["ContractTermID"] = this.GetDefaultContractTerm().Identity;
				row["IsSelect"] = item.IsDefault;

				if (item.PlanOption.MonthlyFeeSpecified)
				{
					row["MonthlyFee"] = item.PlanOption.MonthlyFee;
				}
				else
				{
					row["MonthlyFee"] = DBNull.Value;
				}

				//Установим список доступных кодов данной VAS-услуги
				ValueList vl = new ValueList();
				// The "<None>" entry with value -1 is added whenever the plan has any codes at
				// all, even if none belong to this option.
				if (pcodes.Length > 0)
				{
					vl.ValueListItems.Add(-1, "<None>");
				}

				pcodes
					.Where(pc => pc.ServicePlanOptionID == PlanOptionId)
					.ForEach(pc => vl.ValueListItems.Add(pc.ID, pc.Name));

				this.planOptionCodes.Add(PlanOptionId, vl);

				// The sort key is the short name followed by the fee text, compared ordinally;
				// "Data10" sorts before "Data5" because '1' precedes '5'. Rows enter the table in
				// this order once the loop ends.
				optionsList.Add(new KeyValuePair<string, DataRow>((item.PlanOption.ShortName + Convert.ToString(item.PlanOption.MonthlyFee)), row));
				optionsList.Sort(Compare);
				list.Add(item.PlanOption);
			}

			foreach (KeyValuePair<string, DataRow> curr in optionsList)
			{
				this.dtActivationPlanOptions.Rows.Add(curr.Value);
			}

			// The grid's option value list receives only available options, in the plan's own
			// order rather than the sorted order.
			PlanOption2List(this.ultraGrid1.DisplayLayout.ValueLists["ServicePlanOptions"], (ServicePlanOption[]) list.ToArray(typeof (ServicePlanOption)));

			// The ContractTerms value list is rebuilt from the contract term combo items, keeping
			// each image; items whose DataValue is not a CarrierContractTerm are skipped by the
			// catch.
			this.ultraGrid1.DisplayLayout.ValueLists["ContractTerms"].ValueListItems.Clear();
			foreach (ValueListItem item in this.cmbContractTerm.Items)
			{
				try
				{
					this.ultraGrid1.DisplayLayout.ValueLists["ContractTerms"].ValueListItems.Add(((CarrierContractTerm)item.DataValue).Identity, item.DisplayText).Appearance.Image = item.Appearance.Image;
				}
				catch
				{
				}
			}
			// Calls the selection handler directly so that what depends on the contract term is
			// refreshed against the new lists.
			this.cmbContractTerm_SelectionChanged(this, new EventArgs());
		}

		/// <summary>
		/// Ordinal comparison of the keys, so case and character codes decide the order.
		/// </summary>
		private static int Compare(KeyValuePair<string, DataRow> a, KeyValuePair<string, DataRow> b)
		{
			return String.Compare(a.Key, b.Key, StringComparison.Ordinal);
		}

		/// <summary>
		/// Only edit mode fills options from the stored activation; create-new mode leaves them
		/// unchanged.
		/// </summary>
		private void FillPlanOptionWith(CustomerActivation ca)
		{
			switch (this.ScreenMode)
			{
				case ScreenModeType.CreateNew:
					break;
				case ScreenModeType.Edit:
					this.FillPlanOptionForEdit(ca);
					break;
			}
		}
	}
}

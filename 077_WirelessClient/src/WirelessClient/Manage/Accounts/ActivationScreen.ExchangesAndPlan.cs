/*
 * Handles the device-exchange and service-plan parts of the activation form. The ESN and SIM
 * exchange screens open as non-modal child windows, and their callbacks write the new ESN, SIM or
 * phone number back into the form's text boxes before re-raising the matching events. Picking a
 * plan in the lookup window flows through OnGetSelectedServicePlan to SetServicePlan, which fills
 * the carrier, plan and contract fields. It then reaches ReloadValidation, which rebuilds the
 * carrier-specific validators held in the shared dv collection. The exchange buttons copy whatever
 * validators dv holds at that moment, so the exchange screens get the rules of the carrier loaded
 * last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using wscommon;
using wscommon.UserAccessControl;
using MelreVex.Common;
using MelreVex.DataValidation.Interfaces;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Products;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using WirelessClient.UIProcess;
using WirelessClient.Manage.Products;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.Manage.Accounts
{
	public partial class ActivationScreen : WirelessBaseForm, MelreVex.Wireless.Client.Products.IActivation
	{
		#region Exchange Sim Callback.

		/// <summary>
		/// Callback from a phone-number exchange: shows the new number in txtMobilePhone first, so
		/// listeners of the re-raised event already see it on the form.
		/// </summary>
		private void OnCellPhoneExchangeCompleleted(long iLineNumber, int ID, string sPhoneNumber, object dtChangeDate, string sNotes, int StoreID)
		{
			this.txtMobilePhone.Text = sPhoneNumber;
			this.RaiseOnCellPhoneExchangeCompleletedEvent(iLineNumber, ID, sPhoneNumber, dtChangeDate, sNotes, StoreID);
		}

		/// <summary>
		/// Same flow as the exchange callback, but for an edit to an existing history record rather
		/// than a new exchange.
		/// </summary>
		private void OnCellPhoneHistocialRecordUpdated(long iLineNumber, int ID, string sPhoneNumber, object dtChangeDate, string sNotes, int StoreID)
		{
			this.txtMobilePhone.Text = sPhoneNumber;
			this.RaiseOnCellPhoneHistocialRecordUpdatedEvent(iLineNumber, ID, sPhoneNumber, dtChangeDate, sNotes, StoreID);
		}

		private void btnESNChange_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A new screen is needed when none was created yet or the earlier one is no longer
				// visible; otherwise the open window is just brought to the front.
				bool bIsNew = this.scrActivationESNChangeScreen == null || !this.scrActivationESNChangeScreen.Visible;
				if (bIsNew)
				{
					IDataValidator tempESNRule=null;
					// Builds fresh validator objects from the Data, Context and
					// AutomatedValidation of those registered in dv, so the change screen works
					// with its own instances. When dv has no validator for a box, null is passed
					// on.
					IDataValidator eSNRule = this.dv.GetValidator(this.txtESN);
					if (eSNRule != null)
				    	tempESNRule = new MelreVex.DataValidation.Carrier.DataValidator(eSNRule.Data, eSNRule.Context, eSNRule.AutomatedValidation);
				    
                    IDataValidator tempSimRule=null;
				    IDataValidator simRule = this.dv.GetValidator(this.txtSim);
				    if (simRule != null)
				        tempSimRule = new MelreVex.DataValidation.Carrier.DataValidator(simRule.Data, simRule.Context, simRule.AutomatedValidation);

                    // CreateSuitable may return null, and CreateDefault is then used, so the field
                    // is always set before the access check below.
                    this.scrActivationESNChangeScreen = this._activationEsnChangeScreenFactory.CreateSuitable(this, tempESNRule, tempSimRule) ??
                                                        this._activationEsnChangeScreenFactory.CreateDefault(this, tempESNRule, tempSimRule);
				}
                    
				// On denied access the created but unshown screen stays in the field; because it
				// is not visible, the next click treats it as new again.
				if (this.scrActivationESNChangeScreen.isAccessAllowed() != Accessible.AllowSuccess)
					return;
				if (bIsNew)
					this.scrActivationESNChangeScreen.Show();
				else
					this.scrActivationESNChangeScreen.Activate();
			}
			catch (System.Exception exc)
			{
    			ApplicationClient.WriteExceptionToLog(exc);
			}
		}

		/// <summary>
		/// Puts the exchanged ESN into txtESN and mirrors it into Tag. It updates the model text,
		/// re-raises the event and then closes this form.
		/// </summary>
		public void OnESNExchangeCompleleted(long iLineNumber, int ID, string sEsn, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
		{
			this.txtESN.Text = sEsn;
			// Tag holds a copy of the current ESN text, written together with Text on every ESN
			// update here.
			this.txtESN.Tag = this.txtESN.Text;
			this.txtPhoneModel.Text = sPhoneModel;
			this.RaiseOnESNExchangeCompleletedEvent(iLineNumber, ID, sEsn, sPhoneModel, dtChangeDate, sNotes, StoreID);
			this.Close();
		}

		/// <summary>
		/// Like OnESNExchangeCompleleted, but it leaves the form open after updating ESN, Tag and
		/// model from an edited history record.
		/// </summary>
		public void OnESNHistocialRecordUpdated(long iLineNumber, int ID, string sEsn, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
		{
			this.txtESN.Text = sEsn;
			this.txtESN.Tag = this.txtESN.Text;
			this.txtPhoneModel.Text = sPhoneModel;
			this.RaiseOnESNHistocialRecordUpdatedEvent(iLineNumber, ID, sEsn, sPhoneModel, dtChangeDate, sNotes, StoreID);
		}


		private void btnSimChange_Click(object sender, System.EventArgs e)
		{
			// In New mode there is no existing line to exchange on, so the SIM is picked from the
			// product catalog instead of through an exchange screen.
			if (this.ScreenMode == ScreenModeType.New) 
			{
				try                
                {
                    // lookupCode and lastChooseAction are recorded on the form before the
                    // selection dialog opens, marking this lookup as a SIM card choice.
                    this.lookupCode = 1;
                    var manager = new MelreVex.Manage.Product.ProductManager(ApplicationClient.Instance);
                    if (manager.isAccessAllowed() != Accessible.AllowSuccess)
                        return;
                    manager.EnableSelect();
                    manager.SetSelectMode();
                    this.lastChooseAction = LastChooseAction.SimCard;
                    // Restricts the product list to the SIM card system category; the selected
                    // product comes back through OnGetSelectedProduct while the dialog is shown
                    // modally.
                    manager.SetSystemCategory(WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value, false);
                    manager.OnSelectProductEvent += OnGetSelectedProduct;
                    this.DoModal(manager);
                }
				catch (System.Exception exc)
				{
					ApplicationClient.WriteExceptionToLog(exc);
				}
			} 
			else 
			{
				try
				{
					// Same reuse rule as the ESN button: only a missing or hidden SIM screen is
					// recreated.
					bool bIsNew = this.scrActivationSimCardChangeScreen == null || !this.scrActivationSimCardChangeScreen.Visible;
					if (bIsNew)
					{
					    IDataValidator esnRule = null;
					    IDataValidator tempESNRule = this.dv.GetValidator(this.txtESN);
					    if (tempESNRule != null)
					    {
					        esnRule = new MelreVex.DataValidation.Carrier.DataValidator(tempESNRule.Data,
					            tempESNRule.Context, tempESNRule.AutomatedValidation);
					    }
					    IDataValidator tempSimRule=null;
					    IDataValidator simRule = this.dv.GetValidator(this.txtSim);
					    if (simRule != null)
					        tempSimRule = new MelreVex.DataValidation.Carrier.DataValidator(simRule.Data, simRule.Context, simRule.AutomatedValidation);

					    // The line number is read from the selected activation record's
					    // "lineNumber" column and converted to a 64-bit integer for the exchange
					    // screen.
					    this.scrActivationSimCardChangeScreen = new ActivationSimCardChangeScreen(this, Convert.ToInt64(this.selectedActivationRecord["lineNumber"]), esnRule, tempSimRule);
					    this.scrActivationSimCardChangeScreen.ParentCashRegister = this.ParentCashRegister;
					    // The completion handlers are attached only after access is granted, so a
					    // denied screen is neither shown nor wired.
					    if (this.scrActivationSimCardChangeScreen.isAccessAllowed() != Accessible.AllowSuccess)
					        return;
					    this.scrActivationSimCardChangeScreen.OnSIMExchangeCompleletedEvent += OnSIMExchangeCompleleted;
					    this.scrActivationSimCardChangeScreen.OnSIMHistocialRecordUpdatedEvent += OnSIMHistocialRecordUpdated;
					    this.scrActivationSimCardChangeScreen.Show();
					}
					else
						this.scrActivationSimCardChangeScreen.Activate();
				}
				catch (System.Exception exc)
				{
					ApplicationClient.WriteExceptionToLog(exc);
				}
			}
		}

		/// <summary>
		/// Writes the new SIM into both Text and Tag and re-raises the event, then closes this
		/// form, as the ESN exchange callback does.
		/// </summary>
		private void OnSIMExchangeCompleleted(long iLineNumber, int ID, string sSim, object dtChangeDate, string sNotes, int StoreID)
		{
			this.txtSim.Text = sSim;
			this.txtSim.Tag = sSim;
			this.RaiseOnSIMExchangeCompleletedEvent(iLineNumber, ID, sSim, dtChangeDate, sNotes, StoreID);
            this.Close();
		}

		/// <summary>
		/// History-record variant: it updates the SIM fields and forwards the event but keeps the
		/// form open.
		/// </summary>
		private void OnSIMHistocialRecordUpdated(long iLineNumber, int ID, string sSim, object dtChangeDate, string sNotes, int StoreID)
		{
			this.txtSim.Text = sSim;
			this.txtSim.Tag = sSim;
			this.RaiseOnSIMHistocialRecordUpdatedEvent(iLineNumber, ID, sSim, dtChangeDate, sNotes, StoreID);
		}

		#endregion

		#region Events Handlers

		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Reuses a visible notes window; otherwise it builds one for the current
				// LineNumberID.
				bool bIsNew = this.scrActivationNotes == null || !scrActivationNotes.Visible;
				if (bIsNew)
				{
					this.scrActivationNotes = new ActivationNotes(applicationClient, this.LineNumberID);
					if (this.scrActivationNotes.isAccessAllowed() != Accessible.AllowSuccess)
						return;
					this.scrActivationNotes.Show();
				}
				else
				{
					this.scrActivationNotes.Activate();
				}
			}
			catch (System.Exception exc)
			{
				ApplicationClient.WriteExceptionToLog(exc);
			}
		}

		private void cbxUserStores_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reacts only while the user has the combo focused, so values set by code do not
			// trigger permission checks or messages.
			if (!cbxUserStores.Focused) 
				return;
			int storeid = Convert.ToInt32(this.cbxUserStores.SelectedValue);
			// The permission item checked depends on the screen mode, with one signature for New
			// and another for every other mode.
			string sMyItemString = "M002A001S002F002";
			if (this.ScreenMode == ScreenModeType.New) 
			{
				sMyItemString = "M002A001S002F001";
			}
			PermissionManager.ACCESS_LEVEL pAccess = applicationClient.MyPermissionManager.DataByLocationPermission(new ItemSignature(sMyItemString), storeid);
			// No access only shows a message; the title and btnAction keep whatever state they had
			// before.
			if (pAccess == PermissionManager.ACCESS_LEVEL.NoAccess)
			{
				MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.UserDonRGhttsPermissionToDataByThisLocation), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// View access switches the caption to the view-only text and disables btnAction; full
			// access below restores the normal caption and enables it.
			if (pAccess == PermissionManager.ACCESS_LEVEL.ViewAccess)
			{
				this.Text = GetLocalizedString("AccountsManagerViewOnlyWords");
				this.btnAction.Enabled = false;
			}
			if (pAccess == PermissionManager.ACCESS_LEVEL.FullAccess)
			{
				this.Text = GetLocalizedString("AccountsManagerWords");
				this.btnAction.Enabled = true;
			}
		}


		private void txtActivationDate_ValueChanged(object sender, System.EventArgs e)
		{
			// In New mode the service plan date follows the activation date.
			if (ScreenMode == ScreenModeType.New)
			{
				txtServicePlanDate.Value = txtActivationDate.Value;
			}
			// A year more than 20 past the current one sets wrongActivationDate and reports a
			// "WrongActivationDate" event to the service. Any other date clears the flag.
			if (((DateTime)this.txtActivationDate.Value).Year > DateTime.Now.Year + 20)
			{
				wrongActivationDate = true;
				MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Service.Contract.IServiceFacade>()
					.ServiceOperation(c=>c.TrackEvent("WrongActivationDate"));
			}
			else
				wrongActivationDate = false;
		}

		#endregion

		#region Check events

        private void txtActivationDate_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The activation date cannot be edited in Edit mode; it stays editable in every other
            // mode.
            if (ScreenMode == ScreenModeType.Edit)
                e.Cancel = true;
        }

		private void txtChangeDate_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The change date is never editable in place, because every attempt to enter edit mode
			// is cancelled.
			e.Cancel = true;
		}

		#endregion

		#region plan creteria

		private void btnPlanLookup_Click(object sender, System.EventArgs e)
		{
            // Only active plans are listed, and further below only available ones.
            var manager = new WirelessClient.Manage.Products.ServicePlanManager(applicationClient);
            manager.AllowOnlyActiveItems = true;
			// The ESN serial and model filter the plan list only when an ESN is entered and the
			// phone is not the customer's own; in every other case DBNull clears both filters.
			if(txtESN.Text.Trim().Length>0)
			{
				if(!this.IsCustomerCellPhone)
				{
					manager.SetSelectedProductSerial(txtESN.Text);
					manager.SetSelectedProductModelName(txtPhoneModel.Text);
				}
				else
				{
					manager.SetSelectedProductSerial(DBNull.Value);
					manager.SetSelectedProductModelName(DBNull.Value);
				}
			}
			else
			{
                manager.SetSelectedProductSerial(DBNull.Value);
                manager.SetSelectedProductModelName(DBNull.Value);
			}
            // Whatever the access result, focus moves to the master dealer combo afterwards.
            if (manager.isAccessAllowed() == Accessible.AllowSuccess)
            {
                manager.IsOnlyAvailable = true;
                manager.SetSelectPlanMode();
                manager.OnSelectServicePlanEvent += OnGetSelectedServicePlan;
                manager.Show();
            }
			this.cbxMasterDealer.Focus();
		}

		/// <summary>
		/// Fills the form from a plan. It first sets the feature-only flag and carrier, then loads
		/// that carrier's dealer codes, contract terms and types, plan options and plan codes.
		/// </summary>
		private void SetServicePlan(ServicePlan sp)
		{
			IsFeatureOnlyActivation = sp.IsFeatureOnly;
			iPlanID = sp.Identity; // keep track of servicePlanID
			Carrier carrier= sp.OwnerServicePlanGroup.OwnerCarrier;
			FillDealerCodesForCarrier(carrier.Identity);
			txtCarrier.Text = carrier.ToString();
			txtCarrier.Tag = carrier.Identity;
			txtServicePlan.Text = sp.ServicePlanName;
			// When the plan has no monthly fee, txtMonthlyFee keeps its previous value.
			if(sp.MonthlyFeeSpecified)
				txtMonthlyFee.Value = sp.MonthlyFee;
			
			// When airtime minutes are not specified, the string "99999" is written in their
			// place.
			if(sp.AirtimeMinutesSpecified)
				txtIncludedMinutes.Value = sp.AirtimeMinutes;
			else
				txtIncludedMinutes.Value = "99999";
			this.txtPlanDescription.Text = sp.PlanDescription;
			this.FillContractTerm(carrier.Identity);
			this.FillContractType(carrier.Identity);
			//plan options
			FillPlanOption(sp);
			// plan codes
			FillPlanCodes((sp));
		}

		private void SetServicePlan(int servicePlanID)
		{
			// Looks the plan up by ID with the false flag and passes it to the ServicePlan
			// overload.
			ServicePlan sp = ServicePlanDictionary.GetServicePlanByID(servicePlanID, false);
			SetServicePlan(sp);
		}

        /// <summary>
        /// Установка активации как приложения услуги. 
        /// У нее отсутствует номер, ESN устройства, сим, другая информация
        /// роутера ит.д.
        /// </summary>
        private bool IsFeatureOnlyActivation
		{
			set
			{
				// While IsFeatureGotFormActivation is true, the setter does nothing and the flag
				// label and plan code controls keep their current visibility.
				if (IsFeatureGotFormActivation)
					return;
				lbFeatureOnlyFlag.Visible = value;
				// A feature-only plan shows the flag label and hides the plan code combo together
				// with its label; a normal plan does the reverse.
				cbPlanCode.Visible = !value;
				label14.Visible = !value;
			}
		}

		private void OnGetSelectedServicePlan(System.Data.DataRow p_DataRow)
		{
			try
			{
                // The row sets the feature-only flag only when it has an IsFeatureOnly column.
                // SetServicePlan then sets it again from the looked-up plan.
                if (p_DataRow.Table.Columns.Contains("IsFeatureOnly"))
			        IsFeatureOnlyActivation = Convert.ToBoolean(p_DataRow["IsFeatureOnly"]);
			    this.SetServicePlan((int)p_DataRow["ID"]);
				
				// The inventory status is checked only when there is an ESN and the user has
				// changed it in the box.
				if (txtESN.Text != String.Empty && txtESN.Modified==true)
				{
					checkESNIneventoryStatus();
  				}
				
				this.btnPlanLookup.Select();

				// Rebuilds validators for the row's CarrierID after the plan fields are filled.
				this.ReloadValidation(Convert.ToInt32(p_DataRow["CarrierID"]));
				// Restores an existing activation's plan code into the combo that FillPlanCodes
				// just filled, matching it by display text.
				if (_activation!=null && !string.IsNullOrEmpty(_activation.PlanCode) )
				{
					bool bplanfounded = false;
					// The loop does not break, so with duplicate texts the last matching item ends
					// up selected.
					foreach (ValueListItem planItem in cbPlanCode.Items)
					{
						if(planItem.DisplayText == _activation.PlanCode)
						{
							cbPlanCode.SelectedItem = planItem;
							bplanfounded = true;
						}
					}
					// A code missing from the list is added with data value -100. For example, a
					// saved code not offered for this carrier still shows and is selected.
					if (!bplanfounded)
					{
						ValueListItem vitem = cbPlanCode.Items.Add(-100, _activation.PlanCode);
						cbPlanCode.SelectedItem = vitem;
					}
				}
			}
			catch(Exception exc)
			{
                ApplicationClient.WriteExceptionToLog(exc);
			}
		}
        private void ReloadValidation(int carrierID)
		{
			// A carrier ID of -1 leaves the current validators and SIM controls as they are.
			if (carrierID == -1)
				return;
			this.edProcessingType.Text = ProcessingTypeName;
			// Old validators are removed and the SIM box and button re-enabled before the new
			// carrier's rules decide them again.
			this.dv.ClearValidator();
			this.txtSim.Enabled = true;
			this.btnSimChange.Enabled = true;
			object[] contexts;
			MelreVex.DataValidation.Carrier.CarrierContextProviderOperation.GetContext(carrierID, out contexts);
			// With an empty context list dv stays cleared and no field gets a validator.
			if (contexts.Length > 0)
			{
				MelreVex.DataValidation.Carrier.DataValidatorContext ESNContexts = new MelreVex.DataValidation.Carrier.DataValidatorContext();
				MelreVex.DataValidation.Carrier.DataValidatorContext SIMContexts = new MelreVex.DataValidation.Carrier.DataValidatorContext();
				MelreVex.DataValidation.Carrier.DataValidatorContext CellContexts = new MelreVex.DataValidation.Carrier.DataValidatorContext();
				MelreVex.DataValidation.Carrier.DataValidatorContext PinCodeContexts = new MelreVex.DataValidation.Carrier.DataValidatorContext();

				// Sorts each carrier rule with non-empty data into the ESN, SIM, phone or ESN PIN
				// context; other rules and other object types are ignored.
				foreach(object oContext in contexts)
				{
					if (oContext is MelreVex.DataValidation.Carrier.Entities.CarrierValidationEntity)
					{
						MelreVex.DataValidation.Carrier.Entities.CarrierValidationEntity t = oContext as MelreVex.DataValidation.Carrier.Entities.CarrierValidationEntity;
						if (t.ControlContext == MelreVex.DataValidation.Carrier.Entities.CarrierControlContext.ESN
							&& String.Empty!=t.ValidationData)
						{
							ESNContexts.SetData((int) t.ValidationContext, t.ValidationData);
						}
						else if (MelreVex.DataValidation.Carrier.Entities.CarrierControlContext.Sim==t.ControlContext
							&& String.Empty!=t.ValidationData)
						{
							SIMContexts.SetData((int) t.ValidationContext, t.ValidationData);
							// A SIM rule with UnitPINCode set to the true string disables manual
							// SIM entry and the SIM change button.
							if (MelreVex.DataValidation.Carrier.Entities.CarrierValidationContext.UnitPINCode == t.ValidationContext &&
								bool.TrueString == t.ValidationData)
							{
								txtSim.Enabled = false;
								btnSimChange.Enabled = false;
							}
						}
						else if (MelreVex.DataValidation.Carrier.Entities.CarrierControlContext.PhoneNumber==t.ControlContext
							&& String.Empty!=t.ValidationData)
						{
							CellContexts.SetData((int) t.ValidationContext, t.ValidationData);
						}
						else if (MelreVex.DataValidation.Carrier.Entities.CarrierControlContext.ESNPINCode == t.ControlContext
							&& String.Empty != t.ValidationData)
						{
							PinCodeContexts.SetData((int)t.ValidationContext, t.ValidationData);
						}
					}
				}
				
				IDataValidator ESNRule = new MelreVex.DataValidation.Carrier.DataValidator(this.txtESN.Text, ESNContexts);
				this.dv.AddDataValidator( this.txtESN, ESNRule );
				bool exceptionsAppears = false;
				// In New mode an entered ESN that fails the new carrier's rules is cleared. A
				// customer phone flag is reset, and a linked SIM is cleared too, with the link
				// removed.
				if (String.Empty!=txtESN.Text && !ESNRule.Validate() && this._screenMode == ScreenModeType.New)
				{
					exceptionsAppears = true;
					this.ResetCellPhone();
					this.lblInventoryStatusImage.ImageIndex = -1;
					this.lblInventoryStatusImage.Visible = false;
					if (this.IsCustomerCellPhone)
					{
						this.SetCustomerCellPhone(false);
						this.txtESN.Modified = false;
					}
					else if (this._productsLinked)
					{
						this.ResetSimCard();
						this.lblInventoryStatusImage2.Visible = false;
						this._productsLinked = false;
					}
				}
				IDataValidator SIMRule = new MelreVex.DataValidation.Carrier.DataValidator(this.txtSim.Text, SIMContexts);
				this.dv.AddDataValidator( this.txtSim, SIMRule );

				// The SIM check mirrors the ESN check: a failing SIM is cleared, and a linked
				// phone is cleared with it.
				if (String.Empty!=txtSim.Text && !SIMRule.Validate() && this._screenMode == ScreenModeType.New)
				{
					exceptionsAppears = true;
					this.ResetSimCard();
					this.lblInventoryStatusImage2.ImageIndex = -1;
					this.lblInventoryStatusImage2.Visible = false;
					if (this.IsCustomerSimCard)
					{
						this.SetCustomerSimCard(false);
						this.lblInventoryStatusImage2.ImageIndex = -1;
						this.lblInventoryStatusImage2.Visible = false;
					}
					else if (this._productsLinked)
					{
						this.ResetCellPhone();
						this.lblInventoryStatusImage.Visible = false;
						this._productsLinked = false;
					}
				}
				IDataValidator CellRule = new MelreVex.DataValidation.Carrier.DataValidator(this.txtMobilePhone.Value.ToString(), CellContexts);
				this.dv.AddDataValidator( this.txtMobilePhone, CellRule );
				// A phone number that fails the new rules is cleared in New mode.
				if (String.Empty!=this.txtMobilePhone.Value.ToString() && !CellRule.Validate() && this._screenMode == ScreenModeType.New)
				{
					exceptionsAppears = true;
					this.txtMobilePhone.Value = null;
				}
				// Records whether the warning was already shown. For example, when only the PIN
				// fails, the second check shows the same message once; when both ESN and PIN fail,
				// it appears only once.
				bool warningShown = exceptionsAppears;
				if (exceptionsAppears)
				{
					System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ValidationVarDisapearedWarningMessage),
						MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Warning);
				}
				IDataValidator PinCodeRule = new MelreVex.DataValidation.Carrier.DataValidator(this.txtPinCode.Text, PinCodeContexts);
				this.dv.AddDataValidator(this.txtPinCode, PinCodeRule);
				if (String.Empty != this.txtPinCode.Text && !PinCodeRule.Validate() && this._screenMode == ScreenModeType.New)
				{
					exceptionsAppears = true;
					this.txtPinCode.Text = null;
				}
				if (exceptionsAppears && !warningShown)
				{
					System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ValidationVarDisapearedWarningMessage),
						MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Warning);
				}
				// Handlers are attached after the checks above, so those Validate calls do not
				// reach the after-validation handlers.
				ESNRule.OnAfterValidation += new AfterValidationEventHandler(esn_OnAfterValidation);
				SIMRule.OnAfterValidation += new AfterValidationEventHandler(sim_OnAfterValidation);
				CellRule.OnAfterValidation += new AfterValidationEventHandler(phone_OnAfterValidation);
				PinCodeRule.OnAfterValidation += new AfterValidationEventHandler(pinCode_OnAfterValidation);
			}
		}

		private ServicePlan GetSelectedServicePlan()
		{
			// Looks up the plan by SelectedServicePlanID with the false flag.
			return ServicePlanDictionary.GetServicePlanByID(this.SelectedServicePlanID, false);
		}

		private void FillContractType(int carrierID)
		{
			Carrier carrier = CarrierDictionary.GetCarrierByID(carrierID);

			// Combines the results of the two contract type calls into one list, adding the
			// GetSystemCarrierContractTypes result first.
			var sysContractTypes = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetCarrierContractTypesNotCashed(carrierID);
			var customContractTypes = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetSystemCarrierContractTypes(carrier);

			List<CarrierContractType> allTypes = new List<CarrierContractType>();
			allTypes.AddRange(customContractTypes);
			allTypes.AddRange(sysContractTypes);

			if (this.ScreenMode == ScreenModeType.New)
			{
				// New mode drops inactive types. They are gathered first, because removing from a
				// List while enumerating it throws.
				List<CarrierContractType> inactiveTypes = new List<CarrierContractType>();
				foreach (CarrierContractType ct in allTypes)
					if (!ct.IsActive)
						inactiveTypes.Add(ct);

				foreach (CarrierContractType ct in inactiveTypes)
					allTypes.Remove(ct);

				UltraComboBoxHelper.FillCombo(cmbContractType, allTypes, ValueListHelper.AdditionalElementType.None);
			}
			else
			{
				// Edit mode shows every contract type on the carrier, inactive ones included.
				UltraComboBoxHelper.FillCombo(cmbContractType, carrier.ContractTypes.ContractTypes, ValueListHelper.AdditionalElementType.None);
			}


			// A placeholder with identity -1 and the select text is put at index 0 and selected,
			// so the combo never starts empty.
			CarrierContractType ct1 =
				new CarrierContractType(new Carrier(), -1, GetLocalizedString("SelectTypeWords"), false, false, false);
			cmbContractType.Items.Insert(0, ct1, GetLocalizedString("SelectTypeWords"));
			cmbContractType.SelectedIndex = 0;

			// The default is the first IsDefault type in the combined list, which in New mode
			// holds only active types. Failing that, the first IsDefault type from
			// GetSystemCarrierContractTypes is used.
			CarrierContractType defCt = allTypes.Cast<CarrierContractType>().FirstOrDefault(ct => ct.IsDefault);
			if (defCt == null)
			{
				foreach (CarrierContractType ct in MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetSystemCarrierContractTypes(carrier).Where(ct => ct.IsDefault))
				{
					defCt = ct;
					break;
				}
			}

			if (defCt != null)
			{
				// Matches by Identity. Items whose value cannot be cast are skipped by the empty
				// catch, and when nothing matches the placeholder stays selected.
				foreach (ValueListItem item in cmbContractType.Items)
				{
					try
					{
						if (((CarrierContractType) item.DataValue).Identity == defCt.Identity)
						{
							cmbContractType.SelectedItem = item;
							break;
						}
					}
					catch
					{
					}
				}
			}
			else
			{
				cmbContractType.SelectedIndex = 0;
			}
		}

		private void FillContractTerm(int carrierID)
		{
			Carrier carrier = CarrierDictionary.GetCarrierByID(carrierID);

			// New mode lists only active terms; every other mode lists all of the carrier's terms.
			if (this.ScreenMode == ScreenModeType.New)
			{
				UltraComboBoxHelper.FillCombo(cmbContractTerm, carrier.ContractTerms.ActiveContractTerms, ValueListHelper.AdditionalElementType.None);
			}
			else
			{
				UltraComboBoxHelper.FillCombo(cmbContractTerm, carrier.ContractTerms.ContractTerms, ValueListHelper.AdditionalElementType.None);
			}

			// The placeholder term has term -1 and is selected first.
			CarrierContractTerm ctFirst =
				new CarrierContractTerm(new Carrier(), -1, -1, false, false, false);
			cmbContractTerm.Items.Insert(0, ctFirst, GetLocalizedString("SelectTermWords"));
			cmbContractTerm.SelectedIndex = 0;

			CarrierContractTerm defCt = null;
			// The default term is taken only from active terms and matched to items by Term value,
			// not by object.
			foreach (CarrierContractTerm ct in carrier.ContractTerms.ActiveContractTerms)
				if (ct.IsDefault)
				{
					defCt = ct;
					break;
				}
			if (defCt != null)
			{
				foreach (ValueListItem item in cmbContractTerm.Items)
				{
					try
					{
						if (((CarrierContractTerm)item.DataValue).Term == defCt.Term)
						{
							cmbContractTerm.SelectedItem = item;
							break;
						}
					}
					catch
					{
					}
				}
			}
			// This fallback runs only when nothing is selected at this point. It then selects the
			// item whose Term equals 12, and items that do not cast are skipped.
			if (cmbContractTerm.SelectedItem == null)
			{
				foreach (ValueListItem item in cmbContractTerm.Items)
				{
					try
					{
						if (((CarrierContractTerm) item.DataValue).Term == 12)
						{
							cmbContractTerm.SelectedItem = item;
							break;
						}
					}
					catch
					{
					}
				}
			}
		}

		#endregion
	}
}

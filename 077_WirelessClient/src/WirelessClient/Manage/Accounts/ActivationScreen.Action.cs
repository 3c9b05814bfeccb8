/*
 * Handles the activation screen's main action button and the child windows it opens. The click
 * handler runs a chain of checks, and each failed check ends the click early. In New mode the
 * activation is handed to a cash register document and the screen closes. In Edit mode the form
 * fields are copied into an activation record, the record is saved, and the saved values are
 * copied into the selected grid row. The request path disables the button until onResponse, which
 * merges returned data into the application dataset in New mode. The upgrade and phone-change
 * handlers keep one child screen each and subscribe to its events, which refill the plan fields
 * and re-raise the upgrade event.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using WirelessClient;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Client.Products;
using MelreVex.Data;
using wscommon;
using WW.Common.Data;
using MelreVex.Windows.Forms;
using WirelessClient.UIProcess;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.UIP;
using ValnoLia.Documents.UI;
using WirelessClient.Properties;
using MelreVex.Wireless.Business2;
using Resources = WirelessClient.Properties.Resources;

namespace WirelessClient.Manage.Accounts
{
	public partial class ActivationScreen : WirelessBaseForm, IActivation
	{
		/// <summary>
		/// Обработка нажатия на кнопку btnAction
		/// </summary>
		private void btnAction_Click(object sender, System.EventArgs e)
		{
			//Проверяем дату активации
			if (wrongActivationDate)
			{
				// Every failed check follows the same order: show the form, report the message,
				// move focus, then return without changing any data. Showing first matters because
				// the New path later hides this form, and an exception can bring control back
				// here.
				Show();
				MessageBox.Show(string.Format("Incorrect activation date received {0}, please provide the correct date.", txtActivationDate.Value), WorkspaceCore.MessageBoxCaption);
				txtActivationDate.Focus();
				return;
			}

			// A contract type counts as missing both when nothing is selected and when the
			// selected item's identity is -1. The combo is then dropped down so the user can pick
			// straight away.
			if (cmbContractType.SelectedItem == null || ((CarrierContractType)cmbContractType.SelectedItem.DataValue).Identity == -1)
			{
				Show();
				MessageBox.Show(Resources.ActivationSelectType, WorkspaceCore.MessageBoxCaption);
				cmbContractType.Focus();
				cmbContractType.DropDown();
				return;
			}
			// The contract term uses the same rule: a null selection or an identity of -1 stops
			// the action.
			if (cmbContractTerm.SelectedItem == null || ((CarrierContractTerm)cmbContractTerm.SelectedItem.DataValue).Identity == -1)
			{
				Show();
				MessageBox.Show(Resources.ActivationSelectTerm, WorkspaceCore.MessageBoxCaption);
				cmbContractTerm.Focus();
				cmbContractTerm.DropDown();
				return;
			}
			// An empty or whitespace-only zip is accepted. Only a non-empty zip is tested against
			// the database language's zip rule.
			if (!string.IsNullOrEmpty(txtAddressZip.Text.Trim()) && !WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(txtAddressZip.Text))
			{
				// The message uses the localized caption of the Zip label and reads the first
				// matching row, so the label table must hold one.
				WirelessDataSet.LocalizationLabelsRow[] labels = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
				MessageBox.Show(this, ResManager.GetString((ResourceMessage)651, labels[0].Caption), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtAddressZip.Focus();
				return;
			}
			// A new plan code is saved first only when processing goes through the interface and
			// the selected plan code entry has the value -100.
			if (processingType == ProcessingType.ViaInterface)
			{
				if ((int)cbPlanCode.Items[cbPlanCode.SelectedIndex].DataValue == -100)
				{
					try
					{
						// A failed or throwing save only shows a message and, on exception, logs
						// it. The click goes on with the remaining checks instead of returning.
						if (!SavePlanCode())
						{
							Show();
							MessageBox.Show(GetLocalizedString("NewPlanCodeHasNotSavedWords"), WorkspaceCore.MessageBoxCaption);
						}
					}
					catch (Exception planCodeException)
					{
						ApplicationClient.WriteExceptionToLog(planCodeException);
						Show();
						MessageBox.Show(GetLocalizedString("NewPlanCodeHasNotSavedWords"), WorkspaceCore.MessageBoxCaption);
					}
				}
			}
			if (Customer == null)
			{
				Show();
				MessageBox.Show(ResManager.GetString((ResourceMessage)903), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The cancel date is validated only while the cancel group is visible. If that
			// validation fails, this method shows nothing of its own and simply returns.
			if (groupBoxCancelOfActivation.Visible && !cancelDate_Validating())
				return;
			// A plan id of zero or less means no plan was chosen, so the user is moved to the
			// plans tab.
			if (SelectedServicePlanID <= 0)
			{
				Show();
				MessageBox.Show(ResManager.GetString((ResourceMessage)527), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (tabControl.SelectedTab != null && !tabControl.SelectedTab.Equals(tabPagePlans))
				{
					tabControl.SelectedTab = tabPagePlans;
				}
				return;
			}
			if (!ValidateFeatureOnly())
			{
				Show();
				MessageBox.Show(GetLocalizedString("PleaseSelectAtLeastOnePlanOptionForFeatureOnlyPlanWords"));
				return;
			}
			//if we come back from activation of the new simcard (scrActivationNewSimCardScreen_OnAfterSimCardActivation), then make a request to unlink the simcard (at the carrier end) that came with the device.
			if (_productsLinked && (int)ScreenMode == (int)ScreenModeType.New && !btnSimChange.Enabled)
			{
				// ServiceOperation supplies the product manager instance o to the delegate, which
				// asks for the SIM with the current product id and serial to be unlinked.
				TransportFacade.GetProductManager().ServiceOperation(delegate(MelreVex.Wireless.Service.Facade.Interfaces.IProductManager o)
					{
						o.UnlinkSIM2((int)oSIM.ProductID, SIMSerial);
					});
				//the simcard is reset already before scrActivationNewSimCardScreen close, as oSIM(ProductSimCard) already was sent and got reset error
				ResetSimCard(); //set word IsDefective to ProductSimCard in dataset, if it was sent
			}

			// In New mode, a data validator reporting IsValidate false ends the click here without
			// any message from this method.
			if ((int)ScreenMode == (int)ScreenModeType.New && dv.IsValidate == false)
				return;//dataValidation -> activation screen

			// EndEdit is reached only after every check above has passed.
			EndEdit();

			// The dealer code setting is compared as literal text. With the "Do not allow if not
			// selected" value, no selection (-1) or the first item (0) blocks the action.
			if (GetConfigurationSelectedDealerCode() == "Do not allow if not selected")
			{
				if (comboBox_DealerCode.SelectedIndex == -1 || comboBox_DealerCode.SelectedIndex == 0)
				{
					Show();
					MessageBox.Show(ResManager.GetString((ResourceMessage)565), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					if (tabControl.SelectedTab != null && !tabControl.SelectedTab.Equals(tabPagePlans))
					{
						tabControl.SelectedTab = tabPagePlans;
					}
					return;
				}
			}
			// With the warning value, a Yes answer sends the user back to the plans tab. A No
			// answer continues without a dealer code.
			if (GetConfigurationSelectedDealerCode() == "Warm if not selected")
			{
				if (comboBox_DealerCode.SelectedIndex == -1 || comboBox_DealerCode.SelectedIndex == 0)
				{
					Show();
					if (DialogResult.Yes == MessageBox.Show(ResManager.GetString((ResourceMessage)586), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo))
					{
						if (tabControl.SelectedTab != null && !tabControl.SelectedTab.Equals(tabPagePlans))
						{
							tabControl.SelectedTab = tabPagePlans;
						}
						return;
					}
				}
			}
			// These checks test the selected index directly; -1 means the combo has no selection
			// at all.
			if (-1 == cmbContractType.SelectedIndex)
			{
				Show();
				MessageBox.Show(ResManager.GetString((ResourceMessage)588), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				if (tabControl.SelectedTab != null && !tabControl.SelectedTab.Equals(tabPagePlans))
				{
					tabControl.SelectedTab = tabPagePlans;
				}
				cmbContractType.Focus();
				return;
			}
			if (-1 == cmbContractTerm.SelectedIndex)
			{
				Show();
				MessageBox.Show(ResManager.GetString((ResourceMessage)587), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				if (tabControl.SelectedTab != null && !tabControl.SelectedTab.Equals(tabPagePlans))
				{
					tabControl.SelectedTab = tabPagePlans;
				}
				cmbContractTerm.Focus();
				return;
			}

			// reqXML stays empty here and is only passed on to SendRequest below.
			string reqXML = string.Empty;
			try
			{
				// A screen without its own cash register takes over the parent's register, if
				// there is one.
				if (_documentCashRegister == null && ParentCashRegister != null)
				{
					_documentCashRegister = ParentCashRegister;
				}

				// For a non-manual ESN priced with plan options, the minimum and sale prices go
				// down by the commission of selected non-default options and up by that of
				// unselected default options. Example: 100 − 15 + 5 = 90.
				if (!Convert.ToBoolean(oESN.IsManual) && Convert.ToBoolean(oESN.IsPlanOption))
				{
					m_EsnMinPrice = Convert.ToDecimal(m_EsnMinPrice) - GetCommissionPlanOptions().TotalNotDefaultSelectedCommission + GetCommissionPlanOptions().TotalDefaultUnselectedCommission;
					oESN.SalePrice = Convert.ToDecimal(oESN.SalePrice) - GetCommissionPlanOptions().TotalNotDefaultSelectedCommission + GetCommissionPlanOptions().TotalDefaultUnselectedCommission;
				}

				if ((int)ScreenMode == (int)ScreenModeType.New)
				{
					if (!CheckInputData())
						return;

					// After CorrectingESNPrice runs, the same commission adjustment as above is
					// applied again, using fresh calls to GetCommissionPlanOptions.
					CorrectingESNPrice();
					if (!Convert.ToBoolean(oESN.IsManual) && Convert.ToBoolean(oESN.IsPlanOption))
					{
						m_EsnMinPrice = Convert.ToDecimal(m_EsnMinPrice) - GetCommissionPlanOptions().TotalNotDefaultSelectedCommission + GetCommissionPlanOptions().TotalDefaultUnselectedCommission;
						oESN.SalePrice = Convert.ToDecimal(oESN.SalePrice) - GetCommissionPlanOptions().TotalNotDefaultSelectedCommission + GetCommissionPlanOptions().TotalDefaultUnselectedCommission;
					}

					// In New mode iPlanID must be non-zero, on top of the SelectedServicePlanID
					// check earlier.
					if (iPlanID == 0)
					{
						Show();
						MessageBox.Show(ResManager.GetString((ResourceMessage)43), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					// A register is created when there is none or the current one is hidden. If
					// creation returns null, the click ends with no message.
					if (_documentCashRegister == null || ((Form)_documentCashRegister).Visible == false)
					{
						if ((_documentCashRegister = CashRegisterProcessComponent.GetCashRegister(SessionID, true, false)) == null)
						{
							return;
						}

						// The document life-cycle handlers are attached only to a register created
						// here, and that register is placed inside the main MDI window.
						_documentCashRegister.DocumentBeginWork += new EventHandler(_documentCashRegister_DocumentBeginWork);
						_documentCashRegister.DocumentSaved += new EventHandler(_documentCashRegister_DocumentSaved);
						_documentCashRegister.DocumentFinishWork += new EventHandler(_documentCashRegister_DocumentFinishWork);
						((Form)_documentCashRegister).MdiParent = ApplicationClient.ApplicationMainForm;
					}

					// Show
					MelreVex.Windows.Forms.FormManager.ActivateForm((Form)_documentCashRegister);
					// The customer and billing address are pushed into the register unless this is
					// a credit-check activation whose register is already visible. The billing
					// address fills both bill-to and ship-to.
					if (_creditCheckActivation && !((Form)_documentCashRegister).Visible || !_creditCheckActivation)
					{
						_documentCashRegister.SetCustomerRemote(Customer, false);
						_documentCashRegister.BillTo.SetData(BillingAddressStreetOne, BillingAddressStreetTwo, BillingAddressCity, BillingAddressZip, BillingAddressState, string.Empty);
						_documentCashRegister.ShipTo.SetData(BillingAddressStreetOne, BillingAddressStreetTwo, BillingAddressCity, BillingAddressZip, BillingAddressState, string.Empty);
					}

					// The screen hides before the activation is added, and DoEvents processes the
					// pending window messages from hiding and activating first.
					Hide();
					Application.DoEvents();

					string activationSpecialInstructionString = GetActivationSpecialInstructionsString();
					
					DataRow productActivationRow = ProductActivation;

					try
					{
						// BeginUpdate and EndUpdate bracket AddActivation. The finally block ends
						// the update even when AddActivation throws, and the exception then
						// reaches the outer catch.
						_documentCashRegister.BeginUpdate();


						// The carrier id is read from the carrier box's Tag. -1 is passed when the
						// Tag is empty.
						int carrierID = (txtCarrier.Tag != null) ? (int)txtCarrier.Tag : -1;
						// A negative contract type id selects the flex-pay deposit product;
						// otherwise the carrier deposit product is used.
						DataRow depositRow = (SelectedContractTypeId < 0) ? ProductFlexPayDeposit : ProductDepositToCarrier;

						// With no existing activation object, the paid-out deposit is 0 and the
						// bundle id is -1.
						decimal paidOutDeposit = _activation == null ? 0 : _activation.PaidOutDeposit;
						int bundleId = _activation == null ? -1 : _activation.CartBundleId;

						// The monthly fee passed is the plan options' fee plus the plan's fee. For
						// example, options 10 and plan 40 give 50.
						_documentCashRegister.AddActivation(
							activationSpecialInstructionString,
							productActivationRow,
							m_EsnMinPrice,
							m_EsnSimMinPrice,
							ProductPhone,
							ProductSimCard,
							depositRow,
							GetPlanOptionsMonthlyFee() + txtMonthlyFee.Value,
							carrierID,
							GetPlanOptionIDList(),
							paidOutDeposit,
							bundleId
						);
					}
					finally
					{
						_documentCashRegister.EndUpdate();
					}

					// OnActivationCompleted receives the same values given to the register, and
					// the deposit is chosen by the same rule.
					OnActivationCompleted(activationSpecialInstructionString, productActivationRow, m_EsnMinPrice, m_EsnSimMinPrice, ProductPhone, ProductSimCard, (SelectedContractTypeId < 0) ? ProductFlexPayDeposit : ProductDepositToCarrier);

					// Before this screen closes, the first other open activation screen among the
					// main form's MDI children is brought forward, if there is one.
					foreach (Form childForm in ApplicationClient._MainForm.MdiChildren)
						if (childForm is ActivationScreen && childForm != this)
						{
							childForm.BringToFront();
							childForm.Activate();
							break;
						}

					Close();
					return;
				}
				else if (ScreenMode == ScreenModeType.Edit)
				{
					// Edit mode builds a record for this line and sets every field from the form.
					// An empty approved-lines box is sent as 0; any other text must parse as an
					// integer.
					var customerActivation = CustomerActivation.Create((int)LineNumberID);
					customerActivation.ItemData.ApplicationId = txtApplicationID.Text;
					customerActivation.ItemData.ApprovedLines = Convert.ToInt32(txtApprovedLines.Text == string.Empty ? "0" : txtApprovedLines.Text);
					// Each date is flagged as specified only when its control holds a value, and
					// the date itself is set only then.
					customerActivation.ItemData.ActivationDateSpecified = (txtActivationDate.Value != null);
					if (customerActivation.ItemData.ActivationDateSpecified)
						customerActivation.ItemData.ActivationDate = txtActivationDate.DateTime;
					customerActivation.ItemData.CancelDateSpecified = (txtCancelDate.Value != null);
					if (customerActivation.ItemData.CancelDateSpecified)
						customerActivation.ItemData.CancelDate = txtCancelDate.DateTime;
					customerActivation.ItemData.AccountNumber = txtFreeText.Text;
					customerActivation.ItemData.Deposit = txtDeposit.Value;
					customerActivation.ItemData.DepositDescription = txtDepositDescription.Text;
					customerActivation.ItemData.UserName = txtPhoneUser.Text;
					customerActivation.ItemData.Referral = txtReferral.Text;
					customerActivation.ItemData.BillingAddressStreetOne = txtAddressStreetOne.Text;
					customerActivation.ItemData.BillingAddressStreetTwo = txtAddressStreetTwo.Text;
					customerActivation.ItemData.BillingAddressCity = txtAddressCity.Text;
					customerActivation.ItemData.BillingAddressState = cbxAddressState.Text;
					customerActivation.ItemData.BillingAddressZip = txtAddressZip.Text.Trim();
					customerActivation.ItemData.StoreID = Convert.ToInt32(cbxUserStores.SelectedValue);
					customerActivation.ItemData.PinCode = txtPinCode.Text;
					customerActivation.ItemData.ContractTermID = ActivationContractTermID;
					customerActivation.ItemData.ContractTypeID = ActivationContractTypeID;
					// Both the cancel reason and the plan code are cast directly, so both combos
					// must have a selection at this point.
					customerActivation.ItemData.CancelReasonCodeID = (int)comboBox_cancelReasonCode.SelectedValue;
					customerActivation.ItemData.CancelReasonNote = textEditor_CancelNote.Text;
					customerActivation.ItemData.PlanCodeId = (int)cbPlanCode.SelectedItem.DataValue;
					// A dealer code is sent only when the combo has a selected item that is not
					// the null entry.
					customerActivation.ItemData.MasterDealerCodeIDSpecified = !UltraComboBoxHelper.HasNotSelectedItem(comboBox_DealerCode) && !UltraComboBoxHelper.IsNullSelected(comboBox_DealerCode);
					if (customerActivation.ItemData.MasterDealerCodeIDSpecified)
					{
						customerActivation.ItemData.MasterDealerCodeID = ((CarrierDealerCode)comboBox_DealerCode.SelectedItem.DataValue).Identity;
					}

					// Edited plan options are sent only for an activation that is not canceled.
					if (!IsCanceledActivation())
					{
						customerActivation.CustomerPlanOptions.AddRange(GetEditedPlanOptions());
					}

					// After a successful update, the selected grid row is patched with the same
					// values so the list shows what was saved.
					if (CustomerActivation.Update(customerActivation)) 
					{
						MessageBox.Show(ResManager.GetString((ResourceMessage)420), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
						if (selectedActivationRecordUltra != null)
						{
							selectedActivationRecordUltra.Cells["applicationId"].Value = txtApplicationID.Text;
							selectedActivationRecordUltra.Cells["Nick"].Value = Convert.ToString(((DataRowView)cbxUserStores.SelectedItem)["NickName"]);
							selectedActivationRecordUltra.Cells["approvedLines"].Value = txtApprovedLines.Number;
							// Dates go into the grid as MM/dd/yyyy text. A cleared cancel date
							// writes DBNull to the cell and sets the row's text colour to navy.
							selectedActivationRecordUltra.Cells["activationDate"].Value = txtActivationDate.DateTime.ToString("MM/dd/yyyy");
							if (txtCancelDate.Value == null)
							{
								selectedActivationRecordUltra.Cells["cancelDate"].Value = DBNull.Value;
								selectedActivationRecordUltra.Appearance.ForeColor = Color.Navy;
							}
							else
								selectedActivationRecordUltra.Cells["cancelDate"].Value = txtCancelDate.DateTime.ToString("MM/dd/yyyy");
							selectedActivationRecordUltra.Cells["AccountNumber"].Value = txtFreeText.Text;
							selectedActivationRecordUltra.Cells["deposit"].Value = txtDeposit.Value;
							selectedActivationRecordUltra.Cells["depositDescription"].Value = txtDepositDescription.Text;
							selectedActivationRecordUltra.Cells["userName"].Value = txtPhoneUser.Text;
							selectedActivationRecordUltra.Cells["referral"].Value = txtReferral.Text;
							selectedActivationRecordUltra.Cells["BillingAddressStreetOne"].Value = txtAddressStreetOne.Text;
							selectedActivationRecordUltra.Cells["BillingAddressStreetTwo"].Value = txtAddressStreetTwo.Text;
							selectedActivationRecordUltra.Cells["BillingAddressCity"].Value = txtAddressCity.Text;
							selectedActivationRecordUltra.Cells["BillingAddressState"].Value = cbxAddressState.Text;
							selectedActivationRecordUltra.Cells["BillingAddressZip"].Value = txtAddressZip.Text.Trim();
							selectedActivationRecordUltra.Cells["PinCode"].Value = txtPinCode.Text;
							selectedActivationRecordUltra.Cells["CancelReasonCodeID"].Value = comboBox_cancelReasonCode.SelectedValue;
							selectedActivationRecordUltra.Cells["CancelReasonNote"].Value = textEditor_CancelNote.Text;
							selectedActivationRecordUltra.Cells["ServicePlanCodeID"].Value = (int)cbPlanCode.SelectedItem.DataValue;
							selectedActivationRecordUltra.Cells["ServicePlanCodeName"].Value = cbPlanCode.SelectedItem.DisplayText;

							if (!UltraComboBoxHelper.HasNotSelectedItem(comboBox_DealerCode) && !UltraComboBoxHelper.IsNullSelected(comboBox_DealerCode))
							{
								selectedActivationRecordUltra.Cells["CarrierCodeID"].Value = ((CarrierDealerCode)comboBox_DealerCode.SelectedItem.DataValue).Identity;
							} else
							{
								selectedActivationRecordUltra.Cells["CarrierCodeID"].Value = DBNull.Value;
							}
						}
						Close();
						return;
					}
				}
				
				// This is reached when the mode is neither New nor Edit, or when the Edit update
				// returns false. A successful send disables the button until onResponse re-enables
				// it.
				if (SendRequest(new onResponseFunctionPointer(onResponse), reqXML))
					btnAction.Enabled = false;
			}
			catch (Exception ee)
			{
				// Any exception in the block, including one from AddActivation, is logged and
				// shown, and the form is made visible again.
				ApplicationClient.WriteExceptionToLog(ee);
				Show();
				MessageBox.Show(ee.Message, WorkspaceCore.MessageBoxCaption);
			}
		}

		/// <summary>
		/// Получение массива объектов PlanOption на основе изменений в таблице планов (dtActivationPlanOptions)
		/// </summary>
		/// <returns></returns>
        [Obsolete("Is only bridge and it will removing when we using normal object model.")]		
        private ActivationPlanOptionData[] GetEditedPlanOptions()
		{
			ArrayList planOptionsCollection = new ArrayList();
			// Only rows changed since the last AcceptChanges are read. When there are no changes,
			// GetChanges returns null and an empty array is returned.
			DataTable changes = dtActivationPlanOptions.GetChanges();
			if (changes != null)
			{
				foreach (DataRow dr in changes.Rows)
				{
					// Changed rows whose IsSelect flag is off are skipped, so only selected
					// options become plan option data.
					if ((bool)dr["IsSelect"])
					{
						ActivationPlanOptionData po = new ActivationPlanOptionData();
						po.ServicePlanID = (int)dr["ServicePlanOptionID"];
						po.ContractTermID = (int)dr["ContractTermID"];
						// A new row with no activation date gets the current time. This is written
						// into the copy returned by GetChanges, so dtActivationPlanOptions itself
						// is not changed.
						if ((bool)dr["IsNew"] && dr["ActivateData"] is DBNull)
							dr["ActivateData"] = DateTime.Now;
						po.ActivationDateSpecified = !(dr["ActivateData"] is DBNull);
						if (po.ActivationDateSpecified)
							po.ActivationDate = (DateTime)dr["ActivateData"];
						po.CancelDateSpecified = !(dr["CancelDate"] is DBNull);
						if (po.CancelDateSpecified)
							po.CancelDate = (DateTime)dr["CancelDate"];
						po.CancelReason = string.Empty;
						if (!(dr["CancelReason"] is DBNull))
							po.CancelReason = (string)dr["CancelReason"];
						// CodeID is -1 when the column is null; otherwise its text is parsed as an
						// integer.
						po.CodeID = -1;
						if (!(dr["CodeID"] is DBNull))
							po.CodeID = Int32.Parse(dr["CodeID"].ToString());
						po.Notes = string.Empty;
						if (!(dr["Notes"] is DBNull))
							po.Notes = (string)dr["Notes"];
						planOptionsCollection.Add(po);
					}
				}
			}
			// The untyped list is turned into a typed array for the record's plan option
			// collection.
			return (ActivationPlanOptionData[])planOptionsCollection.ToArray(typeof(ActivationPlanOptionData));
		}
		/// <summary>
		/// General activation response handler
		/// </summary>
		/// <param name="response"></param>
		public void onResponse(string response)
		{
			// The button is re-enabled first, so it works again whether or not the response
			// succeeds.
			btnAction.Enabled = true;
			// When TryResponse returns false, nothing else happens and the screen stays open.
			if (TryResponse(response))
			{
				try
				{
					if ((int)ScreenMode == (int)ScreenModeType.New)
					{
						// In New mode the response data is dataset XML. It is read into a
						// temporary dataset and merged into the application dataset, taking column
						// types into account.
						ResponseMessage respMsg = ResponseMessage.RestoreObject(response);
						using (DataSet dsResult = new System.Data.DataSet())
						{
							dsResult.ReadXml(new System.IO.StringReader(respMsg.Data));

							CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, dsResult);
						}
						
						//обработка не нужна, так как ЗП + create order выполяются одним запросом 
						
						MessageBox.Show(ResManager.GetString((ResourceMessage)35), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					// After a response is accepted the screen closes in every mode, not only New.
					Close();
					return;
				}
				catch (Exception e)
				{
					// A failure while reading, merging or showing the message is only logged, and
					// the screen stays open.
					ApplicationClient.WriteExceptionToLog(e);
				}
			}
		}

		private void btnActivationUpgrades_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only one upgrade screen is kept. A new one is created when none exists or the
				// last one is hidden; otherwise the open one is activated.
				if (scrActivationUpgradeScreen == null || !scrActivationUpgradeScreen.Visible)
				{
					scrActivationUpgradeScreen = new ActivationUpgradeScreen(this, LineNumberID);
					// Events are subscribed and the screen is shown only when access is enabled.
					// Otherwise the new screen stays stored in the field but is never shown.
					if (scrActivationUpgradeScreen.isAccessAllowed() == Accessible.Enabled)
					{
						scrActivationUpgradeScreen.OnPlanUpgradeCompleletedEvent += new OnPlanUpgradeCompleletedDelegate(OnPlanUpgradeCompleleted);
						scrActivationUpgradeScreen.OnPlanUpgradeRecordUpdatedEvent += new OnPlanUpgradeRecordUpdatedDelegate(OnPlanUpgradeRecordUpdated);
						scrActivationUpgradeScreen.Show();
					}
				}
				else
				{
					scrActivationUpgradeScreen.Activate();
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		private void OnPlanUpgradeCompleleted(long iLineNumber, int ActivationDetailID, int storeID, int servicePlanID, DateTime changeDate,
			 string planDescription, int contractTermID, int contractTypeID, int commissionItemID
			)
		{
			// The plan is used without a null check, so the dictionary must find servicePlanID.
			ServicePlan sp = ServicePlanDictionary.GetServicePlanByID(servicePlanID, false);

			iPlanID = servicePlanID;
			txtServicePlanDate.Value = changeDate;
			txtServicePlan.Text = sp.ServicePlanName;
			txtPlanDescription.Text = planDescription;
			txtMonthlyFee.Value = sp.MonthlyFee;
			txtActivationDate.Value = changeDate;
			// When the plan has no airtime minutes set, the minutes field gets the text 99999
			// instead of a value.
			if (sp.AirtimeMinutesSpecified)
				txtIncludedMinutes.Value = sp.AirtimeMinutes;
			else
				txtIncludedMinutes.Text = "99999";
			SetCombo(cmbContractTerm, contractTermID);
			SetCombo(cmbContractType, contractTypeID);

			// The same arguments are passed on, so listeners of this screen get the upgrade as
			// reported by the child screen.
			RaiseOnPlanUpgradeCompleletedEvent(iLineNumber, ActivationDetailID, storeID, servicePlanID, changeDate,
				planDescription, contractTermID, contractTypeID, commissionItemID
				);
		}

		/// <summary>
		/// Does the same as OnPlanUpgradeCompleleted, except that the activation date is left
		/// unchanged. It also raises the completed event rather than a separate one.
		/// </summary>
		private void OnPlanUpgradeRecordUpdated(long iLineNumber, int ActivationDetailID, int storeID, int servicePlanID,
			DateTime changeDate, string planDescription, int contractTermID, int contractTypeID, int commissionItemID
			)
		{
			ServicePlan sp = ServicePlanDictionary.GetServicePlanByID(servicePlanID, false);

			iPlanID = servicePlanID;
			txtServicePlanDate.Value = changeDate;
			txtServicePlan.Text = sp.ServicePlanName;
			txtPlanDescription.Text = planDescription;
			txtMonthlyFee.Value = sp.MonthlyFee;
			if (sp.AirtimeMinutesSpecified)
				txtIncludedMinutes.Value = sp.AirtimeMinutes;
			else
				txtIncludedMinutes.Text = "99999";
			SetCombo(cmbContractTerm, contractTermID);
			SetCombo(cmbContractType, contractTypeID);
			RaiseOnPlanUpgradeCompleletedEvent(iLineNumber, ActivationDetailID, storeID, servicePlanID, changeDate,
				planDescription, contractTermID, contractTypeID, commissionItemID
				);
		}

		private void btnMobilChange_Click(object sender, EventArgs e)
		{
			try
			{
				if (scrActivationCellPhoneChangeScreen == null || !scrActivationCellPhoneChangeScreen.Visible)
				{
                    // When the phone field has a validator, the change screen gets a new carrier
                    // validator built from its data, context and automated flag. With no validator
                    // it gets null.
                    MelreVex.DataValidation.Interfaces.IDataValidator phoneValidator = null;
                    MelreVex.DataValidation.Interfaces.IDataValidator originalValidator = dv.GetValidator(txtMobilePhone);
                    if (originalValidator != null)
                    {
                        phoneValidator = new MelreVex.DataValidation.Carrier.DataValidator(
                            originalValidator.Data,
                            originalValidator.Context,
                            originalValidator.AutomatedValidation
                        );
                    }

					scrActivationCellPhoneChangeScreen = new ActivationCellPhoneChangeScreen(this, LineNumberID, phoneValidator);
					// As with upgrades, events are attached and the screen is shown only when
					// access is enabled. Otherwise the phone-change screen is stored in the field
					// but never shown.
					if (scrActivationCellPhoneChangeScreen.isAccessAllowed() == Accessible.Enabled)
					{
						scrActivationCellPhoneChangeScreen.OnCellPhoneExchangeCompleletedEvent +=
							new OnCellPhoneExchangeCompleletedDelegate(OnCellPhoneExchangeCompleleted);
						scrActivationCellPhoneChangeScreen.OnCellPhoneHistocialRecordUpdatedEvent +=
							new OnCellPhoneHistocialRecordUpdatedDelegate(OnCellPhoneHistocialRecordUpdated);
						scrActivationCellPhoneChangeScreen.Show();
					}
				}
				else
				{
					scrActivationCellPhoneChangeScreen.Activate();
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}
	}
}

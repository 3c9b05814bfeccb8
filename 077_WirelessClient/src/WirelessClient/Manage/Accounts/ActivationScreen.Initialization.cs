/*
 * Loads the plan-option grid from a server response and fills the activation form from a
 * credit-check activation object. onResponseLoadActivationPlanOptions merges the response XML into
 * the dataset view, then rebuilds dtActivationPlanOptions with the stored options and the unused
 * ones available at the store. InitializeActivation and InitializeActivationData set the plan,
 * contract type and term, ESN, SIM, deposit and plan options, and clear _AllowAutomation whenever
 * a mandatory value cannot be resolved. While it stays set (and configuration or ProcessingData
 * allow), they call btnAction_Click without user input. Cash-register document events set and
 * reset _cashRegisterHasTendered, which is reported when the document finishes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using WirelessClient.UIProcess;
using MelreVex.Common;
using System.Data.SqlClient;
using MelreVex.Wireless;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Products;
using MelreVex.Wireless.Client.Sales;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using WW.Common.Data;
using Infragistics.Win.UltraWinGrid;
using Excel = Microsoft.Office.Interop.Excel;
using ValnoLia.Modules.Contract;
using System.ComponentModel.Design;
using System.Text.RegularExpressions;
using wscommon;

namespace WirelessClient.Manage.Accounts
{
    public partial class ActivationScreen : WirelessBaseForm, IActivation
    {
        /// <summary>
        /// Runs only when TryResponse accepts the response. It then rebuilds both the server view
        /// and the grid's backing table.
        /// </summary>
        private void onResponseLoadActivationPlanOptions(string response)
        {
            if (base.TryResponse(response))
            {
                try
                {
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                    // The view is cleared before the merge so rows from an earlier plan do not mix
                    // with the new ones.
                    dataset.vw_acActivationServicePlanOptions.Clear();
                    dataset.vw_acActivationServicePlanOptions.DefaultView.Sort = "ShortName";
                    // The response XML is read into a temporary DataSet that the using block
                    // disposes. MergeColumnDataTypeAware then copies its rows into dataset.
                    using (DataSet data = new DataSet())
                    {
                        data.ReadXml(new StringReader(responseMessage.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, data);
                    }
                    try
                    {
                        // BeginLoadData suspends notifications and constraint checks during the
                        // bulk fill. The finally block restores them even when a step below
                        // throws.
                        dtActivationPlanOptions.BeginLoadData();
                        // The selected plan's options are copied into an array sized by its option
                        // count. PlanOption2List loads them into the grid's ServicePlanOptions
                        // value list, which the option column displays.
                        ServicePlanOption[] list = new ServicePlanOption[GetSelectedServicePlan().ServicePlanOptions.Count];
                        int i = 0;
                        foreach (ServicePlanOpion2ServicePlan s2s in GetSelectedServicePlan().ServicePlanOptions)
                        {
                            list[i] = s2s.PlanOption;
                            i++;
                        }
                        PlanOption2List(
                            ultraGrid1.DisplayLayout.ValueLists["ServicePlanOptions"],
                            list);
                        // The grid's ContractTerms list is rebuilt from cmbContractTerm so the
                        // grid column offers the same terms as the combo.
                        ultraGrid1.DisplayLayout.ValueLists["ContractTerms"].ValueListItems.Clear();
                        foreach (ValueListItem item in cmbContractTerm.Items)
                        {
                            ultraGrid1.DisplayLayout.ValueLists["ContractTerms"].ValueListItems.Add(item.DataValue, item.DisplayText);
                        }
                        // Assumes SelectStatuses has at least two items. The second one is given
                        // the data value true.
                        ultraGrid1.DisplayLayout.ValueLists["SelectStatuses"].ValueListItems[1].DataValue = true;
                        dtActivationPlanOptions.Clear();
                        // Keys are the option IDs already stored on the activation. The Hashtable
                        // indexer returns null for a missing key, and the second loop uses that to
                        // avoid adding an option twice.
                        Hashtable optionIDs = new Hashtable();
                        // Every stored option becomes a selected row with IsNew false.
                        // AcceptChanges marks it Unchanged, so it does not count as a pending
                        // edit.
                        foreach (DataRow item in dataset.vw_acActivationServicePlanOptions.Rows)
                        {
                            DataRow newRow = dtActivationPlanOptions.NewRow();
                            newRow["ServicePlanOptionID"] = (int)item["PlanOptionID"];
                            optionIDs[(int)item["PlanOptionID"]] = true;
                            newRow["ContractTermID"] = (int)item["ContractTermID"];
                            newRow["ActivateData"] = item["ActivationDateAbsolute"];
                            // The monthly fee comes from the option dictionary. It becomes DBNull
                            // when the option has no fee specified.
                            if (ServicePlanOptionDictionary.GetServicePlanOptionByID((int)item["PlanOptionID"]).MonthlyFeeSpecified)
                            {
                                newRow["MonthlyFee"] = ServicePlanOptionDictionary.GetServicePlanOptionByID((int)item["PlanOptionID"]).MonthlyFee;
                            }
                            else
                            {
                                newRow["MonthlyFee"] = DBNull.Value;
                            }
                            newRow["CancelDate"] = item["CancelDateAbsolute"];
                            // A null cancel reason is stored as an empty string so the grid cell
                            // is never DBNull.
                            newRow["CancelReason"] = item["CancelReason"] is DBNull ? string.Empty : item["CancelReason"];
                            newRow["IsSelect"] = true;
                            newRow["IsNew"] = false;
                            dtActivationPlanOptions.Rows.Add(newRow);
                            newRow.AcceptChanges();
                        }
                        // Canceled activations get no new rows. Otherwise each plan option that is
                        // available at the current store and not yet stored is appended
                        // unselected, using the form's current contract term.
                        if (!IsCanceledActivation())
                        {
                            foreach (ServicePlanOpion2ServicePlan s2s in GetSelectedServicePlan().ServicePlanOptions)
                            {
                                if (ServicePlanManager.Instance.IsServicePlanOptionAvailable(ApplicationClient.GetCurrentStoreIdentity(), s2s.PlanOption.Identity) && optionIDs[s2s.PlanOption.Identity] == null)
                                {
                                    DataRow newRow = dtActivationPlanOptions.NewRow();
                                    newRow["ServicePlanOptionID"] = s2s.PlanOption.Identity;
                                    if (s2s.PlanOption.MonthlyFeeSpecified)
                                    {
                                        newRow["MonthlyFee"] = s2s.PlanOption.MonthlyFee;
                                    }
                                    else
                                    {
                                        newRow["MonthlyFee"] = DBNull.Value;
                                    }
                                    newRow["ContractTermID"] = ActivationContractTermID;
                                    newRow["IsSelect"] = false;
                                    newRow["ActivateData"] = DBNull.Value;
                                    newRow["CancelDate"] = DBNull.Value;
                                    newRow["CancelReason"] = string.Empty;
                                    // These rows get no AcceptChanges, so they stay in the Added
                                    // state, unlike the stored ones above.
                                    dtActivationPlanOptions.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                    finally
                    {
                        dtActivationPlanOptions.EndLoadData();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed, so the grid can be left partly filled.
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        private void contextMenuPlanOptions_Popup(object sender, EventArgs e)
        {
        }

        private void menuItemRefreshPlanOptionList_Click(object sender, EventArgs e)
        {
        }

        public event ActivationCompletedEventHandler ActivationCompleted;
        /// <summary>
        /// Wraps the phone, SIM, deposit and price data into ActivationCompletedEventArgs. It
        /// raises the event only when there are subscribers.
        /// </summary>
        private void OnActivationCompleted(string activationStringData, DataRow oActivation, object minPrice, object esnSimMinPrice, DataRow oPhone, DataRow oSim, DataRow oDeposit)
        {
            if (ActivationCompleted != null)
            {
                ActivationCompleted(this, new ActivationCompletedEventArgs(activationStringData, oActivation, minPrice, esnSimMinPrice, oPhone, oSim, oDeposit));
            }
        }
        public void Initialize(Customer customer)
        {
            // Goes through the Customer property, which also updates CustomerID and CustomerName.
            this.Customer = customer;
        }
        /// <summary>
        /// processingType is set before the type check, so a non-Activation argument still switches
        /// the form to interface processing and then returns.
        /// </summary>
        public void InitializeActivation(object init)
        {
            processingType = ProcessingType.ViaInterface;

            ValnoLia.Client.CreditChecks.Activation t = init as ValnoLia.Client.CreditChecks.Activation;
            if (t == null)
                return;
            _activation = t;

            _creditCheckActivation = true;

            // Holds only the first problem found. Later checks write to it only while it is empty,
            // and it is shown at the end when automation was blocked.
            string lastError = string.Empty;

            // Update Address Info

            if (!string.IsNullOrEmpty(txtAddressZip.Text.Trim()) && !WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(txtAddressZip.Text))
            {
                txtAddressZip.Text = string.Empty;
            }

            try
            {
                // A PlanID of zero or less counts as missing. The form is shown for manual plan
                // lookup and automation is stopped.
                if (t.PlanID <= 0)
                {
                    Show();
                    _AllowAutomation = false;
                    lastError = ResManager.GetString(ResourceMessage.CreditChecks_PlanLookup);
                }
                else
                {
                    SetServicePlan(t.PlanID);
                }

                // -1 means no contract type was supplied. Either way, the check below blocks
                // automation if nothing ends up selected in the combo.
                if (t.ContractTypeID != -1)
                {
                    SetCombo(cmbContractType, t.ContractTypeID);
                }
                if (cmbContractType.SelectedIndex == -1)
                {
                    _AllowAutomation = false;
                    if (lastError == string.Empty)
                    {
                        lastError = ResManager.GetString(ResourceMessage.CreditCheck_ContractTypeMandatory);
                    }
                }

                if (t.ContractTerm != -1)
                {
                    // Terms are matched on display text. For example, ContractTerm 24 matches an
                    // item showing "24", but not one showing "24 months".
                    foreach (ValueListItem item in cmbContractTerm.Items)
                    {
                        if (item.DisplayText.ToLower().Equals(t.ContractTerm.ToString()))
                        {
                            cmbContractTerm.SelectedItem = item;
                            break;
                        }
                    }
                }
                if (cmbContractTerm.SelectedIndex == -1)
                {
                    _AllowAutomation = false;
                    if (lastError == string.Empty)
                    {
                        lastError = ResManager.GetString(ResourceMessage.CreditCheck_ContractTermMandatory);
                    }
                }

                // Inventory status is rechecked only for an ESN that is present and marked as
                // modified.
                if (txtESN.Text != string.Empty && txtESN.Modified)
                {
                    checkESNIneventoryStatus();
                }

                btnPlanLookup.Select();
                ReloadValidation(t.CarrierID);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                Show();
                _AllowAutomation = false;
            }


            // Each grid row whose option ID appears in the activation is selected and given the
            // activation's code. CodeID is then resolved by looking that code text up in the
            // CodeID column's value list. A DBNull lookup result leaves CodeID unchanged. Rows not
            // in the activation are left as they were.
            foreach (UltraGridRow row in this.ultraGrid1.Rows)
            {
                int servicePlanOptionID = (int)row.Cells["ServicePlanOptionID"].Value;

                if (!t.ContainsPlanOption(servicePlanOptionID))
                    continue;

                row.Cells["IsSelect"].Value = true;
                row.Cells["Code"].Value = t.GetPlanOption(servicePlanOptionID).Code;
                if (row.Cells["Code"].Value != null && row.Cells["Code"].Value.ToString() != string.Empty)
                {
                    int index = -1;
                    object value = row.Cells["CodeID"].ValueList.GetValue(row.Cells["Code"].Value.ToString(), ref index);
                    if (!(value is DBNull))
                        row.Cells["CodeID"].Value = value;
                }
            }

            if (t.IMEI != string.Empty)
            {
                this.txtESN.Text = t.IMEI;
                this.txtESN.Modified = true;
                _ESNChecked = false;
                // ESNCheckInput is queued onto the message loop. The loop pumps messages every 70
                // ms until _beginESNCheckInput is false and _ESNChecked is true, which relies on
                // the check setting those flags.
                this.BeginInvoke(new System.Threading.ThreadStart(ESNCheckInput));
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(70);
                } while (_beginESNCheckInput || !_ESNChecked);
            }

            if (t.SIM != string.Empty)
            {
                this.txtSim.Text = t.SIM;
                this.txtSim.Modified = true;
                _completeInit = false;
                // Simulates pressing Enter in the SIM box. The loop then pumps messages until the
                // SIM handling sets _completeInit.
                txtSim_KeyUp(this, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(70);
                } while (!_completeInit);
            }

            txtDeposit.Value = t.Deposit;
            txtActivationDate.Value = t.ActivationDate;
            txtFreeText.Text = t.AccountNumber;
            txtMobilePhone.Text = t.MobileNumber;

            if (!string.IsNullOrEmpty(t.PlanCode))
            {
                // A plan code missing from the plan code list is added to it

                bool FindMatch = false;
                // The loop does not stop at the first hit, so the last item with the same text
                // wins. An unknown code is added with data value -100 and selected.
                foreach (ValueListItem item in cbPlanCode.Items)
                {
                    if (item.DisplayText == t.PlanCode)
                    {
                        cbPlanCode.SelectedItem = item;
                        FindMatch = true;
                    }
                }
                if (!FindMatch)
                {
                    var changeTo = cbPlanCode.Items.Add(-100, t.PlanCode);
                    cbPlanCode.SelectedItem = changeTo;
                }

            }


            // The error is shown only when automation was blocked with a recorded message. The
            // exception path above leaves lastError unchanged.
            if (!_AllowAutomation && lastError != string.Empty)
            {
                Show();
                MessageBox.Show(this, lastError, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The configuration value is cast to bool. When it is set and nothing blocked
            // automation, the action runs as if the button were clicked.
            if ((bool)Config.GetConfigurationParameter("CreditChecks.EnablePullingWithoutActivationScreen")
                && _AllowAutomation)
                btnAction_Click(this, new EventArgs());
            return;
        }

        /// <summary>
        /// InitializeActivationData stores its incoming activation here.
        /// </summary>
        public ValnoLia.Client.CreditChecks.Activation ActivationObject { get; set; }

        /// <summary>
        /// Scans every plan's codes in dictionary order and returns the first plan with an exact,
        /// case-sensitive code match. Returns null when none matches.
        /// </summary>
        private ServicePlan GetServicePlanByCode( string servicePlanCode)
        {
            foreach (ServicePlan plan in ServicePlanDictionary.All)
            {
                foreach (ServicePlanCode code in plan.PlanCodes)
                {
                    if (code.Code == servicePlanCode)   return plan;
                }
            }
            return null;
        }

        /// <summary>
        /// Each mask position enables a group of controls when it holds '1' and disables it for any
        /// other character. Positions 0 to 13 are read, so the mask needs at least 14 characters.
        /// For example, "11000000000001" enables only the dealer code, carrier and address fields.
        /// </summary>
        public void SetEditActivationData(ValnoLia.Client.CreditChecks.Activation activation)
        {
            if (activation == null || string.IsNullOrEmpty(activation.ProcessingData.MaskForActivationData))
                return;

            char[] mask = activation.ProcessingData.MaskForActivationData.ToCharArray();

            this.comboBox_DealerCode.Enabled = mask[0] == '1';
            this.txtCarrier.Enabled = mask[1] == '1';
            this.txtServicePlan.Enabled = mask[2] == '1';
            this.txtMonthlyFee.Enabled = mask[2] == '1';
            this.txtIncludedMinutes.Enabled = mask[2] == '1';
            this.txtPlanDescription.Enabled = mask[2] == '1';
            this.cbPlanCode.Enabled = mask[2] == '1';
            this.btnPlanLookup.Enabled= mask[3] == '1';
            this.cmbContractType.Enabled = mask[4] == '1';
            this.cmbContractTerm.Enabled = mask[5] == '1';
            this.gbxSim.Enabled = mask[6] == '1';
            this.txtESN.Enabled = mask[7] == '1';
            this.btnESNPicker.Enabled = mask[7] == '1';
            this.txtDeposit.Enabled = mask[8] == '1';
            this.txtActivationDate.Enabled = mask[9] == '1';
            this.txtFreeText.Enabled = mask[10] == '1';
            this.txtMobilePhone.Enabled = mask[11] == '1';
            // Position 12 governs editing of the whole plan-option grid through its AllowUpdate
            // override rather than through Enabled.
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = mask[12] == '1' ? DefaultableBoolean.True : DefaultableBoolean.False;
            this.txtAddressStreetOne.Enabled = mask[13] == '1';
            this.txtAddressCity.Enabled = mask[13] == '1';
            this.txtAddressStreetTwo.Enabled = mask[13] == '1';
            this.txtAddressZip.Enabled = mask[13] == '1';
            this.cbxAddressState.Enabled = mask[13] == '1';
        }

        /// <summary>
        /// This is the ProcessingData-driven entry point. The activation is stored in both
        /// _activation and ActivationObject, and automation starts from the CloseActivationScreen
        /// flag.
        /// </summary>
        public void InitializeActivationData(object initialActivation)
        {
            processingType = ProcessingType.ViaInterface;


            ValnoLia.Client.CreditChecks.Activation t = this._activation = initialActivation as ValnoLia.Client.CreditChecks.Activation;
            if (t == null)
                return;

            ActivationObject = t;
            processingData = t.ProcessingData;

            _AllowAutomation = processingData.CloseActivationScreen;
            // The mask is applied only when ProcessingData disallows editing. Otherwise every
            // control keeps its state.
            if (!t.ProcessingData.EditActivationData) SetEditActivationData(t);
  
            _creditCheckActivation = true;

            string lastError = string.Empty;


            // Show message, if any, in a message box, to indicate there is featured messages on customer.
            if (!string.IsNullOrEmpty(processingData.ActivationScreenMessage))
            {
                MessageBox.Show(this, processingData.ActivationScreenMessage, 
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // Update Address Info
            if (!string.IsNullOrEmpty(txtAddressZip.Text.Trim()) && !WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(txtAddressZip.Text))
            {
                txtAddressZip.Text = string.Empty;
            }

            try
            {
                // Unlike InitializeActivation, only -1 counts as a missing PlanID. Without one,
                // the plan is looked up by PlanCode and its ID is written back into the activation
                // for later steps such as CalcDepositValue.
                if (t.PlanID != -1)
                {
                   SetServicePlan(t.PlanID);
                }
                else if (!string.IsNullOrEmpty(t.PlanCode))
                {
                    ServicePlan plan = GetServicePlanByCode(t.PlanCode);
                    if (plan == null)
                    {
                        this.Show();
                        _AllowAutomation = false;
                        lastError = ResManager.GetString(ResourceMessage.CreditChecks_PlanLookup);
                    }
                    else
                    {
                        t.PlanID = plan.Identity;
                        SetServicePlan(t.PlanID);
                    }
                }
                else
                {
                    this.Show();
                    _AllowAutomation = false;
                    lastError = ResManager.GetString(ResourceMessage.CreditChecks_PlanLookup);
                }

                // The activation's monthly fee overrides the plan's fee only when it is positive.
                if (t.MonthlyFee > 0)
                {
                    txtMonthlyFee.Value = t.MonthlyFee;
                }

                if (t.ContractTypeID != -1)
                {
                    SetCombo(cmbContractType, t.ContractTypeID);
                }

                if (cmbContractType.SelectedIndex == -1)
                {
                    _AllowAutomation = false;
                    if (lastError == string.Empty)
                    {
                        lastError = ResManager.GetString(ResourceMessage.CreditCheck_ContractTypeMandatory);
                    }
                }

                bool termFound = false;

                if (t.ContractTerm != -1)
                {
                    foreach (ValueListItem item in cmbContractTerm.Items)
                    {
                        if (item.DisplayText.ToLower().Equals(t.ContractTerm.ToString()))
                        {
                            termFound = true;
                            cmbContractTerm.SelectedItem = item;
                            break;
                        }
                    }
                }

                // When no term matches, the first term is preselected so the form is usable, but
                // automation is blocked so the user confirms it.
                if (!termFound)
                {
                    cmbContractTerm.SelectedIndex = 0;
                    _AllowAutomation = false;
                    if (lastError == string.Empty)
                    {
                        lastError = Properties.Resources.ActivationSelectTerm;
                    }
                }

                if (txtESN.Text != string.Empty && txtESN.Modified)
                {
                    checkESNIneventoryStatus();
                }

                btnPlanLookup.Select();
                ReloadValidation(t.CarrierID);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                Show();
                _AllowAutomation = false;
            }

            // Unlike the other entry point, only rows present in the activation are selected, and
            // only when CheckExternalPlanOptions is set. All other rows are explicitly deselected.
            foreach (UltraGridRow row in this.ultraGrid1.Rows)
            {
                int servicePlanOptionID = (int)row.Cells["ServicePlanOptionID"].Value;

                if (t.ProcessingData.CheckExternalPlanOptions 
                    && t.ContainsPlanOption(servicePlanOptionID))
                {
                    row.Cells["IsSelect"].Value = true;
                    row.Cells["Code"].Value = t.GetPlanOption(servicePlanOptionID).Code;
                    if (row.Cells["Code"].Value != null && row.Cells["Code"].Value.ToString() != string.Empty)
                    {
                        int index = -1;
                        object value = row.Cells["CodeID"].ValueList.GetValue(row.Cells["Code"].Value.ToString(), ref index);
                        if (!(value is DBNull))
                            row.Cells["CodeID"].Value = value;
                    }
                }
                else
                {

                    row.Cells["IsSelect"].Value = false;
                }
            }


            // Sets the Plan Option and fields
            {

                // The ESN is always taken from the IMEI, even when that is empty. With no
                // inventory row found, the phone is treated as the customer's own.
                txtESN.Text = t.IMEI;
                txtESN.Modified = true;
                _ESNChecked = false;
                WirelessDataSet.vw_SerialItemInventoryLookupRow[] cellPhoneRows = FindCellPhone(t.IMEI);
                SetCustomerCellPhone(cellPhoneRows.Length == 0);

                // A stock phone with a sale price gets a deposit computed against financing.
                // Otherwise the activation's deposit is used as given.
                if (cellPhoneRows.Length != 0 && !Convert.IsDBNull(cellPhoneRows[0]["SalePrice"]))
                {
                    txtDeposit.Value = CalcDepositValue(cellPhoneRows[0].SalePrice, t, cellPhoneRows[0].ProductID, 1);
                }
                else
                {
                    txtDeposit.Value = t.Deposit;
                }



                // Here the ESN check runs synchronously instead of being queued and awaited.
                ESNCheckInput();
                // A stock phone that is not in inventory closes the form when ProcessingData asks
                // for that. The return skips the rest of the setup.
                if (!_isCustomerCellPhone && cellPhoneRows.Length == 0 && processingData.StopProcessIfStockPhoneNotInStock)
                {
                    MessageBox.Show("Cannot find stock equipment in stock.");
                    Close();
                    return;
                }

                txtESN_KeyUp(this, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));

                if (t.SIM != string.Empty)
                {
                    this.txtSim.Text = t.SIM;
                    this.txtSim.Modified = true;
                    _completeInit = false;
                    txtSim_KeyUp(this, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter));

                    do
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(70);
                    } while (!_completeInit);
                    // If SIM processing leaves the box empty and the SIM is not the customer's
                    // own, automation is blocked.
                    if (txtSim.Text == string.Empty && !IsCustomerSimCard)
                    {
                        _AllowAutomation = false;
                    }
                }

                txtActivationDate.Value = t.ActivationDate;
                txtFreeText.Text = t.AccountNumber;
                txtMobilePhone.Text = t.MobileNumber;


                if (!string.IsNullOrEmpty(t.PlanCode))
                {
                    // A plan code missing from the plan code list is added to it

                    bool FindMatch = false;
                    foreach (ValueListItem item in cbPlanCode.Items)
                    {
                        if (item.DisplayText == t.PlanCode)
                        {
                            cbPlanCode.SelectedItem = item;
                            FindMatch = true;
                        }
                    }
                    if (!FindMatch)
                    {
                        var changeTo = cbPlanCode.Items.Add(-100, t.PlanCode);
                        cbPlanCode.SelectedItem = changeTo;
                    }

                }

                this.tabControl.SelectedIndex = processingData.DefaultTabIndex;
                // If the PIN code validator's context yields data, the form is shown and all
                // validators run before the action. Null-conditional access skips this when there
                // is no validator or context.
                if (_AllowAutomation && processingData.CloseActivationScreen)
                {
                    var val = dv.GetValidator(txtPinCode);
                    object pincode = null;

                    if (val?.Context?.GetData(0, out pincode) == true)
                    {
                        this.Visible = true;
                       dv.Validate();
                    }

                    btnAction_Click(this, new EventArgs());
                }
                else
                {
                    this.Visible = true;
                }

                // The action above runs only when automation is allowed, so this message and the
                // automated action never both happen.
                if (!_AllowAutomation && lastError != string.Empty)
                {
                    MessageBox.Show(this, lastError, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }


        }

        /// <summary>
        /// Starts from the activation's deposit. When a financing program matches the product,
        /// bundle, plan, contract type and options, the financed amount in ExtServiceInfo is
        /// subtracted from the price, with a floor of zero. For example, price 699.99 and financed
        /// 500.00 give 199.99, while financed 800.00 gives 0.
        /// </summary>
        private decimal CalcDepositValue(decimal extendedPrice, ValnoLia.Client.CreditChecks.Activation activation, int productID, int bundleID)
        {
            decimal deposit = activation.Deposit;
            if (((FinancingManager)_documentCashRegister.GetFinancingManager()).SearchProgram(productID, bundleID, activation.PlanID, activation.ContractTypeID, activation.PlanOptions, -1) != null)
            {
                // Only a number with a decimal separator and digits on both sides matches. A value
                // like "500" leaves the activation's deposit unchanged, and parsing follows the
                // current culture's separators.
                string pattern = @"<customerFinancedAmount>(?<Value>[0-9]+[\.\,][0-9]+)</customerFinancedAmount>";
                Match match = Regex.Match(activation.ExtServiceInfo, pattern);
                decimal finace = 0;
                if (match.Success && Decimal.TryParse(match.Groups["Value"].Value, out finace))
                {
                    if (extendedPrice > finace)  deposit = extendedPrice - finace;
                    else deposit = 0;     
                }
            }
            return deposit;
        }

        /// <summary>
        /// The setter keeps CustomerID and CustomerName in step with the customer. A null customer
        /// gives -1 and an empty name.
        /// </summary>
        public Customer Customer
        {
            get
            {
                return _currentCustomer;
            }
            set
            {
                _currentCustomer = value;
                if (value != null)
                {
                    CustomerID = value.CustomerID;
                    CustomerName = value.DisplayName;
                }
                else
                {
                    CustomerID = -1;
                    CustomerName = string.Empty;
                }
            }
        }

        /// <summary>
        /// Reports whether the document was saved during this session, then closes the form.
        /// </summary>
        private void _documentCashRegister_DocumentFinishWork(object sender, EventArgs e)
        {
            RaiseOnActivationProcessedEvent(_cashRegisterHasTendered);
            Close();
        }

        private void _documentCashRegister_DocumentSaved(object sender, EventArgs e)
        {
            // Set by a save and cleared by BeginWork, so the flag reflects only the latest
            // document session.
            _cashRegisterHasTendered = true;
        }

        private void _documentCashRegister_DocumentBeginWork(object sender, EventArgs e)
        {
            _cashRegisterHasTendered = false;
        }

        private void gbxActivationDetails_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only rows flagged IsNew follow the new term. AcceptChanges then commits every row, so no
        /// row stays Added or Modified.
        /// </summary>
        private void cmbContractTerm_SelectionChanged(object sender, EventArgs e)
        {
            foreach (DataRow row in dtActivationPlanOptions.Rows)
            {
                if ((bool)row["IsNew"])
                    row["ContractTermID"] = ActivationContractTermID;
            }
            dtActivationPlanOptions.AcceptChanges();
        }

        private void ultraGrid1_DoubleClick_1(object sender, EventArgs e)
        {
            // Hit-tests the cursor position. Only rows and cells (exact types) toggle the active
            // row's option, and never on a canceled activation.
            UIElement element = ultraGrid1.DisplayLayout.UIElement.ElementFromPoint(ultraGrid1.PointToClient(Cursor.Position));
            if (element == null || element.SelectableItem == null)
                return;
            if (element.SelectableItem.GetType() == typeof(UltraGridRow) ||
                element.SelectableItem.GetType() == typeof(UltraGridCell))
            {
                if (ultraGrid1.ActiveRow != null && !IsCanceledActivation())
                {
                    DoChangePlanOptionState(ultraGrid1.ActiveRow);
                }
            }
        }

        private void DoChangePlanOptionState(UltraGridRow row)
        {
            // Modes other than CreateNew and Edit ignore the request.
            switch (ScreenMode)
            {
                case ScreenModeType.CreateNew:
                    this.NewActivationProcess_ChangePlanOptionState(row);
                    break;
                case ScreenModeType.Edit:
                    this.EditActivationProcess_ChangePlanOptionState(row);
                    break;
                default:
                    break;
            }
        }

        private DataRow GetDataRow(UltraGridRow row)
        {
            // Assumes the grid is bound through a DataView. Any other list object makes the cast
            // throw.
            return ((DataRowView)(row.ListObject)).Row;
        }
    }
}

/*
 * Runs the plan-option grid on the activation screen, along with the validator callbacks, the
 * receipt hand-off to a cash register, plan-code and contract-type combos, and the carrier
 * original-data viewer. Grid events lead to changes in the bound DataRow columns IsSelect, IsNew,
 * CancelDate and CancelReason. The row is then restyled, and CheckPlanOptionButtonAccess decides
 * which of the Include, Reactivate and Cancel buttons are enabled. In create mode a toggle only
 * flips IsSelect. In edit mode new options toggle selection, while existing options are cancelled
 * through a dialog or have the cancellation undone.
 */
using System;
using System.Windows.Forms;
using System.IO;
using MelreVex.Wireless.Client.Common;
using System.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MelreVex.DataValidation;
using MelreVex.DataValidation.Interfaces;

using Infragistics.Win.Misc;
using WirelessClient.UIProcess;
using MelreVex.Wireless.Client.Sales;
using System.Data;
using System.Drawing;
using System.Text;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless.Client;
using MelreVex.DataValidation.Carrier.Entities;

namespace WirelessClient.Manage.Accounts
{
    public partial class ActivationScreen : WirelessBaseForm, MelreVex.Wireless.Client.Products.IActivation
	{
        /// <summary>
        /// Process all events when "Is Selected" checkbox is clicked
        /// </summary>
        private void NewActivationProcess_ChangePlanOptionState(UltraGridRow row)
        {
            // Once the activation is canceled, the option state is left as it is.
            if (IsCanceledActivation())
            {
                return;
            }

            // The bool cast needs IsSelect to hold a non-null boolean.
            GetDataRow(row)["IsSelect"] = !(bool)GetDataRow(row)["IsSelect"];
        }

        /// <summary>
        /// Edit-mode toggle. Rows flagged IsNew are options added during this edit, so they switch
        /// between selected and not selected. Existing rows switch between active and cancelled,
        /// depending on whether CancelDate is set.
        /// </summary>
        private void EditActivationProcess_ChangePlanOptionState(UltraGridRow row)
        {
            if (IsCanceledActivation())
            {
                return;
            }

            if (((bool)GetDataRow(row)["IsNew"]))
            {
                // The activate or undo step reads the old IsSelect value, before the flip below:
                // an unselected option is activated, and a selected one is undone.
                if (!((bool)GetDataRow(row)["IsSelect"]))
                {
                    process_ActivatePlanOption(GetDataRow(row));
                }
                else
                {
                    process_UndoActivatePlanOption(GetDataRow(row));
                }

                GetDataRow(row)["IsSelect"] = !((bool)GetDataRow(row)["IsSelect"]);
            }
            else
            {
                // An existing option with no CancelDate is active and gets cancelled. One with a
                // CancelDate has its cancellation reverted.
                if (GetDataRow(row)["CancelDate"] is DBNull)
                {
                    process_CancelPlanOption(GetDataRow(row));
                }
                else
                {
                    process_UndoCancelPlanOption(GetDataRow(row));
                }
            }
        }

        /// <summary>
        /// Activating and undoing both reset ActivateData to DBNull; the selection itself lives in
        /// IsSelect.
        /// </summary>
        private void process_ActivatePlanOption(DataRow planOptionRow)
        {
            planOptionRow["ActivateData"] = DBNull.Value;
        }

        private void process_UndoActivatePlanOption(DataRow planOptionRow)
        {
            planOptionRow["ActivateData"] = DBNull.Value;
        }

        /// <summary>
        /// Asks for a cancel date and reason in a modal dialog owned by the main form. The row is
        /// written only when the dialog returns OK, but the button states are recomputed in either
        /// case.
        /// </summary>
        private void process_CancelPlanOption(DataRow planOptionRow)
        {
            ActivatoinPlanOptionCancelScreen dialog = new ActivatoinPlanOptionCancelScreen();
            // The dialog is titled with the catalog entry found for the row's ServicePlanOptionID,
            // as its ToString text.
            dialog.PlanOptionName = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOptionDictionary.GetServicePlanOptionByID((int)planOptionRow["ServicePlanOptionID"]).ToString();
            if (dialog.ShowDialog(ApplicationClient.ApplicationMainForm) == DialogResult.OK)
            {
                planOptionRow["CancelDate"] = dialog.CancelDate;
                planOptionRow["CancelReason"] = dialog.CancelReason;
            }

            this.CheckPlanOptionButtonAccess();
        }

        /// <summary>
        /// Clearing CancelDate to DBNull makes the row count as active again in
        /// CheckPlanOptionButtonAccess and in edit-mode styling. CancelReason goes back to an empty
        /// string, not DBNull.
        /// </summary>
        private void process_UndoCancelPlanOption(DataRow planOptionRow)
        {
            planOptionRow["CancelDate"] = DBNull.Value;
            planOptionRow["CancelReason"] = string.Empty;
            this.CheckPlanOptionButtonAccess();
        }


        private void ultraGrid1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void ultraGrid1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ultraGrid1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Return || e.KeyData == System.Windows.Forms.Keys.Return)
            {
                if (ultraGrid1.ActiveCell != null)
                {
                    if (ultraGrid1.ActiveCell.Column.Key == "ContractTermID")
                    {
                        // We do not want to change the state of the option to
                        // selected on pressing the enter, when the active cell is ContractTermID.
                        return;
                    }
                }

                // Acts on the grid's active row, which can differ from the row
                // GetGridPlanOptionSelectedRow returns to the buttons.
                if (ultraGrid1.ActiveRow != null)
                {
                    if(!IsCanceledActivation())
                    {
                        DoChangePlanOptionState(ultraGrid1.ActiveRow);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the Activation.SelectDealerCode parameter. The cast accepts null but fails on a
        /// non-string value.
        /// </summary>
        private string GetConfigurationSelectedDealerCode()
        {
            return (string)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Activation.SelectDealerCode");

        }

        private void ultraGrid1_BeforeRowActivate(object sender, RowEventArgs e)
        {
        }

        /// <summary>
        /// Editability is reapplied each time a cell is about to become active, so the IsSelect
        /// checkbox always follows the row's current IsNew flag.
        /// </summary>
        private void ultraGrid1_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if(e.Cell == null)
            {
                return;
            }

            this.SetRowStyle(e.Cell.Row);
        }

        /// <summary>
        /// Only CreateNew, and New and Add, which share its value, and Edit have a case.
        /// WizardActivation leaves the cells untouched.
        /// </summary>
        private void SetRowStyle(UltraGridRow row)
        {
            switch (ScreenMode)
            {
                case ScreenModeType.CreateNew:
                    this.SetRowStyleInCreateMode(row);
                    break;
                case ScreenModeType.Edit:
                    this.SetRowStyleInEditMode(row);
                    break;
            }
        }

        /// <summary>
        /// In edit mode only options added during this edit can have their checkbox ticked.
        /// Existing options change through the Cancel and Reactivate buttons instead.
        /// </summary>
        private void SetRowStyleInEditMode(UltraGridRow row)
        {
            if((bool)GetDataRow(row)["IsNew"])
            {
                row.Cells["IsSelect"].Activation = Activation.AllowEdit;
            }
            else
            {
                row.Cells["IsSelect"].Activation = Activation.NoEdit;
            }
        }

        private void SetRowStyleInCreateMode(UltraGridRow row)
        {
            
        }
     
        /// <summary>
        /// Runs as each row is bound. The code column's value list is set first, then the
        /// mode-specific colours. Create mode also applies bolding here, while edit mode does it
        /// inside SetRowVisibleStyleForEditMode.
        /// </summary>
        private void ultraGrid1_InitializeRow_1(object sender, InitializeRowEventArgs e)
        {
            this.SetPlanOptionCodeValue(e.Row);

            switch (ScreenMode)
            {
                case ScreenModeType.CreateNew:
                    this.SetRowVisibleStyleForCreateNewMode(e.Row);
                    this.SetRowGeneralStyle(e.Row);
                    break;
                case ScreenModeType.Edit:
                    this.SetRowVisibleStyleForEditMode(e.Row);
                    break;
            }
        }

        /// <summary>
        /// Chooses the value list for the cell at column index 10. It normally comes from
        /// planOptionCodes, keyed by ServicePlanOptionID.
        /// </summary>
        private void SetPlanOptionCodeValue(UltraGridRow row)
        {
            // A selected option with no entry in planOptionCodes takes its list from
            // unavailablePlanOptionCodes, narrowed to the item matching the cell's current value.
            if (this.planOptionCodes.IndexOfKey(row.Cells["ServicePlanOptionID"].Value) == -1 &&
                (bool)row.Cells["IsSelect"].Value  == true)
            {
                ValueListItem item = ((ValueList)unavailablePlanOptionCodes.GetByIndex(this.unavailablePlanOptionCodes.IndexOfKey(row.Cells["ServicePlanOptionID"].Value)))
                    .FindByDataValue(row.Cells[10].Value);

                // The narrowed list is "<None>" with value -1, plus the matching item, so a code
                // saved earlier still displays. If nothing matches, the cell keeps whatever list
                // it already had.
                if(item!=null)
                {
                    ValueList codeList = new ValueList();
                    codeList.ValueListItems.Add(-1,"<None>");
                    codeList.ValueListItems.Add(item.DataValue,item.DisplayText);
                    row.Cells[10].ValueList = codeList;
                }
            }
            else
            {
                row.Cells[10].ValueList = (ValueList)this.planOptionCodes.GetByIndex(this.planOptionCodes.IndexOfKey(row.Cells["ServicePlanOptionID"].Value));
            }

            // An empty list forces the value to DBNull. A selected row with no value and exactly
            // two items gets the item at index 1. With the narrowed list above, that is the real
            // code placed after "<None>".
            if (row.Cells[10].ValueList.ItemCount == 0)
            {
                row.Cells[10].Value = DBNull.Value;
            }
            else
            {
                if ((bool)row.Cells["IsSelect"].Value  == true &&
                    row.Cells[10].Value == DBNull.Value &&
                    row.Cells[10].ValueList.ItemCount == 2)
                {
                    row.Cells[10].Value = row.Cells[10].ValueList.GetValue(1);
                }
            }
        }

        /// <summary>
        /// Create mode draws every row in black, whether or not it is selected.
        /// </summary>
        private void SetRowVisibleStyleForCreateNewMode(UltraGridRow row)
        {
            if ((bool)(GetDataRow(row)["IsSelect"]))
            {
                row.Appearance.ForeColor = Color.Black;
            }
            else
            {
                row.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Rows are bold when the catalog entry for the row's ServicePlanOptionID has
        /// CarrierDefault set, and not bold otherwise.
        /// </summary>
        private void SetRowGeneralStyle(UltraGridRow row)
        {
            DataRow dataRow = this.GetDataRow(row);

            row.Appearance.FontData.Bold = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOptionDictionary.GetServicePlanOptionByID((int)dataRow["ServicePlanOptionID"]).CarrierDefault ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>
        /// New options are coloured by selection, with the include legend colour when selected.
        /// Existing options are coloured by cancellation, with the cancel legend colour when
        /// CancelDate is set. Only new options can be bold.
        /// </summary>
        private void SetRowVisibleStyleForEditMode(UltraGridRow row)
        {
            DataRow dataRow = this.GetDataRow(row);
            if((bool)dataRow["IsNew"])
            {
                row.Appearance.FontData.Bold = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOptionDictionary.GetServicePlanOptionByID((int)dataRow["ServicePlanOptionID"]).CarrierDefault ? DefaultableBoolean.True : DefaultableBoolean.False;
                if ((bool)dataRow["IsSelect"])
                {
                    row.Appearance.ForeColor = legentCheckForIncluding.LegendColor;
                }
                else
                {
                    row.Appearance.ForeColor = Color.Black;
                }
            }
            else
            {
                row.Appearance.FontData.Bold = DefaultableBoolean.False;
                if (!(dataRow["CancelDate"] is DBNull))
                {
                    row.Appearance.ForeColor = legendCancelOption.LegendColor;
                }
                else
                {
                    row.Appearance.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Changing the selection can change the row the buttons act on, so their states are
        /// recomputed. Row and cell activation below do the same.
        /// </summary>
        private void ultraGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            CheckPlanOptionButtonAccess();
        }

        /// <summary>
        /// Prefers the active row. If rows are selected and the active row is not among them, the
        /// first selected row wins instead. Examples: active A with selection {B, C} gives B;
        /// active A with {A, B} gives A; no active row and no selection gives null.
        /// </summary>
        private UltraGridRow GetGridPlanOptionSelectedRow()
        {
            UltraGridRow row = null;

            if (ultraGrid1.ActiveRow != null)
            {
                row = ultraGrid1.ActiveRow;
            }

            if (ultraGrid1.Selected.Rows.Count > 0)
            {
                if (row == null)
                {
                    row = ultraGrid1.Selected.Rows[0];
                }
                else if (!ultraGrid1.Selected.Rows.Contains(row))
                {
                    row = ultraGrid1.Selected.Rows[0];
                }
            }
            return row;
        }

        /// <summary>
        /// With no chosen row, all three buttons are disabled. A new option can only use Include.
        /// An existing option can use Reactivate when it has a CancelDate, and Cancel when it has
        /// none. A canceled activation turns off any button that would otherwise be enabled.
        /// </summary>
        private void CheckPlanOptionButtonAccess()
        {
            UltraGridRow selectedRow;
            DataRow dataRow;

            selectedRow = GetGridPlanOptionSelectedRow();
            if (selectedRow == null)
            {
                btnIncludePlanOption.Enabled = btnReactivatePlanOption.Enabled = btnCancelPlanOption.Enabled = false;
                return;
            }
            dataRow = GetDataRow(selectedRow);
            if ((bool)dataRow["IsNew"])
            {
                btnIncludePlanOption.Enabled = !this.IsCanceledActivation();
                btnReactivatePlanOption.Enabled = btnCancelPlanOption.Enabled = false;
                return;
            }

            btnIncludePlanOption.Enabled = false;
            btnReactivatePlanOption.Enabled = !(dataRow["CancelDate"] is DBNull) && !this.IsCanceledActivation();
            btnCancelPlanOption.Enabled = dataRow["CancelDate"] is DBNull && !this.IsCanceledActivation();
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            this.CheckPlanOptionButtonAccess();
        }

        private void ultraGrid1_AfterCellActivate(object sender, EventArgs e)
        {
            this.CheckPlanOptionButtonAccess();
        }

        /// <summary>
        /// Rechecks at click time the same row and canceled-activation conditions the button states
        /// are based on.
        /// </summary>
        private void btnReactivatePlanOption_Click(object sender, EventArgs e)
        {
            if (this.GetGridPlanOptionSelectedRow() != null &&
                !this.IsCanceledActivation())
            {
                this.process_UndoCancelPlanOption(GetDataRow(this.GetGridPlanOptionSelectedRow()));
            }
        }

        private void btnCancelPlanOption_Click(object sender, EventArgs e)
        {
            if (this.GetGridPlanOptionSelectedRow() != null &&
                !this.IsCanceledActivation())
            {
                this.process_CancelPlanOption(GetDataRow(this.GetGridPlanOptionSelectedRow()));
            }
        }

        /// <summary>
        /// Include flips IsSelect only for new options. Existing options stay unchanged.
        /// </summary>
        private void btnIncludePlanOption_Click(object sender, EventArgs e)
        {
            if (this.GetGridPlanOptionSelectedRow() != null &&
                !this.IsCanceledActivation())
            {
                DataRow dataRow = this.GetDataRow(this.GetGridPlanOptionSelectedRow());

                if ((bool)dataRow["IsNew"])
                {
                    dataRow["IsSelect"] = !(bool)dataRow["IsSelect"];
                }
            }
        }

        /// <summary>
        /// Writes the checkbox editor's pending value straight into the bound DataRowView. Then it
        /// sets CodeID: when ticked, a two-item list gets the item at index 1 and any other
        /// non-empty list gets index 0; when unticked, CodeID is cleared to DBNull. Last, the row
        /// is restyled for the current mode.
        /// </summary>
        private void ultraGrid1_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "IsSelect")
            {
                ((DataRowView)e.Cell.Row.ListObject)["IsSelect"] = (bool)e.Cell.Column.Editor.Value;

                if ((bool)e.Cell.Column.Editor.Value)
                {
                    // Example: a list of "<None>" plus one code picks that code. A list of three
                    // items picks the first entry. An empty list leaves CodeID as it is.
                    if (e.Cell.Row.Cells["CodeID"].ValueList.ItemCount > 0)
                    {
                        if (e.Cell.Row.Cells["CodeID"].ValueList.ItemCount == 2)
                        {
                            e.Cell.Row.Cells["CodeID"].Value = e.Cell.Row.Cells["CodeID"].ValueList.GetValue(1);
                        }
                        else
                        {
                            e.Cell.Row.Cells["CodeID"].Value = e.Cell.Row.Cells["CodeID"].ValueList.GetValue(0);
                        }
                    }
                }
                else
                {
                    e.Cell.Row.Cells["CodeID"].Value = DBNull.Value;
                }

                switch (ScreenMode)
                {
                    case ScreenModeType.CreateNew:
                        this.SetRowVisibleStyleForCreateNewMode(e.Cell.Row);
                        break;
                    case ScreenModeType.Edit:
                        this.SetRowVisibleStyleForEditMode(e.Cell.Row);
                        break;
                }
            }
        }

        /// <summary>
        /// Returning true reports Enter and Return as already handled, so the base form never
        /// processes them as command keys. Every other key goes to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (System.Windows.Forms.Keys.Enter) || keyData == (System.Windows.Forms.Keys.Return))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {}

        /// <summary>
        /// Returns false and shows a warning when a cancel date is set and falls before the
        /// activation date. A null or DBNull cancel date passes. Equal dates pass too.
        /// </summary>
        private bool cancelDate_Validating()
        {

            if (this.txtCancelDate.Value != null && !(this.txtCancelDate.Value is System.DBNull))
            {
                if (this.txtCancelDate.DateTime < this.txtActivationDate.DateTime)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ErrCancelDateShouldBeGreaterOrEqualActivationDate), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Detaches the ESN and SIM text-change, leave and key-up handlers. Each removal works
        /// because a new delegate for the same method and target compares equal to the one
        /// attached.
        /// </summary>
        private void FreeControls()
        {

            this.txtESN.TextChanged -= new System.EventHandler(this.txtESN_TextChanged);
            this.txtESN.Leave -= new EventHandler(this.txtESN_Leave);
            this.txtESN.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.txtESN_KeyUp);
            this.txtSim.TextChanged -= new System.EventHandler(this.txtSim_TextChanged);
            this.txtSim.Leave -= new EventHandler(this.txtSim_Leave);
            this.txtSim.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.txtSim_KeyUp);
        
        }

        /// <summary>
        /// The ESN and SIM handlers are removed while the form is closing.
        /// </summary>
        private void ActivationScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.FreeControls();
        }

        #region Validators

        /// <summary>
        /// Passes the current text to the validator that dv has registered for this control. A
        /// control with no validator is skipped.
        /// </summary>
        public void txtMobilePhone_TextChanged(object sender, EventArgs e)
        {
            IDataValidator validator = dv.GetValidator(this.txtMobilePhone);
            if (validator != null)
            {
                validator.Data = txtMobilePhone.Text;
            }
        }

        public void txtPinCode_TextChanged(object sender, EventArgs e)
        {
            IDataValidator validator = dv.GetValidator(this.txtPinCode);
            if (validator != null)
            {
                validator.Data = txtPinCode.Text;
            }
           
        }

        /// <summary>
        /// Brings the plans tab forward. In create mode it then shows the validator's message on
        /// the ESN mask, unless the field holds the custPhone placeholder in any letter case. Only
        /// OTHER_ERRORS passes true to SetError; every other context uses the two-argument form.
        /// </summary>
        public void esn_OnAfterValidation(IDataValidator validator)
        {
            
            if (tabPagePlans != tabControl.SelectedTab)
            {
                tabControl.SelectedTab = tabPagePlans;
            }

            if (_screenMode == ScreenModeType.CreateNew)
            {
                if (custPhone != txtESN.Text.ToUpper())
                {
                    // special validation context - device does not found
                    if (validator.errorContext == CarrierValidationContext.OTHER_ERRORS)
                    {
                        esnMaskValidating.SetError(this.txtESN, validator.ErrorMessage, true);
                    }
                    else if (validator.errorContext == CarrierValidationContext.NO_ERROR)
                    {
                        esnMaskValidating.SetError(this.txtESN, validator.ErrorMessage);
                        
                    }
                    else
                        esnMaskValidating.SetError(this.txtESN, validator.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// A SimValidationFailedRetry context shows the error and returns before the tab switch and
        /// every later step.
        /// </summary>
        public void sim_OnAfterValidation(IDataValidator validator)
        {
            if (validator.errorContext == CarrierValidationContext.SimValidationFailedRetry)
            {
                simMaskValidating.SetError(this.txtSim, validator.ErrorMessage);
                return;
            }

            if (tabPagePlans != tabControl.SelectedTab)
            {
                tabControl.SelectedTab = tabPagePlans;
            }

            if (_screenMode == ScreenModeType.CreateNew)
            {
                // With phone and SIM linked, the ESN is revalidated first. Only if it passes is
                // the user asked to unlink the SIM (Yes) or clear both devices (No). Any other
                // answer changes nothing.
                if (_productsLinked)
                {
                    // validate esn again
                    if (dv.GetValidator(this.txtESN).Validate())
                    {
                        phoneMaskValidating.SetError(this.txtMobilePhone, string.Empty);
                        StringBuilder sb = new StringBuilder();
                        sb.Append(string.Format("The SIM Card ID '{0}' has validation error '{1}'. Following configuration can be done in Carriers Settings. ", txtSim.Text, validator.errorContext));
                        sb.Append("Please contact your system administrator. Press ‘Yes’ to unlink Phone Serial # and SIM card or press ‘No’ to clear Phone Serial # and SIM card fields.");

                        DialogResult res = MessageBox.Show(sb.ToString(), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (res == DialogResult.Yes)
                        {
                            #region unlink spin sim
                            // Unlinks the SIM from its product through the product manager
                            // service, drops the link flag and resets the SIM fields. If the SIM
                            // then validates, btnAction is clicked to carry on.
                            TransportFacade.GetProductManager().ServiceOperation(
                                (o) =>
                                {
                                    o.UnlinkSIM2((int)oSIM.ProductID, this.SIMSerial);
                                });
                            _productsLinked = false;
                            ResetSimCard();
                     
                            SetCustomerSimCard(false);

                            lblInventoryStatusImage2.ImageIndex = 0;
                            lblInventoryStatusImage2.Visible = false;
                            if (validator.Validate())
                            {
                                btnAction.PerformClick();
                            }
                            #endregion
                        }
                        else if (res == DialogResult.No)
                        {
                            // Resets both devices and clears the SIM-edited flag and the SIM
                            // inventory indicator.
                            ResetCellPhone();
                            ResetSimCard();

                           SetCustomerCellPhone(false);
                           SetCustomerSimCard(false);
                            this.bSIM_Edited = false;
                            lblInventoryStatusImage2.ImageIndex = 0;
                            lblInventoryStatusImage2.Visible = false;
                            // If the link flag is still set after the resets above, the ESN text,
                            // tag and phone model are cleared too, and the phone inventory
                            // indicator is hidden.
                            if (_productsLinked)
                            {
                                _productsLinked = false;
                                txtESN.Text = string.Empty;
                                txtESN.Tag = null;
                                txtPhoneModel.Text = string.Empty;

                                this.SetCustomerCellPhone(false);

                                lblInventoryStatusImage.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    // Without linked products, OTHER_ERRORS passes true to SetError and returns.
                    // Any other context uses the two-argument form.
                    if (validator.errorContext == CarrierValidationContext.OTHER_ERRORS)
                    {
                        simMaskValidating.SetError(this.txtSim, validator.ErrorMessage, true);
                        return;
                    }
                    simMaskValidating.SetError(this.txtSim, validator.ErrorMessage);
                }
            }

        }


        /// <summary>
        /// Same pattern as the PIN callback below: switch to the plans tab, then copy the message
        /// to the mask validator only in create mode.
        /// </summary>
        public void phone_OnAfterValidation(IDataValidator validator)
        {
            
            if (tabPagePlans != tabControl.SelectedTab)
            {
                tabControl.SelectedTab = tabPagePlans;
            }
            if (_screenMode == ScreenModeType.CreateNew)
            {
                phoneMaskValidating.SetError(this.txtMobilePhone, validator.ErrorMessage);
            }
        }

        public void pinCode_OnAfterValidation(IDataValidator validator)
        {
            if (tabPagePlans != tabControl.SelectedTab)
            {
                tabControl.SelectedTab = tabPagePlans;
            }

            if (_screenMode == ScreenModeType.CreateNew)
            {
                pinCodeMaskValidating.SetError(this.txtPinCode, validator.ErrorMessage);
            }
        }

        #endregion Validators

        #region Document stuff

        /// <summary>
        /// Uses the parent's cash register only when this screen has none yet. Otherwise it asks
        /// CashRegisterProcessComponent for a register, which replaces any existing
        /// _documentCashRegister. With no register, it returns and the screen stays open.
        /// </summary>
        private void InvokeReceiptChooser()
        {
            if (_documentCashRegister == null && ParentCashRegister != null)
            {
                // Try to use parent cash register for workflow:
                _documentCashRegister = ParentCashRegister;
            }
            else
            {
                // Otherwise, invoke own cash register:
                _documentCashRegister = CashRegisterProcessComponent.GetCashRegister(SessionID, true, false);
            }
            if (_documentCashRegister == null)
            {
                return;
            }

            ((Form)_documentCashRegister).Show();
            // The three document handlers are attached after the register form is shown, once per
            // call.
            _documentCashRegister.DocumentBeginWork += new EventHandler(_documentCashRegister_DocumentBeginWork);
            _documentCashRegister.DocumentSaved += new EventHandler(_documentCashRegister_DocumentSaved);
            _documentCashRegister.DocumentFinishWork += new EventHandler(_documentCashRegister_DocumentFinishWork);
            ((Form)_documentCashRegister).MdiParent = ApplicationClient.ApplicationMainForm;
            _documentCashRegister.SetCustomerRemote(Customer, false);
            string s = null;
            // The sale transaction id comes from the grid record first, then from the DataRow
            // record. With neither, null goes to NewActivationReturn.
            if (selectedActivationRecordUltra != null)
            {
                s = selectedActivationRecordUltra.Cells["SaleTransactionID"].Value.ToString();
            }
            else if (this.selectedActivationRecord != null)
            {
                s = this.selectedActivationRecord["SaleTransactionID"].ToString();
            }
            (_documentCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm).NewActivationReturn(s, (int)ProductActivation["ProductID"], (int)ProductActivation["BundleID"]);
            MelreVex.Windows.Forms.FormManager.ActivateForm((Form)_documentCashRegister);
            // Pending window messages, including the register's activation, are processed before
            // completion is raised and this screen closes.
            Application.DoEvents();
            OnActivationCompleted(GetActivationSpecialInstructionsString(), ProductActivation, m_EsnMinPrice, m_EsnSimMinPrice, ProductPhone, ProductSimCard, ProductDepositToCarrier);
            Close();
        }

        #endregion Document stuff

        private void button1_Click(object sender, System.EventArgs e)
        {
            InvokeReceiptChooser();
        }

        #region Cancel Date Logic
        private void txtCancelDate_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion Cancel Date Logic

        /// <summary>
        /// Rebuilds the plan-code combo with a localized "None" item (id -1) first, then each code
        /// of the plan. Exactly one code selects that code at index 1. Zero or several codes select
        /// "None" at index 0. A null PlanCodes array leaves only "None", with no selection set.
        /// </summary>
        private void FillPlanCodes(MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlan sp)
        {
            MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanCode[] codesArray = sp.PlanCodes;
            this.cbPlanCode.Items.Clear();
            this.AddCBItem(this.cbPlanCode, -1, base.GetLocalizedString("NoneWord"));

            if (codesArray == null)
                return;

            foreach (MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanCode sc in codesArray)
                this.AddCBItem(cbPlanCode, sc.ServicePlanCodeID, sc.Code);

            if (codesArray.Length == 1)
                cbPlanCode.SelectedIndex = 1;
            else
                cbPlanCode.SelectedIndex = 0;
        }

        private void AddCBItem(UltraComboEditor cb, int id, string caption)
        {
            cb.Items.Add(id, caption);
        }

        /// <summary>
        /// Linear search by DataValue. A miss returns 0, the "None" item in lists built by
        /// FillPlanCodes, so a miss looks the same as a match at index 0. The int cast needs every
        /// item's DataValue to be an int.
        /// </summary>
        private int GetIndexByValue(UltraComboEditor cb, int value)
        {
            for (int i = 0; i < cb.Items.Count; i++)
                if ((int)cb.Items[i].DataValue == value) return i;
            return 0;
        }


        /// <summary>
        /// A value that is not a CarrierContractType is ignored and keeps the previous id and
        /// label. Otherwise its identity is stored.
        /// </summary>
        private void cmbContractType_ValueChanged(object sender, EventArgs e)
        {
            MelreVex.Wireless.Business2.ServicePlanManagements.CarrierContractType selectedItem = this.cmbContractType.Value as MelreVex.Wireless.Business2.ServicePlanManagements.CarrierContractType;
            if (selectedItem != null)
            {

                this.SelectedContractTypeId = selectedItem.Identity;

                // Every negative identity gets the FlexPay deposit wording, whether or not it
                // equals a negated FlexPay deposit label id. Zero and positive identities get the
                // carrier deposit wording.
                if (this.SelectedContractTypeId < 0)
                {
                    if (this.SelectedContractTypeId == -(int)DocPaymentLabelID.FlexPyDepositCash ||
                        this.SelectedContractTypeId == -(int)DocPaymentLabelID.FlexPyDepositByCard)
                    {
                        lblDeposit.Text = GetLocalizedString("FlexPayDepositWords");
                    }
                    else
                    {
                        lblDeposit.Text = GetLocalizedString("FlexPayDepositWords");
                    }

                }
                else
                {
                    lblDeposit.Text = GetLocalizedString("DepositToCarrierWords");
                }
            }
        }


        #region [ ScreenHistoryGrid_OnInitializeLayout ]

        private void grActivationHistory_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }

        #endregion

        #region [ ShowCarrierOriginalData ]

        #region [ methods ]

        /// <summary>
        /// The button is created only when either of the two named external services is installed.
        /// The if governs just the single call that follows.
        /// </summary>
        private void ShowCarrierOriginalDataButton()
        {
            if (IsExternalServiceInstalled("BILLPAYMENT_RETINT") ||
                IsExternalServiceInstalled("BILLPAYMENT_SPRINT"))

            CreateCarrierOriginalDataButton();
        }

        /// <summary>
        /// Built in code and added to ultraPanel1's client area, anchored to the lower-left, with
        /// its Click wired to ShowCarrierOriginalData.
        /// </summary>
        private void CreateCarrierOriginalDataButton()
        {
            btnCarrierOriginalData = new UltraButton();

            btnCarrierOriginalData.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);

            btnCarrierOriginalData.ButtonStyle = UIElementButtonStyle.Flat;
            Infragistics.Win.Appearance appearanceButton = new Infragistics.Win.Appearance();
            appearanceButton.BackColor = SystemColors.ButtonFace;
            appearanceButton.BackColorDisabled = SystemColors.ButtonFace;
            btnCarrierOriginalData.Appearance = appearanceButton;
            btnCarrierOriginalData.Location = new System.Drawing.Point(20, 8);
            btnCarrierOriginalData.Name = "btnCarrierOriginalData";
            btnCarrierOriginalData.Size = new System.Drawing.Size(120, 26);
            btnCarrierOriginalData.TabIndex = 3;
            btnCarrierOriginalData.Text = "&Carrier Original Data";

            btnCarrierOriginalData.Click += new EventHandler(btnCarrierOriginalData_Click);

            ultraPanel1.ClientArea.Controls.Add(btnCarrierOriginalData);

            // In create mode the button appears but is disabled.
            if (ScreenMode == ScreenModeType.CreateNew)
            {
                btnCarrierOriginalData.Enabled = false;
            }
        }

        private void btnCarrierOriginalData_Click(object sender, EventArgs e)
        {
            ShowCarrierOriginalData();
        }

        /// <summary>
        /// The browser form is given GetDocumentTextProc as its text source instead of a ready-made
        /// string.
        /// </summary>
        private void ShowCarrierOriginalData()
        {
            WirelessClient.Tools.FrmWebBrowser CarrierOrigionalData = new WirelessClient.Tools.FrmWebBrowser();
            CarrierOrigionalData.DocumentTextHandler = new WirelessClient.Tools.GetDocumentText(GetDocumentTextProc);
            CarrierOrigionalData.Text = "Carrier Original Data";
            CarrierOrigionalData.ShowDialog();
        }

        /// <summary>
        /// Asks the carrier data provider for data by line number (ActivationID) when no activation
        /// record row is set, or by the row's SaleTransactionID otherwise. The unused key is sent
        /// as -1. A null response, or one of another type, throws.
        /// </summary>
        private string GetDocumentTextProc()
        {
            Service.Facade.Interfaces.TMOIntergration.OriginalDataProviderRequest request
                = new Service.Facade.Interfaces.TMOIntergration.OriginalDataProviderRequest();
            Service.Facade.Interfaces.TMOIntergration.OriginalDataProviderResponse Response;
            if (_activationRecord == null)
            {
                request.LineNumber = ActivationID;
                request.TransactionID = -1;
            }
            else
            {
                int tranID = (int)((DataRowView)_activationRecord.ListObject).Row["SaleTransactionID"];
                request.TransactionID = tranID;
                request.LineNumber = -1;
            }
            Response = TransportFacade.CallDac("TMOIntergration.CarrierOriginalDataProvider", request) as Service.Facade.Interfaces.TMOIntergration.OriginalDataProviderResponse;
            if (Response == null)
                throw new Exception("TMOIntergration.CarrierOriginalDataProvider returned null or invalid response.");
            
            return TransformXML(Response.DataXml, Response.DataXSL);
        }

        /// <summary>
        /// With no XSLT, the raw XML is returned unchanged. Otherwise the XML is loaded into a DOM,
        /// the stylesheet is compiled, and the output is collected in a StringWriter. Both the
        /// document and the stylesheet reader have XmlResolver set to null, so external references
        /// are not resolved.
        /// </summary>
        private string TransformXML(string sXml, string sXslt)
        {
            if (sXslt == null)
                return sXml;

            StringWriter ostrm = new StringWriter();
            System.Xml.Xsl.XslCompiledTransform xslTran = new System.Xml.Xsl.XslCompiledTransform();
            
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            System.Xml.XmlTextReader tread2 = new System.Xml.XmlTextReader(new StringReader(sXslt));
            tread2.XmlResolver = null;
            xmlDoc.LoadXml(sXml);

            xslTran.Load(tread2);
            xslTran.Transform(xmlDoc.CreateNavigator(), null, ostrm);
            return ostrm.ToString();
        }
        #endregion [ methods ]

        #endregion

        /// <summary>
        /// Upper-case placeholder that esn_OnAfterValidation compares with the upper-cased ESN
        /// text, so any letter case of it skips ESN errors.
        /// </summary>
        private static string custPhone = "CUSTOMER PHONE";

        public enum LastChooseAction
        {
            SimCard = 1,
            CellPhone = 2,
            Unknown = 0
        }

        #region ExternalSetESNSIMHandler members

        private delegate void ExternalSetESNSIMHandler(string esn, string sim);
        
     #endregion ExternalSetESNSIMHandler members

        /// <summary>
        /// WizardActivation has no case in this file's switches, so it gets no row styling or
        /// code-column handling here.
        /// </summary>
        public enum ScreenModeType
        {
            // The screen is shown to create a new activation
            CreateNew = 0,
            // The screen is shown to edit an existing activation
            Edit = 1,
            // The screen is opened by an activation wizard
            WizardActivation = 2,
            // Names other pieces use for CreateNew
            New = CreateNew,
            Add = CreateNew
        }

        public enum ActivationType
        {
            Activation = 0,
            Renewal = 1
        }
	}
}

/*
 * Fills the customer screen for an existing customer and builds the lookup lists the form needs.
 * Edit mode takes a grid row handed over by an accounts manager, and load mode takes a typed
 * customers row. Both init paths set the screen mode and parent window, stop if view access is
 * denied, and use the modify-account data permission to decide whether saving is allowed. They
 * then fetch the state list once, bind it to the address and driver-license combos, and copy the
 * row's columns through an XMLDataRow into the personal, business and general controls.
 * LoadBillingTypes first moves the billing-type controls into the group box for the checked
 * account type, then fills them from a stored procedure and sets their visibility from a database
 * flag. An exception while copying fields is logged and ends the copy, so later controls keep
 * their previous values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using wscommon;
using wscommon.UserAccessControl;

using BusinessBase;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contracts;
using MelreVex.Wireless.Service;

using WirelessClient.Manage;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;
using WW.Common.Data;
using System.Data.SqlClient;
using ValnoLia.Documents.Common;
using ValnoLia.Client.BillPayment;

namespace WirelessClient.Manage.Accounts
{
    public sealed partial class CustomerScreen : WirelessBaseForm
    {

        #region Init Mode Edit (completed)

        /// <summary>
        /// Prepares the form to edit a customer picked in a grid. It expects objs[1] to be the
        /// AccountsManager that opened it and objs[2] the selected UltraGridRow; objs[0] is not
        /// read here. A wrong type at objs[1] gives null from the as-cast, and reading
        /// applicationClient from it throws before any control is touched.
        /// </summary>
        private void InitModeEdit(object[] objs)
        {
            AccountsManager temp = objs[1] as AccountsManager;
            UltraGridRow row = objs[2] as UltraGridRow;

            // The mode is set before the access check, so it is recorded even when the method
            // returns early.
            mode = ScreenMode.modEdit;

            scrAccountsManager = temp;
            applicationClient = scrAccountsManager.applicationClient;
            // The accounts manager's client also serves as the MDI parent, and the cast throws if
            // it is not a Form.
            this.MdiParent = (Form)temp.applicationClient;

            this.Signature = signatureView;

            // Without view access the method returns here, with mode, parent and signature set but
            // no list filled and no customer data shown.
            if (isAccessAllowed() != Accessible.allowed) { return; }

            // Lets check the data permission
            if (PermissionManager.ACCESS_LEVEL.Edit == applicationClient.MyPermissionManager.DataPermission(new wscommon.UserAccessControl.ItemSignature(signatureModifyAccount)))
            {
                // Edit level on the modify-account signature gives the editable title and enables
                // both save buttons; any other level takes the read-only branch.
                Text = GetLocalizedString("/");
                btnAction.Enabled = true;
                btnSaveAndClose.Enabled = true;
            }
            else
            {
                // Read-only path: the title comes from the "/R" key, both buttons are switched
                // off, and _allowChangeData is cleared. Nothing in this method sets that flag back
                // to true.
                Text = GetLocalizedString("/R");
                btnSaveAndClose.Enabled = btnAction.Enabled = false;
                _allowChangeData = false;
            }
            // Both fields hold the same grid row object at this point.
            selectedCustomerRecord = row;
            updatedRow = row;
            btnAddressBook.Visible = true;

            // Fill States Combobox
            FLCollection States = new FLCollection(typeof(State));

            // A State whose Code is a single space goes first, so index 0 is a blank choice. The
            // SelectedIndex = 0 below shows it until the customer's own state is looked up.
            State empty_state = new State();
            empty_state.Code = " ";
            States.Add(empty_state);

            ServiceMessage sm = new ServiceMessage();
            sm.AddQuery("States", new State());
            // One GetItems call serves both state combos, and the reply is read twice with
            // GetValue("States").
            sm = TransportFacade.GetItems(sm);
            States.Merge((FLCollection)sm.GetValue("States"));

            // Display and value both use Code, so the combo shows and returns the state code.
            cbxAddressState.DataSource = States;
            cbxAddressState.DisplayMember = "Code";
            cbxAddressState.ValueMember = "Code";
            cbxAddressState.SelectedIndex = 0;

            //DL States
            FLCollection DLState = new FLCollection(typeof(State));
            // The driver-license combo gets its own collection and blank entry, so the two combos
            // are bound to different lists and a selection in one cannot move the other.
            State empty_state_dl = new State();
            empty_state_dl.Code = " ";
            DLState.Add(empty_state_dl);
            DLState.Merge((FLCollection)sm.GetValue("States"));

            cbxDLState.DataSource = DLState;
            cbxDLState.DisplayMember = "Code";
            cbxDLState.ValueMember = "Code";
            cbxDLState.SelectedIndex = 0;

            // The carrier combo is reset only when it has items, because index 0 would be out of
            // range on an empty list.
            if (cbxCarrier.Items.Count > 0) cbxCarrier.SelectedIndex = 0;


            // And finally Read in all the customer data!! :D
            try
            {
                // XMLDataRow wraps the grid row so each field is read by column name as a string;
                // all the checks below compare those strings.
                XMLDataRow r = new XMLDataRow(row);

                // 1st. See if individual or business account
                if (r.getValueAtColumn("AccountType").Equals("P"))
                {
                    // AccountType "P" fills the personal group and "B" the business group. Any
                    // other value shows neither group, but the general fields below are still
                    // loaded.
                    rbtnPersonalAccount.Checked = true;
                    gbxPersonal.Visible = true;

                    // Populate the textboxes
                    txtFirstName.Text = r.getValueAtColumn("FirstName");
                    txtMI.Text = r.getValueAtColumn("MI");
                    txtLastName.Text = r.getValueAtColumn("LastName");
                    // With the full-SSN permission the "SSN" column goes into ssnOriginal; without
                    // it "SSNOriginal" is read, while the masked display is built from the "SSN"
                    // column.
                    bool showOriginal = ApplicationClient.ItemPermission(signatureShowFullSSN) == Accessible.allowed;
                    ssnOriginal = r.getValueAtColumn(showOriginal ? "SSN" : "SSNOriginal");
                    if (showOriginal)
                    {
                        try
                        {
                            // SetSSN runs only if ssnOriginal parses as an int. An empty or
                            // non-numeric value throws, and the empty catch skips both SetSSN and
                            // the text box while loading carries on.
                            SetSSN(int.Parse(ssnOriginal));
                            this.txtSSN.Text = this.ssnOriginal;
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        // Masked path: the box's Tag is set to the form, and when a value exists
                        // '*' becomes the prompt char and only the tail is shown. Example: an
                        // "SSN" column of "123" pads to "0123" and displays "***-**-0123".
                        this.txtSSN.Tag = this;
                        if (string.Empty != ssnOriginal)
                        {
                            this.txtSSN.PromptChar = '*';
                            this.txtSSN.Value = "***-**-" + r.getValueAtColumn("SSN").PadLeft(4, '0');
                        }
                    }
                    txtAccPasswd.Text = r.getValueAtColumn("Password");
                    dtpDOB.Text = r.getValueAtColumn("DOB");
                    txtDrvLicense.Text = r.getValueAtColumn("DriverLicenseNumber");
                    // Looks up the license state code in the combo built above, replacing the
                    // blank index 0 chosen earlier.
                    cbxDLState.SelectedIndex = cbxDLState.FindStringExact(r.getValueAtColumn("DriverLicenseState"));
                }
                else if (r.getValueAtColumn("AccountType").Equals("B"))
                {
                    rbtnBusinessAccount.Checked = true;
                    gbxBusiness.Visible = true;

                    // Populate the textboxes
                    txtCompanyName.Text = r.getValueAtColumn("CompanyName");
                    txtCFirstName.Text = r.getValueAtColumn("FirstName");
                    txtCMI.Text = r.getValueAtColumn("MI");
                    txtCLastName.Text = r.getValueAtColumn("LastName");
                    txtBsnPassword.Text = r.getValueAtColumn("Password");
                    // For business accounts both permission outcomes read the "SSN" column; the
                    // permission only decides full or masked display.
                    bool showOriginal = ApplicationClient.ItemPermission(signatureShowFullSSN) == Accessible.allowed;
                    ssnOriginal = r.getValueAtColumn("SSN");
                    if (showOriginal)
                    {
                        this.txtTaxID.Value = this.ssnOriginal;
                    }
                    else
                    {
                        this.txtTaxID.Tag = this;
                        if (string.Empty != ssnOriginal)
                        {
                            this.txtTaxID.PromptChar = '*';
                            // Keeps the last four characters and pads shorter values with zeros:
                            // "123456789" shows "**-***6789", and "12" shows "**-***0012".
                            this.txtTaxID.Value = "**-***" + (ssnOriginal.Length > 4 ? ssnOriginal.Substring(ssnOriginal.Length - 4) : ssnOriginal.PadLeft(4, '0'));
                        }
                    }
                    try
                    {
                        // The tax ID box's leave handler is run once by hand after filling the
                        // box, as if focus had left it. Anything it throws is swallowed so loading
                        // goes on.
                        txtTaxID_Leave(this, new EventArgs());
                    }
                    catch
                    {
                        // do nothing
                    }
                    txtDBNumber.Text = r.getValueAtColumn("DandBNumber");
                    // customerID is set here before LoadDistricts runs, and set again below for
                    // every account type.
                    customerID = r.getValueAtColumn("CustomerID");
                    LoadDistricts();
                }
                //billing type
                int billingTypeId = 0;
                // TryParse leaves billingTypeId at 0 for an empty or non-numeric column, so
                // LoadBillingTypes gets 0 rather than its default -1. Example: "3" passes 3 and
                // selects the item with ID 3 if the list has one.
                int.TryParse(r.getValueAtColumn("CustomerBillingTypesID"), out billingTypeId);
                LoadBillingTypes(billingTypeId);

                gbxGeneral.Visible = true;

                // Both account-type buttons are locked after loading, so an existing customer
                // cannot be switched between personal and business here.
                rbtnBusinessAccount.Enabled = false;
                rbtnPersonalAccount.Enabled = false;

                // general stuff
                cmbAcceptCheck.SelectedValue = r.getValueAtColumn("AcceptCheck");

                // DBNull.Value.ToString() is the empty string. An empty CreditLimit therefore
                // ticks the default box, locks the text box and shows DefaultConfigCredilLimit();
                // any other text is shown as stored and stays editable.
                if (r.getValueAtColumn("CreditLimit") == System.DBNull.Value.ToString())
                {
                    chbCreditLimetDefault.Checked = true;
                    txtCreditLimit.Enabled = false;
                    txtCreditLimit.Text = DefaultConfigCredilLimit().ToString();
                }
                else
                {
                    chbCreditLimetDefault.Checked = false;
                    txtCreditLimit.Enabled = true;
                    txtCreditLimit.Text = r.getValueAtColumn("CreditLimit").ToString();
                }
                // Finds the representative by comparing each user's ID as text with the
                // "Representative" column. The first match wins, and without a match the combo
                // keeps its current selection.
                foreach (User u in cmbCustomers.Items)
                {
                    if (u.ID.ToString().Equals(r.getValueAtColumn("Representative")))
                    {
                        cmbCustomers.SelectedItem = u;
                        break;
                    }
                }

                txtAddressStreet.Text = r.getValueAtColumn("AddressStreetOne");
                txtAddressStreet2.Text = r.getValueAtColumn("AddressStreetTwo");
                txtAddressCity.Text = r.getValueAtColumn("AddressCity");

                // As with the license state, this lookup replaces the blank default chosen above.
                cbxAddressState.SelectedIndex = cbxAddressState.FindStringExact(r.getValueAtColumn("AddressState"));

                txtAddressZip.Text = r.getValueAtColumn("AddressZip");
                txtPrimaryPhone.Text = r.getValueAtColumn("PrimaryPhone");
                txtFax.Text = r.getValueAtColumn("Fax");
                txtWorkPhone.Text = r.getValueAtColumn("WorkPhone");
                txtEmail.Text = r.getValueAtColumn("Email");
                txtNotes.Text = r.getValueAtColumn("Notes");

                customerID = r.getValueAtColumn("CustomerID");

                // bool.Parse accepts only true/false text, in any case. An empty or other value
                // throws to the outer catch, which logs it and leaves every later field unfilled.
                _chbxTaxExampt.Checked = bool.Parse(r.getValueAtColumn("IsNotTax"));
                checkBoxSubDealer.Checked = bool.Parse(r.getValueAtColumn("SubDealer"));

                //store, capture
                string locID = r.getValueAtColumn("LocationID");
                // An empty LocationID leaves the store combo unchanged, and a non-numeric one
                // throws from int.Parse into the outer catch.
                if (locID.Length > 0)
                {
                    comboEditorStores.Value = int.Parse(locID);
                }

                try
                {
                    // The price profile ID is kept as an int in the chooser's Tag. If it does not
                    // parse, the Tag keeps its old value while the name below is still shown.
                    this.textEditorPriceProfileChooser.Tag = int.Parse(r.getValueAtColumn("PriceProfileID"));
                }
                catch { }

                this.textEditorPriceProfileChooser.Text = r.getValueAtColumn("PriceProfileName");
                int maritalStatus = 0;
                try
                {
                    maritalStatus = int.Parse(r.getValueAtColumn("MaritalStatus"));
                }
                catch { }
                // Unparsable values become 0, and so do values of 3 or more; values under 3 pass
                // through. For example "2" gives 2, "5" gives 0, and "-1" stays -1.
                this.optionSetMartial.Value = maritalStatus < 3 ? maritalStatus : 0;

                int kidsIndex = 0;
                try
                {
                    kidsIndex = int.Parse(r.getValueAtColumn("Kids"));
                }
                catch { }
                // Same rule as marital status: only values under 3 are kept.
                this.optionSetKids.Value = kidsIndex < 3 ? kidsIndex : 0;

                int ethnicity = 0;
                try
                {
                    ethnicity = int.Parse(r.getValueAtColumn("Ethnicity"));
                }
                catch { }


                int kidsCount = 0;
                try
                {
                    kidsCount = int.Parse(r.getValueAtColumn("KidsCount"));
                }
                catch { }
                // An unparsable KidsCount shows as 0.
                this.editorKidsCount.Value = kidsCount;

                // _carrierID is reset to -1 before parsing, so a missing or bad CarrierID leaves
                // -1 rather than whatever the field held before.
                _carrierID = -1;
                this.textEditorOtherCarrier.Text = r.getValueAtColumn("CarrierName").Trim();
                try { _carrierID = int.Parse(r.getValueAtColumn("CarrierID")); } catch { }
                // The carrier combo is set only once the marketing controls are initialized. With
                // no parsed ID, a non-empty other-carrier name selects -2, and an empty one
                // selects null. Example: CarrierID "" with CarrierName "  X " trims to "X" and
                // selects -2.
                if (this.isMarketingInitialized)
                {
                    if (_carrierID != -1)
                    {
                        this.comboEditorCarriers.Value = _carrierID;
                    }
                    else if (this.textEditorOtherCarrier.Text != string.Empty)
                    {
                        this.comboEditorCarriers.Value = -2;
                    }
                    else
                    {
                        this.comboEditorCarriers.Value = null;
                    }
                }

                object expirationDate = null;
                try
                {
                    // An empty or unparsable ExpirationDate leaves null, which is assigned to the
                    // editor. That assignment has its own try, so a rejected value does not stop
                    // loading.
                    expirationDate = DateTime.Parse(r.getValueAtColumn("ExpirationDate"));
                }
                catch
                {
                }
                try
                {
                    this.dateTimeEditorExpire.Value = expirationDate;
                }
                catch
                {
                }

                //Phone
                object phoneID = null;
                string phoneName = r.getValueAtColumn("PhoneName");
                try
                {
                    // PhoneID chooses between a catalog phone and free text. A parsed ID goes into
                    // the selector with PhoneName as its text, and the free-text box is disabled
                    // and cleared. Otherwise the selector shows its defaults and PhoneName goes
                    // into the enabled free-text box.
                    phoneID = int.Parse(r.getValueAtColumn("PhoneID"));
                }
                catch { }
                if (null == phoneID)
                {
                    this.sbxCustomerPhone.Value = this.sbxCustomerPhone.DefaultValue;
                    this.sbxCustomerPhone.Text = this.sbxCustomerPhone.DefaultText;
                    this.textEditorCustomerPhone.Enabled = true;
                    this.textEditorCustomerPhone.Text = phoneName;
                }
                else
                {
                    this.sbxCustomerPhone.Value = (int)phoneID;
                    this.sbxCustomerPhone.Text = phoneName;
                    this.textEditorCustomerPhone.Enabled = false;
                    this.textEditorCustomerPhone.Text = string.Empty;
                }

                txtMobilePhone.Text = r.getValueAtColumn("MobilePhone");

                teCustomerType.Text = r.getValueAtColumn("CustomerType");

                // Convert.ToBoolean throws on text other than true/false, so a bad value here
                // skips the remaining checkboxes by way of the outer catch.
                cbDoNotCall.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotCall"));
                cbDoNotDirectMail.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotDirectMail"));
                cbDoNotEmail.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotEmail"));
                cbDoNotSMS.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotSMS"));
            }
            catch (Exception ex)
            {

                // Errors are only logged, and the form stays open with whatever controls were
                // filled before the failure.
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #endregion

        #region Initialize Load Data (completed)

        /// <summary>
        /// Load-mode counterpart of InitModeEdit for a typed customers row at objs[1]. It takes the
        /// client from ApplicationClient.Instance rather than an accounts manager and keeps no grid
        /// row, but otherwise fills the controls the same way. A wrong type at objs[1] gives null,
        /// which is then passed to XMLDataRow inside the try.
        /// </summary>
        private void InitModeLoad(object[] objs)
        {
            mode = ScreenMode.modLoad;

            WirelessDataSet.customersRow temp = objs[1] as WirelessDataSet.customersRow;


            applicationClient = ApplicationClient.Instance;
            this.MdiParent = (Form)applicationClient;

            this.Signature = signatureView;

            // Same early return as the edit path: without view access nothing is loaded.
            if (isAccessAllowed() != Accessible.allowed) { return; }

            // Lets check the data permission
            if (PermissionManager.ACCESS_LEVEL.Edit == applicationClient.MyPermissionManager.DataPermission(new wscommon.UserAccessControl.ItemSignature(signatureModifyAccount)))
            {
                // Edit level enables saving; any other level takes the read-only branch below.
                Text = GetLocalizedString("/");
                btnAction.Enabled = true;
                btnSaveAndClose.Enabled = true;
            }
            else
            {
                Text = GetLocalizedString("/R");
                btnSaveAndClose.Enabled = btnAction.Enabled = false;
                // Once cleared here, _allowChangeData is not set back to true in this method.
                _allowChangeData = false;
            }
            btnAddressBook.Visible = true;

            // Fill States Combobox
            FLCollection States = new FLCollection(typeof(State));

            State empty_state = new State();
            empty_state.Code = " ";
            // The single-space entry makes index 0 a blank state choice.
            States.Add(empty_state);

            ServiceMessage sm = new ServiceMessage();
            sm.AddQuery("States", new State());
            sm = TransportFacade.GetItems(sm);
            States.Merge((FLCollection)sm.GetValue("States"));

            cbxAddressState.DataSource = States;
            cbxAddressState.DisplayMember = "Code";
            cbxAddressState.ValueMember = "Code";
            cbxAddressState.SelectedIndex = 0;

            //DL States
            FLCollection DLState = new FLCollection(typeof(State));
            State empty_state_dl = new State();
            empty_state_dl.Code = " ";
            DLState.Add(empty_state_dl);
            // Reuses the same service reply, so one call fills both state lists.
            DLState.Merge((FLCollection)sm.GetValue("States"));

            cbxDLState.DataSource = DLState;
            cbxDLState.DisplayMember = "Code";
            cbxDLState.ValueMember = "Code";
            cbxDLState.SelectedIndex = 0;

            // Guards index 0 against an empty carrier list.
            if (cbxCarrier.Items.Count > 0) cbxCarrier.SelectedIndex = 0;


            // And finally Read in all the customer data!! :D
            try
            {
                XMLDataRow r = new XMLDataRow(temp);

                // 1st. See if individual or business account
                if (r.getValueAtColumn("AccountType").Equals("P"))
                {
                    // Only "P" and "B" fill a group box; any other type still loads the general
                    // fields.
                    rbtnPersonalAccount.Checked = true;
                    gbxPersonal.Visible = true;

                    // Populate the textboxes
                    txtFirstName.Text = r.getValueAtColumn("FirstName");
                    txtMI.Text = r.getValueAtColumn("MI");
                    txtLastName.Text = r.getValueAtColumn("LastName");
                    txtAccPasswd.Text = r.getValueAtColumn("Password");
                    // With the permission, ssnOriginal comes from "SSN", otherwise from
                    // "SSNOriginal"; the masked text always uses "SSN".
                    bool showOriginal = ApplicationClient.ItemPermission(signatureShowFullSSN) == Accessible.allowed;
                    ssnOriginal = r.getValueAtColumn(showOriginal ? "SSN" : "SSNOriginal");
                    if (showOriginal)
                    {
                        try
                        {
                            // A non-numeric or empty value throws, so both SetSSN and the text box
                            // are skipped.
                            SetSSN(int.Parse(ssnOriginal));
                            this.txtSSN.Text = this.ssnOriginal;
                        }
                        catch { }
                    }
                    else
                    {
                        this.txtSSN.Tag = this;
                        if (string.Empty != ssnOriginal)
                        {
                            this.txtSSN.PromptChar = '*';
                            // Example: "SSN" of "7" pads to "0007" and displays "***-**-0007".
                            this.txtSSN.Value = "***-**-" + r.getValueAtColumn("SSN").PadLeft(4, '0');
                        }
                    }
                    dtpDOB.Text = r.getValueAtColumn("DOB");
                    txtDrvLicense.Text = r.getValueAtColumn("DriverLicenseNumber");
                    // Replaces the blank license state with the stored one.
                    cbxDLState.SelectedIndex = cbxDLState.FindStringExact(r.getValueAtColumn("DriverLicenseState"));
                }
                else if (r.getValueAtColumn("AccountType").Equals("B"))
                {
                    rbtnBusinessAccount.Checked = true;
                    gbxBusiness.Visible = true;

                    // Populate the textboxes
                    txtCompanyName.Text = r.getValueAtColumn("CompanyName");
                    txtCFirstName.Text = r.getValueAtColumn("FirstName");
                    txtCMI.Text = r.getValueAtColumn("MI");
                    txtCLastName.Text = r.getValueAtColumn("LastName");
                    // Business accounts read "SSN" in both cases; the permission only picks full
                    // or masked display.
                    bool showOriginal = ApplicationClient.ItemPermission(signatureShowFullSSN) == Accessible.allowed;
                    ssnOriginal = r.getValueAtColumn("SSN");
                    if (showOriginal)
                    {
                        this.txtTaxID.Value = ssnOriginal;
                    }
                    else
                    {
                        this.txtTaxID.Tag = this;
                        if (string.Empty != ssnOriginal)
                        {
                            this.txtTaxID.PromptChar = '*';
                            // Shows the last four characters, zero-padded when shorter, e.g.
                            // "987654321" gives "**-***4321".
                            this.txtTaxID.Value = "**-***" + (ssnOriginal.Length > 4 ? ssnOriginal.Substring(ssnOriginal.Length - 4) : ssnOriginal.PadLeft(4, '0'));
                        }
                    }
                    try
                    {
                        // Runs the tax ID leave handler by hand and ignores anything it throws.
                        txtTaxID_Leave(this, new EventArgs());
                    }
                    catch
                    {
                        // do nothing
                    }
                    txtDBNumber.Text = r.getValueAtColumn("DandBNumber");
                    txtBsnPassword.Text = r.getValueAtColumn("Password");
                    // customerID is assigned before LoadDistricts is called.
                    customerID = r.getValueAtColumn("CustomerID");
                    LoadDistricts();
                }
                //billing type
                int billingTypeId = 0;
                // A missing or bad ID passes 0, not -1, to LoadBillingTypes.
                int.TryParse(r.getValueAtColumn("CustomerBillingTypesID"), out billingTypeId);
                LoadBillingTypes(billingTypeId);

                gbxGeneral.Visible = true;

                // Account type cannot be changed for a loaded customer.
                rbtnBusinessAccount.Enabled = false;
                rbtnPersonalAccount.Enabled = false;

                // general stuff
                cmbAcceptCheck.SelectedValue = r.getValueAtColumn("AcceptCheck");

                // An empty CreditLimit, which is DBNull's string form, selects the configured
                // default and locks the text box.
                if (r.getValueAtColumn("CreditLimit") == System.DBNull.Value.ToString())
                {
                    chbCreditLimetDefault.Checked = true;
                    txtCreditLimit.Enabled = false;
                    txtCreditLimit.Text = DefaultConfigCredilLimit().ToString();
                }
                else
                {
                    chbCreditLimetDefault.Checked = false;
                    txtCreditLimit.Enabled = true;
                    txtCreditLimit.Text = r.getValueAtColumn("CreditLimit").ToString();
                }
                // First user whose ID text equals "Representative" is selected; with no match the
                // selection is left as it was.
                foreach (User u in cmbCustomers.Items)
                {
                    if (u.ID.ToString().Equals(r.getValueAtColumn("Representative")))
                    {
                        cmbCustomers.SelectedItem = u;
                        break;
                    }
                }

                txtAddressStreet.Text = r.getValueAtColumn("AddressStreetOne");
                txtAddressStreet2.Text = r.getValueAtColumn("AddressStreetTwo");
                txtAddressCity.Text = r.getValueAtColumn("AddressCity");

                cbxAddressState.SelectedIndex = cbxAddressState.FindStringExact(r.getValueAtColumn("AddressState"));

                txtAddressZip.Text = r.getValueAtColumn("AddressZip");
                txtPrimaryPhone.Text = r.getValueAtColumn("PrimaryPhone");
                txtFax.Text = r.getValueAtColumn("Fax");
                txtWorkPhone.Text = r.getValueAtColumn("WorkPhone");
                txtEmail.Text = r.getValueAtColumn("Email");
                txtNotes.Text = r.getValueAtColumn("Notes");

                customerID = r.getValueAtColumn("CustomerID");

                // bool.Parse throws on empty or non-boolean text, ending the copy in the outer
                // catch.
                _chbxTaxExampt.Checked = bool.Parse(r.getValueAtColumn("IsNotTax"));
                checkBoxSubDealer.Checked = bool.Parse(r.getValueAtColumn("SubDealer"));

                //store, capture
                string locID = r.getValueAtColumn("LocationID");
                // A non-numeric LocationID throws into the outer catch; an empty one is skipped.
                if (locID.Length > 0)
                {
                    comboEditorStores.Value = int.Parse(locID);
                }

                try
                {
                    this.textEditorPriceProfileChooser.Tag = int.Parse(r.getValueAtColumn("PriceProfileID"));
                }
                catch { }

                this.textEditorPriceProfileChooser.Text = r.getValueAtColumn("PriceProfileName");
                int maritalStatus = 0;
                try
                {
                    maritalStatus = int.Parse(r.getValueAtColumn("MaritalStatus"));
                }
                catch { }
                // Values of 3 or more, and unparsable ones, fall back to 0.
                this.optionSetMartial.Value = maritalStatus < 3 ? maritalStatus : 0;

                int kidsIndex = 0;
                try
                {
                    kidsIndex = int.Parse(r.getValueAtColumn("Kids"));
                }
                catch { }
                this.optionSetKids.Value = kidsIndex < 3 ? kidsIndex : 0;

                int ethnicity = 0;
                try
                {
                    ethnicity = int.Parse(r.getValueAtColumn("Ethnicity"));
                }
                catch { }

                int kidsCount = 0;
                try
                {
                    kidsCount = int.Parse(r.getValueAtColumn("KidsCount"));
                }
                catch { }
                this.editorKidsCount.Value = kidsCount;

                _carrierID = -1;
                this.textEditorOtherCarrier.Text = r.getValueAtColumn("CarrierName").Trim();
                // A failed parse leaves _carrierID at -1, which with a carrier name selects -2 and
                // without one selects null.
                try { _carrierID = int.Parse(r.getValueAtColumn("CarrierID")); } catch { }
                if (this.isMarketingInitialized)
                {
                    if (_carrierID != -1)
                    {
                        this.comboEditorCarriers.Value = _carrierID;
                    }
                    else if (this.textEditorOtherCarrier.Text != string.Empty)
                    {
                        this.comboEditorCarriers.Value = -2;
                    }
                    else
                    {
                        this.comboEditorCarriers.Value = null;
                    }
                }

                object expirationDate = null;
                try
                {
                    expirationDate = DateTime.Parse(r.getValueAtColumn("ExpirationDate"));
                }
                catch
                {
                }
                // Unlike the edit path, this assignment has no own try, so a rejected value
                // reaches the outer catch and skips the phone, mobile, type and marketing fields.
                this.dateTimeEditorExpire.Value = expirationDate;

                //Phone
                int? phoneIDn = null;
                string phoneName = r.getValueAtColumn("PhoneName");
                try
                {
                    phoneIDn = int.Parse(r.getValueAtColumn("PhoneID"));
                }
                catch { }
                // No parsed PhoneID: the selector defaults and the free-text box takes PhoneName.
                // A parsed ID: the selector takes it and the free-text box is disabled and
                // cleared.
                if (null == phoneIDn)
                {
                    this.sbxCustomerPhone.Value = this.sbxCustomerPhone.DefaultValue;
                    this.sbxCustomerPhone.Text = this.sbxCustomerPhone.DefaultText;
                    this.textEditorCustomerPhone.Enabled = true;
                    this.textEditorCustomerPhone.Text = phoneName;
                }
                else
                {
                    this.sbxCustomerPhone.Value = (int)phoneIDn;
                    this.sbxCustomerPhone.Text = phoneName;
                    this.textEditorCustomerPhone.Enabled = false;
                    this.textEditorCustomerPhone.Text = string.Empty;
                }

                txtMobilePhone.Text = r.getValueAtColumn("MobilePhone");

                teCustomerType.Text = r.getValueAtColumn("CustomerType");

                // Non-boolean text throws here and skips the remaining checkboxes.
                cbDoNotCall.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotCall"));
                cbDoNotDirectMail.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotDirectMail"));
                cbDoNotEmail.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotEmail"));
                cbDoNotSMS.Checked = Convert.ToBoolean(r.getValueAtColumn("IsMarketingDoNotSMS"));
            }
            catch (Exception ex)
            {

                // Logged only; controls filled so far keep their values.
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #endregion

        #region  Load Value List data (completed)

        /// <summary>
        /// Builds a fresh three-row table with IDs 0, 1 and 2 and localized names, and binds it to
        /// cmbAcceptCheck so the combo shows Name and returns ID. Each call replaces the previous
        /// DataSource.
        /// </summary>
        private void LoadAcceptCheckValueList()
        {
            //cmnAcceptCheck
            DataTable accChecksData = new DataTable();
            accChecksData.Columns.Add("ID", typeof(int));
            accChecksData.Columns.Add("Name", typeof(string));

            DataRow dr = accChecksData.NewRow();

            dr["ID"] = 0;
            dr["Name"] = GetLocalizedString("AcceptChecksDefault");

            accChecksData.Rows.Add(dr);

            dr = accChecksData.NewRow();

            dr["ID"] = 1;
            dr["Name"] = GetLocalizedString("AcceptChecks");

            accChecksData.Rows.Add(dr);

            dr = accChecksData.NewRow();
            dr["ID"] = 2;
            dr["Name"] = GetLocalizedString("DoNotAcceptChecks");

            accChecksData.Rows.Add(dr);

            this.cmbAcceptCheck.DataSource = accChecksData;
            this.cmbAcceptCheck.DisplayMember = "Name";
            this.cmbAcceptCheck.ValueMember = "ID";
        }

        #endregion


        #region Load Users (completed)

        /// <summary>
        /// Fills cmbCustomers with a "none" entry (ID -1, localized name) followed by every user
        /// the service returns for an Active = true query. Clearing first keeps repeated calls from
        /// duplicating entries.
        /// </summary>
        private void LoadUsers()
        {
            User retval = new User();
            retval.Active = true;

            ServiceMessage sms = new ServiceMessage();
            sms.AddQuery("Users", retval);
            sms = TransportFacade.GetItems(sms);
            User none = new User();

            none.ID = -1;
            none.Name = GetLocalizedString("NoneWord");

            cmbCustomers.Items.Clear();
            cmbCustomers.Items.Add(none);
            cmbCustomers.DisplayMember = "Name";
            cmbCustomers.ValueMember = "ID";

            // Assumes the reply holds a "Users" collection. DisplayMember and ValueMember are
            // reassigned per item with the same values set above.
            foreach (User u in (FLCollection)sms.GetValue("Users"))
            {
                cmbCustomers.Items.Add(u);
                cmbCustomers.DisplayMember = "Name";
                cmbCustomers.ValueMember = "ID";
            }

            // The none entry guarantees at least one item, so the selection always lands on it.
            if (cmbCustomers.Items.Count != 0)
            {
                cmbCustomers.SelectedIndex = 0;
            }
        }

        #endregion

        /// <summary>
        /// Moves the billing-type label and combo into the group box for the account type now
        /// checked. It runs at the start of LoadBillingTypes, so the radio button must be set
        /// first; when neither is checked the else branch puts them in the business box.
        /// </summary>
        private void MoveBillingTypesControl()
        {
            if (rbtnPersonalAccount.Checked)
            {
                // Removes the pair from the other box only when it is actually there, then adds it
                // to the target box.
                if (gbxBusiness.Controls.Contains(cbxBillingType))
                {
                    gbxBusiness.Controls.Remove(lblBillingType);
                    gbxBusiness.Controls.Remove(cbxBillingType);
                }
                gbxPersonal.Controls.Add(lblBillingType);
                gbxPersonal.Controls.Add(cbxBillingType);

                // In the personal box the primary account number field is narrowed to 150 wide,
                // and the pair sits at x 326 and 409 on row y 114.
                edPrimaryAccNumber.Size = new Size(150, 20);

                lblBillingType.Location = new Point(326, 114);
                lblBillingType.Size = new Size(80, 21);
                cbxBillingType.Location = new Point(409, 114);
                cbxBillingType.Size = new Size(112, 21);
            }
            else
            {
                if (gbxPersonal.Controls.Contains(cbxBillingType))
                {
                    gbxPersonal.Controls.Remove(lblBillingType);
                    gbxPersonal.Controls.Remove(cbxBillingType);
                }
                gbxBusiness.Controls.Add(lblBillingType);
                gbxBusiness.Controls.Add(cbxBillingType);

                // The business layout places the pair at x 360 and 444 on the same row and leaves
                // the account number field alone.
                lblBillingType.Location = new Point(360, 114);
                lblBillingType.Size = new Size(80, 21);
                cbxBillingType.Location = new Point(444, 114);
                cbxBillingType.Size = new Size(112, 21);
            }
        }

        /// <summary>
        /// Fills cbxBillingType from spCustomerBillingTypes_GetList and sets its selection, enabled
        /// state and visibility. selectedId defaults to -1, which only a call without an argument
        /// passes; both init paths pass the parsed ID or 0.
        /// </summary>
        private void LoadBillingTypes(int selectedId = -1)
        {
            MoveBillingTypesControl();

            BillingTypeItem selected = null;
            BillingTypeItem dft = null;
            //load custom types
            cbxBillingType.Items.Clear();
            // The request names the stored procedure and a return table. The XML reply is read
            // into a DataSet, and only its first table is used.
            RequestMessage m = new RequestMessage("sp_execute", "spCustomerBillingTypes_GetList");
            m.addReturnTable("CustomerBillingTypes");
            ResponseMessage rm = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(m.ToString()));
            DataSet ds = new DataSet();
            ds.ReadXml(new System.IO.StringReader(rm.Data));
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dataRow = ds.Tables[0].Rows[i];
                    BillingTypeItem item =
                        new BillingTypeItem((string)dataRow["BillingType"], (int)dataRow["ID"]);
                    // The item whose ID equals selectedId is remembered for selection, and the one
                    // whose text is exactly "Prepaid" becomes the fallback; with duplicates, the
                    // last match wins in both cases.
                    if ((int)dataRow["ID"] == selectedId)
                    {
                        selected = item;
                    }
                    if (item.Text == "Prepaid")
                    {
                        dft = item;
                    }
                    cbxBillingType.Items.Add(item);
                }
            }
            // The flag in the first ww_DBInfo row chooses the mode; the cast throws if that row is
            // missing or the value is DBNull.
            if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
            {
                // With the flag on, the stored type is preselected when found; otherwise no
                // selection is set here.
                if (selected != null)
                {
                    cbxBillingType.SelectedItem = selected;
                }
                // The combo is editable with the permission tested here or when no ID was passed
                // (-1). For example, a customer whose ID parsed to 0 gets a disabled combo without
                // that permission.
                if (ApplicationClient.ItemPermission("M002A001S001F002F009") == Accessible.allowed || selectedId == -1)
                {
                    cbxBillingType.Enabled = true;
                }
                else
                {
                    cbxBillingType.Enabled = false;
                }
            }
            else
            {
                // With the flag off the "Prepaid" item is selected (null if none was found) and
                // both controls are hidden, so the type is set without user input.
                cbxBillingType.SelectedItem = dft;
                lblBillingType.Visible = false;
                cbxBillingType.Visible = false;
            }
        }
    }
}

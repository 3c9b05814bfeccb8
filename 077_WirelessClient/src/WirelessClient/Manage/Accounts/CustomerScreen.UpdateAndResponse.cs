/*
 * Builds a customer update request from the form's fields, sends it, and handles the server's
 * reply by refreshing the screen, the grid row or the dataset row. UpdateExistingCustomer collects
 * either the personal or the business fields, plus the shared contact and marketing fields, into
 * an update message limited to one customer ID. It passes onResponse to SendRequest as the
 * callback. onResponse chooses its path from _customerIDToUpdate, mode and selectedCustomerRecord,
 * saves product features and pre-cash account numbers, then may close the form and raise
 * CustomerCreated. The other members set up the SSN, adjust the layout on load, gate the
 * credit-check button by permission and copy address-book changes into the address fields.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Text;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.InteropServices;

using ValnoLia.Client.CreditChecks;

using WirelessClient;
using WirelessClient.Manage.Accounts;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using WW.Common.Data;

namespace WirelessClient.Manage.Accounts
{
    public sealed partial class CustomerScreen : WirelessBaseForm
    {
        /// <summary>
        /// Sends an update for the given customer. If the entered credit limit is above the
        /// configured maximum, it shows a message and returns before anything is sent.
        /// </summary>
        private void UpdateExistingCustomer(int customerID)
        {
            // The business radio button decides the account type: "B" when it is checked,
            // otherwise "P". The type picks which group of fields goes into the message.
            string accountType = "P";
            if (rbtnBusinessAccount.Checked)
                accountType = "B";
            string sender = "";
            wscommon.UpdateMessage updMessage = new wscommon.UpdateMessage("customers");
            if (accountType.Equals("P")) // Personal Account
            {
                // Names lose only their leading spaces and keep trailing ones. Password and
                // reference number are trimmed at both ends.
                updMessage.setParameter("FirstName", txtFirstName.Text.TrimStart(' '));
                updMessage.setParameter("MI", txtMI.Text.TrimStart(' '));
                updMessage.setParameter("LastName", txtLastName.Text.TrimStart(' '));
                // The SSN sent is ssnOriginal (for example, as set by SetSSN), not the text shown
                // in the SSN box.
                updMessage.setParameter("SSN", ssnOriginal);
                updMessage.setParameter("ReferenceNumber", edPrimaryAccNumber.Text.Trim());
                updMessage.setParameter("Password", txtAccPasswd.Text.Trim());
                // A null date of birth is sent as the string "DB_NULL" rather than DBNull.Value.
                if (dtpDOB.Value == null)
                    updMessage.setParameter("DOB", "DB_NULL");
                else
                    updMessage.setParameter("DOB", dtpDOB.Value.ToString());
                updMessage.setParameter("DriverLicenseNumber", txtDrvLicense.Text);
                updMessage.setParameter("DriverLicenseState", cbxDLState.Text);
                // Personal accounts send CompanyName as "DB_NULL", so the request carries no
                // company name for them.
                updMessage.setParameter("CompanyName", "DB_NULL");
            }
            else if (accountType.Equals("B"))
            {
                updMessage.setParameter("CompanyName", txtCompanyName.Text.TrimStart(' '));
                updMessage.setParameter("FirstName", txtCFirstName.Text.TrimStart(' '));
                updMessage.setParameter("MI", txtCMI.Text.TrimStart(' '));
                updMessage.setParameter("lastName", txtCLastName.Text.TrimStart(' '));
                updMessage.setParameter("SSN", ssnOriginal);
                // The D&B number is passed as the editor's raw value, without trimming or
                // conversion.
                updMessage.setParameter("DandBNumber", txtDBNumber.Value);
                updMessage.setParameter("Password", txtBsnPassword.Text.Trim());
                updMessage.setParameter("ReferenceNumber", edPrimaryAccNumberBis.Text.Trim());
            }
            updMessage.setParameter("AcceptCheck", cmbAcceptCheck.SelectedValue);
            // Store index 0 means no location and is sent as "DB_NULL". Any other selection sends
            // the store's value as text.
            updMessage.setParameter("LocationID", comboEditorStores.SelectedIndex == 0 ? "DB_NULL" : comboEditorStores.Value.ToString());

            // When the default credit limit is chosen, CreditLimit is sent as DBNull.Value rather
            // than the "DB_NULL" string used elsewhere.
            if (chbCreditLimetDefault.Checked)
            {
                updMessage.setParameter("CreditLimit", DBNull.Value);
            }
            else
            {
                // Example: with a configured maximum of 5000 and an entry of 6000, the second tab
                // is selected and a message shows both numbers. The method then returns, so no
                // request is sent and the buttons stay as they were.
                if ((decimal)Convert.ToInt32(txtCreditLimit.Value.ToString()) > MaximumConfigCreditLimit())
                {
                    TabControl.SelectedTab = TabControl.Tabs[1];
                    // The format arguments are a newline, the maximum, a newline and the entered
                    // value, in the order the resource message expects.
                    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.MSG_INVALID_CUST_CREDITLIMIT), Environment.NewLine, MaximumConfigCreditLimit(), Environment.NewLine,
                        Convert.ToInt32(txtCreditLimit.Value.ToString())), ResManager.DefaultMessageCaption);
                    return;
                }

                updMessage.setParameter("CreditLimit", Convert.ToInt32(txtCreditLimit.Value.ToString()));
            }

            // Representative is added only when a user is selected and that user's ID is not -1.
            // Otherwise the parameter is left out of the message.
            if (cmbCustomers.SelectedItem != null && ((User)cmbCustomers.SelectedItem).ID != -1)
            {
                updMessage.setParameter("Representative", ((User)cmbCustomers.SelectedItem).ID);
            }

            updMessage.setParameter("AddressStreetOne", txtAddressStreet.Text);
            updMessage.setParameter("AddressStreetTwo", txtAddressStreet2.Text);
            updMessage.setParameter("AddressCity", txtAddressCity.Text);
            updMessage.setParameter("AddressState", cbxAddressState.Text);
            updMessage.setParameter("AddressZip", txtAddressZip.Text);
            // Phone values go through GetPhone before sending. The grid update in onResponse
            // stores the display text instead.
            updMessage.setParameter("PrimaryPhone", GetPhone(txtPrimaryPhone.Value.ToString()));
            updMessage.setParameter("WorkPhone", GetPhone(txtWorkPhone.Value.ToString()));
            updMessage.setParameter("Fax", GetPhone(txtFax.Value.ToString()));
            updMessage.setParameter("Email", txtEmail.Text);
            updMessage.setParameter("Notes", txtNotes.Text);
            updMessage.setParameter("IsNotTax", _chbxTaxExampt.Checked ? 1 : 0);
            // Business accounts read the referral from cbxReferral2 and personal accounts from
            // cbxReferral. The same choice is repeated when the grid row is updated.
            ComboBox tmpRefCombo = (rbtnBusinessAccount.Checked ? cbxReferral2 : cbxReferral);
            updMessage.setParameter("ReferralID", (int)tmpRefCombo.SelectedValue);
            // The billing type parameter is added by a helper, not set directly here.
            SetCustomerBillingTypesIDParameter(updMessage);
            updMessage.setParameter("SubDealer", (checkBoxSubDealer.Checked ? 1 : 0));
            updMessage.setParameter("ModifiedUser", applicationClient.UserName);
            int customerKidsCount = 0;
            object customerCarrierID = DBNull.Value;
            object customerPhoneID = DBNull.Value;
            string customerPhoneName = string.Empty;
            string customerCarrierName = string.Empty;
            // The kids count is read only when the kids option value is 2. A value that fails to
            // parse is ignored and the count stays 0.
            if ((int)optionSetKids.Value == 2)
            {
                try { customerKidsCount = int.Parse(editorKidsCount.Value.ToString()); }
                catch { }
            }
            try
            {
                // An int carrier value other than -2 is sent as CarrierID. Otherwise, including
                // -2, CarrierID stays DBNull and the typed other-carrier text is sent as
                // CarrierName. Any exception leaves both at their defaults.
                if (comboEditorCarriers.Value is int && (int)comboEditorCarriers.Value != -2)
                    customerCarrierID = int.Parse(comboEditorCarriers.Value.ToString());
                else
                    customerCarrierName = textEditorOtherCarrier.Text;
            }
            catch { }
            // If the phone search box holds something other than its default value, its value and
            // text are sent. Otherwise PhoneID stays DBNull and the free-typed phone name is used.
            if (sbxCustomerPhone.Value != sbxCustomerPhone.DefaultValue)
            {
                customerPhoneID = sbxCustomerPhone.Value;
                customerPhoneName = sbxCustomerPhone.Text;
            }
            else
            {
                customerPhoneName = textEditorCustomerPhone.Text;
            }

            updMessage.setParameter("MaritalStatus", optionSetMartial.Value);
            updMessage.setParameter("Kids", optionSetKids.Value);
            updMessage.setParameter("KidsCount", customerKidsCount);
            // Ethnicity is always sent as 0.
            updMessage.setParameter("Ethnicity", 0);
            updMessage.setParameter("CarrierID", customerCarrierID);
            updMessage.setParameter("CarrierName", customerCarrierName);
            updMessage.setParameter("PhoneID", customerPhoneID);
            updMessage.setParameter("PhoneName", customerPhoneName);
            updMessage.setParameter("ExpirationDate", dateTimeEditorExpire.Value);
            updMessage.setParameter("MobilePhone", GetPhone(txtMobilePhone.Value.ToString()));
            updMessage.setParameter("IsMarketingDoNotCall", cbDoNotCall.Checked);
            updMessage.setParameter("IsMarketingDoNotEmail", cbDoNotEmail.Checked);
            updMessage.setParameter("IsMarketingDoNotSMS", cbDoNotSMS.Checked);
            updMessage.setParameter("IsMarketingDoNotDirectMail", cbDoNotDirectMail.Checked);

            // The Where clause limits the update to this one customer ID.
            updMessage.Where = "customerID=" + customerID.ToString();
            sender = updMessage.ToString();
            // The buttons are disabled only when SendRequest accepts the request. onResponse
            // enables them again from _allowChangeData.
            if (SendRequest(new WirelessBaseForm.onResponseFunctionPointer(onResponse), sender))
            {
                btnAction.Enabled = false;
                btnSaveAndClose.Enabled = false;
            }
            // The page controls are detached and attached again whether or not the request was
            // sent.
            pageControl.DeattachControls();
            pageControl.AttachControls();
        }

        /// <summary>
        /// Handles the server reply. needClose asks for the form to close after a successful save.
        /// </summary>
        private void onResponse(string response,bool needClose)
        {
            // Both buttons are restored from _allowChangeData before the reply is checked, so they
            // come back even when TryResponse rejects it.
            btnSaveAndClose.Enabled = btnAction.Enabled = _allowChangeData;
            // Nothing below runs unless TryResponse accepts the reply. In that case only the
            // buttons and the cursor are reset.
            if (TryResponse(response))
            {
                // When _customerIDToUpdate is set, the customer is reloaded through the accounts
                // manager and the screen is reinitialized in Edit mode from the manager's selected
                // row. This path returns early, so it skips saving features, saving pre-cash
                // numbers and the mode-specific updates below.
                if (_customerIDToUpdate != -1)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.MSG_MODIFYSUCCESS), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    scrAccountsManager.SilentSearchCustomer(_customerIDToUpdate);
                    mode = 1;
                    SetData(new object[] { CustomerScreen.Mode.Edit, scrAccountsManager, scrAccountsManager.GetSelectedCustomerUltraRow() });
                    if (needClose)
                    {
                        Close();
                    }

                    if (CustomerCreated != null)
                    {
                        CustomerCreated(this, new EventArgs());
                    }

                    // The cursor is reset here because the return skips the reset at the end of
                    // the method.
                    System.Windows.Forms.Cursor.Current = Cursors.Default;

                    return;
                }

                try
                {
                    // These values are derived from the controls with the same rules as in
                    // UpdateExistingCustomer, so the local copy matches what was sent. Both places
                    // must change together.
                    int customerKidsCount = 0;
                    object customerCarrierID = DBNull.Value;
                    object customerPhoneID = DBNull.Value;
                    string customerPhoneName = string.Empty;
                    string customerCarrierName = string.Empty;
                    object promiseToPayExpiration = DBNull.Value;

                    if ((int)optionSetKids.Value == 2)
                    {
                        try { customerKidsCount = int.Parse(editorKidsCount.Value.ToString()); }
                        catch { }
                    }
                    try
                    {
                        if (comboEditorCarriers.Value is int && (int)comboEditorCarriers.Value != -2)
                            customerCarrierID = int.Parse(comboEditorCarriers.Value.ToString());
                        else
                            customerCarrierName = textEditorOtherCarrier.Text;
                    }
                    catch
                    {
                    }
                    if (sbxCustomerPhone.Value != sbxCustomerPhone.DefaultValue)
                    {
                        customerPhoneID = sbxCustomerPhone.Value;
                        customerPhoneName = sbxCustomerPhone.Text;
                    }
                    else
                    {
                        customerPhoneName = textEditorCustomerPhone.Text;
                    }
                    // A null promise-to-pay expiration stays DBNull.
                    if (dateTimeEditorExpire.Value != null)
                        promiseToPayExpiration = dateTimeEditorExpire.Value;
                    // -1 means no success message. Only the add path and the grid-row path set a
                    // resource ID.
                    int messageResourceID = -1;
                    if (mode == (int)CustomerScreen.Mode.Add)
                    {
                        #region Обработка ответа для добавления нового Аккаунта
                        // In add mode the reply data is XML holding the new customer.
                        wscommon.ResponseMessage respMsg = wscommon.ResponseMessage.RestoreObject(response);
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(respMsg.Data);
                        // The accounts list is reloaded only when the reply's root element has
                        // children.
                        if (doc.DocumentElement.HasChildNodes)
                        {
                            scrAccountsManager.loadAccounts(respMsg.Data);
                        }

                        WirelessDataSet ds = new WirelessDataSet();
                        ds.ReadXml(new StringReader(respMsg.Data));

                        // The new ID is read from the first customers row and stored in
                        // customerID. Feature rows and customer.CustomerID use it later. If the
                        // reply has no customers row, the exception goes to the outer catch, which
                        // only logs it.
                        customerID = ((ds.customers.Rows[0] as WirelessDataSet.customersRow).CustomerID).ToString();
                        SaveSubDealer();

                        // The new ID is stamped on every feature row so that SaveCustomerFeatures,
                        // called later, saves them under the new customer.
                        if (gridFeatureCategories.DataSource is ValnoLia.Modules.Contract.ProductFeatures.CustomerProductFeaturesSchema)
                        {
                            foreach (DataRow row in ((ValnoLia.Modules.Contract.ProductFeatures.CustomerProductFeaturesSchema)gridFeatureCategories.DataSource).CustomerProductFeaturesTable.Rows)
                            {
                                row["CustomerId"] = int.Parse(customerID);
                            }
                        }

                        messageResourceID = (int)ResourceMessage.MSG_ADDSUCCESS;
                        #endregion
                    }
                    else if (selectedCustomerRecord != null)// Обновляем запись прямо в гриде
                    {
                        string accountType = "P";
                        if (rbtnBusinessAccount.Checked)
                            accountType = "B";
                        // The full-SSN permission decides whether the grid shows the whole number
                        // or only the last four digits.
                        bool FullSSNAccessible = ApplicationClient.ItemPermission(signatureShowFullSSN) == wscommon.Accessible.Yes;
                        if (accountType.Equals("P")) // Personal Account
                        {
                            selectedCustomerRecord.Cells["FirstName"].Value = txtFirstName.Text;
                            selectedCustomerRecord.Cells["MI"].Value = txtMI.Text;
                            selectedCustomerRecord.Cells["LastName"].Value = txtLastName.Text;
                            // If the SSN box is null or empty, or ssnOriginal is empty, the SSN
                            // cell is cleared. Without full access the SSNOriginal cell is cleared
                            // too.
                            if (txtSSN.Value == null)
                            {
                                selectedCustomerRecord.Cells["SSN"].Value = System.DBNull.Value;
                                if (!FullSSNAccessible)
                                    selectedCustomerRecord.Cells["SSNOriginal"].Value = System.DBNull.Value;
                            }
                            else if (txtSSN.Value.ToString().Length == 0 || String.Empty == ssnOriginal)
                            {
                                selectedCustomerRecord.Cells["SSN"].Value = System.DBNull.Value;
                                if (!FullSSNAccessible)
                                    selectedCustomerRecord.Cells["SSNOriginal"].Value = System.DBNull.Value;
                            }
                            else
                            {
                                // Example without full access: ssnOriginal "000012345" is padded
                                // to nine digits, and Substring(5) gives "2345", which is stored
                                // as 2345. With full access the whole value is stored; nine digits
                                // always fit in an int.
                                selectedCustomerRecord.Cells["SSN"].Value = FullSSNAccessible ? Convert.ToInt32(ssnOriginal) : Convert.ToInt32(ssnOriginal.PadLeft(9, '0').Substring(5));
                                // Without full access the SSNOriginal cell keeps the whole number
                                // while the SSN cell shows only four digits. With full access
                                // SSNOriginal is left untouched.
                                if (!FullSSNAccessible)
                                    selectedCustomerRecord.Cells["SSNOriginal"].Value = Convert.ToInt32(ssnOriginal); // for future updates
                            }
                            selectedCustomerRecord.Cells["Password"].Value = txtAccPasswd.Text.Trim();
                            if (dtpDOB.Value == null)
                            {
                                selectedCustomerRecord.Cells["DOB"].Value = System.DBNull.Value;
                            }
                            else
                            {
                                selectedCustomerRecord.Cells["DOB"].Value = Convert.ToDateTime(dtpDOB.Value).ToShortDateString().ToString();
                            }
                            selectedCustomerRecord.Cells["DriverLicenseNumber"].Value = txtDrvLicense.Text;
                            selectedCustomerRecord.Cells["DriverLicenseState"].Value = cbxDLState.Text;
                        }
                        else if (accountType.Equals("B")) // Business Account
                        {
                            selectedCustomerRecord.Cells["CompanyName"].Value = txtCompanyName.Text;
                            selectedCustomerRecord.Cells["FirstName"].Value = txtCFirstName.Text;
                            selectedCustomerRecord.Cells["MI"].Value = txtCMI.Text;
                            selectedCustomerRecord.Cells["LastName"].Value = txtCLastName.Text;
                            // For business accounts the Tax ID box decides whether the value is
                            // empty, but the stored value still comes from ssnOriginal.
                            if (txtTaxID.Value == null)
                            {
                                selectedCustomerRecord.Cells["SSN"].Value = System.DBNull.Value;
                                if (!FullSSNAccessible)
                                    selectedCustomerRecord.Cells["SSNOriginal"].Value = System.DBNull.Value;
                            }
                            else if (txtTaxID.Value.ToString().Length == 0 || String.Empty == ssnOriginal)
                            {
                                selectedCustomerRecord.Cells["SSN"].Value = System.DBNull.Value;
                                if (!FullSSNAccessible)
                                    selectedCustomerRecord.Cells["SSNOriginal"].Value = System.DBNull.Value;
                            }
                            else
                            {
                                selectedCustomerRecord.Cells["SSN"].Value = FullSSNAccessible ? Convert.ToInt32(ssnOriginal) : Convert.ToInt32(ssnOriginal.PadLeft(9, '0').Substring(5));
                                if (!FullSSNAccessible)
                                    selectedCustomerRecord.Cells["SSNOriginal"].Value = Convert.ToInt32(ssnOriginal); // for future updates
                            }
                            selectedCustomerRecord.Cells["Password"].Value = txtBsnPassword.Text.Trim();
                            // A D&B number that is null or empty is stored as DBNull. Otherwise
                            // the editor's value is copied.
                            if (txtDBNumber.Value == null)
                            {
                                selectedCustomerRecord.Cells["DandBNumber"].Value = System.DBNull.Value;
                            }
                            else if (txtDBNumber.Value.ToString().Length == 0)
                            {
                                selectedCustomerRecord.Cells["DandBNumber"].Value = System.DBNull.Value;
                            }
                            else
                            {
                                selectedCustomerRecord.Cells["DandBNumber"].Value = txtDBNumber.Value;
                            }

                        }
                        selectedCustomerRecord.Cells["AcceptCheck"].Value = cmbAcceptCheck.SelectedValue;
                        if (chbCreditLimetDefault.Checked)
                        {
                            selectedCustomerRecord.Cells["CreditLimit"].Value = DBNull.Value;
                        }
                        else
                        {
                            // An empty credit limit is stored as 0, unless the default checkbox is
                            // checked, which stores DBNull.
                            selectedCustomerRecord.Cells["CreditLimit"].Value = Convert.ToInt32(Convert.ToInt32(String.IsNullOrEmpty(txtCreditLimit.Value.ToString())?"0":txtCreditLimit.Value.ToString()));
                        }
                        // Here any selected user's ID is copied, including -1, whereas the request
                        // left that case out.
                        if (cmbCustomers.SelectedItem != null)
                            selectedCustomerRecord.Cells["Representative"].Value = ((User)cmbCustomers.SelectedItem).ID;
                        selectedCustomerRecord.Cells["AddressStreetOne"].Value = txtAddressStreet.Text;
                        selectedCustomerRecord.Cells["AddressStreetTwo"].Value = txtAddressStreet2.Text;
                        selectedCustomerRecord.Cells["AddressCity"].Value = txtAddressCity.Text;
                        selectedCustomerRecord.Cells["AddressState"].Value = cbxAddressState.Text;
                        selectedCustomerRecord.Cells["AddressZip"].Value = txtAddressZip.Text;
                        // Phone cells receive the editors' display text, not the GetPhone result
                        // that was sent to the server.
                        selectedCustomerRecord.Cells["PrimaryPhone"].Value = txtPrimaryPhone.Text;
                        selectedCustomerRecord.Cells["WorkPhone"].Value = txtWorkPhone.Text;
                        selectedCustomerRecord.Cells["Fax"].Value = txtFax.Text;
                        selectedCustomerRecord.Cells["Email"].Value = txtEmail.Text;
                        selectedCustomerRecord.Cells["Notes"].Value = txtNotes.Text;
                        selectedCustomerRecord.Cells["IsNotTax"].Value = (_chbxTaxExampt.Checked) ? 1 : 0;
                        selectedCustomerRecord.Cells["SubDealer"].Value = (checkBoxSubDealer.Checked) ? 1 : 0;
                        ComboBox tmpRefCombo = (rbtnBusinessAccount.Checked ? cbxReferral2 : cbxReferral);
                        selectedCustomerRecord.Cells["ReferralID"].Value = (int)tmpRefCombo.SelectedValue;
                        selectedCustomerRecord.Cells["CustomerBillingTypesID"].Value = (int)(((BillingTypeItem)(cbxBillingType.SelectedItem))).Value;
                        // Index 0 means no store. The cell is not written; instead the typed
                        // dataset row behind the grid row has its LocationID set to null.
                        if (comboEditorStores.SelectedIndex > 0)
                            selectedCustomerRecord.Cells["LocationID"].Value = (int)comboEditorStores.Value;
                        else
                        {
                            WirelessDataSet.customersRow tempRow = (selectedCustomerRecord.ListObject as DataRowView).Row as WirelessDataSet.customersRow;
                            tempRow.SetLocationIDNull();
                        }
                        //Saving Pricing dropdown change
                        try
                        {
                            // The price profile ID is taken from the editor's Tag. If the cast
                            // fails, the cell keeps its old ID while the name below is still
                            // overwritten.
                            selectedCustomerRecord.Cells["PriceProfileID"].Value = (int)textEditorPriceProfileChooser.Tag;
                        }
                        catch
                        {
                        }
                        selectedCustomerRecord.Cells["PriceProfileName"].Value = textEditorPriceProfileChooser.Text;
                        selectedCustomerRecord.Cells["MobilePhone"].Value = txtMobilePhone.Text;
                        selectedCustomerRecord.Cells["MaritalStatus"].Value = (int)optionSetMartial.Value;
                        selectedCustomerRecord.Cells["Kids"].Value = (int)optionSetKids.Value;
                        selectedCustomerRecord.Cells["KidsCount"].Value = customerKidsCount;
                        selectedCustomerRecord.Cells["Ethnicity"].Value = 0;
                        selectedCustomerRecord.Cells["CarrierId"].Value = customerCarrierID;
                        selectedCustomerRecord.Cells["CarrierName"].Value = customerCarrierName;
                        selectedCustomerRecord.Cells["PhoneID"].Value = customerPhoneID;
                        selectedCustomerRecord.Cells["PhoneName"].Value = customerPhoneName;
                        selectedCustomerRecord.Cells["ExpirationDate"].Value = promiseToPayExpiration;
                        selectedCustomerRecord.Cells["IsMarketingDoNotCall"].Value = cbDoNotCall.Checked;
                        selectedCustomerRecord.Cells["IsMarketingDoNotEmail"].Value = cbDoNotEmail.Checked;
                        selectedCustomerRecord.Cells["IsMarketingDoNotSMS"].Value = cbDoNotSMS.Checked;
                        selectedCustomerRecord.Cells["IsMarketingDoNotDirectMail"].Value = cbDoNotDirectMail.Checked;

                        // Update commits the cell edits to the underlying data row. SaveSubDealer
                        // runs after that.
                        selectedCustomerRecord.Update();
                        SaveSubDealer();
                        messageResourceID = (int)ResourceMessage.MSG_MODIFYSUCCESS;
                    }
                    else// Обновляем строку в датасете
                    {
                        // With no grid record, only the dataset row's names are updated, and only
                        // for personal accounts. No success message is set on this path.
                        if (customerRow != null)
                        {
                            string accountType = "P";
                            if (rbtnBusinessAccount.Checked)
                                accountType = "B";
                            if (accountType.Equals("P"))
                            {
                                customerRow.FirstName = txtFirstName.Text;
                                customerRow.MI = txtMI.Text;
                                customerRow.LastName = txtLastName.Text;
                            }
                        }
                    }

                    // Features are saved on every path that gets this far, after the add path has
                    // stamped the new customer ID on them.
                    SaveCustomerFeatures();
                    mode = 1;
                    // Pre-cash account numbers are saved only when a customer business object
                    // exists. They are saved under the current customerID.
                    if (customer != null)
                    {
                        try
                        {
                            MelreVex.Wireless.Service.ServiceMessage SMessage = new MelreVex.Wireless.Service.ServiceMessage();
                            customer.CustomerID = Convert.ToInt32(customerID);
                            // GetChanges returns only the changed numbers. When it returns null,
                            // nothing is sent.
                            BusinessBase.FLCollection ColPrecash = customer.PreCashAccountNumbers.GetChanges();
                            if (ColPrecash != null)
                            {
                                // Blank numbers are collected first and removed in a second loop,
                                // because removing them while enumerating ColPrecash would change
                                // the collection during the foreach.
                                System.Collections.ArrayList ChList = new ArrayList();
                                foreach (MelreVex.Wireless.Business.Dictionaries.PreCashAccountNumbers Ch in ColPrecash)
                                {
                                    if (Ch.Number.Trim().Length == 0)
                                        ChList.Add(Ch);
                                }
                                foreach (MelreVex.Wireless.Business.Dictionaries.PreCashAccountNumbers Ch in ChList)
                                {
                                    ColPrecash.RemoveItem(Ch);
                                }
                                SMessage.AddQuery("PreCashAccountSave", ColPrecash);
                                // Save returns a new message holding the server's copy of the
                                // collection, which replaces SMessage.
                                SMessage = MelreVex.Wireless.Client.TransportFacade.Save(SMessage);
                                ColPrecash = SMessage.GetValue("PreCashAccountSave") as BusinessBase.FLCollection;
                                // Each saved item is matched to local items by Number, skipping
                                // those in the Deleted or None state, and its server ID is copied.
                                // Duplicate numbers would all receive the same ID.
                                foreach (MelreVex.Wireless.Business.Dictionaries.PreCashAccountNumbers Saved in ColPrecash)
                                {
                                    foreach (MelreVex.Wireless.Business.Dictionaries.PreCashAccountNumbers Ch in customer.PreCashAccountNumbers)
                                    {
                                        if (Ch.Number == Saved.Number && Ch.ItemState != BusinessBase.ItemStateEnum.Deleted && Ch.ItemState != BusinessBase.ItemStateEnum.None)
                                        {
                                            Ch.FastSetValue("ID", Saved.ID);
                                        }
                                    }
                                }
                                // AcceptChanges runs after the IDs are copied, so the next
                                // GetChanges does not send these items again.
                                customer.PreCashAccountNumbers.AcceptChanges();
                            }
                        }
                        catch (Exception Ex)
                        {
                            // On a pre-cash save failure the cursor is reset, the error is logged
                            // and shown, and the method returns. That skips the success message,
                            // SetData, closing and CustomerCreated.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            ApplicationClient.WriteExceptionToLog(Ex);
                            MessageBox.Show(Ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    if (messageResourceID != -1)
                    {
                        MessageBox.Show(ResManager.GetString((ResourceMessage)messageResourceID), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The screen is reinitialized in Edit mode from the accounts manager's
                    // selected row, but only when a manager is attached.
                    if (scrAccountsManager != null)
                        SetData(new object[] { CustomerScreen.Mode.Edit, scrAccountsManager, scrAccountsManager.GetSelectedCustomerUltraRow() });
                    if (needClose)
                    {
                        Close();
                    }
                    if (CustomerCreated != null)
                    {
                        CustomerCreated(this, new EventArgs());
                    }
                }
                catch (Exception Ex)
                {
                    // Any other failure after TryResponse succeeds is only logged. No message is
                    // shown and the form stays open.
                    ApplicationClient.WriteExceptionToLog(Ex);
                }
            }
            // Both the global cursor and the form cursor are reset on every path that reaches the
            // end of the method.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Saves the feature grid's data through the product features manager. It does nothing when
        /// the grid has no data source.
        /// </summary>
        private void SaveCustomerFeatures()
        {
            if (gridFeatureCategories.DataSource == null)
            {
                return;
            }

            // An active row in band 1 may hold uncommitted cell edits, so it is committed first to
            // include them in the save.
            if (gridFeatureCategories.ActiveRow != null &&
                gridFeatureCategories.ActiveRow.Band.Index == 1)
            {
                gridFeatureCategories.ActiveRow.Update();
            }

            // The grid's data source is cast to the feature schema type. Any other type throws
            // here.
            ValnoLia.Modules.Contract.ProductFeatures.CustomerProductFeaturesSchema adressBookSchema = (ValnoLia.Modules.Contract.ProductFeatures.CustomerProductFeaturesSchema)gridFeatureCategories.DataSource;
            ValnoLia.Client.Modules.ProductFeatures.ProductFeaturesManager pfm = new ValnoLia.Client.Modules.ProductFeatures.ProductFeaturesManager();
            pfm.SaveCustomerFeatures(adressBookSchema);
        }

        /// <summary>
        /// Public form of the callback. It always asks for the form to close after a successful
        /// save.
        /// </summary>
        public void onResponse(string response)
        {
            this.onResponse(response, true);
        }

        /// <summary>
        /// Sets the stored SSN and shows it in both the SSN box and the Tax ID box.
        /// </summary>
        public void SetSSN(long ssn)
        {

            // The value is padded to nine digits, so 12345 becomes "000012345".
            // UpdateExistingCustomer sends this string, and onResponse derives the grid value from
            // it.
            ssnOriginal = Convert.ToString(ssn).PadLeft(9, '0');
            txtSSN.Value = ssnOriginal;
            txtTaxID.Value = ssnOriginal;
        }

        public void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each load creates a new session GUID and binds the carrier list to the credit-check
        /// sites, using ID as the value and Name as the display text.
        /// </summary>
        public void CustomerScreen_Load(object sender, System.EventArgs e)
        {
            _sessionID = Guid.NewGuid();
            cbxCarrier.DataSource = CreditCheckComponent.GetCheckSites();
            cbxCarrier.DisplayMember = "Name";
            cbxCarrier.ValueMember = "ID";
            TabControl.Tabs[0].Selected = true;

            ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(dgAccNumbers);
            ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStylePOS(gridFeatureCategories);

            // The phone search group is hidden, and the personal and business groups take its
            // place. The general group moves up by the hidden group's height and grows by the same
            // amount, so the gap is filled.
            groupPhoneSearch.Visible = false;
            gbxBusiness.Location = gbxPersonal.Location = groupPhoneSearch.Location;
            gbxGeneral.Location = new System.Drawing.Point(gbxGeneral.Location.X, gbxGeneral.Location.Y - groupPhoneSearch.Height);
            gbxGeneral.Height += groupPhoneSearch.Height;
        }

        /// <summary>
        /// Returns the GUID created in CustomerScreen_Load. Each load replaces it.
        /// </summary>
        public System.Guid SessionID
        {
            get { return _sessionID; }
        }

        /// <summary>
        /// Enables the credit-check button only when the user has the credit-check permission. The
        /// trace line records the result and whether the call came from a thread other than the
        /// button's.
        /// </summary>
        private void SetButtonAccess() 
        {
            bool changeDataAccsessible		 = ApplicationClient.ItemPermission( signatureRunCreditCheck		    ) == wscommon.Accessible.Yes;
            btnCreditCheck.Enabled = changeDataAccsessible;
            Trace.WriteLine(String.Format("btnCreditCheck.Enabled = {0} is InvokeRequered = {1}", changeDataAccsessible, btnCreditCheck.InvokeRequired) );
        }
        /// <summary>
        /// Opens the address book for the selected customer record and listens for primary address
        /// changes. Any exception is logged and nothing else happens.
        /// </summary>
        public void btnAddressBook_Click(object sender, System.EventArgs e)
        {
            try
            {
                AddressBookManager a = new AddressBookManager(applicationClient, selectedCustomerRecord, true);
                a.OnPrimaryAddressChanged +=new PrimaryAddressChanged(addressbook_OnPrimaryAddressChanged);
                a.Show();
            }
            catch (Exception Ex)
            {
                ApplicationClient.WriteExceptionToLog(Ex);
            }
        }

        /// <summary>
        /// Copies a changed primary address into the form. The array is read by position: street
        /// lines, city, state, zip, three phone numbers, email and notes, at indexes 0 to 9.
        /// </summary>
        private void addressbook_OnPrimaryAddressChanged(String[] Changes)
        {
            try
            {
                txtAddressStreet.Text  = Changes[0];
                txtAddressStreet2.Text = Changes[1];
                txtAddressCity.Text    = Changes[2];
                // The state is selected by exact text. If nothing matches, FindStringExact returns
                // -1 and the selection is cleared.
                cbxAddressState.SelectedIndex = cbxAddressState.FindStringExact(Changes[3]);
                txtAddressZip.Text     = Changes[4];
                txtPrimaryPhone.Value  = Changes[5];
                txtWorkPhone.Value     = Changes[6];
                txtFax.Value           = Changes[7];
                txtEmail.Text          = Changes[8];
                txtNotes.Text          = Changes[9];
            }
            catch
            {}
            finally
            {
                // A short array makes the copy stop at the first missing index, and that exception
                // is swallowed. The page controls are still detached and attached again
                // afterwards, so fields copied before the failure keep their new values.
                pageControl.DeattachControls();
                pageControl.AttachControls();
            }
        }
    }
}

/*
 * Validates the customer edit form and saves it as a "customers" record. The account-type radio
 * buttons decide which panels are shown and whether the save buttons are enabled. SaveData first
 * normalizes names, the kids count, the carrier and the phone, then runs every validation check,
 * and returns false at the first failure. Modes 1 and 2 build an update message keyed by
 * customerID, and mode 0 builds an insert message after a similar-customer chooser has had a
 * chance to redirect to an existing record. The serialized message goes out either through
 * SendRequest with onResponse as the callback, or synchronously through TransportFacade with the
 * reply passed straight to onResponse.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;



using WW.Common.Data;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Windows.Controls;
using ValnoLia.Client.Modules.Customer;

using NorneMex;

namespace WirelessClient.Manage.Accounts
{
    using MelreVex.Wireless.UIP.Locations;
    
	/// <summary>
	///  Customer Screen.
	/// </summary>
	public sealed partial class CustomerScreen : WirelessBaseForm
	{		
		/// <summary>
		/// Only re-evaluates panel visibility; the Invoicing tab is toggled by the business handler
		/// alone.
		/// </summary>
		public void rbtnPersonalAccount_Click(object sender, System.EventArgs e)
		{
			set_ActivePersonalOrBusinessPanelVisible();
		}

		public void rbtnBusinessAccount_Click(object sender, System.EventArgs e)
		{
			set_ActivePersonalOrBusinessPanelVisible();
			// The fourth tab (Invoicing) is shown only for business accounts, and only when the
			// first DBInfo row turns IsUseSubDealerInvoice on.
			if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseSubDealerInvoice"])
				TabControl.Tabs[3].Visible = rbtnBusinessAccount.Checked;
		}

		/// <summary>
		/// The general group and both save buttons depend on either account type being checked, and
		/// _allowChangeData is then ANDed in, so a read-only form keeps both buttons disabled even
		/// after a type is chosen. The phone search group is hidden on every call.
		/// </summary>
		private void set_ActivePersonalOrBusinessPanelVisible()
		{
			groupPhoneSearch.Visible = false;
			// Chained assignment: all three members receive the same boolean.
			btnAction.Enabled = btnSaveAndClose.Enabled = gbxGeneral.Visible = rbtnBusinessAccount.Checked || rbtnPersonalAccount.Checked;
			btnSaveAndClose.Enabled &= _allowChangeData;
			btnAction.Enabled &= _allowChangeData;
			gbxBusiness.Visible = rbtnBusinessAccount.Checked;
			gbxPersonal.Visible = rbtnPersonalAccount.Checked;
			panel1.Visible = rbtnPersonalAccount.Checked;

            MoveBillingTypesControl();
		}


		/// <summary>
		/// Saves without hiding the form and without threading. The page controls are detached and
		/// reattached only when SaveData returns true, while the cursor is reset in every case.
		/// </summary>
		public void btnAction_Click(object sender, System.EventArgs e)
		{
            if (SaveData(false, false))
            {
                pageControl.DeattachControls();
                pageControl.AttachControls();
            }
            
            this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// Synchronous save with hideAfterFinish set to true, which onResponse receives.
		/// </summary>
		private bool SaveData()
		{
			return SaveData(true, false);
		}

		/// <summary>
		/// Keeps only digit characters. For example, "(555) 123-4567" becomes "5551234567", and
		/// input with no digits returns an empty string.
		/// </summary>
		private string GetPhone(string sPhone)
		{
			string str = sPhone;
			
			sPhone = string.Empty;
			foreach(char digit in str)
			{
				if(char.IsDigit(digit))
				{
					sPhone += digit.ToString();
				}
			}
			return sPhone;
		}

        public static bool IsEmail(string Email)
		{
			System.Text.RegularExpressions.Regex isEmail = new System.Text.RegularExpressions.Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");

			if(isEmail.IsMatch(Email))
				return true;
			else 
				return false;
		}

        /// <summary>
        /// The billing type is sent only when the selected item's int value is positive; zero or a
        /// negative value leaves the parameter off the message. The two overloads differ only in
        /// the message type.
        /// </summary>
        private void SetCustomerBillingTypesIDParameter(wscommon.UpdateMessage message)
        {
            if ((int) ((BillingTypeItem) cbxBillingType.SelectedItem).Value > 0)
                message.setParameter("CustomerBillingTypesID", (long)(int)((BillingTypeItem)cbxBillingType.SelectedItem).Value);
        }
        private void SetCustomerBillingTypesIDParameter(wscommon.InsertMessage message)
        {
            if ((int)((BillingTypeItem)cbxBillingType.SelectedItem).Value > 0)
                message.setParameter("CustomerBillingTypesID", (long)(int)((BillingTypeItem)cbxBillingType.SelectedItem).Value);
        }

		/// <summary>
		/// Returns false when validation fails, when CheckSubDealersSave rejects the data, or when
		/// the chooser is dismissed. Returns true once a message has been handed off, or when the
		/// chooser selects an existing customer. hideAfterFinish is used only on the synchronous
		/// path.
		/// </summary>
		public bool SaveData(bool hideAfterFinish, bool multithreaded)
		{
			#region Prepare the data
			int kidsCount = 0;
			object carrierID = System.DBNull.Value;
			object phoneID = System.DBNull.Value;
			string carrierName = string.Empty;
			string phoneName = string.Empty;

			// Empty personal name fields are filled from the business contact fields.
			if(txtFirstName.Text == string.Empty)
			{
				txtFirstName.Text = txtCFirstName.Text;
			}

			if(txtLastName.Text == string.Empty)
			{
				txtLastName.Text = txtCLastName.Text;
			}

			// The count is parsed only when the kids option value is 2; a parse failure silently
			// leaves the count at 0.
			if((int)optionSetKids.Value == 2)
			{
				try{kidsCount = int.Parse(editorKidsCount.Value.ToString());}catch{}
			}

			// Carrier ID from Combo Box, 
			// Carrier Name from Text Editor.	
			try
			{
				// An int value other than -2 becomes carrierID, with an empty name. A value of -2
				// keeps carrierID as DBNull and takes the name from the free-text editor. A
				// non-int value clears both the text editor and the name.
				if(((comboEditorCarriers.Value is int) && ((int)comboEditorCarriers.Value != -2)))
				{
					carrierID = int.Parse(comboEditorCarriers.Value.ToString());
				}
				else if((comboEditorCarriers.Value is int) && ((int)comboEditorCarriers.Value == -2))
				{
					carrierName = textEditorOtherCarrier.Text;
				}
				else
				{
					textEditorOtherCarrier.Text = carrierName = string.Empty;
				}
			}
			catch
			{}
				
			// Current phone ID from sbx. Current phone name from text editor.
			if(sbxCustomerPhone.Value != sbxCustomerPhone.DefaultValue)
			{
				// When the phone box differs from its default, both the ID and the name come from
				// it. Otherwise the ID stays DBNull and the name comes from the text editor.
				phoneID = sbxCustomerPhone.Value;
				phoneName = sbxCustomerPhone.Text;
			}
			else
			{
				phoneName = textEditorCustomerPhone.Text;
			}

			// CheckRequirements returns the missing field names, which are formatted into
			// "IsRequiredWords". All of these checks run before any message is built, so a failure
			// sends nothing.
			string requirementsError = this.CheckRequirements();
			if(string.Empty != requirementsError)
			{
				MessageBox.Show(string.Format(GetLocalizedString("IsRequiredWords"), requirementsError), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			// Email is optional; it is validated only when something has been typed.
			if (!string.IsNullOrEmpty(txtEmail.Text) && !IsEmail(txtEmail.Text))
			{
				MessageBox.Show(this, GetLocalizedString("WrongEmailWord"), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtEmail.Focus();
				return false;
			}
			// A non-blank zip must satisfy the database language's IsZipCompatible. The error text
			// uses the localized caption of the first LocalizationLabels row whose
			// ReferenceCaption is 'Zip'.
			if(!string.IsNullOrEmpty(this.txtAddressZip.Text.Trim()) && 
				!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(txtAddressZip.Text))
			{
				WirelessDataSet.LocalizationLabelsRow[] rows = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.IncorrectZip, rows[0].Caption), 
					ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.txtAddressZip.Focus();
				return false;
			}

            if (string.IsNullOrEmpty(cbxBillingType.Text))
            {
                MessageBox.Show(this, GetLocalizedString("WrongBillingType"), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cbxBillingType.Focus();
                return false;
            }

			// Defaults to "P" and becomes "B" only when the business button is checked, so the
			// case where neither button is checked is treated as personal.
			string type = "P";
			if (rbtnBusinessAccount.Checked)
				type = "B";

			// Only the active account type's password is checked, and only when it is non-empty.
			// The bounds are inclusive and come from configuration: with a minimum of 4 and a
			// maximum of 8, "abc" fails, "abcd" passes and nine characters fail.
			if (type.Equals("P") && !string.IsNullOrEmpty(this.txtAccPasswd.Text))
			{
				int minLength = (int)Config.GetConfigurationParameter("Customer.PasswordMinLength");
				int maxLength = (int)Config.GetConfigurationParameter("Customer.PasswordMaxLength");
				if (minLength > txtAccPasswd.Text.Length || txtAccPasswd.Text.Length > maxLength)
				{
					MessageBox.Show(this, string.Format(GetLocalizedString("WrongPasswordLength"), minLength, maxLength), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtAccPasswd.Focus();
					return false;

				}
			}
			else if (type.Equals("B") && !string.IsNullOrEmpty(this.txtBsnPassword.Text))
			{
				int minLength = (int)Config.GetConfigurationParameter("Customer.PasswordMinLength");
				int maxLength = (int)Config.GetConfigurationParameter("Customer.PasswordMaxLength");
				if (minLength > txtBsnPassword.Text.Length || txtBsnPassword.Text.Length > maxLength)
				{
					MessageBox.Show(this, string.Format(GetLocalizedString("WrongPasswordLength"), minLength, maxLength), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtBsnPassword.Focus();
					return false;

				}
			}
			

			// Holds the serialized message from whichever mode branch runs.
			string messageUpdate = "";
			#endregion

			#region Update existing
			// Modes 1 and 2 both update the existing row.
			if (mode == 1 || mode == 2)
			{
				wscommon.UpdateMessage message = new wscommon.UpdateMessage("customers");
				
			    if (type.Equals("P"))
			    {
					message.setParameter("FirstName", txtFirstName.Text.TrimStart(' '));
					message.setParameter("MI", txtMI.Text.TrimStart(' '));
					message.setParameter("LastName", txtLastName.Text.TrimStart(' '));
					// SSN is taken from the ssnOriginal field, not from a text box.
					message.setParameter("SSN", ssnOriginal);
					message.setParameter("ReferenceNumber", this.edPrimaryAccNumber.Text.Trim());
					message.setParameter("Password", this.txtAccPasswd.Text.Trim());
					
					// A null date of birth is sent as the "DB_NULL" marker string; otherwise the
					// date is formatted as "yyyy-MM-ddTHH:mm:ss".
					if (dtpDOB.Value == null)
						message.setParameter( "DOB", "DB_NULL");
					else
						message.setParameter( "DOB", Convert.ToDateTime(dtpDOB.Value).ToString("yyyy-MM-ddTHH:mm:ss"));

					message.setParameter("DriverLicenseNumber", txtDrvLicense.Text);
					message.setParameter("DriverLicenseState", cbxDLState.Text);
					// Personal accounts send "DB_NULL" for CompanyName.
					message.setParameter("CompanyName", "DB_NULL");
				}
			    else if (type.Equals("B"))
			    {
					message.setParameter("CompanyName", txtCompanyName.Text.TrimStart(' '));
					message.setParameter("FirstName", txtCFirstName.Text.TrimStart(' '));
					message.setParameter("MI", txtCMI.Text.TrimStart(' '));
					message.setParameter( "lastName", txtCLastName.Text.TrimStart(' '));
					message.setParameter("SSN", ssnOriginal);
					message.setParameter("DandBNumber", txtDBNumber.Value);
					message.setParameter("Password", this.txtBsnPassword.Text.Trim());
					message.setParameter("ReferenceNumber", this.edPrimaryAccNumberBis.Text.Trim());

					// CheckSubDealersSave runs after the fields are set but before anything is
					// sent, so returning here sends nothing.
					if (!this.CheckSubDealersSave())
					{
						return false;
					}
				}
				

				message.setParameter("AcceptCheck", cmbAcceptCheck.SelectedValue);
				// Store index 0 maps to a "DB_NULL" location; any other index sends the combo's
				// Value as a string.
				message.setParameter("LocationID", comboEditorStores.SelectedIndex == 0? "DB_NULL":comboEditorStores.Value.ToString());
				
				// The default-limit checkbox sends DBNull. Otherwise an empty value counts as 0
				// and is compared with MaximumConfigCreditLimit. With a maximum of 1000, 1500
				// switches to tab index 2, shows both figures and aborts, while an empty field
				// saves 0.
				if (chbCreditLimetDefault.Checked)
				{
					message.setParameter("CreditLimit", DBNull.Value);
				}
				else 
				{
					if (Convert.ToInt32(string.IsNullOrEmpty(txtCreditLimit.Value.ToString()) ? "0" : txtCreditLimit.Value.ToString()) > MaximumConfigCreditLimit())
					{
						this.TabControl.SelectedTab = this.TabControl.Tabs[2];
						MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.MaximumConfigCreditLimitMessage),
							Environment.NewLine,
							MaximumConfigCreditLimit(),
							Environment.NewLine,
							Convert.ToInt32(txtCreditLimit.Value.ToString())),
							ResManager.DefaultMessageCaption);
						return false;
					}

					message.setParameter("CreditLimit", (long)Convert.ToInt32(string.IsNullOrEmpty(txtCreditLimit.Value.ToString()) ? "0" : txtCreditLimit.Value.ToString()));
				}

				// A representative is sent only when a user is selected and its ID is not -1.
				if ((cmbCustomers.SelectedItem != null) && ((MelreVex.Wireless.Business.User)cmbCustomers.SelectedItem).ID != -1)
				{
					message.setParameter("Representative", (long)((MelreVex.Wireless.Business.User)cmbCustomers.SelectedItem).ID);
				}										

				message.setParameter("AddressStreetOne", txtAddressStreet.Text);
				message.setParameter("AddressStreetTwo", txtAddressStreet2.Text);
				message.setParameter("AddressCity", txtAddressCity.Text);
				message.setParameter("AddressState", cbxAddressState.Text);
				message.setParameter("AddressZip", txtAddressZip.Text);
				// Phone numbers are stored as digits only, through GetPhone.
				message.setParameter("PrimaryPhone", GetPhone(txtPrimaryPhone.Value.ToString()));
				message.setParameter("Fax", GetPhone(txtFax.Value.ToString()));
				message.setParameter("MobilePhone", GetPhone(txtMobilePhone.Value.ToString()));
				message.setParameter("WorkPhone", GetPhone(txtWorkPhone.Value.ToString()));
				message.setParameter("Email", txtEmail.Text);
				message.setParameter("Notes", txtNotes.Text);
				message.setParameter( "IsNotTax", (long)(_chbxTaxExampt.Checked? 1:0));
				// The referral combo is chosen by account type, and its SelectedValue is cast to
				// int and then to long.
				ComboBox cmb = rbtnBusinessAccount.Checked ? this.cbxReferral2 : this.cbxReferral;
				message.setParameter( "ReferralID", (long)((int)cmb.SelectedValue));
			    SetCustomerBillingTypesIDParameter(message);
				message.setParameter("SubDealer", (long)(checkBoxSubDealer.Checked? 1 : 0));

				// The price profile ID is kept as an int in the chooser editor's Tag.
				message.setParameter("PriceProfileID", (long)((int)textEditorPriceProfileChooser.Tag));
				message.setParameter("PriceProfileName", textEditorPriceProfileChooser.Text);

				message.setParameter("MaritalStatus", optionSetMartial.Value);
				message.setParameter("Kids", optionSetKids.Value);
				message.setParameter("KidsCount", (long)kidsCount);
				message.setParameter("Ethnicity", (long)0);
				message.setParameter("CarrierID", carrierID);
				message.setParameter("CarrierName", carrierName);
				message.setParameter("PhoneID", phoneID);
				message.setParameter("PhoneName", phoneName);
				// The update path sends the expiration as a short date string, while the insert
				// path sends the editor's raw Value.
				message.setParameter("ExpirationDate", dateTimeEditorExpire.DateTime.ToShortDateString());
				message.setParameter("MobilePhone", GetPhone(txtMobilePhone.Value.ToString()));
				message.setParameter("IsMarketingDoNotCall", cbDoNotCall.Checked);
				message.setParameter("IsMarketingDoNotEmail", cbDoNotEmail.Checked);
				message.setParameter("IsMarketingDoNotSMS", cbDoNotSMS.Checked);
				message.setParameter("IsMarketingDoNotDirectMail", cbDoNotDirectMail.Checked);
				// The update path sets only ModifiedUser; the insert path sets both CreatedUser
				// and ModifiedUser.
				message.setParameter("ModifiedUser", applicationClient.UserName);

				// TryParse leaves customerKey at 0 when customerID does not parse, which gives
				// "customerID=0". The Where clause is built from the parsed long, not from the raw
				// string.
				long customerKey;
				long.TryParse(customerID, out customerKey);
				message.Where = "customerID=" + customerKey;
				messageUpdate = message.ToString();
			}
			#endregion

			#region Insert new
			// Before inserting, the chooser searches for similar customers by last name, company,
			// phone, email, SSN, account type and license number.
			if (mode == 0)
			{
				// The allowed-store list is passed with a trailing comma appended.
				string permissionsForStores = this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature(CustomerScreen.signatureView), false);
				SimilarCustomerChooserComponent chooser = new SimilarCustomerChooserComponent();
				DialogResult result = chooser.Open(this, permissionsForStores + ",", txtLastName.Text.Trim(), txtCompanyName.Text.Trim(), GetPhone(txtPrimaryPhone.Value.ToString().Trim()),
					txtEmail.Text.Trim(), ssnOriginal.Trim(), type, txtDrvLicense.Text.Trim(),true);
				// If the form lost its handle or was hidden while the chooser was open, any result
				// other than Cancel aborts with a message.
				if (!IsHandleCreated || !Visible)
				{
					if (result != DialogResult.Cancel)
					{
						MessageBox.Show(ResManager.GetString(ResourceMessage.CustomerEditWindowAlreadyShown), ResManager.DefaultMessageCaption);
						return false;
					}
				}
				// OK loads the chosen existing customer, records its ID and returns true without
				// inserting. None and Cancel abort. Ignore, Abort and Retry fall through to the
				// insert, as does any result not listed.
				switch(result)
				{
					case DialogResult.OK:
						UpdateExistingCustomer(chooser.Customer.CustomerID);
						_customerIDToUpdate = chooser.Customer.CustomerID;
						return true;
					case DialogResult.None:
					case DialogResult.Cancel:
						return false;
					case DialogResult.Ignore:
					case DialogResult.Abort:
					case DialogResult.Retry:
						break;
				}

				// The insert is keyed on customerID, with ReturnType INSERTED.
				wscommon.InsertMessage message = new wscommon.InsertMessage("customers", "customerID");
				message.ReturnType = wscommon.ReturnType.INSERTED;

				// AccountType is written only on insert.
				message.setParameter("AccountType", type);
				
				if(type.Equals("P"))
				{

					message.setParameter("FirstName", txtFirstName.Text.TrimStart(' '));
					message.setParameter("MI", txtMI.Text.TrimStart(' '));
					message.setParameter( "lastName", txtLastName.Text.TrimStart(' '));
					message.setParameter("SSN", ssnOriginal);
					message.setParameter("ReferenceNumber", this.edPrimaryAccNumber.Text.Trim());
					message.setParameter("Password", this.txtAccPasswd.Text.Trim());
					

					if (dtpDOB.Value == null)
						message.setParameter( "DOB", "DB_NULL");
					else
						message.setParameter( "DOB", Convert.ToDateTime(dtpDOB.Value).ToString("yyyy-MM-ddTHH:mm:ss"));

					message.setParameter("DriverLicenseNumber", txtDrvLicense.Text);
					message.setParameter("DriverLicenseState", cbxDLState.Text);
					message.setParameter("CompanyName", "DB_NULL");
			    }
			    else if (type.Equals("B"))
			    {

					message.setParameter("CompanyName", txtCompanyName.Text.TrimStart(' '));
					message.setParameter("FirstName", txtCFirstName.Text.TrimStart(' '));
					message.setParameter("MI", txtCMI.Text.TrimStart(' '));
					message.setParameter( "lastName", txtCLastName.Text.TrimStart(' '));
					message.setParameter("SSN", ssnOriginal);
					message.setParameter("DandBNumber", txtDBNumber.Value);
					message.setParameter("Password", this.txtBsnPassword.Text.Trim());
					message.setParameter("ReferenceNumber", this.edPrimaryAccNumberBis.Text.Trim());
					// The same sub-dealer check as on update runs here before anything is sent.
					if (!this.CheckSubDealersSave())
					{
						return false;
					}
				}

				message.setParameter("LocationID", comboEditorStores.SelectedIndex == 0? "DB_NULL":comboEditorStores.Value.ToString());
				message.setParameter("AcceptCheck", cmbAcceptCheck.SelectedValue);

				if (chbCreditLimetDefault.Checked)
				{
					message.setParameter("CreditLimit", DBNull.Value);
				}
				else 
				{
					if (Convert.ToInt32(string.IsNullOrEmpty(txtCreditLimit.Value.ToString()) ? "0" : txtCreditLimit.Value.ToString()) > MaximumConfigCreditLimit())
					{
						// On insert, a credit limit over the maximum selects tab index 1 before
						// the message is shown.
						this.TabControl.SelectedTab = this.TabControl.Tabs[1];
						MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.MaximumConfigCreditLimitMessage),
							Environment.NewLine,
							MaximumConfigCreditLimit(),
							Environment.NewLine,
							Convert.ToInt32(txtCreditLimit.Value.ToString())),
							ResManager.DefaultMessageCaption);
						return false;
					}
					message.setParameter("CreditLimit",(long)Convert.ToInt32(string.IsNullOrEmpty(txtCreditLimit.Value.ToString()) ? "0" : txtCreditLimit.Value.ToString()));
				}

				if ((cmbCustomers.SelectedItem != null) && ((MelreVex.Wireless.Business.User)cmbCustomers.SelectedItem).ID != -1)
				{
					message.setParameter("Representative", (long)((MelreVex.Wireless.Business.User)cmbCustomers.SelectedItem).ID);
				}										
							

				message.setParameter("AddressStreetOne", txtAddressStreet.Text);
				message.setParameter("AddressStreetTwo", txtAddressStreet2.Text);
				message.setParameter("AddressCity", txtAddressCity.Text);
				message.setParameter("AddressState", cbxAddressState.Text);
				message.setParameter("AddressZip", txtAddressZip.Text);
				message.setParameter("PrimaryPhone", GetPhone(txtPrimaryPhone.Value.ToString()));
				message.setParameter("Fax", GetPhone(txtFax.Value.ToString()));
				message.setParameter("WorkPhone", GetPhone(txtWorkPhone.Value.ToString()));
				message.setParameter("Email", txtEmail.Text);
				message.setParameter("Notes", txtNotes.Text);
				message.setParameter( "IsNotTax", (long)(_chbxTaxExampt.Checked? 1:0));
				ComboBox cmb = rbtnBusinessAccount.Checked ? this.cbxReferral2 : this.cbxReferral;
				message.setParameter( "ReferralID", (long)((int)cmb.SelectedValue));
			    SetCustomerBillingTypesIDParameter(message);
				message.setParameter("SubDealer", (long)(checkBoxSubDealer.Checked? 1 : 0));

				message.setParameter("PriceProfileID", (long)((int)textEditorPriceProfileChooser.Tag));
				message.setParameter("PriceProfileName", textEditorPriceProfileChooser.Text);

				message.setParameter("MaritalStatus", optionSetMartial.Value);
				message.setParameter("Kids", optionSetKids.Value);
				message.setParameter("KidsCount", (long)kidsCount);
				message.setParameter("Ethnicity", (long)0);
				message.setParameter("CarrierID", carrierID);
				message.setParameter("CarrierName", carrierName);
				message.setParameter("PhoneID", phoneID);
				message.setParameter("PhoneName", phoneName);				
				message.setParameter("ExpirationDate", this.dateTimeEditorExpire.Value);
				message.setParameter("MobilePhone", GetPhone(txtMobilePhone.Value.ToString()));
				message.setParameter("IsMarketingDoNotCall", cbDoNotCall.Checked);
				message.setParameter("IsMarketingDoNotEmail", cbDoNotEmail.Checked);
				message.setParameter("IsMarketingDoNotSMS", cbDoNotSMS.Checked);
				message.setParameter("IsMarketingDoNotDirectMail", cbDoNotDirectMail.Checked);
				message.setParameter("CreatedUser", applicationClient.UserName);
				message.setParameter("ModifiedUser", applicationClient.UserName);
				messageUpdate = message.ToString();
			}
			#endregion 

            // On the threaded path, the buttons are disabled only when SendRequest returns true,
            // and onResponse runs as the callback. The page controls are reattached whether or not
            // the request was accepted.
            if (multithreaded)
            {
                if (this.SendRequest(new onResponseFunctionPointer(this.onResponse), messageUpdate))
                {
                    btnAction.Enabled = false;
                    btnSaveAndClose.Enabled = false;
                }

                this.pageControl.DeattachControls();
                this.pageControl.AttachControls();
			}
			else
			{
                // On the synchronous path, the controls are reattached before the call, and
                // onResponse receives the server reply together with hideAfterFinish.
                pageControl.DeattachControls();
                pageControl.AttachControls();
				onResponse(TransportFacade.CallSendToServer(messageUpdate, null), hideAfterFinish);
			}
			// True means a message was dispatched; the server's outcome is left to onResponse.
			return true;
		}
	}
}

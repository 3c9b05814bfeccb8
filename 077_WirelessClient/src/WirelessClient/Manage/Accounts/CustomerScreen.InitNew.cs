/*
 * Sets up the customer screen for creating an account and hands the entered data on to activation.
 * InitModeNew resets the fields and fills both state combos from one service query. InitScreen
 * binds the stores list and the localized labels, and setUpPermissions enables or hides controls
 * section by section according to permission checks. OnStartAddressSearch strips a phone number
 * down to its digits and looks it up as a personal or business number. If the user confirms the
 * result, it copies the name and address into the form. UpdateCingalarInfo reads the same fields
 * into a new Customer, choosing personal or business fields by the account-type radio button, and
 * opens an ActivationScreen with it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Documents.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using WirelessClient.UIProcess;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using NorneMex;
using WW.Common.Data;
using System.Collections.Generic;
using System.Linq;
using wscommon;

using System.Data.Common;

namespace WirelessClient.Manage.Accounts
{
    public sealed partial class CustomerScreen : WirelessBaseForm
    {
        /// <summary>
        /// Builds a Customer from the current form and passes it to a new ActivationScreen; nothing
        /// is saved here. If customerID cannot be converted by Convert.ToInt32, the method throws
        /// before the screen opens.
        /// </summary>
        public void UpdateCingalarInfo(ServiceAgreementInfo saInfo)
        {
            Customer customer = new Customer();

            // The account type defaults to personal, and only a checked business radio button
            // switches it to "B".
            string accountType = "P";
            if(rbtnBusinessAccount.Checked)
                accountType = "B";

            if (accountType.Equals("P"))
            {
                customer.AccountType = "P";
                customer.FirstName = txtFirstName.Text;
                customer.MI = txtMI.Text;
                customer.LastName = txtLastName.Text;

                // A null picker value is stored as DBNull.Value rather than null, so DOB carries
                // the database null marker.
                if (dtpDOB.Value == null)
                    customer.DOB = DBNull.Value;
                else
                    customer.DOB = dtpDOB.Value;

                // Only the password is trimmed; the name and license fields are copied exactly as
                // typed.
                customer.Password = txtAccPasswd.Text.Trim();
                customer.DriverLicenseNumber = txtDrvLicense.Text;
                customer.DriverLicenseState = cbxDLState.Text;
            }

            else if (accountType.Equals("B"))
            {
                customer.AccountType = "B";
                customer.CompanyName = txtCompanyName.Text;
                // Business accounts take the contact name from the separate C-prefixed editors,
                // not from the personal name fields.
                customer.FirstName = txtCFirstName.Text;
                customer.MI = txtCMI.Text;
                customer.LastName = txtCLastName.Text;

                // A null value and an empty string both become null, so "" never reaches
                // DandBNumber; for example, an editor holding "" gives null and one holding "123"
                // gives "123".
                if (txtDBNumber.Value == null)
                    customer.DandBNumber = null;
                else if (txtDBNumber.Value.ToString().Length == 0)
                    customer.DandBNumber = null;
                else
                    customer.DandBNumber = txtDBNumber.Value.ToString();

                customer.Password = txtBsnPassword.Text.Trim();
            }

            // The SSN editor is only checked for emptiness; when it holds any text, the field
            // ssnOriginal is used instead of the editor's text.
            if (txtSSN.Value == null)
                customer.SSN = null;
            else if (txtSSN.Value.ToString().Length == 0)
                customer.SSN = null;
            else
            {
                // Restore the SSN.
                customer.SSN = ssnOriginal;
            }

            // The address, contact and notes fields are shared by both account types, so they are
            // copied after the type-specific block.
            customer.AddressStreetOne = txtAddressStreet.Text;
            customer.AddressStreetTwo = txtAddressStreet2.Text;
            customer.AddressCity = txtAddressCity.Text;
            customer.AddressState = cbxAddressState.Text;
            customer.AddressZip = txtAddressZip.Text;
            customer.PrimaryPhone = txtPrimaryPhone.Text;
            customer.Fax = txtFax.Text;
            customer.Email = txtEmail.Text;
            customer.Notes = txtNotes.Text;
            customer.IsNotTax = _chbxTaxExampt.Checked;
            customer.CustomerID = Convert.ToInt32(customerID);


            // The screen receives the application client, the built customer, the given agreement
            // info and this screen's SessionID. Show is non-modal, so this method returns as soon
            // as the screen opens.
            var activationScreen = new ActivationScreen(ApplicationClient.Instance, customer, saInfo, SessionID);
            activationScreen.Show();
        }

        #region  ==== Creadit Check =======

        /// <summary>
        /// Writes the raw phone text back to the editor, then reads the selected customer row and
        /// the carrier ID through casts. Any exception from these steps is logged and swallowed.
        /// </summary>
        public void btnCreditCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // Raw mask mode gives the entered characters without the mask's literal
                // characters, and that text replaces what the editor shows.
                txtPrimaryPhone.Text = txtPrimaryPhone.GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw);
                DataRow selRow = ((DataRowView)selectedCustomerRecord.ListObject).Row;
                int carrierID = (int)cbxCarrier.SelectedValue;
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        #endregion

        /// <summary>
        /// Looks up a phone number in the WhitePages lookup and offers to fill the form from the
        /// result. The wait cursor is set first, and the finally block always restores it. The
        /// finally block also writes the digits-only number into both phone editors, even when the
        /// number is not ten digits or the lookup throws.
        /// </summary>
        private void OnStartAddressSearch(string sPhone)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                //Для пересоздания запроса
                string prevPhone = sPhone;
                // Keeps only the digit characters, so an entry such as "(555) 123-4567" becomes
                // "5551234567".
                sPhone = String.Empty;
                foreach (char c in prevPhone)
                {
                    if (Char.IsDigit(c))
                        sPhone += c;
                }

                //Верификация телефонного номера на наличие всех 10 цифр
                if (sPhone.Length == 10)
                    try
                    {
                        // Only a ten-digit number reaches the lookup; with 9 or 11 digits nothing
                        // is queried and no message is shown. These empty strings are the ref
                        // targets the lookup fills in.
                        string sBusinessName = "";
                        string sFirstName = "";
                        string sMI = "";
                        string sLastName = "";
                        string sStreet = "";
                        string sCity = "";
                        string sState = "";
                        string sZip = "";
                        QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus status;
                        // The radio button chooses the lookup. A personal lookup returns first
                        // name, middle initial and last name; a business lookup returns only a
                        // business name. Both return street, city, state and zip.
                        if (rbtnPersonalAccount.Checked)
                        {
                            status = QUAVIRA.WhitePages.WhitePages.FindPersonalPhone(sPhone, ref sFirstName, ref sMI, ref sLastName, ref sStreet, ref sCity, ref sState, ref sZip);
                        }
                        else
                        {
                            status = QUAVIRA.WhitePages.WhitePages.FindBusinessPhone(sPhone, ref sBusinessName, ref sStreet, ref sCity, ref sState, ref sZip);
                        }
                        // Only these three statuses are handled; any other status leaves the
                        // switch without a message or any field change.
                        switch (status)
                        {
                            case QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus.NotFound:
                                {    // "No information was found in the Address Book for the phone number you entered"
                                    MessageBox.Show(ResManager.GetString(ResourceMessage.WhitePageNoResultCaption), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    txtFirstName.Focus();
                                    break;
                                }
                            case QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus.StreetIsMissing:
                                {    // "An address and phone number could be found but the street must be entered"
                                    MessageBox.Show(ResManager.GetString(ResourceMessage.WhitePageNoAddressCaption), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    txtFirstName.Focus();
                                    break;
                                }
                            case QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus.Successful:
                                {
                                    if (rbtnPersonalAccount.Checked)
                                    {
                                        // A space is appended to a non-empty middle initial only
                                        // for the message text, so "A" appears as "A " between the
                                        // names and an empty initial adds no gap. txtMI still
                                        // receives the unpadded value.
                                        string sMI1 = sMI;
                                        if (sMI.Length > 0)
                                        {
                                            sMI1 = sMI + " ";
                                        }

                                        // The prompt is built from a resource format string with
                                        // the found values as arguments, and only a Yes answer
                                        // copies them into the form.
                                        DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.WhitePage1Caption, sFirstName, sMI1, sLastName, sStreet, sCity, sState, sZip),
                                            ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                        if (result == DialogResult.Yes)
                                        {
                                            txtFirstName.Text = sFirstName;
                                            txtMI.Text = sMI;
                                            txtLastName.Text = sLastName;
                                            txtAddressStreet.Text = sStreet;
                                            txtAddressCity.Text = sCity;
                                            cbxAddressState.Text = sState;
                                            txtAddressZip.Text = sZip;
                                            // The finally block later overwrites both phone
                                            // editors with the digits-only number, so this value
                                            // does not last.
                                            txtPrimaryPhone.Value = txtPrimaryPhoneSearch.Value;
                                            dtpDOB.Focus();
                                        }
                                        else
                                        {
                                            txtFirstName.Focus();
                                        }
                                    }
                                    else
                                    {
                                        // The business prompt shows only the business name and
                                        // address; on Yes, the contact name fields stay as they
                                        // were.
                                        DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.WhitePage2Caption, sBusinessName, sStreet, sCity, sState, sZip),
                                            ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                        if (result == DialogResult.Yes)
                                        {
                                            txtCompanyName.Text = sBusinessName;
                                            txtAddressStreet.Text = sStreet;
                                            txtAddressCity.Text = sCity;
                                            cbxAddressState.Text = sState;
                                            txtAddressZip.Text = sZip;
                                            txtPrimaryPhone.Value = txtPrimaryPhoneSearch.Value;
                                            // Business results also move the focus to the DOB
                                            // picker on Yes, the same as personal results.
                                            dtpDOB.Focus();
                                        }
                                        else
                                        {
                                            txtFirstName.Focus();
                                        }
                                    }
                                    break;
                                }
                        }
                    }
                    catch (Exception Exc)
                    {
                        // Lookup failures are logged and swallowed, and the finally block still
                        // runs afterwards.
                        WirelessClient.ApplicationClient.WriteExceptionToLog(Exc);
                    }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // At this point sPhone is the digits-only string, so both editors end up holding
                // the stripped number whatever the lookup returned.
                txtPrimaryPhone.Value = sPhone;
                txtPrimaryPhoneSearch.Value = sPhone;
            }
        }

        /// <summary>
        /// Sets the zip service address, loads the users and the accept-check list, binds the
        /// stores, and relabels the SSN, city and license fields from the localization table.
        /// </summary>
        private void InitScreen()
        {
            //Сервис для проверки адресов
            QUAVIRA.WhitePages.ZipWebService.ZipService.InetURLAddess(_ZipServiceSiteURL);

            LoadUsers();

            LoadAcceptCheckValueList();

            // The stores dictionary is bound first, and then a "None" item with ID 0 is inserted
            // at index 0 of the same list, so selecting index 0 picks it. The cast requires the
            // data source to be a List of DictionaryItem.
            comboEditorStores.DataSource = ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetDictionary("Stores");
            comboEditorStores.ValueMember = "ID";
            comboEditorStores.DisplayMember = "Name";
            ((List<ValnoLia.Documents.UI.Dictionaries.DictionaryItem>)comboEditorStores.DataSource).Insert(0, new ValnoLia.Documents.UI.Dictionaries.DictionaryItem(0, 0, GetLocalizedString("NoneWord")));
            comboEditorStores.SelectedIndex = 0;
            textEditorPriceProfileChooser.NullText = GetLocalizedString("NoneWord");

            //Смена лэйблов SSN и State в зависимости от локализации
            WirelessDataSet.LocalizationLabelsRow[] ssn_label = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'SSN'");
            WirelessDataSet.LocalizationLabelsRow[] state_label = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'");
            WirelessDataSet.LocalizationLabelsRow[] zip_label = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'");
            // Only element 0 of each Select result is read, so each caption must have at least one
            // row; an empty result throws IndexOutOfRangeException. The "&" makes the next
            // character the label's access key.
            lblSSN.Text = "&" + ssn_label[0].Caption;
            txtSSN.InputMask = ValnoLia.Localization.LocalizationUtil.SSNMask;
            // The city label becomes a string such as "&Zip/City/State". The zip and state
            // captions come from the localization rows, and City comes from the localized strings.
            lblCity.Text = String.Format("&{0}/{1}/{2}", zip_label[0].Caption, base.GetLocalizedString("City"), state_label[0].Caption);
            lblDrvLicenseState.Text = String.Format("{0} &{1}", base.GetLocalizedString("DrvLicense"), state_label[0].Caption);
        }

        #region --- Устанавливает права доступа ---

        /// <summary>
        /// Each section reads its permission once into access and applies it to its controls. The
        /// sections reuse the same variable in order, so each check overwrites the one before.
        /// </summary>
        private void setUpPermissions()
        {
            // Whether the credit limit can be edited comes from CanEditCreditLimit, not from a
            // permission signature.
            txtCreditLimit.Enabled = CanEditCreditLimit();

            bool access = ApplicationClient.ItemPermission(signature_EditPersonalInfo) == Accessible.Yes;

            #region ---- Личная информация ----
            #region Customer 2012-04-06
            _chbxTaxExampt.Enabled = access;
            #endregion

            cbxReferral.Enabled = access;
            cbxDLState.Enabled = access;
            txtDrvLicense.Enabled = access;
            txtAccPasswd.Enabled = access;
            txtBsnPassword.Enabled = access;
            edPrimaryAccNumber.Enabled = access;
            dtpDOB.Enabled = access;
            txtSSN.Enabled = access;
            txtTaxID.Enabled = access;
            txtMI.Enabled = access;
            // The current state is ANDed in, so the permission can only turn the billing combo
            // off; it never turns back on a combo that was already disabled.
            cbxBillingType.Enabled = cbxBillingType.Enabled && access;
            txtCMI.Enabled = access;
            txtCLastName.Enabled = access;
            txtCFirstName.Enabled = access;
            txtCompanyName.Enabled = access;
            txtLastName.Enabled = access;
            txtFirstName.Enabled = access;
            #endregion

            #region ---- Адрес ----
            access = ApplicationClient.ItemPermission(signature_EditAddress) == Accessible.Yes;
            txtAddressStreet.Enabled = access;
            txtAddressStreet2.Enabled = access;
            txtAddressZip.Enabled = access;
            txtAddressCity.Enabled = access;
            cbxAddressState.Enabled = access;
            #endregion

            #region ---- Адресная книга ----
            access = ApplicationClient.ItemPermission(signature_EditPhoneNumbers) == Accessible.Yes;
            textEditorCustomerPhone.Enabled = access;
            txtWorkPhone.Enabled = access;
            txtMobilePhone.Enabled = access;
            txtFax.Enabled = access;
            txtPrimaryPhone.Enabled = access;
            #endregion

            #region ---- Email ----
            access = ApplicationClient.ItemPermission(signature_EditEmail) == Accessible.Yes;
            txtEmail.Enabled = access;
            #endregion

            #region ---- Примечания ----
            access = ApplicationClient.ItemPermission(signature_EditNotes) == Accessible.Yes;
            txtNotes.Enabled = access;
            #endregion

            #region ---- Дополнительная информация ----
            access = ApplicationClient.ItemPermission(signature_EditMarketingInfo) == Accessible.Yes;
            // Whole tab pages are switched through the overload below, so every direct child
            // control on the page follows the single permission.
            setUpPermissions(ultraTabPageControl4.Controls, access);
            #endregion

            #region ---- Другое ----
            access = ApplicationClient.ItemPermission(signature_EditSettings) == Accessible.Yes;
            setUpPermissions(ultraTabPageControl2.Controls, access);
            access = ApplicationClient.ItemPermission(signature_EditInvoicing) == Accessible.Yes;
            setUpPermissions(ultraTabPageControl3.Controls, access);
            #endregion

            #region Customer 2012-04-06
            // This permission affects only visibility: it hides the password labels and editors,
            // while their Enabled state still comes from the personal info permission above.
            access = ApplicationClient.ItemPermission("M002A001S001F006") == Accessible.Yes;
            lblAccPasswd.Visible = access;
            label17.Visible = access;
            txtBsnPassword.Visible = access;
            txtAccPasswd.Visible = access;
            #endregion
        }

        /// <summary>
        /// Sets Enabled on direct children only; in Windows Forms, nested controls also report
        /// themselves as disabled when a parent is disabled.
        /// </summary>
        private void setUpPermissions(Control.ControlCollection collection, bool permission)
        {
            foreach (var c in collection)
            {
                ((Control)c).Enabled = permission;
            }
        }
        #endregion

        #region --- Инициализация при создании аккаунта ---

        /// <summary>
        /// objs[1] must be an AccountsManager, or the cast throws. The mode, MDI parent and
        /// create-account signature are set before the access check, so a denied user still gets an
        /// attached form, but with no lists loaded.
        /// </summary>
        private void InitModeNew(object[] objs)
        {
            AccountsManager scrAccountsManager = (AccountsManager)objs[1];

            if (!scrAccountsManager.Visible)
            {
                btnAction.Visible = false;
                // Hiding the action button moves Save and Close to the right by the button's
                // width, filling the gap.
                btnSaveAndClose.Left += btnAction.Width;
            }
            
            mode = 0;

            this.scrAccountsManager = scrAccountsManager;
            this.applicationClient = scrAccountsManager.applicationClient;
            this.MdiParent = scrAccountsManager.applicationClient;
            this.Signature = signatureCreateAccount;

            // Everything below runs only when access is Accessible.Yes; any other result ends the
            // method here.
            if (isAccessAllowed() != Accessible.Yes)
                return;

            // Each state combo gets its own collection that starts with a blank " " entry, so
            // SelectedIndex 0 means no state is chosen. The service is queried once, and its list
            // is merged into both collections.
            BusinessBase.FLCollection states = new BusinessBase.FLCollection(typeof(State));
            State stDefault = new State();
            stDefault.Code = " ";
            states.Add(stDefault);

            ServiceMessage msil = new ServiceMessage();
            msil.AddQuery("States", new State());
            // GetItems returns a reply message that replaces msil, and the "States" value is read
            // from that reply.
            msil = TransportFacade.GetItems(msil);

            states.Merge((BusinessBase.FLCollection) msil.GetValue("States"));

            cbxAddressState.DataSource = states;
            cbxAddressState.DisplayMember = "Code";
            cbxAddressState.ValueMember = "Code";
            cbxAddressState.SelectedIndex = 0;

            // A second collection is built so the address and license combos do not share one list
            // as their data source and keep separate selections.
            BusinessBase.FLCollection states1 = new BusinessBase.FLCollection(typeof(State));
            State stDefault1 = new State();
            stDefault1.Code = " ";
            states1.Add(stDefault1);
            states1.Merge((BusinessBase.FLCollection) msil.GetValue("States"));

            cbxDLState.DataSource = states1;
            cbxDLState.DisplayMember = "Code";
            cbxDLState.ValueMember = "Code";
            cbxDLState.SelectedIndex = 0;

            // The carrier combo selects its first item only when it has any; an empty combo is
            // left as it is.
            if (cbxCarrier.Items.Count > 0) cbxCarrier.SelectedIndex = 0;

            grpAccountType.Enabled = true;
            rbtnBusinessAccount.Enabled = true;
            rbtnPersonalAccount.Enabled = true;

            // The primary phone is prefilled only when the manager holds a customer for
            // prefilling; otherwise the field is cleared.
            txtPrimaryPhone.Text = scrAccountsManager.CustomerForPrefilling == null ? string.Empty : Convert.ToString(scrAccountsManager.CustomerForPrefilling.PrimaryPhone);
            txtPrimaryPhoneSearch.Text = string.Empty;

            // The personal, business and general group boxes and the phone search group all start
            // hidden.
            gbxPersonal.Visible = false;
            gbxBusiness.Visible = false;
            gbxGeneral.Visible = false;
            groupPhoneSearch.Visible = false;

            // SelectedValue is set to a bool, which is true only when the configured default
            // equals "Default Accept Checks" exactly.
            cmbAcceptCheck.SelectedValue = DefaultConfigAcceptCheck() == "Default Accept Checks";

            // A new account starts on the default credit limit, so the editor is disabled and
            // shows the configured default whatever CanEditCreditLimit allows.
            chbCreditLimetDefault.Checked = true;
            txtCreditLimit.Enabled = false;
            txtCreditLimit.Text = DefaultConfigCredilLimit().ToString();

            txtSSN.Text = string.Empty;
            txtTaxID.Text = string.Empty;
            txtFax.Text = string.Empty;
            txtWorkPhone.Text = string.Empty;

            txtDBNumber.Value = string.Empty;
            // DOB starts as DBNull.Value; UpdateCingalarInfo checks only for null, so it passes
            // this value through unchanged.
            dtpDOB.Value = DBNull.Value;


            btnAddressBook.Visible = false;

            // The configuration value is cast to bool. When it is true, the stores combo takes the
            // current login's store ID in place of the None item.
            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.AssignCurrentStoreOnCreateCustomer"))
                comboEditorStores.Value = ValnoLia.Documents.UI.WorkspaceCore.GetCurrentLoginedStoreID();

            // Resets the marketing fields: the carrier ID to -1, the kids and marital options and
            // the kids count to 0, and the expiry date to null.
            this._carrierID = -1;
            optionSetKids.Value = 0;
            optionSetMartial.Value = 0;
            editorKidsCount.Value = 0;
            textEditorOtherCarrier.Text = string.Empty;
            dateTimeEditorExpire.Value = null;

            // The customer phone selector goes back to its default text and value, and its
            // companion editor is re-enabled.
            sbxCustomerPhone.Text = sbxCustomerPhone.DefaultText;
            sbxCustomerPhone.Value = sbxCustomerPhone.DefaultValue;
            textEditorCustomerPhone.Enabled = true;
            txtMobilePhone.Value = string.Empty;
            teCustomerType.Text = "Prospect";
            // One chained assignment clears all four do-not-contact boxes.
            cbDoNotCall.Checked = cbDoNotDirectMail.Checked = cbDoNotEmail.Checked = cbDoNotSMS.Checked = false;

            // The districts are loaded last, after every other field has been reset.
            LoadDistricts();
        }
        #endregion
    }
}

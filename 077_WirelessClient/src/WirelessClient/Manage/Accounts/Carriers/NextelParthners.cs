/*
 * Fills a carrier's credit-check web form with data from the customer screen, as one ICarriers
 * implementation. The constructor reads the start page address from the external-service settings
 * and enables the fill button on the credit check form. GotoHomePage opens that page in the shared
 * browser, and AutoFill copies the customer's text fields into form inputs by input name. Personal
 * and business accounts are checked separately and write different sets of inputs, with the
 * business branch sending the primary phone to the work phone inputs. Activation and the two
 * browser event handlers do nothing for this carrier.
 */
using System;
using System.Windows.Forms;
using AxSHDocVw;
using QUAVIRA.SimpleWebBrowser;
using wscommon;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public class NextelParthners : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        #region private fields

        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        /// <summary>
        /// Start page address, read once in the constructor, so a later change to the setting is
        /// not seen by an existing instance.
        /// </summary>
        private string _firstLoginPage;

        #endregion

        #region constructors

        public NextelParthners(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _firstLoginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_NEXTEL_PERTNERS, "LOGIN_PAGE");

            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;
            _customerCreditCheck.btnFill.Enabled = true;
        }

        #endregion

        #region public methods

        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_firstLoginPage);
        }

        public void AutoFill()
        {
            // The personal and business branches are tested independently, and each runs only when
            // its own radio button is checked.
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                _simpleWebBrowser.Fill("CreditFirstName", _objCustomerScreen.txtFirstName.Text);
                _simpleWebBrowser.Fill("CreditMiddleInitial", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.Fill("CreditLastName", _objCustomerScreen.txtLastName.Text);
                _simpleWebBrowser.Fill("CreditAddressLine1", _objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.Fill("CreditAddressLine2", _objCustomerScreen.txtAddressStreet2.Text);
                _simpleWebBrowser.Fill("CreditAddressCity", _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("CreditAddressState", _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("CreditAddressZip", _objCustomerScreen.txtAddressZip.Text);

                // Padding to ten characters lets the three Substring calls run on short input
                // without throwing; e.g. "55512" becomes "5551200000" and is split into "555",
                // "120" and "0000". Longer text is not cut, so only its first ten characters are
                // sent.
                string phone = _objCustomerScreen.txtPrimaryPhone.Text.PadRight(10, '0');
                if (!Utils.IsPhoneNumberEmpty(phone))
                {
                    _simpleWebBrowser.Fill("CreditHomePhoneAreaCode", phone.Substring(0, 3));
                    _simpleWebBrowser.Fill("CreditHomePhoneExCode", phone.Substring(3, 3));
                    _simpleWebBrowser.Fill("CreditHomePhoneLNo", phone.Substring(6, 4));
                }
                // The work phone fields are filled from the customer's work phone.
                string phone1 = _objCustomerScreen.txtWorkPhone.Text.PadRight(10, '0');
                if (!Utils.IsPhoneNumberEmpty(phone1))
                {
                    _simpleWebBrowser.Fill("CreditWorkBPhoneAreaCode", phone1.Substring(0, 3));
                    _simpleWebBrowser.Fill("CreditWorkBPhoneExCode", phone1.Substring(3, 3));
                    _simpleWebBrowser.Fill("CreditWorkBPhoneLNo", phone1.Substring(6, 4));
                }

                _simpleWebBrowser.Fill("CreditSSNTaxID", _objCustomerScreen.txtSSN.Text);

                // The date picker's Value is tested for both null and DBNull before its DateTime
                // is read, so an unset date leaves the birth date inputs untouched.
                if (_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(System.DBNull))
                {
                    // Month and day are not zero-padded, so 7 March is sent as "3" and "7".
                    _simpleWebBrowser.Fill("CreditDOBMM", _objCustomerScreen.dtpDOB.DateTime.Date.Month.ToString());
                    _simpleWebBrowser.Fill("CreditDOBDD", _objCustomerScreen.dtpDOB.DateTime.Date.Day.ToString());
                    // Substring(2) drops the first two digits of the year, so 1985 is sent as
                    // "85".
                    _simpleWebBrowser.Fill("CreditDOBYY", _objCustomerScreen.dtpDOB.DateTime.Date.Year.ToString().Substring(2));
                }
                _simpleWebBrowser.Fill("CreditLicenseNo", _objCustomerScreen.txtDrvLicense.Text);
                _simpleWebBrowser.Fill("CreditLicenseState", _objCustomerScreen.cbxDLState.Text);
            }

            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                _simpleWebBrowser.Fill("CreditBusinessName", _objCustomerScreen.txtCompanyName.Text);
                _simpleWebBrowser.Fill("CreditAddressLine1", _objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.Fill("CreditAddressLine2", _objCustomerScreen.txtAddressStreet2.Text);
                _simpleWebBrowser.Fill("CreditAddressCity", _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("CreditAddressState", _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("CreditAddressZip", _objCustomerScreen.txtAddressZip.Text);

                // Same ten-character padding as the personal branch, but the primary phone goes to
                // the work phone inputs; no home phone, person name, birth date or licence is
                // filled for business accounts.
                string phone = _objCustomerScreen.txtPrimaryPhone.Text.PadRight(10, '0');
                if (!Utils.IsPhoneNumberEmpty(phone))
                {
                    _simpleWebBrowser.Fill("CreditWorkBPhoneAreaCode", phone.Substring(0, 3));
                    _simpleWebBrowser.Fill("CreditWorkBPhoneExCode", phone.Substring(3, 3));
                    _simpleWebBrowser.Fill("CreditWorkBPhoneLNo", phone.Substring(6, 4));
                }

                _simpleWebBrowser.Fill("CreditSSNTaxID", _objCustomerScreen.txtSSN.Text);
            }
        }

        /// <summary>
        /// This carrier has no activation step; the call returns at once.
        /// </summary>
        public void CreateActivation()
        {
        }

        public void OnNavigationComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        public void OnNewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
        {
        }

        #endregion
    }
}

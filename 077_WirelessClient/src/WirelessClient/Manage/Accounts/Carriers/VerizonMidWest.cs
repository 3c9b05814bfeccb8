/*
 * Fills a carrier web form in the hosted browser from a CustomerScreen, then reads the activation
 * results back off the page. The constructor loads the login address from the external-service
 * settings and enables the credit-check form's Fill button. GotoHomePage navigates to that
 * address. AutoFill copies personal or business details into page fields by name. CreateActivation
 * collects the wireless number, application ID and ESN, raises ServiceAgreementCollected, and
 * closes the credit-check form. All of these act on the browser and forms passed to the
 * constructor.
 */
using System;
using System.Windows.Forms;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public partial class VerizonMidWest : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        private readonly string _loginPage;
        /// <summary>
        /// House number is the first digit run, optionally joined by hyphens to more digits: "123
        /// Main St" gives "123", and "12-34 Elm" gives "12-34".
        /// </summary>
        private const string _AddressNumber = @"(?<=^*)(\d+-*\d*)";
        /// <summary>
        /// Matches a letter-led run right after a digit that has at least one character before it,
        /// or else the first whitespace-led remainder. For "123 Main St" a space follows the 3, so
        /// the first alternative fails and the match is " Main St"; the later Trim drops the
        /// leading space.
        /// </summary>
        private const string _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";
        /// <summary>
        /// CreateActivation raises this with the values read from the page; it is skipped when
        /// nothing is subscribed.
        /// </summary>
        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;

        public VerizonMidWest(QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            // Looked up once per instance under this carrier's service key.
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_VERIZONMIDWEST, "LOGIN_PAGE");
            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;
            // Only the Fill button is enabled here; CreateActivationVisible is left as the form
            // has it.
            _customerCreditCheck.btnFill.Enabled = true;
        }

        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        /// <summary>
        /// The personal and business branches are separate ifs, so each checked radio button runs
        /// its branch, and with neither checked nothing is filled.
        /// </summary>
        public void AutoFill()
        {
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                string addressStreet = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                string address = CustomerCreditCheck.GetApartmentFromAddress(string.Format("{0} {1}", _objCustomerScreen.txtAddressStreet.Text, _objCustomerScreen.txtAddressStreet2.Text));
                // String.Replace throws on an empty or null search string. When no apartment was
                // found, the catch keeps addressStreet as built above and
                // RemoveApartmentFromAddress is skipped as well.
                try
                {
                    addressStreet = addressStreet.Replace(address, string.Empty);
                    addressStreet = CustomerCreditCheck.RemoveApartmentFromAddress(addressStreet);
                }
                catch { }

                _simpleWebBrowser.Fill("firstName", _objCustomerScreen.txtFirstName.Text);
                // The SSN is sent only when the mask's prompt character is not '*', and its dashes
                // are stripped: "123-45-6789" becomes "123456789".
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                {
                    _simpleWebBrowser.Fill("formattedSSN", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
                }
                _simpleWebBrowser.Fill("lastName", _objCustomerScreen.txtLastName.Text);
                _simpleWebBrowser.Fill("streetNo", Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text));
                _simpleWebBrowser.Fill("streetName", addressStreet);
                _simpleWebBrowser.Fill("appt", address);
                _simpleWebBrowser.Fill("homeTel", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("workTel", _objCustomerScreen.txtWorkPhone.Text);

                // The date is skipped when the picker holds null or DBNull. It is sent as
                // MM/dd/yy, so 3 July 1985 gives "07/03/85"; Substring(2, 2) takes the last two
                // digits of a four-digit year.
                if (_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(System.DBNull))
                {
                    _simpleWebBrowser.Fill("dateOfBirth", _objCustomerScreen.dtpDOB.DateTime.Month.ToString().PadLeft(2, '0') + "/" + _objCustomerScreen.dtpDOB.DateTime.Day.ToString().PadLeft(2, '0') + "/" + _objCustomerScreen.dtpDOB.DateTime.Year.ToString().Substring(2, 2));
                }

                _simpleWebBrowser.Fill("validId", _objCustomerScreen.txtDrvLicense.Text);
                _simpleWebBrowser.Fill("state", _objCustomerScreen.cbxDLState.Text);
                _simpleWebBrowser.Fill("emailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("middleInit", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.Fill("languageIndicator", "English");

                // In this branch the zip is written last. Its change event is then fired up to
                // three times, stopping at the first call that returns true, with DoEvents letting
                // the browser process messages before and after.
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                Application.DoEvents();
                for (int loop = 0; loop < 3; loop++)
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebDocument, "zip"))
                    {
                        break;
                    }
                }
                Application.DoEvents();
            }
            // Business
            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                string addressStreet = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                string address = CustomerCreditCheck.GetApartmentFromAddress(string.Format("{0} {1}", _objCustomerScreen.txtAddressStreet.Text, _objCustomerScreen.txtAddressStreet2.Text));
                try
                {
                    addressStreet = addressStreet.Replace(address, string.Empty);
                    addressStreet = CustomerCreditCheck.RemoveApartmentFromAddress(addressStreet);
                }
                catch { }

                // Unlike the personal branch, the zip is written and its event fired before the
                // street fields. The zip is then written again at the very end.
                _simpleWebBrowser.Fill("compName", _objCustomerScreen.txtCompanyName.Text);
                _simpleWebBrowser.Fill("authSignFN", _objCustomerScreen.txtCFirstName.Text);
                _simpleWebBrowser.Fill("authSignLN", _objCustomerScreen.txtCLastName.Text);
                _simpleWebBrowser.Fill("officeTel", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("formattedTaxId", _objCustomerScreen.txtTaxID.Text);
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                // Here messages are also pumped after each failed attempt.
                for (int loop = 0; loop < 3; loop++)
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebDocument, "zip"))
                    {
                        break;
                    }
                    Application.DoEvents();
                }
                Application.DoEvents();
                _simpleWebBrowser.Fill("streetNo", Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text));
                _simpleWebBrowser.Fill("appt", address);
                _simpleWebBrowser.Fill("streetName", addressStreet);
                _simpleWebBrowser.Fill("emailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("languageIndicator", "English");

                // DUNS is filled only from a value that is neither null nor DBNull.
                if (_objCustomerScreen.txtDBNumber.Value != null && _objCustomerScreen.txtDBNumber.Value.GetType() != typeof(System.DBNull))
                {
                    _simpleWebBrowser.Fill("DUNS", _objCustomerScreen.txtDBNumber.Value.ToString());
                }
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Reads three named inputs from the current page. The credit-check form is closed whether
        /// or not any handler received the event.
        /// </summary>
        public void CreateActivation()
        {
            MelreVex.Wireless.Client.ServiceAgreementInfo serviceAgreementInfo = new MelreVex.Wireless.Client.ServiceAgreementInfo();
            serviceAgreementInfo.WirelessNumber = _simpleWebBrowser.GetStringValue("cpMtn");
            serviceAgreementInfo.ApplicationID = _simpleWebBrowser.GetStringValue("idCiAppNo");
            serviceAgreementInfo.ESN = _simpleWebBrowser.GetStringValue("cpEsn");
            if (ServiceAgreementCollected != null)
            {
                ServiceAgreementCollected(serviceAgreementInfo);
            }
            _customerCreditCheck.Close();
        }

        /// <summary>
        /// Nothing is done when a document finishes loading.
        /// </summary>
        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        /// <summary>
        /// New-window requests are not intercepted for this carrier.
        /// </summary>
        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
        }

    }
}

/*
 * Fills a carrier's credit-check forms in an embedded browser from a CustomerScreen, splitting the
 * street line into number, street name and apartment with two regex patterns and
 * CustomerCreditCheck helpers. After filling the zip field it calls
 * FireEventOnChancheControl.FireEvent on it, up to three times until one returns true, and calls
 * Application.DoEvents around those tries. CreateActivation reads three values back from the page
 * into a ServiceAgreementInfo, raises ServiceAgreementCollected and closes the credit-check form.
 * OnNewWindow2 routes new windows into a fresh CustomerCreditCheck form.
 */
using System;
using WirelessClient.Manage.Accounts.Carriers;
using QUAVIRA.SimpleWebBrowser;
using mshtml;
using Client;
using MelreVex.Wireless.Client;
using System.Windows.Forms;

namespace WirelessClient.Manage.Accounts.Carriers
{
    /// <summary>
    /// Receives the values that CreateActivation reads from the page.
    /// </summary>
    public delegate void ServiceAgreementCollectedHandler(MelreVex.Wireless.Client.ServiceAgreementInfo saInfo);

    public class VerizonEast : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        /// <summary>
        /// The first run of digits, optionally joined by dashes to more digits, becomes the street
        /// number, e.g. "12-14" from "12-14 Main St".
        /// </summary>
        private const string _AddressNumber = @"(?<=^*)(\d+-*\d*)";
        private const string _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";
        string _loginPage;

        /// <summary>
        /// Raised by CreateActivation; with no subscriber the collected values are dropped, yet the
        /// form is still closed.
        /// </summary>
        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;

        public VerizonEast(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_VERIZONEAST, "LOGIN_PAGE");
            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;

            _customerCreditCheck.btnFill.Enabled = true;
        }

        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        public void AutoFill()
        {
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                string AddressStreetTmp = string.Format("{0} {1}",
                    Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text),
                    _objCustomerScreen.txtAddressStreet2.Text).Trim();

                string AddressApartment = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);
                // Exceptions here are swallowed, leaving AddressStreetTmp as far as it got;
                // String.Replace throws when GetApartmentFromAddress returns an empty string or
                // null.
                try
                {
                    AddressStreetTmp = AddressStreetTmp.Replace(AddressApartment, string.Empty);
                    AddressStreetTmp = CustomerCreditCheck.RemoveApartmentFromAddress(AddressStreetTmp);
                }
                catch { }

                _simpleWebBrowser.Fill("firstName", _objCustomerScreen.txtFirstName.Text);
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                    _simpleWebBrowser.Fill("formattedSSN", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
                _simpleWebBrowser.Fill("lastName", _objCustomerScreen.txtLastName.Text);
                _simpleWebBrowser.Fill("streetNo", Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text));
                _simpleWebBrowser.Fill("streetName", AddressStreetTmp);
                _simpleWebBrowser.Fill("appt", AddressApartment);
                _simpleWebBrowser.Fill("homeTel", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("workTel", _objCustomerScreen.txtWorkPhone.Text);

                // Birth date is sent as MM/DD/YY, so 5 March 1984 becomes 03/05/84; Substring(2,
                // 2) needs a year of at least three digits.
                if(_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(DBNull))
                     _simpleWebBrowser.Fill("dateOfBirth", string.Format("{0}/{1}/{2}",
                    _objCustomerScreen.dtpDOB.DateTime.Month.ToString().PadLeft(2, '0'),
                    _objCustomerScreen.dtpDOB.DateTime.Day.ToString().PadLeft(2, '0'),
                    _objCustomerScreen.dtpDOB.DateTime.Year.ToString().Substring(2, 2)));

                _simpleWebBrowser.Fill("validId", _objCustomerScreen.txtDrvLicense.Text);
                _simpleWebBrowser.Fill("state", _objCustomerScreen.cbxDLState.Text);
                _simpleWebBrowser.Fill("emailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("middleInit", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.Fill("languageIndicator", "English");
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                // DoEvents processes pending window messages so the filled values are in place
                // before the zip event is fired.
                System.Windows.Forms.Application.DoEvents();

                // Stops at the first true from FireEvent; after three false results the loop
                // simply ends.
                for (int i = 0; i < 3; i++ )
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebDocument, "zip"))
                        break;
                }
                System.Windows.Forms.Application.DoEvents();
            }
            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                string AddressStreetTmp = string.Format("{0} {1}",
                    Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text),
                    _objCustomerScreen.txtAddressStreet2.Text).Trim();

                string AddressApartment = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);
                try
                {
                    AddressStreetTmp = AddressStreetTmp.Replace(AddressApartment, string.Empty);
                    AddressStreetTmp = CustomerCreditCheck.RemoveApartmentFromAddress(AddressStreetTmp);
                }
                catch { }

                // The business path fires the zip event before the address fields are filled, and
                // fills zip again at the end.
                _simpleWebBrowser.Fill("compName", _objCustomerScreen.txtCompanyName.Text);
                _simpleWebBrowser.Fill("officeTel", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("formattedTaxId", _objCustomerScreen.txtTaxID.Text);
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);

                // Unlike the personal path, DoEvents runs after each unsuccessful attempt.
                for (int i = 0; i < 3; i++)
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebDocument, "zip"))
                        break;
                    System.Windows.Forms.Application.DoEvents();
                }
                System.Windows.Forms.Application.DoEvents();

                _simpleWebBrowser.Fill("streetNo", Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text));
                _simpleWebBrowser.Fill("appt", AddressApartment);
                _simpleWebBrowser.Fill("streetName", AddressStreetTmp);
                _simpleWebBrowser.Fill("emailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("languageIndicator", "English");
                // DUNS is filled only when txtDBNumber's Value is neither null nor DBNull, using
                // its ToString.
                if(_objCustomerScreen.txtDBNumber.Value != null && _objCustomerScreen.txtDBNumber.Value.GetType() != typeof(DBNull))
                    _simpleWebBrowser.Fill("DUNS", _objCustomerScreen.txtDBNumber.Value.ToString());
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads cpMtn, idCiAppNo and cpEsn from the current page into WirelessNumber,
        /// ApplicationID and ESN; subscribers run before the credit-check form is closed.
        /// </summary>
        public void CreateActivation()
        {
            MelreVex.Wireless.Client.ServiceAgreementInfo saInfo = new ServiceAgreementInfo();
            saInfo.WirelessNumber = _simpleWebBrowser.GetStringValue("cpMtn");
            saInfo.ApplicationID = _simpleWebBrowser.GetStringValue("idCiAppNo");
            saInfo.ESN = _simpleWebBrowser.GetStringValue("cpEsn");

            if (ServiceAgreementCollected != null)
                ServiceAgreementCollected(saInfo);

            _customerCreditCheck.Close();
        }

        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        /// <summary>
        /// Same pop-up routing as USCellular, with an empty Closed handler attached to the new
        /// form.
        /// </summary>
        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
            CustomerCreditCheck popUpCustomerCreditCheck = new CustomerCreditCheck(ApplicationClient.Instance, _objCustomerScreen, "T-MOBILE");
            popUpCustomerCreditCheck.Closed += popUpCustomerCreditCheck_Closed;
            popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;
            popUpCustomerCreditCheck.IsPopup = true;
            e.ppDisp = popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.Application;
            popUpCustomerCreditCheck.Visible = true;
        }

        private void popUpCustomerCreditCheck_Closed(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Automates the carrier's web form in the hosted browser. It copies customer or business data from
 * a CustomerScreen into page fields, reads the activation results from the page's input elements,
 * and opens new-window requests in a popup credit-check form. The constructor reads the login
 * address from the external-service settings and enables the Fill button and the create-activation
 * control. GotoHomePage navigates to that address. AutoFill writes the fields. CreateActivation
 * reads the inputs through the MSHTML document, raises ServiceAgreementCollected and closes the
 * form. OnNewWindow2 supplies a popup's browser as the new window.
 */
using MelreVex.Wireless.Client;
using System;
using System.Windows.Forms;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public partial class VerizonWest : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        private readonly string _loginPage;
        /// <summary>
        /// First digit run with optional hyphen-joined digits, e.g. "77-9 Pine Rd" gives "77-9".
        /// </summary>
        private const string _AddressNumber = @"(?<=^*)(\d+-*\d*)";
        /// <summary>
        /// For "77-9 Pine Rd" the space after the 9 rules out the letter-led alternative, so the
        /// match is " Pine Rd".
        /// </summary>
        private const string _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";
        /// <summary>
        /// Captures the digits after the MDN label cell in the page HTML, allowing hyphens between
        /// the groups.
        /// </summary>
        private const string _MDN = @"(?<=MDN: &nbsp; </TD>\r\n<TD class=FldTxtHdr>)(\d+-*\d+-*\d+)";
        /// <summary>
        /// Plain digit run following the Application Id label cell.
        /// </summary>
        private const string _ApplicationID = @"(?<=Application Id: &nbsp; </TD>\r\n<TD class=FldTxtHdr>)(\d+)";
        /// <summary>
        /// Digits following the Electronic Serial Number label, in a cell of class FldTxtRpt.
        /// </summary>
        private const string _ESN = @"(?<=Electronic Serial Number</TD>\r\n<TD class=FldTxtRpt>)(\d+-*\d+-*\d+)";
        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;

        public VerizonWest(QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            // The login page is read under this carrier's service key when the instance is
            // created.
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_VERIZONWEST, "LOGIN_PAGE");
            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;
            _customerCreditCheck.btnFill.Enabled = true;
            // Makes the credit-check form's create-activation control visible alongside enabling
            // Fill.
            _customerCreditCheck.CreateActivationVisible = true;
        }

        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        /// <summary>
        /// Runs the personal branch, the business branch, or both, depending on which radio buttons
        /// are checked.
        /// </summary>
        public void AutoFill()
        {
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                string addressStreet = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                string address = CustomerCreditCheck.GetApartmentFromAddress(string.Format("{0} {1}", _objCustomerScreen.txtAddressStreet.Text, _objCustomerScreen.txtAddressStreet2.Text));
                // If no apartment is found, Replace throws on the empty or null search value. The
                // catch leaves the street text unchanged and skips RemoveApartmentFromAddress.
                try
                {
                    addressStreet = addressStreet.Replace(address, string.Empty);
                    addressStreet = CustomerCreditCheck.RemoveApartmentFromAddress(addressStreet);
                }
                catch { }

                _simpleWebBrowser.Fill("firstName", _objCustomerScreen.txtFirstName.Text);
                // The SSN is skipped when the mask's prompt character is '*'; otherwise it is sent
                // without dashes.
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

                // The date goes out as MM/dd/yy, e.g. 5 January 2001 gives "01/05/01". It is
                // skipped for a null or DBNull value.
                if (_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(System.DBNull))
                {
                    _simpleWebBrowser.Fill("dateOfBirth", _objCustomerScreen.dtpDOB.DateTime.Month.ToString().PadLeft(2, '0') + "/" + _objCustomerScreen.dtpDOB.DateTime.Day.ToString().PadLeft(2, '0') + "/" + _objCustomerScreen.dtpDOB.DateTime.Year.ToString().Substring(2, 2));
                }

                _simpleWebBrowser.Fill("validId", _objCustomerScreen.txtDrvLicense.Text);
                _simpleWebBrowser.Fill("state", _objCustomerScreen.cbxDLState.Text);
                _simpleWebBrowser.Fill("emailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("middleInit", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.Fill("languageIndicator", "English");

                // The zip is filled last and its change event fired up to three times, stopping at
                // the first success. Unlike the other carriers, the event is fired on the
                // browser's live Document.
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                Application.DoEvents();
                for (int loop = 0; loop < 3; loop++)
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebBrowser.Document, "zip"))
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

                // Business fill here sends no authorised-signer names; zip and its event come
                // before the street fields.
                _simpleWebBrowser.Fill("compName", _objCustomerScreen.txtCompanyName.Text);
                _simpleWebBrowser.Fill("officeTel", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("formattedTaxId", _objCustomerScreen.txtTaxID.Text);
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                // Messages are pumped after each failed attempt as well as after the loop.
                for (int loop = 0; loop < 3; loop++)
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebBrowser.Document, "zip"))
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
                // The zip is written a second time after all other business fields.
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Every read comes before the event and Close, so an exception from any read leaves the
        /// form open and raises nothing.
        /// </summary>
        public void CreateActivation()
        {
            MelreVex.Wireless.Client.ServiceAgreementInfo serviceAgreementInfo = new MelreVex.Wireless.Client.ServiceAgreementInfo();

            // Each value is read by casting the document to IHTMLDocument2, taking the first
            // element with the name, and reading it as an input's value.
            serviceAgreementInfo.WirelessNumber = ((mshtml.IHTMLInputElement)((mshtml.IHTMLDocument2)_simpleWebBrowser.SavedWebBrowser.Document).all.item("cpMtn", 0)).value.ToString();
            // The application ID comes from an input named oInfAppNumber.
            serviceAgreementInfo.ApplicationID = ((mshtml.IHTMLInputElement)((mshtml.IHTMLDocument2)_simpleWebBrowser.SavedWebBrowser.Document).all.item("oInfAppNumber", 0)).value.ToString();
            serviceAgreementInfo.ESN = ((mshtml.IHTMLInputElement)((mshtml.IHTMLDocument2)_simpleWebBrowser.SavedWebBrowser.Document).all.item("cpEsn", 0)).value.ToString();
            if (ServiceAgreementCollected != null)
            {
                ServiceAgreementCollected(serviceAgreementInfo);
            }
            _customerCreditCheck.Close();
        }

        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        /// <summary>
        /// Opens the requested window in a new popup credit-check form. Its browser is registered
        /// as a browser and its automation object is given to e.ppDisp, and only then is the popup
        /// made visible.
        /// </summary>
        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
            CustomerCreditCheck popUpCustomerCreditCheck = new CustomerCreditCheck(ApplicationClient.Instance, _objCustomerScreen, "VERIZON WEST");
            popUpCustomerCreditCheck.Closed += new EventHandler(popUpCustomerCreditCheck_Closed);
            popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;
            popUpCustomerCreditCheck.IsPopup = true;
            e.ppDisp = popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.Application;
            popUpCustomerCreditCheck.Visible = true;
        }

        /// <summary>
        /// Hooked to the popup's Closed event; its body is empty.
        /// </summary>
        private void popUpCustomerCreditCheck_Closed(object sender, EventArgs e)
        {
        }

    }
}

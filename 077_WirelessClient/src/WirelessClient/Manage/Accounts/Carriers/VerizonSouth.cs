/*
 * Drives the carrier's web form inside the hosted browser. It fills customer or business details
 * from a CustomerScreen, reads activation results back, and routes pages that open a new window
 * into a popup credit-check form. The constructor loads the login address from the
 * external-service settings and enables both the Fill button and the create-activation control;
 * GotoHomePage navigates there. AutoFill writes page fields by name. CreateActivation raises
 * ServiceAgreementCollected and closes the form. OnNewWindow2 gives the browser a popup form's
 * browser as the target for the new window.
 */
using MelreVex.Wireless.Client;
using System;
using System.Windows.Forms;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public partial class VerizonSouth : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        private readonly string _loginPage;
        /// <summary>
        /// House number is the leading digit run, with optional hyphen and more digits: "4500 Oak
        /// Ave" gives "4500".
        /// </summary>
        private const string _AddressNumber = @"(?<=^*)(\d+-*\d*)";
        /// <summary>
        /// Street part after the number: "4500 Oak Ave" matches " Oak Ave" through the whitespace
        /// alternative, because a space, not a letter, follows the last digit.
        /// </summary>
        private const string _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";
        /// <summary>
        /// Captures the hyphen-separated digit group following the MDN label cell in the page HTML,
        /// with a CRLF required between the two table cells.
        /// </summary>
        private const string _MDN = @"(?<=MDN: &nbsp; </TD>\r\n<TD class=FldTxtHdr>)(\d+-*\d+-*\d+)";
        /// <summary>
        /// Same lookbehind technique, capturing the plain digit run after the Application Id label
        /// cell.
        /// </summary>
        private const string _ApplicationID = @"(?<=Application Id: &nbsp; </TD>\r\n<TD class=FldTxtHdr>)(\d+)";
        /// <summary>
        /// Digits after the Electronic Serial Number label, whose value cell has class FldTxtRpt
        /// rather than FldTxtHdr.
        /// </summary>
        private const string _ESN = @"(?<=Electronic Serial Number</TD>\r\n<TD class=FldTxtRpt>)(\d+-*\d+-*\d+)";
        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;

        public VerizonSouth(QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_VERIZONSOUTH, "LOGIN_PAGE");
            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;
            _customerCreditCheck.btnFill.Enabled = true;
            // Also makes the credit-check form's create-activation control visible.
            _customerCreditCheck.CreateActivationVisible = true;
        }

        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        /// <summary>
        /// Each checked account-type radio button runs its own branch. With neither checked, no
        /// field is written.
        /// </summary>
        public void AutoFill()
        {
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                string addressStreet = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                string address = CustomerCreditCheck.GetApartmentFromAddress(string.Format("{0} {1}", _objCustomerScreen.txtAddressStreet.Text, _objCustomerScreen.txtAddressStreet2.Text));
                // An empty or null apartment string makes Replace throw. The catch then leaves
                // addressStreet unchanged and skips RemoveApartmentFromAddress.
                try
                {
                    addressStreet = addressStreet.Replace(address, string.Empty);
                    addressStreet = CustomerCreditCheck.RemoveApartmentFromAddress(addressStreet);
                }
                catch { }
                _simpleWebBrowser.Fill("firstName", _objCustomerScreen.txtFirstName.Text);
                // The SSN is written only when the mask's prompt character is not '*', with dashes
                // removed.
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                {
                    _simpleWebBrowser.Fill("formattedSSN", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
                }
                _simpleWebBrowser.Fill("lastName", _objCustomerScreen.txtLastName.Text);
                _simpleWebBrowser.Fill("streetNo", Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text));
                _simpleWebBrowser.Fill("streetName", addressStreet);
                // This branch writes zip and apartment before firing the zip change event. Phones,
                // date of birth, ID and contact fields follow afterwards, and no DoEvents
                // surrounds the event.
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                _simpleWebBrowser.Fill("appt", address);
                // At most three FireEvent calls, ending early on the first true result. If all
                // three fail, filling carries on.
                for (int loop = 0; loop < 3; loop++)
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebDocument, "zip"))
                    {
                        break;
                    }
                }

                _simpleWebBrowser.Fill("homeTel", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("workTel", _objCustomerScreen.txtWorkPhone.Text);

                // A null or DBNull date is skipped. Otherwise it is sent as two-digit
                // month/day/year, e.g. 14 November 1990 becomes "11/14/90".
                if (_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(System.DBNull))
                {
                    _simpleWebBrowser.Fill("dateOfBirth", _objCustomerScreen.dtpDOB.DateTime.Month.ToString().PadLeft(2, '0') + "/" + _objCustomerScreen.dtpDOB.DateTime.Day.ToString().PadLeft(2, '0') + "/" + _objCustomerScreen.dtpDOB.DateTime.Year.ToString().Substring(2, 2));
                }
                _simpleWebBrowser.Fill("validId", _objCustomerScreen.txtDrvLicense.Text);
                _simpleWebBrowser.Fill("state", _objCustomerScreen.cbxDLState.Text);
                _simpleWebBrowser.Fill("emailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("middleInit", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.Fill("languageIndicator", "English");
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

                // In the business branch, company, signer, office phone and tax ID come first.
                // Then zip and apartment are written and the zip event fires.
                _simpleWebBrowser.Fill("compName", _objCustomerScreen.txtCompanyName.Text);
                _simpleWebBrowser.Fill("authSignFN", _objCustomerScreen.txtCFirstName.Text);
                _simpleWebBrowser.Fill("authSignLN", _objCustomerScreen.txtCLastName.Text);
                _simpleWebBrowser.Fill("officeTel", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("formattedTaxId", _objCustomerScreen.txtTaxID.Text);
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                _simpleWebBrowser.Fill("appt", address);
                for (int loop = 0; loop < 3; loop++)
                {
                    if (FireEventOnChancheControl.FireEvent(_simpleWebBrowser.SavedWebDocument, "zip"))
                    {
                        break;
                    }
                }
                _simpleWebBrowser.Fill("streetNo", Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text));
                _simpleWebBrowser.Fill("streetName", addressStreet);
                _simpleWebBrowser.Fill("emailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("languageIndicator", "English");
                // DUNS is sent only from a value that is neither null nor DBNull.
                if (_objCustomerScreen.txtDBNumber.Value != null && (_objCustomerScreen.txtDBNumber.Value).GetType() != typeof(System.DBNull))
                {
                    _simpleWebBrowser.Fill("DUNS", _objCustomerScreen.txtDBNumber.Value.ToString());
                }
                // As the last step, messages are pumped, the zip is rewritten, and messages are
                // pumped again.
                Application.DoEvents();
                _simpleWebBrowser.Fill("zip", _objCustomerScreen.txtAddressZip.Text);
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Collects three values read by input name, raises the event when it has subscribers, then
        /// closes the credit-check form in either case.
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

        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }
        /// <summary>
        /// Builds a popup credit-check form for the same customer screen and registers its browser
        /// as a browser. Its automation object is assigned to e.ppDisp, so the requested window
        /// opens inside the popup rather than a separate browser window. The popup is shown only
        /// after that handoff.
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
        /// Attached to the popup's Closed event; it performs no work.
        /// </summary>
        private void popUpCustomerCreditCheck_Closed(object sender, EventArgs e)
        {
        }

    }
}

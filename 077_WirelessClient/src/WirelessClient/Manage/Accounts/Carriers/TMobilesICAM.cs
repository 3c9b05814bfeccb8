/*
 * Drives an embedded web browser through a carrier's web pages by copying values from a
 * CustomerScreen form into named HTML fields. The constructor reads the login page, user ID and
 * password under the SERVICE_ICAM key of the external-services configuration, and enables the
 * credit-check form's Fill button. GotoHomePage opens the login page. Each completed document then
 * gets the stored login and password and, depending on the URL the browser is on, either the
 * agreement field or the customer lookup fields. AutoFill writes the same lookup fields on demand,
 * while CreateActivation and OnNewWindow2 do nothing.
 */
using System;
using WirelessClient.Manage.Accounts.Carriers;
using QUAVIRA.SimpleWebBrowser;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using mshtml;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public class TMobilesICAM : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;

        /// <summary>
        /// The login page, login and password are read once in the constructor, so later
        /// configuration changes are not seen by an existing instance.
        /// </summary>
        string _loginPage;
        string _login;
        string _password;

        public TMobilesICAM(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ICAM, "LOGIN_PAGE");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ICAM, "USERID");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ICAM, "PASSWORD");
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
            _simpleWebBrowser.Fill("FNAME", _objCustomerScreen.txtFirstName.Text);
            // A PromptChar of '*' on the SSN box skips the SSN field entirely; otherwise dashes
            // are stripped, so 123-45-6789 is sent as 123456789.
            if (_objCustomerScreen.txtSSN.PromptChar != '*')
                _simpleWebBrowser.Fill("SSN", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
            _simpleWebBrowser.Fill("LNAME", _objCustomerScreen.txtLastName.Text);
            // Street lines are joined with a space, so "12 Main St" and "Apt 4" become "12
            // Main St Apt 4".
            _simpleWebBrowser.Fill("I2KSTREETNAME", (_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text).Trim());
            _simpleWebBrowser.Fill("ZIPCODE", _objCustomerScreen.txtAddressZip.Text);
            _simpleWebBrowser.Fill("HOMETEL", _objCustomerScreen.txtPrimaryPhone.Text);
            // DOB is filled only when the picker's Value is neither null nor DBNull, and it is
            // written in the current culture's short date format, e.g. 3/7/1980 under en-US.
            if(_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(DBNull))
                _simpleWebBrowser.Fill("DOB", _objCustomerScreen.dtpDOB.DateTime.ToShortDateString());
            _simpleWebBrowser.Fill("DRVLIC", _objCustomerScreen.txtDrvLicense.Text);
            // The license state is taken from the address state combo box, not from a separate
            // license-state control.
            _simpleWebBrowser.Fill("DRVLICST", _objCustomerScreen.cbxAddressState.Text);
            _simpleWebBrowser.Fill("EMAILID", _objCustomerScreen.txtEmail.Text);
            _simpleWebBrowser.Fill("MI", _objCustomerScreen.txtMI.Text);
            _simpleWebBrowser.Fill("FLIND", "English");
        }

        public void CreateActivation()
        {
        }

        /// <summary>
        /// Handles a DocumentComplete event; Fill is called for username and password on every
        /// completed document, whether or not the page has those fields.
        /// </summary>
        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            _simpleWebBrowser.Fill("username", _login);
            _simpleWebBrowser.Fill("password", _password);

            // AGREEMENT_URL and CUSTOMER_LOOKUP are read from configuration again on each call and
            // compared to LocationURL by exact, case-sensitive equality, so an added query string
            // or different casing makes neither branch match.
            if (_simpleWebBrowser.axWebBrowser.LocationURL == @ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ICAM, "AGREEMENT_URL"))
            {
                _simpleWebBrowser.Fill("tncagreement", @"iagree");
            }
            else
            if (_simpleWebBrowser.axWebBrowser.LocationURL == @ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_ICAM, "CUSTOMER_LOOKUP"))
            {
                // Same fields and values as AutoFill, so the two lists stay in step only if both
                // are edited together.
                _simpleWebBrowser.Fill("FNAME", _objCustomerScreen.txtFirstName.Text);
                // As in AutoFill, the SSN is skipped when the mask prompt is '*'.
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                    _simpleWebBrowser.Fill("SSN", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
                _simpleWebBrowser.Fill("LNAME", _objCustomerScreen.txtLastName.Text);
                _simpleWebBrowser.Fill("I2KSTREETNAME", (_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text).Trim());
                _simpleWebBrowser.Fill("ZIPCODE", _objCustomerScreen.txtAddressZip.Text);
                _simpleWebBrowser.Fill("HOMETEL", _objCustomerScreen.txtPrimaryPhone.Text);
                if (_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(DBNull))
                    _simpleWebBrowser.Fill("DOB", _objCustomerScreen.dtpDOB.DateTime.ToShortDateString());
                _simpleWebBrowser.Fill("DRVLIC", _objCustomerScreen.txtDrvLicense.Text);
                _simpleWebBrowser.Fill("DRVLICST", _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("EMAILID", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.Fill("MI", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.Fill("FLIND", "English");
            }
 
        }

        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
        }
    }
}

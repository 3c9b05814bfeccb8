/*
 * Drives the carrier's online pages for a credit check. The constructor loads the login page and
 * sign-in values from the SERVICE_SPRINT_ONLINE settings, GotoHomePage opens the login page with
 * those values appended as query parameters, and AutoFill copies customer screen data into the
 * loaded form. Personal and business accounts share the SSN, address and email handling but take
 * names and phone from different boxes. Activation and the browser events are not handled here.
 */
using System;
using System.Windows.Forms;
using AxSHDocVw;
using QUAVIRA.SimpleWebBrowser;
using wscommon;
using System.Windows;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public class Sprint : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        #region private fields

        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        /// <summary>
        /// Settings read once in the constructor; GotoHomePage tests only the login and password
        /// for emptiness.
        /// </summary>
        private string _loginPage;
        private string _firstName;
        private string _lastName;
        private string _login;
        private string _password;

        #endregion

        #region constructors

        public Sprint(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_SPRINT_ONLINE, "LOGIN_PAGE");
            _firstName = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_SPRINT_ONLINE, "FIRST_NAME");
            _lastName = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_SPRINT_ONLINE, "LAST_NAME");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_SPRINT_ONLINE, "USER_ID");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_SPRINT_ONLINE, "PASSWORD");

            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;
            _customerCreditCheck.btnFill.Enabled = true;
        }

        #endregion

        #region public methods

        public void GotoHomePage()
        {
            // With an empty login or password the method returns and the browser stays on its
            // current page.
            if (_login.Length == 0 || _password.Length == 0)
            {
                return;
            }
            // The appended text starts with "&", so it continues a query string already present in
            // the configured address; the values are concatenated as they stand, with no URL
            // encoding.
            _simpleWebBrowser.GoToURL(_loginPage + "&FIRST_NAME=" + _firstName + "&LAST_NAME=" + _lastName + "&USER_ID=" + _login +  "&Password=" + _password);
        }

        public void AutoFill()
        {
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                _simpleWebBrowser.Fill("firstName", _objCustomerScreen.txtFirstName.Text);
                // The SSN is sent only when the masked box's prompt character is not '*', with
                // dashes removed, so "123-45-6789" becomes "123456789".
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                {
                    _simpleWebBrowser.Fill("customerId", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
                 }
                _simpleWebBrowser.Fill("lastName", _objCustomerScreen.txtLastName.Text);

                // The two street lines are joined with a space between them.
                _simpleWebBrowser.Fill("street", JoinStreet(_objCustomerScreen.txtAddressStreet.Text, _objCustomerScreen.txtAddressStreet2.Text));
                _simpleWebBrowser.FillAddressCity(_objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.FillState(_objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.FillZipCode(_objCustomerScreen.txtAddressZip.Text);

                _simpleWebBrowser.Fill("homePhone", _objCustomerScreen.txtPrimaryPhone.Text);

                
                if (_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(System.DBNull))
                {
                    // Month and day are padded to two digits and the four-digit year appended, so
                    // 7 March 1985 becomes "03071985".
                    _simpleWebBrowser.Fill("birthDate", _objCustomerScreen.dtpDOB.DateTime.Date.Month.ToString().PadLeft(2, '0')
                        + _objCustomerScreen.dtpDOB.DateTime.Date.Day.ToString().PadLeft(2, '0')
                        + _objCustomerScreen.dtpDOB.DateTime.Date.Year.ToString());                                              
                }

                _simpleWebBrowser.Fill("driverLicenseNumber", _objCustomerScreen.txtDrvLicense.Text);
                _simpleWebBrowser.Fill("driverLicenseState", _objCustomerScreen.cbxAddressState.Text);  
                _simpleWebBrowser.FillEmail(_objCustomerScreen.txtEmail.Text);
             }

            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                // Business accounts take first and last name from txtCFirstName and txtCLastName,
                // and send the primary phone as workPhone instead of homePhone.
                _simpleWebBrowser.Fill("firstName", _objCustomerScreen.txtCFirstName.Text);
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                {
                    _simpleWebBrowser.Fill("customerId", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
                }
                _simpleWebBrowser.Fill("lastName", _objCustomerScreen.txtCLastName.Text);

                _simpleWebBrowser.Fill("street", JoinStreet(_objCustomerScreen.txtAddressStreet.Text, _objCustomerScreen.txtAddressStreet2.Text));
                _simpleWebBrowser.FillAddressCity(_objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.FillState(_objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.FillZipCode(_objCustomerScreen.txtAddressZip.Text);

                _simpleWebBrowser.Fill("workPhone", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.FillEmail(_objCustomerScreen.txtEmail.Text);

                // dbnumber is sent only when the box's Value is not DBNull.
                if (_objCustomerScreen.txtDBNumber.Value.GetType() != typeof(System.DBNull))
                {
                    _simpleWebBrowser.Fill("dbnumber", _objCustomerScreen.txtDBNumber.Value.ToString());
                }
            }
        }

        public void CreateActivation()
        {
        }

        /// <summary>
        /// Returns street alone when street2 is null or empty, otherwise both with one space; "1
        /// Main St" and "Apt 2" give "1 Main St Apt 2".
        /// </summary>
        private static string JoinStreet(string street, string street2)
        {
            return string.IsNullOrEmpty(street2) ? street : street + " " + street2;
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

/*
 * Fills a carrier's account forms in an embedded browser from a CustomerScreen, choosing a
 * personal or a business field set by the account-type radio buttons. The constructor reads the
 * login page, login and password under SERVICE_USCELLULAR and enables the credit-check form's Fill
 * button, and GotoHomePage navigates to the login page. OnNewWindow2 routes the page's new windows
 * into a fresh CustomerCreditCheck form flagged as a pop-up. CreateActivation and
 * OnNavigationComplete have empty bodies.
 */
using System;
using WirelessClient.Manage.Accounts.Carriers;
using QUAVIRA.SimpleWebBrowser;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public class USCellular : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;

        string _loginPage;
        string _login;
        string _password;

        public USCellular(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_USCELLULAR, "LOGIN_PAGE");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_USCELLULAR, "LOGIN");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_USCELLULAR, "PASSWORD");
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
            // The personal and business checks are separate ifs, not else-if; with neither radio
            // button checked AutoFill fills nothing.
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                _simpleWebBrowser.Fill("firstName", _objCustomerScreen.txtFirstName.Text);
                _simpleWebBrowser.Fill("lastName", _objCustomerScreen.txtLastName.Text);
                _simpleWebBrowser.Fill("middleName", _objCustomerScreen.txtMI.Text);
                // Both null and DBNull are tested here, like the other carriers.
                if (_objCustomerScreen.dtpDOB.Value != null && !(_objCustomerScreen.dtpDOB.Value is DBNull))
                {
                    // Birth date is split over three fields, month and day zero-padded to two
                    // digits and year unpadded, so 7 March 1985 fills 03, 07 and 1985.
                    _simpleWebBrowser.Fill("month1", _objCustomerScreen.dtpDOB.DateTime.Month.ToString().PadLeft(2,'0'));
                    _simpleWebBrowser.Fill("day1", _objCustomerScreen.dtpDOB.DateTime.Day.ToString().PadLeft(2,'0'));
                    _simpleWebBrowser.Fill("year1", _objCustomerScreen.dtpDOB.DateTime.Year.ToString());
                }
                _simpleWebBrowser.Fill("id", _objCustomerScreen.txtDrvLicense.Text);
                // The issuing state comes from the DL state combo box and is trimmed before
                // filling.
                _simpleWebBrowser.Fill("idIssued", _objCustomerScreen.cbxDLState.Text.Trim());
                _simpleWebBrowser.Fill("homePhone", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("workPhone", _objCustomerScreen.txtWorkPhone.Text);
                // For personal accounts the authorized-user names repeat the customer's own first
                // and last name.
                _simpleWebBrowser.Fill("authorizedFirstName", _objCustomerScreen.txtFirstName.Text);
                _simpleWebBrowser.Fill("authorizedLastName", _objCustomerScreen.txtLastName.Text);

                // Attention lines join first and last name with one space, so Ann and Lee give
                // "Ann Lee"; the result is not trimmed, so an empty first name leaves a leading
                // space.
                _simpleWebBrowser.Fill("billingAttention", string.Format("{0} {1}", _objCustomerScreen.txtFirstName.Text, _objCustomerScreen.txtLastName.Text));
                _simpleWebBrowser.Fill("billingAddress1", _objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.Fill("billingAddress2", _objCustomerScreen.txtAddressStreet2.Text);
                _simpleWebBrowser.Fill("billingCity", _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("billingState", _objCustomerScreen.cbxAddressState.Text.Trim());
                _simpleWebBrowser.Fill("billingZipCode", _objCustomerScreen.txtAddressZip.Text);

                // The physical address is filled from the same controls as the billing address.
                _simpleWebBrowser.Fill("physicalAttention", string.Format("{0} {1}", _objCustomerScreen.txtFirstName.Text, _objCustomerScreen.txtLastName.Text));
                _simpleWebBrowser.Fill("physicalAddress1", _objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.Fill("physicalAddress2", _objCustomerScreen.txtAddressStreet2.Text);
                _simpleWebBrowser.Fill("physicalCity", _objCustomerScreen.txtAddressCity.Text.Trim());
                _simpleWebBrowser.Fill("physicalState", _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("physicalZipCode", _objCustomerScreen.txtAddressZip.Text);
                _simpleWebBrowser.Fill("emailAddress", _objCustomerScreen.txtEmail.Text);
            }

            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                // Business names come from the contact-person controls (txtCFirstName, txtCMI,
                // txtCLastName), and the contact phone from the primary phone box.
                _simpleWebBrowser.Fill("company", _objCustomerScreen.txtCompanyName.Text);
                _simpleWebBrowser.Fill("contactFirstName", _objCustomerScreen.txtCFirstName.Text);
                _simpleWebBrowser.Fill("contactMiddleName", _objCustomerScreen.txtCMI.Text);
                _simpleWebBrowser.Fill("contactLastName", _objCustomerScreen.txtCLastName.Text);
                _simpleWebBrowser.Fill("contactPhone", _objCustomerScreen.txtPrimaryPhone.Text);
                // Here the authorized-user names are the contact's, not the customer's.
                _simpleWebBrowser.Fill("authorizedFirstName", _objCustomerScreen.txtCFirstName.Text);
                _simpleWebBrowser.Fill("authorizedLastName", _objCustomerScreen.txtCLastName.Text);

                _simpleWebBrowser.Fill("billingAttention", string.Format("{0} {1}", _objCustomerScreen.txtCFirstName.Text, _objCustomerScreen.txtCLastName.Text));
                _simpleWebBrowser.Fill("billingAddress1", _objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.Fill("billingAddress2", _objCustomerScreen.txtAddressStreet2.Text);
                _simpleWebBrowser.Fill("billingCity", _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("billingState", _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("billingZipCode", _objCustomerScreen.txtAddressZip.Text);

                _simpleWebBrowser.Fill("physicalAttention", string.Format("{0} {1}", _objCustomerScreen.txtCFirstName.Text, _objCustomerScreen.txtCLastName.Text));
                _simpleWebBrowser.Fill("physicalAddress1", _objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.Fill("physicalAddress2", _objCustomerScreen.txtAddressStreet2.Text);
                _simpleWebBrowser.Fill("physicalCity", _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("physicalState", _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("physicalZipCode", _objCustomerScreen.txtAddressZip.Text);
                _simpleWebBrowser.Fill("emailAddress", _objCustomerScreen.txtEmail.Text);
            }
        }

        public void CreateActivation()
        {
        }

        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        /// <summary>
        /// Gives the browser a new CustomerCreditCheck form's browser through e.ppDisp, so the
        /// page's new window loads inside that form instead of a separate window. RegisterAsBrowser
        /// is set and ppDisp assigned before the handler returns, and the form is made visible
        /// last.
        /// </summary>
        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
            CustomerCreditCheck popUpCustomerCreditCheck = new CustomerCreditCheck(ApplicationClient.Instance, _objCustomerScreen, "US CELLULAR");
            popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;
            popUpCustomerCreditCheck.IsPopup = true;
            e.ppDisp = popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.Application;
            popUpCustomerCreditCheck.Visible = true;
        }
    }
}

using System;
using QUAVIRA.SimpleWebBrowser;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Accounts.Carriers
{
    /// <summary>
    /// The ALL TEL carrier's site in the credit-check window: opens the login page set in the
    /// carrier's external service settings. The site's form fields are not mapped, so AutoFill
    /// fills nothing and the Fill button stays disabled.
    /// </summary>
    public class AllTel : ICarriers
    {
        /// <summary>The external service whose LOGIN_PAGE property holds the carrier's site.</summary>
        private const string SERVICE_NAME = "ALLTEL";

        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;

        string _loginPage;

        /// <summary>
        /// Reads the login page once, at construction.
        /// </summary>
        public AllTel(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(SERVICE_NAME, "LOGIN_PAGE");
            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;

            _customerCreditCheck.btnFill.Enabled = false;
        }

        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        public void AutoFill()
        {
        }

        public void CreateActivation()
        {
        }

        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
        }
    }
}

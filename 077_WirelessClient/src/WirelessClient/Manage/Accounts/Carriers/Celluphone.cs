/*
 * Fills the Celluphone carrier's web form from the data on a CustomerScreen, as an ICarriers
 * implementation. The constructor reads the login page address and credentials from the
 * external-service settings and enables the credit check screen's Fill button. GotoHomePage opens
 * that page in the SimpleWebBrowser. AutoFill then writes personal or business fields into the
 * document held by the CustomerCreditCheck's saved browser. Between the zip code and the later
 * fields, it fires the zip field's onchange and waits for the bIsZipPopupShowed flag on that
 * screen, then clears the flag for the next run.
 */
#region Usings
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
//Additional libraries
using QUAVIRA.SimpleWebBrowser;
using AxSHDocVw;
using mshtml;
using WirelessClient.Manage.Accounts.Carriers;
using WirelessClient.Manage.Accounts;
using wscommon;
#endregion
namespace WirelessClient.Manage.Accounts.Carriers 
{
	/// <summary>
	/// Fills the account page of the Celluphone carrier site
	/// </summary>
	public partial class Celluphone:ICarriers 
	{
		/// <summary>
		/// Browser that GotoHomePage navigates and that AutoFill focuses before filling fields.
		/// </summary>
		private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
		#region Properties
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        private string _loginPage;
        private string _login;
        private string _password;
        /// <summary>
        /// These two patterns split txtAddressStreet between the site's separate streetNo and
        /// streetName inputs, through Utils.GetRegexPatternValue.
        /// </summary>
        private const string _AddressNumber = "(?<=^*)(\\d+-*\\d*)";
        private const string _AddressStreet = "(?<=^.+\\d+)([a-zA-Z].+)|(\\s+.*)";
        #endregion

        /// <summary>
        /// All three settings are read under the SERVICE_CELLUPHONE key, so each new instance picks
        /// up the current configured values.
        /// </summary>
        public Celluphone(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "LOGIN_PAGE");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "LOGIN");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "PASSWORD");
            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;

            // Once a carrier handler exists, the credit check screen's Fill button can start
            // AutoFill.
            _customerCreditCheck.btnFill.Enabled = true;
        }

		#region Methods
        public void GotoHomePage()
        {
            // Uses the LOGIN_PAGE value read in the constructor.
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        /// <summary>
        /// Chooses the personal or business branch from the account radio buttons, and runs only if
        /// the credit check screen has a saved browser. Fields are located by their HTML name with
        /// document.all.item(name, 0).
        /// </summary>
        public void AutoFill()
        {
            #region Fill Personal Account
            if (_objCustomerScreen.rbtnPersonalAccount.Checked && _customerCreditCheck._SavedWebBrowser != null)
            {
                // Focusing the browser and pumping pending window messages comes before any DOM
                // access.
                _simpleWebBrowser.axWebBrowser.Focus();
                Application.DoEvents();
                HTMLDocument document = null;
                try
                {
                    // The document is taken from the credit check screen's saved browser, not from
                    // _simpleWebBrowser. If the cast or access throws, the method returns at once,
                    // which also skips the flag reset at the end.
                    document = (HTMLDocument)_customerCreditCheck._SavedWebBrowser.Document;
                }
                catch
                {
                    return;
                }

                // When the SSN box's prompt char is '*', the formattedSSN field is left untouched.
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                    ((HTMLInputElement)document.all.item("formattedSSN", 0)).innerText = _objCustomerScreen.txtSSN.Text;

                ((HTMLInputElement)document.all.item("firstName", 0)).innerText = _objCustomerScreen.txtFirstName.Text;
                ((HTMLInputElement)document.all.item("middleInit", 0)).innerText = _objCustomerScreen.txtMI.Text;
                ((HTMLInputElement)document.all.item("lastName", 0)).innerText = _objCustomerScreen.txtLastName.Text;
                // The customer screen holds one ID, the driver's license (it has no State ID fields).
                if (_objCustomerScreen.txtDrvLicense.Text.Trim().Length > 0)
                {
                    ((HTMLInputElement)document.all.item("validId", 0)).innerText = _objCustomerScreen.txtDrvLicense.Text;
                    // The license state goes into the site's "state" select only when a license
                    // number was entered.
                    _simpleWebBrowser.FillOptionsInSelect((IHTMLSelectElement)document.all.item("state", 0), _objCustomerScreen.cbxDLState.Text);
                }
                ((HTMLInputElement)document.all.item("streetNo", 0)).innerText = Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text);
                ((HTMLInputElement)document.all.item("streetName", 0)).innerText = String.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                ((HTMLInputElement)document.all.item("emailId", 0)).innerText = _objCustomerScreen.txtEmail.Text;
                try
                {
                    // The date is written as M/D/YY, e.g. 4 July 1985 gives "7" + "/" + "4" + "/"
                    // + "1985".Substring(2, 2) = "7/4/85". The empty catch means a failure here
                    // only skips dateOfBirth.
                    if (_objCustomerScreen.dtpDOB != null && _objCustomerScreen.dtpDOB.Value.GetType() != typeof(DBNull))
                        ((HTMLInputElement)document.all.item("dateOfBirth", 0)).innerText = _objCustomerScreen.dtpDOB.DateTime.Month.ToString() + "/" + _objCustomerScreen.dtpDOB.DateTime.Day.ToString() + "/" + _objCustomerScreen.dtpDOB.DateTime.Year.ToString().Substring(2, 2);
                }
                catch { }
                ((HTMLInputElement)document.all.item("homeTel", 0)).innerText = _objCustomerScreen.txtPrimaryPhone.Text;
                ((HTMLInputElement)document.all.item("workTel", 0)).innerText = _objCustomerScreen.txtWorkPhone.Text;
                Application.DoEvents();
                ((HTMLInputElement)document.all.item("zip", 0)).innerText = _objCustomerScreen.txtAddressZip.Text;
                ((HTMLInputElement)document.all.item("zip", 0)).click();
                // FireEvent takes its event object by ref, so the argument must be a local object
                // variable.
                object param = "onchange";
                ((IHTMLElement3)document.all.item("zip", 0)).FireEvent("onchange", ref param);
                Application.DoEvents();
                // Polls up to 10 times, 500 ms each, so at most about 5 seconds. The loop stops
                // early once the credit check screen reports bIsZipPopupShowed, and pumps messages
                // between sleeps so the page can react.
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(500);
                    if (_customerCreditCheck.bIsZipPopupShowed)
                        break;
                    Application.DoEvents();
                }

                Application.DoEvents();

                // The city is chosen only after the zip onchange and the wait, using
                // FillOptionsInSelect2 rather than FillOptionsInSelect.
                _simpleWebBrowser.FillOptionsInSelect2((IHTMLSelectElement)document.all.item("CITY", 0), _objCustomerScreen.txtAddressCity.Text);

                ((HTMLInputElement)document.all.item("appt", 0)).innerText = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);


            }
            #endregion
            #region Fill Business Account
            // The business branch fills company name and tax ID instead of the personal name, SSN,
            // ID and birth date, and sets no city.
            if (_objCustomerScreen.rbtnBusinessAccount.Checked && _customerCreditCheck._SavedWebBrowser != null)
            {
                _simpleWebBrowser.axWebBrowser.Focus();
                Application.DoEvents();
                HTMLDocument document = null;
                try
                {
                    document = (HTMLDocument)_customerCreditCheck._SavedWebBrowser.Document;
                }
                catch
                {
                    return;
                }

                ((HTMLInputElement)document.all.item("compName", 0)).innerText = _objCustomerScreen.txtCompanyName.Text;
                ((HTMLInputElement)document.all.item("formattedTaxId", 0)).innerText = _objCustomerScreen.txtTaxID.Text;
                ((HTMLInputElement)document.all.item("streetNo", 0)).innerText = Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text);
                ((HTMLInputElement)document.all.item("streetName", 0)).innerText = String.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();

                ((HTMLInputElement)document.all.item("officeTel", 0)).innerText = _objCustomerScreen.txtPrimaryPhone.Text;
                ((HTMLInputElement)document.all.item("emailId", 0)).innerText = _objCustomerScreen.txtEmail.Text;
                Application.DoEvents();
                ((HTMLInputElement)document.all.item("zip", 0)).innerText = _objCustomerScreen.txtAddressZip.Text;
                ((HTMLInputElement)document.all.item("zip", 0)).click();
                object param = "onchange";
                ((IHTMLElement3)document.all.item("zip", 0)).FireEvent("onchange", ref param);
                Application.DoEvents();
                // Same wait of at most about 5 seconds as the personal branch, but after the flag
                // is seen it sleeps another 500 ms before going on.
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(500);
                    if (_customerCreditCheck.bIsZipPopupShowed)
                    {
                        Thread.Sleep(500);
                        break;
                    }
                    Application.DoEvents();
                }

                Application.DoEvents();

                ((HTMLInputElement)document.all.item("appt", 0)).innerText = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);


            }
            #endregion   
            // Clears the flag so the next AutoFill waits for a new popup instead of breaking out
            // at once.
            _customerCreditCheck.bIsZipPopupShowed = false;
        }

        public void CreateActivation()
        {
        }

        /// <summary>
        /// This method is called when the page gets completely loaded
        /// </summary>
        public void OnNavigationComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        public void OnNewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
        {
        }

        #endregion

    }
}

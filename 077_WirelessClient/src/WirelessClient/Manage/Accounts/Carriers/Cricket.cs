/*
 * Drives Cricket's web pages in an embedded browser from a customer record. The constructor reads
 * the login page address and credentials from the external-services settings and enables the
 * credit-check form's Fill button. GotoHomePage loads that page. AutoFill copies names, address,
 * phones, SSN, birth date and license from the CustomerScreen controls into page fields by name,
 * through SimpleWebBrowser.Fill. When the page opens a new window, OnNewWindow2 routes it into a
 * fresh popup CustomerCreditCheck form and closes the current one.
 */
using System;
using System.Windows.Forms;
using AxSHDocVw;
using QUAVIRA.SimpleWebBrowser;
using wscommon;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public partial class Cricket : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;

		private string _loginPage;
		private string _login;
		private string _password;

		/// <summary>
		/// Captures a leading run of digits, optionally followed by hyphens and more digits, so a
		/// house number such as 12-34 stays whole.
		/// </summary>
		private const string _AddressNumber = @"(?<=^*)(\d+-*\d*)";
		/// <summary>
		/// Captures the text from the first letter after a number, or else text starting at
		/// whitespace; with _AddressNumber it splits one street line into number and name.
		/// </summary>
		private const string _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";

		public Cricket(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
			// All three values come from the Cricket entry of the external-services settings and
			// are read only once, here, so changed settings need a new instance.
			_loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_CRICKET, "LOGIN_PAGE");
			_login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_CRICKET, "LOGIN");
			_password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_CRICKET, "PASSWORD");

			_simpleWebBrowser = simpleWebBrowser;

            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;

            // Enables the form's Fill button once this carrier is wired to the form.
            _customerCreditCheck.btnFill.Enabled = true;
        }

        #region ICarriers Members
		public void GotoHomePage()
		{
			_simpleWebBrowser.GoToURL(_loginPage);
		}

		public void AutoFill()
		{
			// Business accounts set the account type and unhide the business-name field; the style
			// change is wrapped so that a missing field or document does not stop the rest of the
			// fill.
			if (_objCustomerScreen.rbtnBusinessAccount.Checked)
			{
				_simpleWebBrowser.Fill("accounttype", "B");

				try
				{
					var document = (mshtml.IHTMLDocument2)_simpleWebBrowser.axWebBrowser.Document;
					((mshtml.IHTMLElement)document.all.item("bizname", 0)).style.display = "block";
				}
				catch (Exception)
				{
				}
			}

			// Personal and business accounts read names from different controls; the business
			// branch also fills the company name and uses the contact-name fields.
			if (!_objCustomerScreen.rbtnBusinessAccount.Checked)
			{
				_simpleWebBrowser.Fill("firstname", _objCustomerScreen.txtFirstName.Text);
				_simpleWebBrowser.Fill("MI", _objCustomerScreen.txtMI.Text);
				_simpleWebBrowser.Fill("lastname", _objCustomerScreen.txtLastName.Text);
			}
			else
			{
				_simpleWebBrowser.Fill("bizname", _objCustomerScreen.txtCompanyName.Text);
				_simpleWebBrowser.Fill("firstname", _objCustomerScreen.txtCFirstName.Text);
				_simpleWebBrowser.Fill("MI", _objCustomerScreen.txtCMI.Text);
				_simpleWebBrowser.Fill("lastname", _objCustomerScreen.txtCLastName.Text);
			}

			// The same street line is matched twice, once for the number and once for the street
			// name, and the two parts go into separate page fields.
			string addressNumber = Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text);
			string addressStreet = Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text);

			_simpleWebBrowser.Fill("streetNum", addressNumber);
			_simpleWebBrowser.Fill("streetName", addressStreet);

			_simpleWebBrowser.Fill("city", _objCustomerScreen.txtAddressCity.Text);
			_simpleWebBrowser.Fill("state", _objCustomerScreen.cbxAddressState.Text);
			_simpleWebBrowser.Fill("zip5", _objCustomerScreen.txtAddressZip.Text);

			// Padding to 10 characters keeps the three Substring calls in range: a 7-digit entry
			// 5551234 becomes 5551234000 and fills 555, 123 and 4000. Characters past the tenth
			// are dropped.
			string primaryPhone = _objCustomerScreen.txtPrimaryPhone.Text.PadRight(10, '0');
			if (!Utils.IsPhoneNumberEmpty(primaryPhone))
			{
				_simpleWebBrowser.Fill("homephone1", primaryPhone.Substring(0, 3));
				_simpleWebBrowser.Fill("homephone2", primaryPhone.Substring(3, 3));
				_simpleWebBrowser.Fill("homephone3", primaryPhone.Substring(6, 4));
			}

			// The work phone fields receive the customer's work phone, padded the same way.
			string secundaryPhone = _objCustomerScreen.txtWorkPhone.Text.PadRight(10, '0');
			if (!Utils.IsPhoneNumberEmpty(secundaryPhone))
			{
				_simpleWebBrowser.Fill("workphone1", secundaryPhone.Substring(0, 3));
				_simpleWebBrowser.Fill("workphone2", secundaryPhone.Substring(3, 3));
				_simpleWebBrowser.Fill("workphone3", secundaryPhone.Substring(6, 4));
			}

			// The SSN is filled only when the mask's prompt character is not '*'. It is padded to
			// 9 characters so the 3-3-3 split cannot overrun, and it is checked with the same
			// emptiness test as the phones.
			if (_objCustomerScreen.txtSSN.PromptChar != '*')
			{
				string SSN = _objCustomerScreen.txtSSN.Text.PadRight(9, '0');
				if (!Utils.IsPhoneNumberEmpty(SSN))
				{
					_simpleWebBrowser.Fill("SSN1", SSN.Substring(0, 3));
					_simpleWebBrowser.Fill("SSN2", SSN.Substring(3, 3));
					_simpleWebBrowser.Fill("SSN3", SSN.Substring(6, 3));
				}
			}

			if (!Utils.IsDateEmpty(_objCustomerScreen.dtpDOB.Value))
			{
				// Month and day are zero-padded to two digits, so 5 March gives 03 and 05; the
				// year goes in as is.
				_simpleWebBrowser.Fill("DOB1", _objCustomerScreen.dtpDOB.DateTime.Date.Month.ToString().PadLeft(2, '0'));
				_simpleWebBrowser.Fill("DOB2", _objCustomerScreen.dtpDOB.DateTime.Date.Day.ToString().PadLeft(2, '0'));
				_simpleWebBrowser.Fill("DOB3", _objCustomerScreen.dtpDOB.DateTime.Date.Year.ToString());
			}

			_simpleWebBrowser.Fill("DLN", _objCustomerScreen.txtDrvLicense.Text);
			// The license state is taken from the address state control.
			_simpleWebBrowser.Fill("DLState", _objCustomerScreen.cbxAddressState.Text);
			// The apartment is extracted from both street lines joined by a space.
			_simpleWebBrowser.Fill("apt", CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text));
		}

        public void CreateActivation()
        {
        }

        public void OnNavigationComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        #endregion
    
        public void OnNewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
        {
            CustomerCreditCheck frmCreditCheck = new CustomerCreditCheck(ApplicationClient.Instance, _objCustomerScreen, "CRICKET");
            frmCreditCheck.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;
            frmCreditCheck.IsPopup = true;
            // Handing the new form's browser object back through ppDisp makes the browser open the
            // popup in that form rather than in a separate window. RegisterAsBrowser is set first
            // so the browser can serve as that target.
            e.ppDisp = frmCreditCheck.simpleWebBrowser1.axWebBrowser.Application;
            frmCreditCheck.Visible = true;
            // The current credit-check form is closed after the popup form is shown.
            _customerCreditCheck.Close();
        }
    }
}

/*
 * Drives a carrier web portal inside the credit-check form's embedded browser. The constructor
 * reads the portal's login page URL and credentials from the external-service settings, then
 * enables the form's fill button and shows its activation button. OnNavigationComplete types the
 * credentials into the login page. AutoFill copies personal or business customer data from the
 * customer screen into the portal's fields. CreateActivation scrapes the finished page into a
 * ServiceAgreementInfo, raises ServiceAgreementCollected and closes the form. Windows the portal
 * opens are routed into new popup CustomerCreditCheck forms, and closing one of them can close
 * this form too.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QUAVIRA.SimpleWebBrowser;
using WirelessClient;
using System.Xml;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public partial class Cingular : WirelessClient.Manage.Accounts.Carriers.ICarriers
	{
        /// <summary>
        /// Browser control that hosts the carrier portal; the login step and every AutoFill write
        /// go through it.
        /// </summary>
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
		/// <summary>
		/// Lookbehind pattern that captures the digits right after the deposit label and a dollar
		/// sign, so "...Deposit Amount:&lt;BR&gt;$150.00" yields "150"; cents are not captured.
		/// </summary>
		private const string _DepositToCarrier = @"(?<=Advance Payment/Deposit Amount:<BR>[$])(\d+)";

		/// <summary>
		/// Matches a run of digits, optionally followed by hyphens and more digits, so in "123 Main
		/// St" the leftmost match is "123", which is sent as the street number.
		/// </summary>
		private const string _AddressNumber = @"(?<=^*)(\d+-*\d*)";
		/// <summary>
		/// Two alternatives: letters onward where the text before them ends in a digit, or
		/// whitespace and the rest. For "123 Main St" the letter branch fails at "M" because a
		/// space precedes it, so the match is " Main St" from the whitespace branch; the later Trim
		/// removes the leading space.
		/// </summary>
		private const string _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";
        private const string _Apartment = @"(?<=^*)('/(\s+(Apt|Apartment|Suite|Ste|Unit|Bldg|Building|Room|Rm|#)\s*)+#?[-a-z0-9]+$/i')";

		private CustomerScreen _objCustomerScreen;
		/// <summary>
		/// Owning credit-check form; this class enables its fill button and closes it after a
		/// completed activation or when a popup reports one.
		/// </summary>
		private CustomerCreditCheck _customerCreditCheck;

        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;
        private string _loginPage;
        private string _login;
        private string _password;
        /// <summary>
        /// Becomes true only after CreateActivation has raised ServiceAgreementCollected; popup
        /// close handlers read it through IsCreateActivationFired.
        /// </summary>
        private bool _IsCreateActivationFired = false;

        /// <summary>
        /// Cleared once the login page has been filled with a non-empty login and password, so
        /// later loads of that page are left untouched.
        /// </summary>
        private Boolean CanLogin = true;

		public Cingular(SimpleWebBrowser simpleWebBrowser, WirelessClient.Manage.Accounts.CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
		{
            #region Load parameters

            // The login page value is used both to navigate and as a URL prefix test in
            // OnNavigationComplete.
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                        wscommon.ApplicationProtocol.SERVICE_CINGULAR_ONLINE, "LOGIN_PAGE");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                        wscommon.ApplicationProtocol.SERVICE_CINGULAR_ONLINE, "LOGIN");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                        wscommon.ApplicationProtocol.SERVICE_CINGULAR_ONLINE, "PASSWORD");

            #endregion

			_simpleWebBrowser = simpleWebBrowser;
			_objCustomerScreen = customerScreen;
			_customerCreditCheck = customerCreditCheck;

			_customerCreditCheck.btnFill.Enabled = true;

            // Goes through ContainerBrowserForm; this carrier shows the create-activation button,
            // while CingularII hides it.
            ContainerBrowserForm.CreateActivationVisible = true;
		}

        /// <summary>
        /// Returns true for null, for DateTime.MinValue, and for any value that is not a boxed
        /// DateTime, because the failed cast is caught instead of propagating.
        /// </summary>
        private bool IsDateEmpty(Object date)
        {
            if (date == null)
                return true;

            try
            {
                if ((DateTime)date == DateTime.MinValue)
                    return true;
            }
            catch (System.InvalidCastException)
            {
                return true;
            }

            return false;
        }

        private bool IsPhoneNumberEmpty(string phoneNumber)
        {
            // Empty means nothing but zeros and spaces remains, for example the padded
            // "0000000000" from a blank box.
            if (phoneNumber.Replace('0', ' ').Trim().Length == 0)
                return true;

            return false;
        }


		/// <summary>
		/// The personal and business branches are tested separately and use different field names
		/// for the name, tax id and street parts; if neither radio button is checked, nothing is
		/// filled.
		/// </summary>
		public void AutoFill()
		{
			if (_objCustomerScreen.rbtnPersonalAccount.Checked)
			{

				_simpleWebBrowser.Fill("customer.firstname", _objCustomerScreen.txtFirstName.Text);
				_simpleWebBrowser.Fill("customer.lastname", _objCustomerScreen.txtLastName.Text);
				_simpleWebBrowser.Fill("customer.middleInitial", _objCustomerScreen.txtMI.Text);

                string primaryPhone, secondaryPhone, billingAddress, apartment;

                // The date of birth is sent only when the picker holds a real date: two-digit day
                // and month and the year, so 5 March 1970 gives "05", "03", "1970".
                if (!IsDateEmpty(_objCustomerScreen.dtpDOB.Value))
                {
                    _simpleWebBrowser.Fill("customerDob.day", _objCustomerScreen.dtpDOB.DateTime.Date.Day.ToString().PadLeft(2, '0'));
                    _simpleWebBrowser.Fill("customerDob.month", _objCustomerScreen.dtpDOB.DateTime.Date.Month.ToString().PadLeft(2, '0'));
                    _simpleWebBrowser.Fill("customerDob.year", _objCustomerScreen.dtpDOB.DateTime.Date.Year.ToString());
                }

				_simpleWebBrowser.Fill("dlState", _objCustomerScreen.cbxDLState.Text.Trim());
				_simpleWebBrowser.Fill("maskDlNumber", _objCustomerScreen.txtDrvLicense.Text.Replace("-", ""));

				// Skipped when the SSN box uses '*' as its prompt character.
				if (_objCustomerScreen.txtSSN.PromptChar != '*')
				{
					// Dashes are removed and the value is left-padded to nine digits, then split
					// 3-2-4, so "123-45-6789" gives "123", "45", "6789".
					string SSN = _objCustomerScreen.txtSSN.Text.Replace("-", "").PadLeft(9, '0');

					_simpleWebBrowser.Fill("ssn1", SSN.Substring(0, 3));
					_simpleWebBrowser.Fill("ssn2", SSN.Substring(3, 2));
					_simpleWebBrowser.Fill("ssn3", SSN.Substring(5, 4));
				}

                // Right-padding to ten characters keeps the three Substring calls in range for
                // short input; "555123" becomes "5551230000" and fills "555", "123", "0000".
                primaryPhone = _objCustomerScreen.txtPrimaryPhone.Text.PadRight(10, '0');
                if (!IsPhoneNumberEmpty(primaryPhone))
                {
                    _simpleWebBrowser.Fill("homePhoneNumber.phoneNumberNPA", primaryPhone.Substring(0, 3));
                    _simpleWebBrowser.Fill("homePhoneNumber.phoneNumberNNX", primaryPhone.Substring(3, 3));
                    _simpleWebBrowser.Fill("homePhoneNumber.phoneNumberNNL", primaryPhone.Substring(6, 4));
                }

                secondaryPhone = _objCustomerScreen.txtWorkPhone.Text.PadRight(10, '0');
                if (!IsPhoneNumberEmpty(secondaryPhone))
                {
                    _simpleWebBrowser.Fill("businessPhoneNumber.phoneNumberNPA", secondaryPhone.Substring(0, 3));
                    _simpleWebBrowser.Fill("businessPhoneNumber.phoneNumberNNX", secondaryPhone.Substring(3, 3));
                    _simpleWebBrowser.Fill("businessPhoneNumber.phoneNumberNNL", secondaryPhone.Substring(6, 4));
                }
                _simpleWebBrowser.Fill("primaryEmail", _objCustomerScreen.txtEmail.Text);

                #region Drop Apartment from Address street

              // The street name is the _AddressStreet match from line one joined with line two, so
              // "123 Main St" and "Apt 4" give "Main St Apt 4" before the apartment is removed.
              billingAddress = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, (_objCustomerScreen.txtAddressStreet.Text)), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                // The apartment is searched over both lines together, so a unit written on either
                // line is found.
                apartment = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);
                                
                // Strips the apartment text and then any remaining apartment marker. If either
                // call throws, for example because string.Replace rejects a null or empty
                // apartment, the street name keeps the value it had at that point.
                try
                {
                    billingAddress = billingAddress.Replace(apartment, string.Empty);
                    billingAddress = CustomerCreditCheck.RemoveApartmentFromAddress(billingAddress);
                }
                catch { }
                #endregion


                // The street number comes from the first address line only.
                _simpleWebBrowser.Fill("billingAddress.streetNumber",   Utils.GetRegexPatternValue(_AddressNumber,  _objCustomerScreen.txtAddressStreet.Text));
                _simpleWebBrowser.Fill("billingAddress.streetName",     billingAddress );
                _simpleWebBrowser.Fill("billingAddress.city",           _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("billingAddress.state",          _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("billingAddress.zipCode",        _objCustomerScreen.txtAddressZip.Text);
                _simpleWebBrowser.Fill("billingAddress.apartmentNumber", apartment);              
            }

			// For business accounts, the contact name goes to the nameInfo fields and the tax id,
			// without dashes, goes to the single ssn field; the street number, street name and
			// apartment use the usaAddress field names.
			if (_objCustomerScreen.rbtnBusinessAccount.Checked)
			{
				_simpleWebBrowser.Fill("companyName",               _objCustomerScreen.txtCompanyName.Text);

				_simpleWebBrowser.Fill("nameInfo.firstName",        _objCustomerScreen.txtCFirstName.Text);
				_simpleWebBrowser.Fill("nameInfo.middleInitial",    _objCustomerScreen.txtCMI.Text);
				_simpleWebBrowser.Fill("nameInfo.lastName",         _objCustomerScreen.txtCLastName.Text);

				_simpleWebBrowser.Fill("ssn", _objCustomerScreen.txtTaxID.Text.Replace("-", ""));

                string primaryPhone = _objCustomerScreen.txtPrimaryPhone.Text.PadRight(10, '0');
                if (!IsPhoneNumberEmpty(primaryPhone))
                {
                    _simpleWebBrowser.Fill("homePhoneNumber.phoneNumberNPA", primaryPhone.Substring(0, 3));
                    _simpleWebBrowser.Fill("homePhoneNumber.phoneNumberNNX", primaryPhone.Substring(3, 3));
                    _simpleWebBrowser.Fill("homePhoneNumber.phoneNumberNNL", primaryPhone.Substring(6, 4));
                }

                string secondaryPhone = _objCustomerScreen.txtWorkPhone.Text.PadRight(10, '0');
                if (!IsPhoneNumberEmpty(secondaryPhone))
                {
                    _simpleWebBrowser.Fill("businessPhoneNumber.phoneNumberNPA", secondaryPhone.Substring(0, 3));
                    _simpleWebBrowser.Fill("businessPhoneNumber.phoneNumberNNX", secondaryPhone.Substring(3, 3));
                    _simpleWebBrowser.Fill("businessPhoneNumber.phoneNumberNNL", secondaryPhone.Substring(6, 4));
                }
                _simpleWebBrowser.Fill("primaryEmail", _objCustomerScreen.txtEmail.Text);

                #region Drop Apartment from Address street

                        // Same street-name and apartment split as the personal branch.
                        string billingAddress = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, (_objCustomerScreen.txtAddressStreet.Text)),
                                                     _objCustomerScreen.txtAddressStreet2.Text).Trim();
                        string apartment = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);

                        try
                        {
                            billingAddress = billingAddress.Replace(apartment, string.Empty);
                            billingAddress = CustomerCreditCheck.RemoveApartmentFromAddress(billingAddress);
                        }
                        catch { }
                #endregion

				_simpleWebBrowser.Fill("billingAddress.usaAddressStreetNum",    Utils.GetRegexPatternValue(_AddressNumber,  _objCustomerScreen.txtAddressStreet.Text));
				_simpleWebBrowser.Fill("billingAddress.usaAddressStreetName",   billingAddress);
				_simpleWebBrowser.Fill("billingAddress.city",                   _objCustomerScreen.txtAddressCity.Text);
				_simpleWebBrowser.Fill("billingAddress.state",                  _objCustomerScreen.cbxAddressState.Text);
				_simpleWebBrowser.Fill("billingAddress.zipCode",                _objCustomerScreen.txtAddressZip.Text);
				_simpleWebBrowser.Fill("billingAddress.usaAddressAptNum",       apartment);
			}
		}

		#region ICarriers Members


        public bool IsCreateActivationFired
        {
            // Checked by popup close handlers to decide whether the form that opened the popup
            // should close too.
            get { return _IsCreateActivationFired; }
        }

        /// <summary>
        /// Обрабатывает страницу, генерится @IF
        /// </summary>
        public void CreateActivation()
        {
            // Any failure, such as a missing "SALES TYPE" marker (IndexOf returns -1 and Remove
            // then throws) or a row with fewer than six cells, ends in the unrecognized-agreement
            // message; the event is not raised and the form stays open.
            try
            {
                #region Init parameters

                string html = ((mshtml.IHTMLDocument2)_simpleWebBrowser.axWebBrowser.Document).body.innerHTML;

                MelreVex.Wireless.Client.ServiceAgreementInfo serviceAgreementInfo = new MelreVex.Wireless.Client.ServiceAgreementInfo();
                // The deposit is read from the whole body before the HTML is trimmed down to one
                // row.
                serviceAgreementInfo.DepositToCarrier = Utils.GetRegexPatternValue(_DepositToCarrier, html);

                // Cuts the HTML to the first table row after the marker: drop everything before
                // "SALES TYPE", then everything before the next <TR>, then keep up to and
                // including the first </TR>.
                int start = html.IndexOf("SALES TYPE");

                html = html.Remove(0, start);

                start = html.IndexOf(@"<TR>");

                html = html.Remove(0, start);

                start = html.IndexOf(@"</TR>");

                // The added length is 5, the length of "</TR>", so the kept text ends with the
                // closing tag.
                html = html.Substring(0, start + String.Copy(@"</TR>").Length);

                #region Разобрать строку
                // The reader rejects the &nbsp; entity and unquoted attribute values. These
                // replacements make the row parse as XML.
                html = html.Replace("&nbsp;", " ");
                html = html.Replace("height=10", "height=\"10\"");
                html = html.Replace("class=legal", "class=\"legal\"");
                html = html.Replace("align=middle", "align=\"middle\"");
                // Reading the fragment as an element with an empty context lets the single row
                // load as a document whose root is the TR.
                XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None);
                XmlTextReader strReader = new XmlTextReader(html, XmlNodeType.Element, context);

                XmlDocument doc = new XmlDocument();
                doc.Load(strReader);
                // Cells are read by position. Cell 1 is the wireless number with brackets, dashes
                // and spaces removed, so "(555) 123-4567" becomes "5551234567". Cells 2 to 5 hold
                // product, ESN, SIM and IMEI, and cell 0 is not read.
                serviceAgreementInfo.WirelessNumber = doc.DocumentElement.ChildNodes.Item(1).InnerText.Trim().Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                serviceAgreementInfo.ProductDescription = doc.DocumentElement.ChildNodes.Item(2).InnerText.Trim();
                serviceAgreementInfo.ESN = doc.DocumentElement.ChildNodes.Item(3).InnerText.Trim();
                serviceAgreementInfo.SIM = doc.DocumentElement.ChildNodes.Item(4).InnerText.Trim();
                serviceAgreementInfo.IMEI = doc.DocumentElement.ChildNodes.Item(5).InnerText.Trim();
                #endregion

                #endregion

                #region Fire event ServiceAgreementCollected

                // Listeners receive the parsed agreement before the form closes.
                if (ServiceAgreementCollected != null)
                {
                    ServiceAgreementCollected(serviceAgreementInfo);
                }
                #endregion

                // Set after the event, so a popup close handler sees true only for an activation
                // that completed.
                _IsCreateActivationFired = true;
                _customerCreditCheck.Close();

            }

            catch
            {
                System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_SERVICEAGRRETMENT_UNRECOGNIZED));
            }
        }

        public void GotoHomePage()
        {
            // Only navigates; the credentials are written when the page finishes loading, in
            // OnNavigationComplete.
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        /// <summary>
        /// On each finished load whose URL starts with the login page, writes the stored login and
        /// password into the page's "username" and "password" inputs; nothing is submitted here.
        /// </summary>
        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            //Прошли процедуру логина
            #region Cingular login
            if (((string)e.uRL).StartsWith(_loginPage) && CanLogin)
            {
                mshtml.IHTMLDocument2 document = (mshtml.IHTMLDocument2)_simpleWebBrowser.axWebBrowser.Document;

                mshtml.IHTMLInputElement loginElement = (mshtml.IHTMLInputElement)document.all.item("username", 0);
                loginElement.value = _login;

                mshtml.IHTMLInputElement passwordElement = (mshtml.IHTMLInputElement)document.all.item("password", 0);
                passwordElement.value = _password;

                // With an empty login or password the flag stays set, so the fields are filled
                // again on the next load of the login page.
                if (_login.Length != 0 && _password.Length != 0)
                {
                    CanLogin = false;
                }

                return;
            }
            #endregion
        }

        /// <summary>
        /// Handles a window the portal opens by creating a popup credit-check form for the same
        /// customer screen. Its browser is returned through ppDisp, so the new page loads inside
        /// that form rather than in a separate browser window.
        /// </summary>
        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {          
            CustomerCreditCheck customerCreditCheckCpy = new CustomerCreditCheck(
                ApplicationClient.Instance, _objCustomerScreen, "CINGULAR POS");

            // Closing the popup may close this carrier's form as well.
            customerCreditCheckCpy.Closed += new EventHandler(popUpCustomerCreditCheck_Closed);
            customerCreditCheckCpy.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;

            customerCreditCheckCpy.IsPopup = true;

            e.ppDisp = customerCreditCheckCpy.simpleWebBrowser1.axWebBrowser.Application;
            customerCreditCheckCpy.Visible = true;
        }

        /// <summary>
        /// Closes this form only when the popup's selected carrier is a Cingular whose
        /// CreateActivation has completed; any other popup closing leaves it open.
        /// </summary>
        private void popUpCustomerCreditCheck_Closed(object sender, EventArgs e)
        {
            if (((CustomerCreditCheck)sender).SelectedCarrier is Cingular)
            {
                if (((Cingular)((CustomerCreditCheck)sender).SelectedCarrier).IsCreateActivationFired == true)
                {
                    _customerCreditCheck.Close();
                }
            }         
        }
		#endregion

        /// <summary>
        /// Alias for the owning credit-check form.
        /// </summary>
        private WirelessClient.Manage.Accounts.CustomerCreditCheck ContainerBrowserForm
        {
            get
            {
                return _customerCreditCheck;
            }
        }

    }
}

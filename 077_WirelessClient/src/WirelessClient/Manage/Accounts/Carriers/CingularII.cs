/*
 * A second login variant for the same carrier service. It reads the "_2" login page URL and
 * credentials, enables the form's fill button and hides its activation button. AutoFill copies
 * personal or business customer data into the portal's short-named fields, and
 * OnNavigationComplete fills the login fields each time the login page loads. CreateActivation
 * scrapes the agreement row the same way Cingular does, raises ServiceAgreementCollected and
 * closes the form. Portal popups open in new CustomerCreditCheck forms, and closing one can close
 * this form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QUAVIRA.SimpleWebBrowser;
using WirelessClient;
using System.Xml;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public partial class CingularII : WirelessClient.Manage.Accounts.Carriers.ICarriers
    {
        /// <summary>
        /// Browser control hosting this portal; all login and AutoFill writes go through it.
        /// </summary>
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        /// <summary>
        /// Same deposit pattern as in Cingular: only the whole dollars after the label and the
        /// dollar sign, so "$150.00" yields "150".
        /// </summary>
        private const string _DepositToCarrier = @"(?<=Advance Payment/Deposit Amount:<BR>[$])(\d+)";

        private const string _AddressNumber = @"(?<=^*)(\d+-*\d*)";
        /// <summary>
        /// For "123 Main St" the whitespace alternative matches " Main St", and the later Trim
        /// removes the leading space.
        /// </summary>
        private const string _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";

        private CustomerScreen _objCustomerScreen;
        /// <summary>
        /// Owning credit-check form; it is closed after a completed activation or when a qualifying
        /// popup closes.
        /// </summary>
        private CustomerCreditCheck _customerCreditCheck;

        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;
        private string _loginPage;
        private string _login;
        private string _password;
        /// <summary>
        /// Becomes true only after CreateActivation has raised ServiceAgreementCollected.
        /// </summary>
        private bool _IsCreateActivationFired = false;

        public CingularII(SimpleWebBrowser simpleWebBrowser, WirelessClient.Manage.Accounts.CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            #region Load parameters

            // Uses the "_2" settings of the same external service, kept separate from Cingular's
            // login values.
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                        wscommon.ApplicationProtocol.SERVICE_CINGULAR_ONLINE, "LOGIN_PAGE_2");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                        wscommon.ApplicationProtocol.SERVICE_CINGULAR_ONLINE, "LOGIN_2");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                        wscommon.ApplicationProtocol.SERVICE_CINGULAR_ONLINE, "PASSWORD_2");

            #endregion

            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;

            _customerCreditCheck.btnFill.Enabled = true;
            // Hides the create-activation button on the owning form, whereas Cingular shows it.
            ContainerBrowserForm.CreateActivationVisible = false;
        }
        
        #region ICarriers Members

        public void GotoHomePage()
        {
            // Only navigates; the credentials are filled when the page finishes loading.
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        /// <summary>
        /// Unlike Cingular, the date of birth goes out month first with no emptiness check, and
        /// both phone numbers are always sent, so a blank phone box is sent as "000", "000",
        /// "0000". Business and personal branches are tested separately.
        /// </summary>
        public void AutoFill()
        {
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {

                _simpleWebBrowser.Fill("fname", _objCustomerScreen.txtFirstName.Text);
                _simpleWebBrowser.Fill("mname", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.Fill("lname", _objCustomerScreen.txtLastName.Text);

                // Whatever date the picker reports is written, as two-digit month and day and then
                // the year, so 5 March 1970 gives "03", "05", "1970".
                _simpleWebBrowser.Fill("birthDate1", _objCustomerScreen.dtpDOB.DateTime.Date.Month.ToString().PadLeft(2, '0'));
                _simpleWebBrowser.Fill("birthDate2", _objCustomerScreen.dtpDOB.DateTime.Date.Day.ToString().PadLeft(2, '0'));
                _simpleWebBrowser.Fill("birthDate3", _objCustomerScreen.dtpDOB.DateTime.Date.Year.ToString());

                _simpleWebBrowser.Fill("drivrLicnsState", _objCustomerScreen.cbxDLState.Text.Trim());
                _simpleWebBrowser.Fill("drivrLicnsNo", _objCustomerScreen.txtDrvLicense.Text.Replace("-", ""));

                // Skipped when the SSN box uses '*' as its prompt character.
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                {
                    // Dashes are removed, the value is left-padded to nine digits and split 3-2-4,
                    // so "123-45-6789" gives "123", "45", "6789".
                    string SSN = _objCustomerScreen.txtSSN.Text.Replace("-", "").PadLeft(9, '0');

                    _simpleWebBrowser.Fill("cssn1", SSN.Substring(0, 3));
                    _simpleWebBrowser.Fill("cssn2", SSN.Substring(3, 2));
                    _simpleWebBrowser.Fill("cssn3", SSN.Substring(5, 4));
                }

                // Padding to ten characters keeps the Substring calls in range; "555123" is sent
                // as "555", "123", "0000".
                string primaryPhone = _objCustomerScreen.txtPrimaryPhone.Text.PadRight(10, '0');
                _simpleWebBrowser.Fill("hph1", primaryPhone.Substring(0, 3));
                _simpleWebBrowser.Fill("hph2", primaryPhone.Substring(3, 3));
                _simpleWebBrowser.Fill("hph3", primaryPhone.Substring(6, 4));

                string secondaryPhone = _objCustomerScreen.txtWorkPhone.Text.PadRight(10, '0');
                _simpleWebBrowser.Fill("bph1", secondaryPhone.Substring(0, 3));
                _simpleWebBrowser.Fill("bph2", secondaryPhone.Substring(3, 3));
                _simpleWebBrowser.Fill("bph3", secondaryPhone.Substring(6, 4));

                _simpleWebBrowser.Fill("email", _objCustomerScreen.txtEmail.Text);

                #region Drop Apartment from Address street

                        // The street name is the _AddressStreet match from line one plus line two,
                        // and no separate street number is sent to this portal.
                        string billingAddress = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, (_objCustomerScreen.txtAddressStreet.Text)), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                        string apartment = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);

                        // If Replace throws, for example on a null or empty apartment, the street
                        // name keeps its joined value.
                        try
                        {
                            billingAddress = billingAddress.Replace(apartment, string.Empty);
                            billingAddress = CustomerCreditCheck.RemoveApartmentFromAddress(billingAddress);
                        }
                        catch { }

                        _simpleWebBrowser.Fill("BillingSTStreetName", billingAddress);
                        _simpleWebBrowser.Fill("BillingSTAptNo", apartment);
                #endregion


                _simpleWebBrowser.Fill("BillingSTCity",    _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("BillingSTState",   _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("BillingSTZip",     _objCustomerScreen.txtAddressZip.Text);
                
            }

            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                // Business accounts reuse the fname/mname/lname fields for the contact person and
                // send the tax id without dashes to taxID.
                _simpleWebBrowser.Fill("bname", _objCustomerScreen.txtCompanyName.Text);

                _simpleWebBrowser.Fill("fname", _objCustomerScreen.txtCFirstName.Text);
                _simpleWebBrowser.Fill("mname", _objCustomerScreen.txtCMI.Text);
                _simpleWebBrowser.Fill("lname", _objCustomerScreen.txtCLastName.Text);

                _simpleWebBrowser.Fill("taxID", _objCustomerScreen.txtTaxID.Text.Replace("-", ""));

                string primaryPhone = _objCustomerScreen.txtPrimaryPhone.Text.PadRight(10, '0');
                _simpleWebBrowser.Fill("hph1", primaryPhone.Substring(0, 3));
                _simpleWebBrowser.Fill("hph2", primaryPhone.Substring(3, 3));
                _simpleWebBrowser.Fill("hph3", primaryPhone.Substring(6, 4));

                string secondaryPhone = _objCustomerScreen.txtWorkPhone.Text.PadRight(10, '0');
                _simpleWebBrowser.Fill("bph1", secondaryPhone.Substring(0, 3));
                _simpleWebBrowser.Fill("bph2", secondaryPhone.Substring(3, 3));
                _simpleWebBrowser.Fill("bph3", secondaryPhone.Substring(6, 4));

                _simpleWebBrowser.Fill("email", _objCustomerScreen.txtEmail.Text);

                #region Drop Apartment from Address street

                        string billingAddress = string.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, (_objCustomerScreen.txtAddressStreet.Text)),
                                                     _objCustomerScreen.txtAddressStreet2.Text).Trim();
                        string apartment = CustomerCreditCheck.GetApartmentFromAddress(_objCustomerScreen.txtAddressStreet.Text + " " + _objCustomerScreen.txtAddressStreet2.Text);

                        try
                        {
                            billingAddress = billingAddress.Replace(apartment, string.Empty);
                            billingAddress = CustomerCreditCheck.RemoveApartmentFromAddress(billingAddress);
                        }
                        catch { }

                        _simpleWebBrowser.Fill("BillingSTStreetName", billingAddress);
                        _simpleWebBrowser.Fill("BillingSTAptNo", apartment);
                #endregion

                _simpleWebBrowser.Fill("BillingSTCity", _objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.Fill("BillingSTState", _objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.Fill("BillingSTZip", _objCustomerScreen.txtAddressZip.Text);

            }
        }

        public bool IsCreateActivationFired
        {
            // Read by popup close handlers to decide whether the opening form should close.
            get { return _IsCreateActivationFired; }
        }

        public void CreateActivation()
        {

            // A missing "SALES TYPE" marker or a row with fewer than six cells throws and shows
            // the unrecognized-agreement message; the event is not raised and the form stays open.
            try
            {
                #region Init parameters

                string html = ((mshtml.IHTMLDocument2)_simpleWebBrowser.axWebBrowser.Document).body.innerHTML;

                MelreVex.Wireless.Client.ServiceAgreementInfo serviceAgreementInfo = new MelreVex.Wireless.Client.ServiceAgreementInfo();
                // The deposit is read from the whole body before it is trimmed.
                serviceAgreementInfo.DepositToCarrier = Utils.GetRegexPatternValue(_DepositToCarrier, html);

                // Keeps only the first table row after "SALES TYPE", ending with its closing </TR>
                // (length 5).
                int start = html.IndexOf("SALES TYPE");

                html = html.Remove(0, start);

                start = html.IndexOf(@"<TR>");

                html = html.Remove(0, start);

                start = html.IndexOf(@"</TR>");

                html = html.Substring(0, start + String.Copy(@"</TR>").Length);

                #region Разобрать строку
                // Quotes the known unquoted attributes and replaces &nbsp; so the row loads as
                // XML.
                html = html.Replace("&nbsp;", " ");
                html = html.Replace("height=10", "height=\"10\"");
                html = html.Replace("class=legal", "class=\"legal\"");
                html = html.Replace("align=middle", "align=\"middle\"");
                XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None);
                // Parsing as an element fragment makes the TR the root, so its cells become the
                // root's child nodes.
                XmlTextReader strReader = new XmlTextReader(html, XmlNodeType.Element, context);

                XmlDocument doc = new XmlDocument();
                doc.Load(strReader);
                // Positional cells: 1 is the wireless number with brackets, dashes and spaces
                // removed, so "(555) 123-4567" becomes "5551234567"; 2 to 5 are product, ESN, SIM
                // and IMEI.
                serviceAgreementInfo.WirelessNumber = doc.DocumentElement.ChildNodes.Item(1).InnerText.Trim().Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                serviceAgreementInfo.ProductDescription = doc.DocumentElement.ChildNodes.Item(2).InnerText.Trim();
                serviceAgreementInfo.ESN = doc.DocumentElement.ChildNodes.Item(3).InnerText.Trim();
                serviceAgreementInfo.SIM = doc.DocumentElement.ChildNodes.Item(4).InnerText.Trim();
                serviceAgreementInfo.IMEI = doc.DocumentElement.ChildNodes.Item(5).InnerText.Trim();
                #endregion

                #endregion

                #region Fire event ServiceAgreementCollected

                if (ServiceAgreementCollected != null)
                {
                    // Listeners get the agreement before this form closes.
                    ServiceAgreementCollected(serviceAgreementInfo);
                }
                #endregion

                // Set after the event, so close handlers see true only after a completed
                // activation.
                _IsCreateActivationFired = true;
                _customerCreditCheck.Close();
            }

            catch
            {
                System.Windows.Forms.MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_SERVICEAGRRETMENT_UNRECOGNIZED));
            }
        }
        /// <summary>
        /// Fills "userName" and "userPwd" on every load whose URL starts with the login page; there
        /// is no one-time guard like Cingular's, and nothing is submitted.
        /// </summary>
        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {

            if (((string)e.uRL).StartsWith(_loginPage))
            {
                _simpleWebBrowser.Fill("userName", _login);
                _simpleWebBrowser.Fill("userPwd", _password);
            }
        }

        /// <summary>
        /// Each portal popup gets its own credit-check form, whose browser is handed back through
        /// ppDisp so the page opens inside that form.
        /// </summary>
        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
            CustomerCreditCheck customerCreditCheckCpy = new CustomerCreditCheck(
                 ApplicationClient.Instance, _objCustomerScreen, "CINGULAR POS - II");

            customerCreditCheckCpy.Closed += new EventHandler(popUpCustomerCreditCheck_Closed);
            customerCreditCheckCpy.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;

            customerCreditCheckCpy.IsPopup = true;

            e.ppDisp = customerCreditCheckCpy.simpleWebBrowser1.axWebBrowser.Application;
            customerCreditCheckCpy.Visible = true;
        }

        /// <summary>
        /// The test is against type Cingular: this form closes only when the popup's selected
        /// carrier is a Cingular whose CreateActivation has completed.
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

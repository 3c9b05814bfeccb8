/*
 * Drives a carrier's web portal inside a SimpleWebBrowser. The constructor loads page URLs, two
 * credential pairs, a service ZIP and a PIN from the external-service settings.
 * OnNavigationComplete then fills the login and home forms as each document finishes loading,
 * choosing the form by URL prefix. AutoFill copies customer data from CustomerScreen into the
 * portal's application form. CreateActivation scrapes the final page into a ServiceAgreementInfo,
 * raises ServiceAgreementCollected and closes the credit-check window. OnNewWindow2 sends pop-ups
 * into a new CustomerCreditCheck, and that pop-up's closing can close this window too.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using mshtml;
using AxSHDocVw;
using MelreVex.Wireless.Client;
using QUAVIRA.SimpleWebBrowser;
using WW;
using System.Runtime.Remoting;

namespace WirelessClient.Manage.Accounts.Carriers
{
    /// <summary>
    /// Each instance is bound to the one browser, customer screen and credit-check window passed to
    /// its constructor; every method reads or writes that browser's current document.
    /// </summary>
    public class Nextel : ICarriers
    {
        /// <summary>
        /// The browser whose document all the form filling and scraping acts on, together with the
        /// screen the customer data comes from and the window this class closes when activation
        /// finishes.
        /// </summary>
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        CustomerScreen _objCustomerScreen;
        CustomerCreditCheck _customerCreditCheck;
        //Login Nextel pages
        String _firstLoginPage;
        String _secondLoginPage;

        //Home Nextel Pages
        String _firstHomePage;
        String _secondHomePage;

        /// <summary>
        /// The first pair is typed into the frames of the first login page, and the _2 pair into
        /// the second login page.
        /// </summary>
        String _login;
        String _login_2;
        String _password;
        String _password_2;
        String _zipCode;
        String _pinCode;
        /// <summary>
        /// Matches a run of digits, optionally joined by hyphens to more digits, so "12-4 Main St"
        /// yields "12-4" for the house-number field.
        /// </summary>
        const String _AddressNumber = @"(?<=^*)(\d+-*\d*)";
        /// <summary>
        /// Has two alternatives: text starting with a letter right after a digit, or everything
        /// from the first whitespace run on. For "12 Main St" the second one gives " Main St", and
        /// AutoFill's Format and Trim remove the spaces.
        /// </summary>
        const String _AddressStreet = @"(?<=^.+\d+)([a-zA-Z].+)|(\s+.*)";
        /// <summary>
        /// These scraping patterns expect the exact markup the browser reports, including uppercase
        /// tags, class names and CRLF line breaks. If any of that differs, the value is not found.
        /// </summary>
        const String _AccountNumber = @"(?<=Account Number </A></TD>\r\n<TD class=detailsTableText>)(\d+)";
        /// <summary>
        /// Captures an order ID made of four characters, "-O-", then seven characters.
        /// </summary>
        const String _ApplicationID = @"(?<=Order ID</TD>\r\n<TD class=detailsTableText>)(....-O-.......)";
        const String _DepositAmount = @"(?<=Service Deposit</B></TD>\r\n<TD class=fieldTextNumeric></TD>\r\n<TD class=fieldTextNumeric>[$])(.*)(?=</TD></TR>\r\n<TR>\r\n<TD colSpan=3></TD></TR>\r\n<TR>\r\n<TD class=fieldTitle noWrap><B>Total)";
        /// <summary>
        /// Captures the digits in the table cell that follows the hidden 0_alias input.
        /// </summary>
        const String _PhoneNumber = "(?<=<INPUT type=hidden value=(.*) name=0_alias>(.*)</TD>\r\n<TD class=fieldText noWrap>(.*))(\\d+)";

        /// <summary>
        /// Raised once per successful CreateActivation with the scraped agreement; nothing is
        /// raised when no handler is attached.
        /// </summary>
        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;
        /// <summary>
        /// Becomes true only after the agreement has been scraped and handed to listeners. It is
        /// never reset, and the pop-up close handler reads it.
        /// </summary>
        private Boolean _IsCreateActivationFired = false;
        
        #region Constructor
        /// <summary>
        /// Reads every setting before storing the arguments, and enables the Fill button so
        /// AutoFill can be triggered straight away.
        /// </summary>
        public Nextel(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _firstLoginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "LOGIN_PAGE");
            _secondLoginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "LOGIN_PAGE_2");
            _firstHomePage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "HOME_PAGE"); 
            _secondHomePage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "HOME_PAGE_2");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "LOGIN");
            _login_2 = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "LOGIN_2");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "PASSWORD");
            _password_2 = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "PASSWORD_2");
            _zipCode = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "SERVICE_ZIP_CODE");
            _pinCode = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_NEXTEL, "CREDIT_PIN_CODE");

            // Starts both login flows in the "may fill" state, and the first-login page in its
            // first-pass state.
            isFistTime = true;
            fCanLogin = true;
            fCanLogin2 = true;

            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;

            _customerCreditCheck.btnFill.Enabled = true;
        }
        #endregion
        /// <summary>
        /// Does nothing; credentials are entered by OnNavigationComplete when the login pages
        /// finish loading.
        /// </summary>
        public void Login()
        {
        }
        /// <summary>
        /// Writes into named inputs of the loaded form. A missing element makes the cast or member
        /// access throw, and nothing here catches it.
        /// </summary>
        public void AutoFill()
        {
            // The personal and business branches are separate ifs; when neither radio button is
            // checked, nothing is filled.
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                IHTMLDocument2 mshtml_dom = (IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document;

                ((IHTMLElement)mshtml_dom.all.item("last", 0)).innerText = _objCustomerScreen.txtLastName.Text;
                ((IHTMLElement)mshtml_dom.all.item("first", 0)).innerText = _objCustomerScreen.txtFirstName.Text;
                ((IHTMLElement)mshtml_dom.all.item("number", 0)).innerText = Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text);
                ((IHTMLElement)mshtml_dom.all.item("streetName", 0)).innerText = String.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                ((IHTMLElement)mshtml_dom.all.item("zipCode", 0)).innerText = _objCustomerScreen.txtAddressZip.Text;
                // The SSN is copied only when the masked box's PromptChar is not '*'; otherwise
                // the page's ssn field is left untouched.
                if(_objCustomerScreen.txtSSN.PromptChar !='*') 
                    ((IHTMLElement)mshtml_dom.all.item("ssn", 0)).innerText = _objCustomerScreen.txtSSN.Text;
                ((IHTMLElement)mshtml_dom.all.item("homeNumber", 0)).innerText = _objCustomerScreen.txtPrimaryPhone.Text ;
                ((IHTMLElement)mshtml_dom.all.item("contactFirst", 0)).innerText = _objCustomerScreen.txtFirstName.Text;
                ((IHTMLElement)mshtml_dom.all.item("contactLast", 0)).innerText = _objCustomerScreen.txtLastName.Text;
                ((IHTMLElement)mshtml_dom.all.item("contactPhone", 0)).innerText = _objCustomerScreen.txtPrimaryPhone.Text;
                ((IHTMLElement)mshtml_dom.all.item("communicationMethodValue", 0)).innerText = _objCustomerScreen.txtEmail.Text;
                ((IHTMLSelectElement)mshtml_dom.all.item("prefLangInd", 0)).value = "ENG";
                // Takes this path only when the primaryID select has an onchange handler attached,
                // that is, when its value is not DBNull.
                if (((IHTMLSelectElement)mshtml_dom.all.item("primaryID", 0)).onchange != DBNull.Value)
                {
                    IHTMLSelectElement pID = (IHTMLSelectElement)mshtml_dom.all.item("primaryID", 0);

                    // the change event fires only when the user switches from an item to another,
                    // so select the driver's license and fire the event explicitly.
                    pID.value = "USDL";
                    // Gets the owning document as IHTMLDocument4 so it can create an event object,
                    // which FireEvent passes to the page's onchange handler.
                    IHTMLDocument4 doc = (pID as IHTMLElement).document as IHTMLDocument4;
                    object varEmpty = null;
                    object evt = doc.CreateEventObject(ref varEmpty);
                    ((DispHTMLSelectElement)(pID as HTMLSelectElement)).FireEvent("onchange", ref evt);
                }

                // Re-reads the select after the change event. The license state and number are
                // filled only if USDL is still selected.
                if (((IHTMLSelectElement)mshtml_dom.all.item("primaryID", 0)).value == "USDL")
                {
                    ((IHTMLSelectElement)mshtml_dom.all.item("primaryIDFirstState", 0)).value = _objCustomerScreen.cbxDLState.Text;
                    ((IHTMLElement)mshtml_dom.all.item("primaryIDSecond", 0)).innerText = _objCustomerScreen.txtDrvLicense.Text;
                }
            }

            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                
                // For businesses, the company name goes into the "last" field and the phone into
                // workNumber. The contact comes from the separate txtC fields, and no SSN or ID
                // document is set.
                IHTMLDocument2 mshtml_dom = (IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document;
                ((IHTMLElement)mshtml_dom.all.item("last", 0)).innerText = _objCustomerScreen.txtCompanyName.Text;
                ((IHTMLElement)mshtml_dom.all.item("number", 0)).innerText = Utils.GetRegexPatternValue(_AddressNumber, _objCustomerScreen.txtAddressStreet.Text);
                ((IHTMLElement)mshtml_dom.all.item("streetName", 0)).innerText = String.Format("{0} {1}", Utils.GetRegexPatternValue(_AddressStreet, _objCustomerScreen.txtAddressStreet.Text), _objCustomerScreen.txtAddressStreet2.Text).Trim();
                ((IHTMLElement)mshtml_dom.all.item("zipCode", 0)).innerText = _objCustomerScreen.txtAddressZip.Text;
                ((IHTMLElement)mshtml_dom.all.item("taxId", 0)).innerText = _objCustomerScreen.txtTaxID.Text;
                ((IHTMLElement)mshtml_dom.all.item("workNumber", 0)).innerText = _objCustomerScreen.txtPrimaryPhone.Text;
                ((IHTMLSelectElement)mshtml_dom.all.item("prefLangInd", 0)).value = "ENG";
                ((IHTMLElement)mshtml_dom.all.item("contactFirst", 0)).innerText = _objCustomerScreen.txtCFirstName.Text;
                ((IHTMLElement)mshtml_dom.all.item("contactLast", 0)).innerText = _objCustomerScreen.txtCLastName.Text;
                ((IHTMLElement)mshtml_dom.all.item("contactPhone", 0)).innerText = _objCustomerScreen.txtPrimaryPhone.Text;
                ((IHTMLElement)mshtml_dom.all.item("communicationMethodValue", 0)).innerText = _objCustomerScreen.txtEmail.Text;

            }
        }

        /// <summary>
        /// Lets the parent window's pop-up close handler tell whether this pop-up finished an
        /// activation.
        /// </summary>
        public bool IsCreateActivationFired
        {
            get
            {
                return _IsCreateActivationFired;
            }
        }

        /// <summary>
        /// Scrapes the current page once the order is complete. Any failure along the way is logged
        /// and shown, no event is raised, and the window stays open.
        /// </summary>
        public void CreateActivation()
        {
            try
            {

                // The body HTML is read once and shared by all the regex lookups below; ESN and
                // SIM are read from live input elements instead.
                String innerHTML = ((IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document).body.innerHTML;
                ServiceAgreementInfo serviceAgreement;

                serviceAgreement = new ServiceAgreementInfo();

                serviceAgreement.AccountNumber = Utils.GetRegexPatternValue(_AccountNumber, innerHTML);
                serviceAgreement.ApplicationID = Utils.GetRegexPatternValue(_ApplicationID, innerHTML);
                serviceAgreement.DepositToCarrier = Utils.GetRegexPatternValue(_DepositAmount, innerHTML);
                // Reading the 0_msn and 0_serialNum inputs throws if they are missing, which sends
                // control to the catch block.
                serviceAgreement.ESN = ((IHTMLInputElement)((IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document).all.item("0_msn", 0)).value;
                serviceAgreement.SIM = ((IHTMLInputElement)((IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document).all.item("0_serialNum", 0)).value;

                serviceAgreement.WirelessNumber = Utils.GetRegexPatternValue(_PhoneNumber, innerHTML);

                if (ServiceAgreementCollected != null)
                {
                    ServiceAgreementCollected(serviceAgreement);
                }

                // The flag is set before Close, so the Closed handler of the parent instance sees
                // a completed activation when this window closes.
                _IsCreateActivationFired = true;
                _customerCreditCheck.Close();
            }
            catch (Exception ex)
            {
                // On error the flag stays false, so a parent window waiting on this pop-up is not
                // closed.
                ApplicationClient.WriteExceptionToLog(ex);
                MessageBox.Show(ResManager.GetString(ResourceMessage.AGREEMENT_ERROR));
            }
        }

        /// <summary>
        /// Navigates to the first login page; OnNavigationComplete then takes over and fills the
        /// login frames.
        /// </summary>
        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_firstLoginPage);
        }

        /// <summary>
        /// Login-flow state kept across DocumentComplete events. fCanLogin and fCanLogin2 stop
        /// refilling once the credentials were entered, and isFistTime makes the first-page fill
        /// happen twice.
        /// </summary>
        private Boolean userDone = false;
        private Boolean passDone = false;
        private Boolean isFistTime = true;
        private Boolean fCanLogin;
        private Boolean fCanLogin2;
        /// <summary>
        /// The three URL checks are independent ifs, so a URL starting with more than one
        /// configured prefix runs each matching block in the order shown.
        /// </summary>
        public void OnNavigationComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            // On the second home page, the configured ZIP and PIN are filled in and the Fill
            // button is re-enabled; if an element is missing, the error is swallowed.
            if (((String)e.uRL).StartsWith(_secondHomePage))
            {
                try
                {
                    IHTMLDocument2 mshtml_dom = (IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document;
                    ((IHTMLElement)mshtml_dom.all.item("serviceZipCode",0)).innerText = _zipCode;
                    ((IHTMLElement)mshtml_dom.all.item("pin",0)).innerText = _pinCode;
                    _customerCreditCheck.btnFill.Enabled = true;

                }
                catch{}
            }

            if (((String)e.uRL).StartsWith(_secondLoginPage))
            {
                try
                {
                    if (fCanLogin2)
                    {
                        IHTMLDocument2 htmlDocument = (IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document;
                        ((IHTMLInputElement)htmlDocument.all.item("username",0)).value = _login_2;
                        ((IHTMLInputElement)htmlDocument.all.item("password", 0)).value = _password_2;
                        // The flag is cleared only when both values are non-empty. With an empty
                        // setting the page is refilled on every load.
                        if (_login_2.Length > 0 && _password_2.Length > 0)
                        {
                            fCanLogin2 = false;
                        }
                    }
                }
                catch { }
            }

            if (((String)e.uRL).StartsWith(_firstLoginPage))
            {
                IHTMLDocument2 htmlDocument = (IHTMLDocument2)((AxSHDocVw.AxWebBrowser)this._simpleWebBrowser.axWebBrowser).Document;
                // The first login page is a frameset, so the credentials go into the USER and
                // PASSWORD inputs of whichever frame document has them.
                IHTMLElementCollection htmlElementCollection = (IHTMLElementCollection)htmlDocument.all.tags("FRAME");

                foreach (IHTMLElement iFrame in htmlElementCollection)
                {
                    try
                    {
                        // A frame without those inputs throws; the catch resets userDone and
                        // passDone and moves on to the next frame.
                        IHTMLDocument2 iHtmldoc = ((DispHTMLFrameElement)iFrame).contentWindow.document;
                        if (iHtmldoc != null && this.fCanLogin)  
                         {

                            ((IHTMLInputElement)iHtmldoc.all.item("USER", 0)).value = _login;
                            userDone = true;

                            ((IHTMLInputElement)iHtmldoc.all.item("PASSWORD", 0)).value = _password;
                            passDone = true;

                            // Both flags were just set, so this check passes whenever both
                            // assignments above succeed.
                            if (userDone == true && passDone == true)
                            {
                                // isFistTime alternates on each successful fill. The first fill
                                // sets it false and skips ahead; the second fill, in another frame
                                // or on a later load, sets it back and stops further filling if
                                // both credentials are non-empty.
                                if (isFistTime)
                                {
                                    isFistTime = false;
                                    continue;
                                }
                                else
                                {
                                    isFistTime = true;
                                    if (_login.Length > 0 && _password.Length > 0)
                                    {
                                        this.fCanLogin = false;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception) { userDone = false; passDone = false; }
                }
            }
        }

        /// <summary>
        /// Lets the page's pop-ups open inside a new CustomerCreditCheck window that shows the
        /// create-activation control, instead of a separate browser.
        /// </summary>
        public void OnNewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
            CustomerCreditCheck popUpCustomerCreditCheck = new CustomerCreditCheck(ApplicationClient.Instance, _objCustomerScreen, "NEXTEL");
            popUpCustomerCreditCheck.Closed += popUpCustomerCreditCheck_Closed;
            popUpCustomerCreditCheck.CreateActivationVisible = true;
            popUpCustomerCreditCheck.IsPopup = true;

            popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;
            // Returning the pop-up's browser through ppDisp makes the new window's navigation load
            // in that browser, which was registered as a browser just above.
            e.ppDisp = popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.Application;

            popUpCustomerCreditCheck.Visible = true;
        }
        /// <summary>
        /// Reloads the current page with REFRESH_NORMAL, passed by reference as Refresh2 requires.
        /// </summary>
        public void Refresh()
        {
            object rlurl = (int)SHDocVw.RefreshConstants.REFRESH_NORMAL;
            _simpleWebBrowser.axWebBrowser.Refresh2(ref rlurl);
        }

        #region private Events

        //This function is for popUp
        void popUpCustomerCreditCheck_Closed(object sender, EventArgs e)
        {
            // Closes this window only when the closed pop-up used this carrier class and its
            // CreateActivation succeeded; otherwise the main window stays open.
            if (((CustomerCreditCheck)sender).SelectedCarrier is Nextel)
            {
                if (((Nextel)((CustomerCreditCheck)sender).SelectedCarrier).IsCreateActivationFired)
                {
                    this._customerCreditCheck.Close();
                }
            }
        }
        #endregion
    }
}

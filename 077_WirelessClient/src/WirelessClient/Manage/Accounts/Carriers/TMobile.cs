/*
 * Fills customer data into the carrier's loaded form, scrapes the activation result page into a
 * ServiceAgreementInfo and hands that record back through the ServiceAgreementCollected event.
 * CreateActivation reads the page HTML with regular expressions, asks the user to confirm, stores
 * the record in saInfoSaved and sends a select request for ww_DBInfo with OnIsUsedCNCG as the
 * callback. That callback adjusts the SIM using the IsUseCNCGFormat flag, raises the event and
 * closes the credit check form. TryResponse decides whether a server reply counts as success.
 * Pop-up windows from the page open in a new credit check form, and closing one whose carrier set
 * the activation flag also closes this form.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AxSHDocVw;
using MelreVex.Wireless.Client;
using WW.Common.Data;
using QUAVIRA.SimpleWebBrowser;
using wscommon;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public class TMobile : ICarriers
    {
        private QUAVIRA.SimpleWebBrowser.SimpleWebBrowser _simpleWebBrowser;
        #region private fields

        private CustomerScreen _objCustomerScreen;
        private CustomerCreditCheck _customerCreditCheck;
        private string _loginPage;
        private string _login;
        private string _password;
        private string _ssn;
        /// <summary>
        /// Patterns applied to the page body HTML; the lookbehind and lookahead parts only give
        /// context, so the captured text excludes the markup, e.g. "SIM: 12345" yields "12345". The
        /// phone and customer ID patterns share the same cell prefix, the ID one taking digits
        /// only.
        /// </summary>
        private const string _customerPhone = @"(?<=<TD class=clear align=middle>)(.*)(?=</TD>)";
        private const string _simNumber = @"(?<=SIM:\s*)(\d+)";
        private const string _imeiNumber = @"(?<=IMEI:\s*)(\d+)";
        private const string _depositAmount = @"(?<=<BR><BR>Deposit Amount: [$])(.*)(?=<BR>Amount Paid:)";
        private const string _customerID = @"(?<=<TD class=clear align=middle>)(\d+)";

        /// <summary>
        /// Record built by CreateActivation and finished by OnIsUsedCNCG; it is assigned before the
        /// request is sent, because the callback reads it without a null check.
        /// </summary>
        private ServiceAgreementInfo saInfoSaved;

// ReSharper disable once InconsistentNaming
        protected WirelessDataSet dataset_internal = null;
        private bool CanLogin;
        /// <summary>
        /// Set when the user answers No to the activation confirmation; another instance's pop-up
        /// Closed handler reads it through IsCreateActivationFired.
        /// </summary>
        private bool _IsCreateActivationFired;

        /// <summary>
        /// Matches the signature of OnIsUsedCNCG, which is wrapped in it as the callback given to
        /// SendRequest.
        /// </summary>
        protected delegate void onResponseFunctionPointer(string message);
        public event ServiceAgreementCollectedHandler ServiceAgreementCollected;


        #endregion

        #region constructors

        public TMobile(SimpleWebBrowser simpleWebBrowser, CustomerScreen customerScreen, CustomerCreditCheck customerCreditCheck)
        {
            _loginPage = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_TMOBILE, "LOGIN_PAGE");
            _login = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_TMOBILE, "LOGIN");
            _password = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_TMOBILE, "PASSWORD");
            _ssn = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_TMOBILE, "SSN");
            CanLogin = true;

            _simpleWebBrowser = simpleWebBrowser;
            _objCustomerScreen = customerScreen;
            _customerCreditCheck = customerCreditCheck;
            _customerCreditCheck.btnFill.Enabled = true;
            // Shows the create activation control, since CreateActivation has a body for this
            // carrier.
            _customerCreditCheck.CreateActivationVisible = true;
        }

        #endregion

        #region public methods

        public void GotoHomePage()
        {
            _simpleWebBrowser.GoToURL(_loginPage);
        }

        public void AutoFill()
        {
            if (_objCustomerScreen.rbtnPersonalAccount.Checked)
            {
                _simpleWebBrowser.FillFirstName(_objCustomerScreen.txtFirstName.Text);
                _simpleWebBrowser.FillLastName(_objCustomerScreen.txtLastName.Text);
                _simpleWebBrowser.FillAddressCity(_objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.FillState(_objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.FillZipCode(_objCustomerScreen.txtAddressZip.Text);
                // The SSN is sent only when the masked box's prompt character is not '*'; SSN and
                // licence number both lose their dashes.
                if (_objCustomerScreen.txtSSN.PromptChar != '*')
                {
                        _simpleWebBrowser.Fill("ssn", _objCustomerScreen.txtSSN.Text.Replace("-", ""));
                }
                _simpleWebBrowser.Fill("id", _objCustomerScreen.txtDrvLicense.Text.Replace("-", ""));
                _simpleWebBrowser.Fill("idIssued", _objCustomerScreen.cbxDLState.Text);
                _simpleWebBrowser.Fill("midInit", _objCustomerScreen.txtMI.Text);
                _simpleWebBrowser.FillEmail(_objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.FillAddressStreetOne(_objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.FillAddressStreetTwo(_objCustomerScreen.txtAddressStreet2.Text);
                // This guard tests the Value's text length rather than DBNull; DBNull converts to
                // an empty string, so an unset date also skips the block. Padding gives "03071985"
                // for 7 March 1985.
                if (_objCustomerScreen.dtpDOB.Value != null && _objCustomerScreen.dtpDOB.Value.ToString().Length > 0)
                {
                    _simpleWebBrowser.Fill("birthDate", _objCustomerScreen.dtpDOB.DateTime.Date.Month.ToString().PadLeft(2, '0')
                        + _objCustomerScreen.dtpDOB.DateTime.Date.Day.ToString().PadLeft(2, '0')
                        + _objCustomerScreen.dtpDOB.DateTime.Date.Year.ToString());
                }
             
                _simpleWebBrowser.Fill("homePhone", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("workPhone", _objCustomerScreen.txtWorkPhone.Text);
                _simpleWebBrowser.Fill("customerEmailId", _objCustomerScreen.txtEmail.Text);
            }

            if (_objCustomerScreen.rbtnBusinessAccount.Checked)
            {
                _simpleWebBrowser.FillFirstName(_objCustomerScreen.txtCFirstName.Text);
                _simpleWebBrowser.FillLastName(_objCustomerScreen.txtCLastName.Text);
                _simpleWebBrowser.Fill("company", _objCustomerScreen.txtCompanyName.Text);
                _simpleWebBrowser.FillAddressCity(_objCustomerScreen.txtAddressCity.Text);
                _simpleWebBrowser.FillState(_objCustomerScreen.cbxAddressState.Text);
                _simpleWebBrowser.FillZipCode(_objCustomerScreen.txtAddressZip.Text);
                // The tax ID loses its dashes, so "12-3456789" is sent as "123456789".
                _simpleWebBrowser.Fill("fein", _objCustomerScreen.txtTaxID.Text.Replace("-", ""));
                _simpleWebBrowser.Fill("midInit", _objCustomerScreen.txtCMI.Text);
                _simpleWebBrowser.Fill("customerEmailId", _objCustomerScreen.txtEmail.Text);
                _simpleWebBrowser.FillAddressStreetOne(_objCustomerScreen.txtAddressStreet.Text);
                _simpleWebBrowser.FillAddressStreetTwo(_objCustomerScreen.txtAddressStreet2.Text);
                _simpleWebBrowser.Fill("workPhone", _objCustomerScreen.txtPrimaryPhone.Text);
                _simpleWebBrowser.Fill("fax", _objCustomerScreen.txtFax.Text);
            }

        }

        public void CreateActivation()
        {
            try
            {
                // The whole rendered body HTML is scraped; any exception here or below, including
                // a failed cast of the document, reaches the catch and shows the unexpected-error
                // message.
                string body = ((mshtml.IHTMLDocument2)_simpleWebBrowser.axWebBrowser.Document).body.innerHTML;

                ServiceAgreementInfo saInfo = new ServiceAgreementInfo();
                saInfo.AccountNumber = Utils.GetRegexPatternValue(_customerID, body);
                // Phone formatting is stripped, so "(555) 123-4567" becomes "5551234567".
                saInfo.WirelessNumber = Utils.GetRegexPatternValue(_customerPhone, body).Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                saInfo.SIM = Utils.GetRegexPatternValue(_simNumber, body);
                saInfo.IMEI = Utils.GetRegexPatternValue(_imeiNumber, body);
                saInfo.DepositToCarrier = Utils.GetRegexPatternValue(_depositAmount, body);
                saInfo.SIM = saInfo.SIM.Trim();
                
                // The request below is sent whichever button is chosen; a No answer only sets the
                // flag reported by IsCreateActivationFired.
                if (MessageBox.Show(ResManager.GetString(ResourceMessage.MSG_QUESTION_CONFIRM_CREATE_ACTIVATION), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    _IsCreateActivationFired = true;
                }
                saInfoSaved = saInfo;

                var request = new RequestMessage("select", "ww_DBInfo");
                request.addReturnTable("ww_DBInfo");
                // If handing off the request throws, the callback runs directly with
                // "CONNECTION_LOST", which TryResponse rejects, so the record is still published
                // without the CNCG trimming.
                if (!SendRequest(new onResponseFunctionPointer( OnIsUsedCNCG),request.ToString()))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.MSG_ERROR_UNEXPECTED));
                    OnIsUsedCNCG("CONNECTION_LOST");
                }
            }
            catch
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.MSG_ERROR_UNEXPECTED));
            }
        }

        public void OnIsUsedCNCG(string response)
        {
            // A 19-character SIM gets a trailing 'F' unless it already ends in one, before any
            // trimming below; 19 digits become 20 characters.
            if (saInfoSaved.SIM.Length == 19 && saInfoSaved.SIM[18] != 'F') saInfoSaved.SIM += "F";

            try
            {
                if (TryResponse(response))
                {
                    ResponseMessage rMessage = ResponseMessage.RestoreObject(response);
                    using (var ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(rMessage.Data));
                        // Only the first row of the first returned table is read; an empty result
                        // throws inside the try, and the empty catch leaves the SIM as it was.
                        int idx = ds.Tables[0].Rows[0].Table.Columns.IndexOf("IsUseCNCGFormat");
                        object cncgCheck = ds.Tables[0].Rows[0].ItemArray.GetValue(idx);
                        if (cncgCheck is sbyte)
                        {
                            // When the flag is a positive sbyte, a SIM longer than 14 characters
                            // keeps only its last 14; a 20-character SIM drops its first 6. Other
                            // column types leave the SIM unchanged.
                            if ((sbyte) cncgCheck > 0 && saInfoSaved.SIM.Length > 14)
                                saInfoSaved.SIM = saInfoSaved.SIM.Substring(saInfoSaved.SIM.Length - 14); 
                        }
                    }
                }
            }catch (Exception)
            {
            }

            // The event and the close run whether or not the lookup succeeded, so subscribers get
            // the record even after a lost connection.
            if (ServiceAgreementCollected != null)
            {
                ServiceAgreementCollected(saInfoSaved);
            }

            _customerCreditCheck.Close();
        }

        /// <summary>
        /// Created on first read and kept in dataset_internal; setting it to null makes the next
        /// read create a new set.
        /// </summary>
        private WirelessDataSet dataset
        {
            get
            {
                if (dataset_internal == null)
                {
                    dataset_internal = new WirelessDataSet();
                }
                return dataset_internal;
            }
            set { dataset_internal = value; }
        }

        /// <summary>
        /// Returns false only when Request throws; true means the message was handed to the
        /// communication manager, not that a reply has arrived.
        /// </summary>
        public bool SendRequest(Delegate callback, string message)
        {
            try
            {
                ApplicationClient.Instance.cltCommunicationManager.Request(callback, message);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Connection-lost markers are checked before parsing and give false. A parsed reply is
        /// accepted for status 0, or for ignoreErrorCode when that is non-zero; statuses 50001 to
        /// 60000 also show StatusDetails in an information box, and every other status gives false.
        /// Errors while restoring the message are logged and give false.
        /// </summary>
        public virtual bool TryResponse(string response, int ignoreErrorCode)
        {
            if (response.Equals("SILENT_CONNECTION_LOST"))
            {
                return false;
            }

            if (response.Equals("CONNECTION_LOST"))
            {
                return false;
            }

            try
            {
                ResponseMessage rMessage = ResponseMessage.RestoreObject(response);

                // With ignoreErrorCode 0 only status 0 passes, because the second test needs a
                // non-zero code.
                if (rMessage.Status == 0 || (rMessage.Status == ignoreErrorCode && ignoreErrorCode != 0))
                {
                    return true;
                }

                try
                {
                    if ((rMessage.Status >= 50001) && (rMessage.Status <= 60000))
                    {
                        MessageBox.Show(rMessage.StatusDetails, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
                return false;
            }
            catch (System.Xml.XmlException exx)
            {
                ApplicationClient.WriteExceptionToLog(exx);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
            return false;
        }

        /// <summary>
        /// Accepts only status 0 as success.
        /// </summary>
        public bool TryResponse(string response)
        {
            return TryResponse(response, 0);
        }

        public void OnNavigationComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        public void OnNewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
        {
            // The new window is hosted in a fresh credit check form; assigning its browser's
            // Application to ppDisp makes the page open there instead of in a separate browser
            // window.
            CustomerCreditCheck popUpCustomerCreditCheck = new CustomerCreditCheck(ApplicationClient.Instance, _objCustomerScreen, "T-MOBILE");
            // The Closed handler lets an activation made in the pop-up close this form as well.
            popUpCustomerCreditCheck.Closed += popUpCustomerCreditCheck_Closed;
            popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.RegisterAsBrowser = true;
            popUpCustomerCreditCheck.IsPopup = true;
            e.ppDisp = popUpCustomerCreditCheck.simpleWebBrowser1.axWebBrowser.Application;
            popUpCustomerCreditCheck.Visible = true;
        }

        private void popUpCustomerCreditCheck_Closed(object sender, EventArgs e)
        {
            // Closes this form only when the pop-up's selected carrier is a TMobile whose
            // IsCreateActivationFired is set; any other carrier, or none, leaves it open.
            TMobile tMobile = ((CustomerCreditCheck)sender).SelectedCarrier as TMobile;
            if (tMobile != null)
            {
                if (tMobile.IsCreateActivationFired)
                {
                    _customerCreditCheck.Close();
                }
            }
        }

        public bool IsCreateActivationFired
        {
            get
            {
                return _IsCreateActivationFired;
            }
        }

        #endregion
    }
}

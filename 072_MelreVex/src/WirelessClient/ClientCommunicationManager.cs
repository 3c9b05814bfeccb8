/*
 * Sends client requests to the server through TransportFacade and tracks the login state that
 * decides which UI actions the user may use. Request runs the send either on a thread-pool thread
 * or on the calling thread. Before queuing, Request walks the caller's stack to decide whether a
 * wait dialog is needed and stores that in a shared flag, which OnRequestEventHandler reads and
 * then clears. The response text, or the literal "CONNECTION_LOST" on failure, goes back to the
 * caller's delegate through ApplicationClient.Instance.Invoke. Setting CurrentLoginState locks the
 * toolbar, grants or revokes access and the enabled state of named ActionManager actions, partly
 * from the external service rows in ApplicationClient.dataset, and then unlocks the toolbar.
 * Connection events from TransportFacade reach ApplicationClient only while the state is Login.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using MelreVex.Common;
using MelreVex.Wireless.Client;
using WirelessClient.Framework;

namespace WirelessClient
{
    /// <summary>
    /// The communication manager for the client.
    /// </summary>
    public class ClientCommunicationManager
    {
        #region Member Variable and Constructor
        /// <summary>
        /// The backform working thread.
        /// </summary>
        private System.Threading.Thread thrWorking;

        /// <summary>
        /// If Wait dialog will be shown for request
        /// </summary>
        private bool _isWaitDialogNeed;

        /// <summary>
        /// Constructor
        /// </summary>
        public ClientCommunicationManager()
        {
            // Hooks the transport's connection events for this instance. The handler forwards them
            // only while CurrentLoginState is Login, so events raised before login or after logoff
            // leave ApplicationClient's connection state unchanged.
            TransportFacade.ConnectionStateChanged += new ConnectionStateChangedEventHandler(TransportFacadeConnectionStateChanged);
        }
        #endregion

        /// <summary>
        /// Property used to get the userid of the client.
        /// </summary>
        public string UserName
        {
            get
            {
                string userName = string.Empty;

                // Reading a member of a null link in the domain, session or user chain throws. The
                // empty catch turns any such failure into an empty user name rather than an
                // exception for the caller.
                try
                {
                    userName = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName;
                }
                catch (Exception)
                {
                }
                return userName;
            }
        }

        /// <summary>
        /// The password of the last successful manual logon (empty for a swipe card logon). The
        /// lock screen compares it with what the user types to unlock the same session.
        /// </summary>
        public string UserPassword
        {
            get { return Config.LoginedUserInfo.Password; }
        }

        /// <summary>
        /// The swipe card data of the last successful card logon (empty for a manual logon). The
        /// lock screen unlocks a card session only with the same card.
        /// </summary>
        public string SwipeCardData
        {
            get { return Config.LoginedUserInfo.SwipeCardData; }
        }

        /// <summary>
        /// Property used to get encrypted user password.
        /// </summary>
        public string UserPasswordEncrypted
        {
            get
            {
                // Builds a select for the single userPasswordEncrypted column of sys_users,
                // filtered by the current user name.
                wscommon.SelectMessage msg = new wscommon.SelectMessage("sys_users");
                // Doubles any single quote in the name, so O'Neil becomes 'O''Neil' inside the SQL
                // literal. A null name becomes an empty literal.
                string sWhere = "username='" + (ApplicationClient.Instance.cltCommunicationManager.UserName ?? string.Empty).Replace("'", "''") + "'";

                msg.Select = "userPasswordEncrypted";
                msg.Where = sWhere;

                // Sends synchronously on the calling thread. Unlike Request, this path uses
                // neither the thread pool, the wait dialog nor the CONNECTION_LOST callback.
                wscommon.ResponseMessage resMsg = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(msg.ToString(), null));
                // Any non-zero status is treated as failure and yields an empty string.
                if (resMsg.Status != 0)
                    return string.Empty;
                else
                {
                    DataSet ds = new DataSet();
                    // The response Data is DataSet XML. Only the first column of the first row of
                    // the first table is read. A reply with no rows makes Rows[0] throw to the
                    // caller.
                    ds.ReadXml(new System.IO.StringReader(resMsg.Data));
                    // The column is named here in a different case than in the Select. DataTable
                    // column lookup by name falls back to a case-insensitive match, so it still
                    // resolves.
                    return (string)ds.Tables[0].Rows[0]["userpasswordEncrypted"];
                }
            }
        }

        /// <summary>
        /// Parameter to indicate the communication manager state.
        /// </summary>
        private CommunicationManagerStateType vCltManagerState = CommunicationManagerStateType.NotConnected;

        /// <summary>
        /// Property used to set/get the client communication manager state.
        /// </summary>
        public CommunicationManagerStateType ClientManagerState
        {
            get
            {
                return vCltManagerState;
            }
            set
            {
                // An assignment of the current value returns early. OnClientManagerStateChanged
                // therefore runs only on a real change.
                if (vCltManagerState == value)
                {
                    return;
                }
                vCltManagerState = value;
                OnClientManagerStateChanged();
            }
        }

        /// <summary>
        /// Used to abort request thread if connection is lost.
        /// </summary>        
        private void OnClientManagerStateChanged()
        {
            // Only a change to NotConnected while a worker thread is held aborts that thread.
            // Every other transition does nothing here.
            if (ClientManagerState == CommunicationManagerStateType.NotConnected && thrWorking != null)
            {
                thrWorking.Abort();
            }
        }

        /// <summary>
        /// Defaults to true, so Request queues work to the thread pool unless a caller switches
        /// this off.
        /// </summary>
        private bool m_IsMultiThreaded = true;
        /// <summary>
        /// Property used to get/set the thread functionality.
        /// </summary>
        public bool IsMultiThreaded
        {
            get
            {
                return m_IsMultiThreaded;
            }
            set
            {
                m_IsMultiThreaded = value;
            }
        }

        /// <summary>
        /// Property to get a value that indicates if wait dialog will be shown for request
        /// </summary>
        private bool IsWaitDialogNeed
        {
            get
            {
                // The backing field is shared between threads. Request writes it on the caller's
                // thread, OnRequestEventHandler reads it on the pool thread, and the handler
                // resets it to false after hiding the dialog.
                return _isWaitDialogNeed;
            }
            set
            {
                _isWaitDialogNeed = value;
            }
        }

        /// <summary>
        /// This method sends the request in the calling thread.
        /// </summary>
        /// <param name="callback">The callback thread information.</param>
        /// <param name="message">The message text to be sent to server.</param>
        public void RequestInThisThread(Delegate callback, string message)
        {
            // Runs the send synchronously whatever IsMultiThreaded says. IsWaitDialogNeed is not
            // recomputed here, so a dialog appears only if a flag set by an earlier Request is
            // still true.
            RequestObject request = new RequestObject(callback, message);
            OnRequestEventHandler(request);
        }


        /// <summary>
        /// This method basically calls the request thread function in multithreading.
        /// </summary>
        /// <param name="callback">The callback thread information.</param>
        /// <param name="message">The message text to be sent to server.</param>
        public void Request(Delegate callback, string message)
        {
            RequestObject request = new RequestObject(callback, message);

            if (IsMultiThreaded)
            {
                try
                {
                    // The flag must be computed here on the caller's thread. A stack walk on the
                    // pool thread would not contain the form's frames. Because the flag lives in a
                    // field, requests queued close together share one value, and the first handler
                    // that showed the dialog resets it.
                    IsWaitDialogNeed = GetIsWaitDialogNeed();
                    // If queuing throws, the exception is only logged. The request is then never
                    // sent and its callback is never invoked.
                    ThreadPool.QueueUserWorkItem(OnRequestEventHandler, request);
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            else
            {
                // Single-threaded mode blocks the caller until the response has been sent to the
                // callback, and no dialog flag is computed.
                OnRequestEventHandler(request);
            }
        }
        /// <summary>
        /// Returns true if wait dialog needs to be shown
        /// </summary>
        /// <returns></returns>
        private bool GetIsWaitDialogNeed()
        {
            // Frame 0 is this method and frame 1 is Request. For example, if a click handler in a
            // form class deriving directly from WirelessBaseForm calls Request, frames 0 and 1
            // belong to this class and fail the base type test. Frame 2 matches, and its attribute
            // decides the result.
            StackTrace st = new StackTrace();
            Type type;

            for (int i = 0; i < st.FrameCount; i++)
            {
                type = st.GetFrame(i).GetMethod().DeclaringType;
                // Only the direct base type is compared. A form deriving from a subclass of
                // WirelessBaseForm does not match, and the walk continues past it.
                if (type != null && type.BaseType != null && type.BaseType == typeof(WirelessBaseForm))
                {
                    // Passing false for inherit means the WaitDialogAttribute must be declared on
                    // the form class itself.
                    WaitDialogAttribute[] attrs = (WaitDialogAttribute[])type.GetCustomAttributes(typeof(WaitDialogAttribute), false);
                    // The first matching frame decides the result either way. No later frame is
                    // examined once a WirelessBaseForm subclass is found.
                    if (attrs.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // No frame belonged to a direct WirelessBaseForm subclass, for example a request
            // started outside any form, so no dialog is shown.
            return false;
        }

        /// <summary>
        /// This method works as asynchronous method to take the requets and callback to the appropriate event. 
        /// </summary>
        /// <param name="state">State provided for the new thread.</param>
        private void OnRequestEventHandler(object state)
        {
            // Serves both as the thread-pool WaitCallback and as a direct call. A state that is
            // not a RequestObject returns silently, without any callback.
            RequestObject rObject = state as RequestObject;
            if(rObject == null)
            {
                return;
            }
            // The flag is copied into a local once. The hide in finally then matches this show
            // even if another Request changes the field meanwhile.
            bool waitDialogShown = IsWaitDialogNeed;
            // Set just before the Invoke. If the callback itself throws, the exception is logged,
            // but the callback is not invoked a second time with CONNECTION_LOST.
            bool callbackInvoked = false;
            try
            {
                if (waitDialogShown)
                {
                    ApplicationClient.WaitRequesDialogShow();
                }

                // The reply is parsed into a ResponseMessage and turned back into a string below.
                // The callback therefore receives the re-serialized message, not the raw transport
                // text.
                wscommon.ResponseMessage responseMsg = wscommon.ResponseMessage.RestoreObject(this.SendToServer(rObject.message));
                // A completed round trip marks the manager Available.
                ClientManagerState = CommunicationManagerStateType.Available;
                callbackInvoked = true;
                // The callback is invoked with one string argument, so the delegate passed to
                // Request must take a single string.
                ApplicationClient.Instance.Invoke(rObject.callback, new object[] { responseMsg.ToString() });
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                if (!callbackInvoked)
                {
                    // A failure before the callback, such as a transport or parse error, hands the
                    // callback the literal "CONNECTION_LOST" instead of a response. Callers tell
                    // failure apart by this string.
                    ApplicationClient.Instance.Invoke(rObject.callback, new object[] { "CONNECTION_LOST" });
                }
            }
            finally
            {
                // The state is set to Available even after a failure. This path therefore never
                // reaches the NotConnected branch of OnClientManagerStateChanged.
                ClientManagerState = CommunicationManagerStateType.Available;
                if(waitDialogShown)
                {
                    ApplicationClient.WaitRequesDialogHide();
                    // Clears the shared flag, so later requests show a dialog only when Request
                    // sets it again.
                    IsWaitDialogNeed = false;
                }
            }
        }

        /// <summary>
        /// Both request paths send through here, while UserPasswordEncrypted calls TransportFacade
        /// directly.
        /// </summary>
        private string SendToServer(string messagetoserver)
        {
            return TransportFacade.CallSendToServer(messagetoserver, null);
        }

        void TransportFacadeConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            // Throw away connection state messages if there is no active communication
            if (CurrentLoginState == LoginState.Login)
            {
                // Maps the event's IsConnectionFailed flag onto ApplicationClient's two connection
                // states.
                ApplicationClient.Instance.ConnectionState = e.IsConnectionFailed ? ConnectionStateType.ConnectionFailed : ConnectionStateType.ConnectionSucceded;
            }
        }

        /// <summary>
        /// The current login state.
        /// </summary>
        private LoginState _loginState = LoginState.Logoff;

        /// <summary>
        /// Property used to Enable/Disable tools or allowed functionality depending on the State.
        /// </summary>
        public LoginState CurrentLoginState
        {
            get
            {
                return _loginState;
            }
            set
            {
                try
                {
                    // The toolbar stays locked for the whole update. The finally unlocks it even
                    // if a FindAction call or a lookup throws partway through.
                    Config.LockToolBar();
                    
                    // Stored first because every Enabled expression below reads _loginState.
                    _loginState = value;
                    // Login state defaults for actions whose Enabled value may be set by the
                    // external services switch below.
                    ActionManager.Instance.FindAction("RalbeLiaLogin").Enabled =
                    ActionManager.Instance.FindAction("ShowTimeAndAttendance").Enabled =
                    ActionManager.Instance.FindAction("ShowReporting").Enabled =
                    ActionManager.Instance.FindAction("ShowMarketing").Enabled =
                    ActionManager.Instance.FindAction("ShowRepair").Enabled = _loginState == LoginState.Login;
                    // Only Login and Logoff have cases. Any other value skips to the shared
                    // Enabled updates after the switch.
                    switch (_loginState)
                    {
                        case LoginState.Login:
                            // Entering Login also reports a successful connection to
                            // ApplicationClient.
                            ApplicationClient.Instance.ConnectionState = ConnectionStateType.ConnectionSucceded;

                            // When the WEBPOSRESTRICT service is installed and activated, both
                            // cash register actions are denied. Otherwise both are allowed.
                            if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEBPOSRESTRICT"))
                            {
                                ActionManager.Instance.FindAction("ShowCashRegister").IsAccessAllowed = false;
                                ActionManager.Instance.FindAction("ShowCashRegisterExtended").IsAccessAllowed = false;
                            }
                            else
                            {
                                ActionManager.Instance.FindAction("ShowCashRegister").IsAccessAllowed = true;
                                ActionManager.Instance.FindAction("ShowCashRegisterExtended").IsAccessAllowed = true;
                            }

                            // The scanner action is denied even while logged in.
                            ActionManager.Instance.FindAction("OposDeviceManagerScanner").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowAccountManager").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowPurchaseOrderManager").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowEmployeeTimeClock").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowTrainingCenter").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowTimeAndAttendance").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowReporting").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowReports").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowMarketing").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowDashboard").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("BIDashboardDesigner").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowRemarks").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowInventoryWorkCenter").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowPriceCheck").IsAccessAllowed = true;
                            // The sales log viewer is allowed only when item permission M010A020
                            // is VISIBLE.
                            ActionManager.Instance.FindAction("ShowSalesLogViewer").IsAccessAllowed = ApplicationClient.ItemPermission("M010A020") == wscommon.Accessible.VISIBLE;
                            ActionManager.Instance.FindAction("RalbeLiaLogin").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowPhoneChooser").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowPhoneFinder").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("OpenWidgetWelcomeScreen").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("SerialItemTrackingReport").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowRepair").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("QUAVONIXHelpCenter").IsAccessAllowed = true;
                            // Allowed only when the Sales.UseCompensationServiceDiscount parameter
                            // equals "Yes", ignoring case, and the carrier identifier service's
                            // CarrierName property equals one fixed carrier name. Both conditions
                            // must hold.
                            ActionManager.Instance.FindAction("OpenPriceMatrixUrl").IsAccessAllowed = (((string)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.UseCompensationServiceDiscount")).Equals("Yes", StringComparison.CurrentCultureIgnoreCase)) && ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_CARRIERIDENTIFIER, "CarrierName") == "MetroPCS";
                            ActionManager.Instance.FindAction("ArkIdeasBe").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowNewsBrowser").IsAccessAllowed = true;
                            ActionManager.Instance.FindAction("ShowDealerPortal").IsAccessAllowed = ApplicationClient.ItemPermission("M909F001") == wscommon.Accessible.VISIBLE;
                            ActionManager.Instance.FindAction("ShowChangeEmail").IsAccessAllowed = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("VALIDATE_EMAIL");

                            // Allowed when the COMPENSATION_SERVICE is not installed and
                            // activated. SUPER_USER is always allowed, even when it is.
                            ActionManager.Instance.FindAction("ShowCommissionWorkCenter").IsAccessAllowed = !ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("COMPENSATION_SERVICE") ||
                                                                                                                ApplicationClient.Instance.UserName == wscommon.ApplicationConstants.SUPER_USER;
                            ActionManager.Instance.FindAction("lock").IsAccessAllowed = true;
                            // Allowed only for the same fixed carrier name that gates
                            // OpenPriceMatrixUrl.
                            ActionManager.Instance.FindAction("ShowTrainingSimulator").IsAccessAllowed = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_CARRIERIDENTIFIER, "CarrierName") == "MetroPCS";
                            // Each external service row can override an access value set
                            // unconditionally above, such as ShowTrainingCenter or ShowReporting.
                            // If no row exists for a code, the earlier value stands. For example,
                            // a REPORTING row with Installed "Y" and Active "N" leaves
                            // ShowReporting accessible but disabled.
                            foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicesRow matrixRow in ApplicationClient.dataset.ww_ExternalServices.Rows)
                            {
                                // Codes not listed are ignored. If a code appears in more than one
                                // row, the last row processed wins.
                                switch (matrixRow.Code)
                                {
                                    case "BILLPAYMENTSITE":
                                        ActionManager.Instance.FindAction("ShowBillPaymentSite").IsAccessAllowed = matrixRow.Installed == "Y";
                                        // The common pattern is that Installed controls access
                                        // while Active controls Enabled. Inside this case
                                        // _loginState is always Login, so Enabled reduces to
                                        // Active == "Y".
                                        ActionManager.Instance.FindAction("ShowBillPaymentSite").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "BILLPAYMENT":
                                        ActionManager.Instance.FindAction("ShowBillPayment").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowBillPayment").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "LONGDISTANCE": // Service international long distance
                                        ActionManager.Instance.FindAction("ShowLongDistance").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowLongDistance").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "PROMOTIONS":
                                        ActionManager.Instance.FindAction("ShowTrainingCenter").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowTrainingCenter").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "TIMEANDATTENDANCE":
                                        ActionManager.Instance.FindAction("ShowTimeAndAttendance").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowTimeAndAttendance").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        // The action's title comes from the service's Title
                                        // property, so the menu text follows the service
                                        // configuration.
                                        ActionManager.Instance.FindAction("ShowTimeAndAttendance").Title = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_TIMEANDATTENDANCE, "Title");
                                        break;
                                    case "REPORTING":
                                        ActionManager.Instance.FindAction("ShowReporting").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowReporting").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "MARKETING_CLM":
                                        // Marketing additionally needs item permission M0051 to be
                                        // VISIBLE, for both access and Enabled.
                                        bool permVisible = ApplicationClient.ItemPermission("M0051") == wscommon.Accessible.VISIBLE;
                                        ActionManager.Instance.FindAction("ShowMarketing").IsAccessAllowed = matrixRow.Installed == "Y" && permVisible;
                                        ActionManager.Instance.FindAction("ShowMarketing").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login) && permVisible;
                                        ActionManager.Instance.FindAction("ShowMarketing").Title = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_MARKETING_CLM, "Title");
                                        break;
                                    case "DASHBOARD":
                                        ActionManager.Instance.FindAction("ShowDashboard").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowDashboard").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        ActionManager.Instance.FindAction("ShowDashboard").Title = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_DASHBOARD, "Title");
                                        break;
                                    case "WIRELESSPREPAID":
                                        ActionManager.Instance.FindAction("ShowByEpins").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowByEpins").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "ZTEL":
                                        ActionManager.Instance.FindAction("ShowZTelRecellerCenter").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowZTelRecellerCenter").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "RalbeLiaHomeSite":
                                        ActionManager.Instance.FindAction("RalbeLiaLogin").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("RalbeLiaLogin").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        ActionManager.Instance.FindAction("RalbeLiaLogin").Title = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("RalbeLiaHomeSite", "Title");
                                        break;
                                    case "DASHBOARD_DESIGNER":
                                        ActionManager.Instance.FindAction("BIDashboardDesigner").IsAccessAllowed = matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("BIDashboardDesigner").Enabled = (matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "BILLPAYMENT_REPAIR":
                                        wscommon.RequestMessage msg = new wscommon.RequestMessage("sp_execute", "spExternalServiceProperties_GetProperty");
                                        msg.addParameter("ServiceCode", wscommon.ApplicationProtocol.SERVICE_REPAIR);
                                        msg.addReturnTable("ww_ExternalServiceProperties");
                                        bool repairShop = false;
                                        try
                                        {
                                            // Reads the RepairShop setting for the default store.
                                            // Any exception from the lookup or the boolean
                                            // conversion leaves repairShop false, which hides and
                                            // disables ShowRepair.
                                            repairShop = Convert.ToBoolean(ApplicationClient.Instance.workingWithExternalServices.GetByStore("BILLPAYMENT_REPAIR", "RepairShop", ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE));
                                        }
                                        catch (Exception) 
                                        {
                                        }
                                        ActionManager.Instance.FindAction("ShowRepair").IsAccessAllowed =  repairShop && matrixRow.Installed == "Y";
                                        ActionManager.Instance.FindAction("ShowRepair").Enabled = (repairShop && matrixRow.Active == "Y" && _loginState == LoginState.Login);
                                        break;
                                    case "NEWS_SERVICE":
                                        // News and the ELEVATE_MARKETING action use Installed and
                                        // Active together for both properties and do not consult
                                        // the login state.
                                        ActionManager.Instance.FindAction("ShowNewsBrowser").IsAccessAllowed = matrixRow.Installed == "Y" && matrixRow.Active == "Y";
                                        ActionManager.Instance.FindAction("ShowNewsBrowser").Enabled =             matrixRow.Installed == "Y" && matrixRow.Active == "Y";
                                        break;
                                    case "ELEVATE_MARKETING":
                                        ActionManager.Instance.FindAction("ArkIdeasBe").IsAccessAllowed = matrixRow.Installed == "Y" && matrixRow.Active == "Y";
                                        ActionManager.Instance.FindAction("ArkIdeasBe").Enabled =             matrixRow.Installed == "Y" && matrixRow.Active == "Y";
                                        break;
                                } //switch
                            }

                            // Any stops at the first ZENDESK_CONFIG or ZOHO_CONFIG row that is
                            // both installed and active. A row that is installed but inactive does
                            // not count.
                            bool isZendeskOrZohoConfigured = ApplicationClient.dataset.ww_ExternalServices.Any(r =>
                            {
                                if (r.Code == "ZENDESK_CONFIG" || r.Code == "ZOHO_CONFIG")
                                {
                                    if (r.Installed == "Y")
                                    {
                                        return (r.Active == "Y");
                                    }
                                }
                                return false;
                            }  );

                            // The chained assignment gives access and Enabled the same value. This
                            // replaces the unconditional true set for QUAVONIXHelpCenter earlier
                            // in this case.
                            ActionManager.Instance.FindAction("QUAVONIXHelpCenter").IsAccessAllowed =
                            ActionManager.Instance.FindAction("QUAVONIXHelpCenter").Enabled = isZendeskOrZohoConfigured;

                            // The caption and permissions are refreshed only after all actions are
                            // updated. The bug-report config then records the account name, which
                            // is empty if the user lookup failed.
                            ApplicationClient.Instance.SetApplicationCaption();
                            ApplicationClient.Instance.RefreshUserPermissions(true);
                            MelreVex.BUGReport.SystemEventHandler.Config.ActiveUserLogin = ApplicationClient.Instance.cltCommunicationManager.UserName;
                            break;
                        case LoginState.Logoff:
                            try
                            {
                                // Resets the WinINet URL cache session. The catch lets logoff
                                // continue where that native library cannot be loaded.
                                CookiesHelper.InternetSetOption(0, CookiesHelper.INTERNET_OPTION_RESET_URLCACHE_SESSION, null, 0);
                            }
                            catch (DllNotFoundException)
                            {
                                // No wininet (Mono on Linux): no URL cache session to reset.
                            }
                            ActionManager.Instance.FindAction("ShowBillPaymentSite").IsAccessAllowed = false;
                            // In this case _loginState is Logoff. These comparisons therefore
                            // evaluate to false, the same as the literal false assignments around
                            // them.
                            ActionManager.Instance.FindAction("ShowBillPayment").IsAccessAllowed = _loginState == LoginState.Login;
                            ActionManager.Instance.FindAction("ShowLongDistance").IsAccessAllowed = _loginState == LoginState.Login;
                            ActionManager.Instance.FindAction("ShowZTelRecellerCenter").IsAccessAllowed = _loginState == LoginState.Login;
                            ActionManager.Instance.FindAction("ShowByEpins").IsAccessAllowed = _loginState == LoginState.Login;
                            ActionManager.Instance.FindAction("ShowZTelRecellerCenter").IsAccessAllowed = _loginState == LoginState.Login;
                            ActionManager.Instance.FindAction("ShowTrainingCenter").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowTrainingSimulator").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowTimeAndAttendance").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowReporting").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowReports").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowMarketing").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowDashboard").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("BIDashboardDesigner").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowAccountManager").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowCashRegister").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowCashRegisterExtended").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowPurchaseOrderManager").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowEmployeeTimeClock").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowPriceCheck").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowInventoryWorkCenter").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowCommissionWorkCenter").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("SerialItemTrackingReport").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("RalbeLiaLogin").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowPhoneChooser").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowPhoneFinder").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("OpenWidgetWelcomeScreen").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowRepair").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("OposDeviceManagerScanner").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("QUAVONIXHelpCenter").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("OpenPriceMatrixUrl").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ArkIdeasBe").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowNewsBrowser").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowDealerPortal").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowChangeEmail").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("lock").IsAccessAllowed = false;
                            ActionManager.Instance.FindAction("ShowSalesLogViewer").IsAccessAllowed = false;
                            // Permissions are cleared, and the shared dataset is disposed and
                            // replaced with an empty one. The next Login loop therefore sees only
                            // external service rows loaded after this point.
                            ApplicationClient.Instance.MyPermissionManager.Clear();
                            ApplicationClient.dataset.Dispose();
                            ApplicationClient.dataset = new WW.Common.Data.WirelessDataSet();
                            // Logoff reports a failed connection state, mirroring Login reporting
                            // success.
                            ApplicationClient.Instance.ConnectionState = ConnectionStateType.ConnectionFailed;
                            // Closes every MDI child of the main form. MdiChildren returns an
                            // array, so closing forms does not disturb this loop.
                            foreach (System.Windows.Forms.Form childForm in ApplicationClient.ApplicationMainForm.MdiChildren)
                            {
                                childForm.Close();
                            }
                            ApplicationClient.Instance.SetApplicationCaption();
                            // Permissions are reset only after all forms are closed and the
                            // caption is updated.
                            ClientPermissionManager.Instance.ResetPermissions();
                            break;
                    }
                    // The login action is enabled exactly when not logged in. Every other Enabled
                    // value below is derived from it.
                    ActionManager.Instance.FindAction("login").Enabled = !(_loginState == LoginState.Login);
                    // Chained assignment evaluates right to left. lock and ShowSalesLogViewer both
                    // receive the negation of login's Enabled, which is true only while logged in.
                    ActionManager.Instance.FindAction("ShowSalesLogViewer").Enabled =
                    ActionManager.Instance.FindAction("lock").Enabled = !ActionManager.Instance.FindAction("login").Enabled;
                    // Enabled for all of these ends up tied only to the login state. Actions whose
                    // Enabled value comes from the external services switch above are given their
                    // login state default before the switch instead.
                    ActionManager.Instance.FindAction("ShowAccountManager").Enabled =
                    ActionManager.Instance.FindAction("ShowCashRegister").Enabled =
                    ActionManager.Instance.FindAction("ShowCashRegisterExtended").Enabled =
                    ActionManager.Instance.FindAction("ShowPurchaseOrderManager").Enabled =
                    ActionManager.Instance.FindAction("ShowEmployeeTimeClock").Enabled =
                    ActionManager.Instance.FindAction("ShowPriceCheck").Enabled =
                    ActionManager.Instance.FindAction("accessCommissions").Enabled =
                    ActionManager.Instance.FindAction("accessInventories").Enabled =
                    ActionManager.Instance.FindAction("accessSales").Enabled =
                    ActionManager.Instance.FindAction("accessManage").Enabled =
                    ActionManager.Instance.FindAction("accessSettings").Enabled =
                    ActionManager.Instance.FindAction("accessReports").Enabled =
                    ActionManager.Instance.FindAction("accessFavorites").Enabled =
                    ActionManager.Instance.FindAction("accessSupport").Enabled =
                    ActionManager.Instance.FindAction("ShowPhoneChooser").Enabled =
                    ActionManager.Instance.FindAction("ShowPhoneFinder").Enabled =
                    ActionManager.Instance.FindAction("ShowReports").Enabled =
                    ActionManager.Instance.FindAction("ShowInventoryWorkCenter").Enabled =
                    ActionManager.Instance.FindAction("ShowCommissionWorkCenter").Enabled =
                    ActionManager.Instance.FindAction("OpenWidgetWelcomeScreen").Enabled =
                    !ActionManager.Instance.FindAction("login").Enabled; // authorization true = NOT login!!!
                }
                finally
                {
                    // Runs on every path, including an exception from any action lookup, so the
                    // toolbar never stays locked.
                    Config.UnLockToolBar();
                }

            }
        }
    }
}

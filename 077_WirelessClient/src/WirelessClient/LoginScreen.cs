/*
 * Runs the modal logon dialog: the active manual or swipe-card provider builds a logon request,
 * and a background thread sends it through the session manager while input is locked and Cancel
 * stays disabled for about ten seconds. After a successful logon the thread saves the server
 * channel list, merges the preloaded dataset into the shared application dataset, copies the
 * captured credentials into service property rows and sets main-menu visibility. It then posts
 * EndAuthentification back to the UI thread, which unlocks the form, closes it or exits the
 * application. Most failures leave the dialog open with DialogResult None, while a blocked account
 * or an obsolete version ends it with OK. The static DoLoggon entry points create, show and
 * dispose the form, and the channel list is rebuilt from configuration and EmergencyServers.xml on
 * load, after the configuration action and in the default authenticate path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Contract.Security;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MelreVex.Wireless.Contract.Security.Manual.Messages;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Contract.Security.SwipeCard.Messages;
using MelreVex.Wireless.Exceptions;
using MelreVex.Wireless.Security.Client;
using MelreVex.Wireless.UIP.Reports;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using RSDN.Common;
using wscommon;
using WW.Common.Data;
using System.Xml.Serialization;
using System.IO;

namespace WirelessClient
{
    public class LoginScreen : WirelessBaseForm
    {
        /// <summary>
        /// Number of AuthenticationException failures after which EndAuthentification shows a stop
        /// message and exits the application; the check is an exact match against failLogonAttempt.
        /// </summary>
        private const int maxLogonAttempt = 3;

        private delegate void OnEndConnect(wscommon.ResponseMessage response);
        private delegate void OnSettingsUpdate();

        public UltraButton btnLogin;
        public UltraButton btnCancel;
        private System.Windows.Forms.Label lblConnectingTo;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Label label3;
        private System.Timers.Timer timer1;
        public ManualAuthenticationControl manualAuthenticationControl1;
        public SwipeCardAuthenticationControl swipeCardAuthenticationControl1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtActiveHOST;

        /// <summary>
        /// Credentials taken by btnLogin_Click from the manual control and later copied by
        /// LogonThread into the SELTAVORalbeLia service property rows; both are reset to empty
        /// before each attempt, so a swipe-card logon leaves them empty.
        /// </summary>
        public static string Username = string.Empty;
        public static string Pwd = string.Empty;

        /// <summary>
        /// Counts only AuthenticationException failures for this form instance; other errors leave
        /// it unchanged.
        /// </summary>
        int failLogonAttempt = 0;
        private UserAuthenticationProviderContainer _authenticationProviderContainer = null;
        private ExternalLogonControler _logonControler = null;

        public LoginScreen()
        {
            InitializeComponent();

            // Providers are registered manual first, then swipe card; LoginScreen_Load later
            // activates the provider at index 0.
            _authenticationProviderContainer = new UserAuthenticationProviderContainer();
            _authenticationProviderContainer.Add(this.manualAuthenticationControl1);
            _authenticationProviderContainer.Add(this.swipeCardAuthenticationControl1);

            // FireLogon starts the background logon directly and SecurityDataStateChanged toggles
            // the Login button; these and the two session manager subscriptions below are removed
            // in LoginScreen_Closing once the dialog ends with OK or Cancel.
            _authenticationProviderContainer.FireLogon +=new EventHandler(_authenticationProviderContainer_FireLogon);
            _authenticationProviderContainer.SecurityDataStateChanged += new SecurityDataStateChangedEventHandler(_authenticationProviderContainer_SecurityDataStateChanged);

            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannelChanged += new ActiveChannelChangedEventHandler(AuthenticationServices_ActiveChannelChanged);
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.StateChanged+=new SessionManagerStateChangedEventHandler(SessionManager_StateChanged);
        }

        /// <summary>
        /// Setting a different controller copies its window title and logon button caption onto the
        /// form; assigning the current instance again does nothing.
        /// </summary>
        public ExternalLogonControler LogonControler
        {
            get
            {
                return _logonControler;
            }
            set
            {
                if (value == _logonControler)
                    return;
                _logonControler = value;
                this.Text = _logonControler.WindowTitle;
                this.btnLogin.Text = _logonControler.LogonButtonTitle;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Empties the provider container, which holds the two authentication controls
                // added in the constructor.
                _authenticationProviderContainer.Clear();
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginScreen));
            this.btnLogin = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblConnectingTo = new System.Windows.Forms.Label();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtActiveHOST = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.timer1 = new System.Timers.Timer();
            this.swipeCardAuthenticationControl1 = new WirelessClient.SwipeCardAuthenticationControl();
            this.manualAuthenticationControl1 = new WirelessClient.ManualAuthenticationControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActiveHOST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLogin.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnLogin.Location = new System.Drawing.Point(219, 195);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(88, 24);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColorInternal = System.Drawing.SystemColors.Control;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblConnectingTo
            // 
            this.lblConnectingTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectingTo.Image = ((System.Drawing.Image)(resources.GetObject("lblConnectingTo.Image")));
            this.lblConnectingTo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblConnectingTo.Location = new System.Drawing.Point(0, 0);
            this.lblConnectingTo.Name = "lblConnectingTo";
            this.lblConnectingTo.Size = new System.Drawing.Size(145, 40);
            this.lblConnectingTo.TabIndex = 7;
            this.lblConnectingTo.Text = "Connecting to:";
            this.lblConnectingTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvanced.Image")));
            this.btnAdvanced.Location = new System.Drawing.Point(383, 9);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(28, 22);
            this.btnAdvanced.TabIndex = 9;
            this.btnAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(-26, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(463, 1);
            this.label3.TabIndex = 4;
            // 
            // txtActiveHOST
            // 
            this.txtActiveHOST.Location = new System.Drawing.Point(180, 10);
            this.txtActiveHOST.Name = "txtActiveHOST";
            this.txtActiveHOST.ReadOnly = true;
            this.txtActiveHOST.Size = new System.Drawing.Size(194, 22);
            this.txtActiveHOST.TabIndex = 8;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.SynchronizingObject = this;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
            // 
            // swipeCardAuthenticationControl1
            // 
            this.swipeCardAuthenticationControl1.IsActive = false;
            this.swipeCardAuthenticationControl1.Location = new System.Drawing.Point(14, 128);
            this.swipeCardAuthenticationControl1.Name = "swipeCardAuthenticationControl1";
            this.swipeCardAuthenticationControl1.Size = new System.Drawing.Size(397, 56);
            this.swipeCardAuthenticationControl1.TabIndex = 11;
            this.swipeCardAuthenticationControl1.Activated += new System.EventHandler(this.swipeCardAuthenticationControl1_Activated);
            this.swipeCardAuthenticationControl1.DataChanged += new System.EventHandler(this.swipeCardAuthenticationControl1_DataChanged);
            // 
            // manualAuthenticationControl1
            // 
            this.manualAuthenticationControl1.IsActive = false;
            this.manualAuthenticationControl1.Location = new System.Drawing.Point(14, 42);
            this.manualAuthenticationControl1.Name = "manualAuthenticationControl1";
            this.manualAuthenticationControl1.Size = new System.Drawing.Size(397, 80);
            this.manualAuthenticationControl1.TabIndex = 10;
            this.manualAuthenticationControl1.Activated += new System.EventHandler(this.manualAuthenticationControl1_Activated);
            // 
            // LoginScreen
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(423, 228);
            this.ControlBox = false;
            this.Controls.Add(this.swipeCardAuthenticationControl1);
            this.Controls.Add(this.manualAuthenticationControl1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtActiveHOST);
            this.Controls.Add(this.lblConnectingTo);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginScreen";
            this.ShowInTaskbar = false;
            this.Text = "Login Screen";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LoginScreen_Closing);
            this.Load += new System.EventHandler(this.LoginScreen_Load);
            this.Controls.SetChildIndex(this.btnLogin, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.Controls.SetChildIndex(this.lblConnectingTo, 0);
            this.Controls.SetChildIndex(this.txtActiveHOST, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.manualAuthenticationControl1, 0);
            this.Controls.SetChildIndex(this.swipeCardAuthenticationControl1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActiveHOST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private Methods

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // When no logon thread is running, the dialog closes with Cancel. While a logon
            // thread is active, the click cancels that thread and leaves the dialog open.
            Thread runningLogon = _authenticateThread;
            if (runningLogon == null || !runningLogon.IsAlive)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                DialogResult = DialogResult.None;
                CancelLogon();
            }
        }

        /// <summary>
        /// The current logon thread, created lazily by GetAuthenticateThread and cleared by
        /// CancelLogon; btnCancel_Click and DisposeAfterLogon read it to see whether a logon is
        /// running.
        /// </summary>
        System.Threading.Thread _authenticateThread;
		/// <summary>
		/// Disables Cancel, shows the canceling caption and aborts the logon thread; the abort
		/// surfaces in LogonThread as ThreadAbortException, whose handler reports the cancel, and
		/// its finally block still posts EndAuthentification, which restores the Cancel button.
		/// </summary>
		private void CancelLogon()
		{
            lock (this)
            {
                btnCancel.Enabled = false;
                btnCancel.Text = GetLocalizedString("Canceling");
                GetAuthenticateThread().Abort();
                _authenticateThread = null;
            }
		}

		/// <summary>
		/// Body of the background thread created by GetAuthenticateThread; control updates go
		/// through Invoke, and each outcome sets DialogResult, which EndAuthentification reads
		/// afterward.
		/// </summary>
		private void LogonThread()
		{
            try
            {
                // Invoke blocks until the UI thread has locked the providers and buttons and
                // started the cancel countdown, so the request below is read only after input is
                // frozen.
                this.Invoke(new MethodInvoker(LockScreen));
                this.Invoke(new MethodInvoker(StartCancelTimer));
                LogonRequestBase request = _authenticationProviderContainer.GetActiveLogonRequest();

                // Stamps the active request with the configured client key and version before it
                // is sent.
                request.ClientKey = Config.ClientIdentity;
                request.ClientVersion = Config.VersionRelease;

                // The identity server signs the user in first; its code and id_token go to Authorize.
                ValnoLia.Client.OidcClient.IdentityClient.Authorize((wireless.contract.security.AuthorizeRequest)request);
                // If this or any later step throws, the remaining steps are skipped and the
                // matching catch below decides the dialog result.
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.Authentificate((wireless.contract.security.AuthorizeRequest)request);
                // Reached only after both authentication calls return, so a failed logon leaves
                // the saved primary server and EmergencyServers.xml as they were.
                SaveEmergencyServerURLs();
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLogon();
                string accountName = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName;
                string strPassword = string.Empty;
                string cardCode = string.Empty;
                if (request is ManualLogonRequest)
                    strPassword = ((ManualLogonRequest)request).Password;
                else if (request is SwipeCardLogonRequest)
                    cardCode = ((SwipeCardLogonRequest)request).SwipeCardData;
                Config.LoginedUserInfo.SetLoginInfo(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.Password);
                Config.LoginedUserInfo.SetLoginInfo(cardCode);
                // Preloaded data is optional; when it is absent the shared dataset, client profile
                // and database language keep their previous values.
                if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData != null)
                {
                    // The shared dataset is cleared before the merge, so rows from an earlier
                    // session do not mix with the new ones.
                    ApplicationClient.dataset.Clear();

                    using (MemoryStream memoryStream = new MemoryStream(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.PreLoadedData))
                    {
                        using (DataSet dataset = DataSerializer.DeserializeDataSet(memoryStream))
                        {
                            ApplicationClient.dataset.MergeColumnDataTypeAware(dataset);

                            WirelessSystemDomain.CurrentWirelessDomain.WirelessConsumnerProfile.Reset();
                            // The client identity is the first cell of the first ClientProfile
                            // row, used only when that table exists, has a row and the cell is not
                            // DBNull; otherwise the profile stays reset.
                            if ((dataset.Tables.Contains("ClientProfile")) && (dataset.Tables["ClientProfile"].Rows.Count > 0) && !(dataset.Tables["ClientProfile"].Rows[0][0] is DBNull))
                                WirelessSystemDomain.CurrentWirelessDomain.WirelessConsumnerProfile.ClientIdentity = dataset.Tables["ClientProfile"].Rows[0][0].ToString();
                        }

                        // The bug report web service URL comes from the first BUGReportUrl row
                        // when there is one.
                        if (ApplicationClient.dataset.BUGReportUrl.Rows.Count > 0)
                            MelreVex.BUGReport.LogWriters.WebServiceLogWriter.WebServiceUrl = ApplicationClient.dataset.BUGReportUrl.Rows[0][0].ToString();
                        // Errors while writing the property rows are logged and do not stop the
                        // logon.
                        try
                        {
                            bool isExistUserName = false, isExistPassword = false;
                            // Copies the credentials captured in btnLogin_Click into the
                            // SELTAVORalbeLia properties. Existing rows are overwritten and
                            // missing ones are added below, so each property ends up present. For
                            // a swipe-card logon both values are empty strings.
                            foreach (WirelessDataSet.ww_ExternalServicePropertiesRow propertiesRow in ApplicationClient.dataset.ww_ExternalServiceProperties)
                            {
                                if(propertiesRow.ServiceCode == "SELTAVORalbeLia" && propertiesRow.PropertyName == "UserName")
                                {
                                    propertiesRow.PropertyValue = LoginScreen.Username;
                                    isExistUserName = true;
                                }
                                if (propertiesRow.ServiceCode == "SELTAVORalbeLia" && propertiesRow.PropertyName == "Password")
                                {
                                    propertiesRow.PropertyValue = LoginScreen.Pwd;
                                    isExistPassword = true;
                                }
                            }
                            if (!isExistUserName)
                            {
                                WirelessDataSet.ww_ExternalServicePropertiesRow UserName = ApplicationClient.dataset.ww_ExternalServiceProperties.Newww_ExternalServicePropertiesRow();
                                UserName.ServiceCode = "SELTAVORalbeLia";
                                UserName.PropertyName = "UserName";
                                UserName.PropertyValue = LoginScreen.Username;
                                ApplicationClient.dataset.ww_ExternalServiceProperties.Rows.Add(UserName);
                            }
                            if (!isExistPassword)
                            {
                                WirelessDataSet.ww_ExternalServicePropertiesRow Password = ApplicationClient.dataset.ww_ExternalServiceProperties.Newww_ExternalServicePropertiesRow();
                                Password.ServiceCode = "SELTAVORalbeLia";
                                Password.PropertyName = "Password";
                                Password.PropertyValue = LoginScreen.Pwd;
                                ApplicationClient.dataset.ww_ExternalServiceProperties.Rows.Add(Password);
                            }
                        }
                        catch (Exception ex)
                        {
                            ApplicationClient.WriteExceptionToLog(ex);
                        }
                    }

                    // Takes the database language from the first ww_DBInfo row of the merged
                    // dataset and passes it to the localization helper.
                    string dbLanguage = ApplicationClient.dataset.ww_DBInfo.Rows[0]["DBLanguage"].ToString();
                    WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.SetDatabaseLanguage(dbLanguage);
                }

                // Menu visibility depends on the merged dataset and the signed-in account, so it
                // runs after both are set, on the UI thread.
                this.Invoke(new MethodInvoker(FormatMenuElements));

                this.DialogResult = DialogResult.OK;
            }
            catch (ThreadAbortException)
            {
                // Raised by CancelLogon's abort; the dialog stays open for another attempt.
                MessageBoxEx.ShowException(this, "Logon was canceled.");
                this.DialogResult = DialogResult.None;
            }
            catch (ServerIsUnavailableException ex1)
            {
                MessageBoxEx.ShowException(this, ex1.Message);
                this.DialogResult = DialogResult.None;
            }
            catch (UnknowWirelessAccountException )
            {
                // Shows the ClientIdentityIsNotCorrectException message in the session's current
                // language by switching this thread's UI culture for the message and then
                // restoring the previous culture.
                string langCode = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;

                CultureInfo oldLang = Thread.CurrentThread.CurrentUICulture;
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langCode);

                Exception ex = new ClientIdentityIsNotCorrectException();
                MessageBoxEx.ShowException(this, ex.Message);
                this.DialogResult = DialogResult.None;

                Thread.CurrentThread.CurrentUICulture = oldLang;
            }
            catch (StoreLicenceException)
            {
                MessageBoxEx.ShowException(this, ResManager.GetString(ResourceMessage.ValnoLia00995));
                this.DialogResult = DialogResult.None;
            }
            catch (AuthenticationException)
            {
                // Wrong credentials: the providers are told to flag their data, the dialog stays
                // open and the failure counts toward maxLogonAttempt.
                this._authenticationProviderContainer.ShowSecurityDataWrong();
                this.DialogResult = DialogResult.None;
                failLogonAttempt++;
            }
            catch (WirelessAccountBlockedException)
            {
                // A blocked account still ends the dialog with OK, as an obsolete version does
                // below, so the caller of DoLoggon receives OK in both cases.
                this.DialogResult = DialogResult.OK;
            }
            catch (CollationInCompatibleException ex)
            {
                MessageBoxEx.ShowException(this, ex.Message);
                this.DialogResult = DialogResult.None;
            }
            catch (ObsoleteVersionException)
            {
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown, and the dialog stays open.
                ApplicationClient.WriteExceptionToLog(ex);
                MessageBoxEx.ShowException(this, ex.Message);
                this.DialogResult = DialogResult.None;
            }
            finally
            {
                // BeginInvoke queues EndAuthentification on the UI thread without waiting, so it
                // runs after every outcome above, including an abort, once DialogResult has been
                // set.
                this.BeginInvoke(new ThreadStart(this.EndAuthentification));
            }
		}

		/// <summary>
		/// Runs on the UI thread: unlocks input, stops the countdown and restores the Cancel
		/// caption, then closes on OK. Example: the third AuthenticationException makes
		/// failLogonAttempt 3, equal to maxLogonAttempt, so a stop message is shown and the
		/// application exits; after the first two the form simply stays open.
		/// </summary>
		private void EndAuthentification()
		{
            try
            {
                this.Invoke(new MethodInvoker(UnLockScreen));
                this.Invoke(new MethodInvoker(StopCancelTimer));
            }
            finally
            {
                this.btnCancel.Text = GetLocalizedString("btnCancel/");
                if (DialogResult.OK == this.DialogResult)
                    Close();
                else if (DialogResult.None == this.DialogResult && maxLogonAttempt == failLogonAttempt)
                {
                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.ValnoLia00894), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Application.Exit();
                }
            }

		}

        /// <summary>
        /// Starts the thread returned by GetAuthenticateThread; reached from the FireLogon event
        /// and from DefaultAuthenticate.
        /// </summary>
        private void Authenticate()
        {
            GetAuthenticateThread().Start();		
        }

        /// <summary>
        /// Returns the current logon thread while it is alive, and otherwise a fresh, unstarted
        /// background thread running LogonThread. A null field creates one; a thread that is not
        /// alive, whether finished or never started, is dropped and the method calls itself once to
        /// build the replacement. Example: after a failed attempt the old thread has ended, so the
        /// field is cleared and the recursive call returns a new thread that can be started.
        /// </summary>
        private Thread GetAuthenticateThread()
        {
            Thread tmp = _authenticateThread;
            lock (this)
            {
                if (tmp == null)
                {
                    tmp = _authenticateThread;
                    if (tmp == null)
                    {
                        _authenticateThread = new Thread(new ThreadStart(LogonThread));
                        _authenticateThread.IsBackground = true;
                    }
                    tmp = _authenticateThread;
                }
                else
                {
                    if (!tmp.IsAlive)
                    {
                        _authenticateThread = null;
                        tmp = this.GetAuthenticateThread();
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// Runs only when ValidateLogonData passes. The stored credentials are reset first, so a
        /// swipe-card attempt never carries old manual values. The controller's PerformLogon result
        /// becomes the dialog result; with the default controller from DoLoggon() the handler is
        /// DefaultAuthenticate, which starts the thread and itself returns None, leaving the
        /// outcome to the logon thread.
        /// </summary>
        public void btnLogin_Click(object sender, System.EventArgs e)
        {
            if (ValidateLogonData())
            {
                LoginScreen.Username = string.Empty;
                LoginScreen.Pwd = string.Empty;
                OnlineReportMenuCreator.Logoff();
                if (manualAuthenticationControl1.IsActive)
                {
                    LoginScreen.Username = this.manualAuthenticationControl1.txtUserName.Text;
                    LoginScreen.Pwd = this.manualAuthenticationControl1.txtPassword.Text;
                }
                    
                this.DialogResult = _logonControler.PerformLogon(this._authenticationProviderContainer.GetActiveLogonRequest());
            }
        }

        /// <summary>
        /// Logs off any current session and rebuilds the channel list from configuration and the
        /// emergency file before starting the logon thread; it returns None at once because the
        /// thread, not this call, decides the result.
        /// </summary>
        public DialogResult DefaultAuthenticate()
        {
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.Logoff();
            RestoreEmergencyServerURLs();

            this.Authenticate();
            return DialogResult.None;
        }

        /// <summary>
        /// Validates the logon data. If the client key is missing the user is alerted with a message.
        /// </summary>
        /// <returns>true if data is valid</returns>
        private bool ValidateLogonData()
        {
            LogonRequestBase logonRequest = this._authenticationProviderContainer.GetActiveLogonRequest();

            // A null request from the container skips the logon without any message.
            if (logonRequest == null)
                return false;

            if (logonRequest.ClientKey == null || logonRequest.ClientKey.Trim().Length == 0)
            {
                MessageBoxEx.ShowException(ResManager.GetString(ResourceMessage.ValnoLia00686));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Freezes provider input, Login and the configuration button while a logon runs;
        /// UnLockScreen reverses each step.
        /// </summary>
        private void LockScreen()
        {
            this._authenticationProviderContainer.LockContainer();
            btnLogin.Enabled = false;
            this.btnAdvanced.Enabled = false;
        }

        private void UnLockScreen()
        {
            this.btnAdvanced.Enabled = true;
            _authenticationProviderContainer.UnlockContainer();
            btnLogin.Enabled = true;
        }

        /// <summary>
        /// Shows the bin and grade code and bin rule menus when the upper-cased account name equals
        /// ApplicationConstants.SUPER_USER or when IsUseStockDictionary in the first ww_DBInfo row
        /// is anything other than boolean false. Example: a regular user with the flag false hides
        /// both items, while a DBNull flag shows them because DBNull does not equal false.
        /// </summary>
        private void FormatMenuElements()
        {
            bool boolVisibleState = true;

            if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName.ToUpper().Equals(ApplicationConstants.SUPER_USER)
                || !ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseStockDictionary"].Equals(false))
            {
                boolVisibleState = true;
            }
            else
            {
                boolVisibleState = false;
            }

            // The toolbar manager is read by reflection from a public field named
            // WWToolbarsManager on the main form; a null value leaves every menu as it is.
            Type targetFormType = ApplicationClient.ApplicationMainForm.GetType();
            
            FieldInfo fieldInfo = targetFormType.GetField("WWToolbarsManager");
            UltraToolbarsManager wwToolbarsManager = (UltraToolbarsManager)fieldInfo.GetValue(ApplicationClient.ApplicationMainForm);
            
            if (wwToolbarsManager == null)
            {
                return;
            }

            ((PopupMenuTool)((PopupMenuTool)((PopupMenuTool)wwToolbarsManager.Toolbars[0].Tools["miManagers"]).Tools["grpStock"]).Tools["miBinAndGradeCodes"]).SharedProps.Visible = boolVisibleState;
            ((PopupMenuTool)((PopupMenuTool)((PopupMenuTool)wwToolbarsManager.Toolbars[0].Tools["miManagers"]).Tools["grpStock"]).Tools["miBinRuleManager"]).SharedProps.Visible = boolVisibleState;


            // The CRM wizard item is shown only when the CRM external service is installed.
            bool isCRMInstalled = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("CRM");
            ((PopupMenuTool)((PopupMenuTool)((PopupMenuTool)wwToolbarsManager.Toolbars[0].Tools["miManagers"]).Tools["grpCustomers"]).Tools["miCRMWizard"]).SharedProps.Visible = isCRMInstalled;

            // The commission profile and sub-dealer payout items follow the MasterDealer service;
            // any exception in this block is swallowed, so these items can keep their previous
            // visibility.
            try
            {
                bool IsMasterDealer = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("MasterDealer");
                ((PopupMenuTool)((PopupMenuTool)wwToolbarsManager.Toolbars[0].Tools["miCommissions"]).Tools["miCommissionProfileManager "]).SharedProps.Visible = IsMasterDealer;
                ((PopupMenuTool)((PopupMenuTool)((PopupMenuTool)wwToolbarsManager.Toolbars[0].Tools["miReports"]).Tools["miCompanyAndFinancial"]).Tools["miSubDealerPayOutReport"]).SharedProps.Visible = IsMasterDealer;
            }
            catch
            { }
        }

        /// <summary>
        /// Suspends the main form's layout while the configuration action runs, then rebuilds the
        /// channel list from the settings it leaves; the finally block resumes layout even if the
        /// action throws.
        /// </summary>
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationClient.ApplicationMainForm.SuspendLayout();

                ActionManager.Instance.FireAction("showConfiguration");
                UpdatePrimaryServer();
            }
            finally
            {
                ApplicationClient.ApplicationMainForm.ResumeLayout(false);
            }
        }

        private void UpdatePrimaryServer()
        {
            RestoreEmergencyServerURLs();
        }

        //Method will save all destination URLs to the new file located in UserDir if user has rights or in the app dir if not.
        private static void SaveEmergencyServerURLs()
        {
            // Any failure while saving is swallowed, so a completed logon never fails because the
            // settings or the file could not be written.
            try
            {
                string expl, file;
                RealChannel[] channels = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ToArray();

                // Channel 0 becomes the configured primary host and port, and channels 1 onward
                // are written as URL strings to EmergencyServers.xml. Example: with three channels
                // the first goes to Connection.HostIP and Connection.HostPort and the other two
                // form a two-element array; with none, nothing is saved.
                if ((channels != null) && (channels.Length > 0))
                {
                    RealChannel primaryChannel = channels[0];
                    Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName(
                        "Connection.HostIP"), 
                        primaryChannel.HostName);
                    Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName(
                        "Connection.HostPort"), 
                        primaryChannel.Port);
                    Config.GetLocalEnvironment().Save();

                    System.Collections.ArrayList emergencyServerURLArray = new System.Collections.ArrayList();

                    int index;
                    for (index = 1; index < channels.Length; index++)
                        emergencyServerURLArray.Add(channels[index].ToString());

                    // The file goes to a ValnoLia folder under the Personal folder, which is
                    // created if needed. It falls back to the application folder when the Personal
                    // path is empty or the folder cannot be created.
                    expl = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    if (expl != string.Empty)
                    {
                        if (!Directory.Exists(expl + "\\ValnoLia"))
                        {
                            try
                            {
                                Directory.CreateDirectory(expl + "\\ValnoLia");
                                expl = expl + "\\ValnoLia";
                            }
                            catch
                            {
                                expl = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\');
                            }
                        }
                        else
                            expl = expl + "\\ValnoLia";
                    }
                    else
                        expl = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\');

                    file = expl + "\\EmergencyServers.xml";

                    new System.Security.Permissions.FileIOPermission(System.Security.Permissions.FileIOPermissionAccess.AllAccess, file);

                    // An existing file is deleted and rewritten in full, so servers no longer in
                    // the channel list are dropped.
                    if (File.Exists(file))
                        File.Delete(file);

                    // Written as a serialized string array, the same shape
                    // RestoreEmergencyServerURLs deserializes.
                    XmlSerializer serializer = new XmlSerializer(typeof(string[]));
                    StreamWriter reader = new StreamWriter(file, false, Encoding.Unicode, 4096);

                    try
                    {
                        serializer.Serialize(reader, emergencyServerURLArray.ToArray(typeof(string)));
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the configured service URL as the primary channel, then each URL from
        /// EmergencyServers.xml as a further channel tagged with the current language name and
        /// code, matching the primary-first order SaveEmergencyServerURLs writes. A missing file
        /// adds nothing beyond the primary, and a file that cannot be read is ignored.
        /// </summary>
        private static void RestoreEmergencyServerURLs()
        {
            string hostURL = Config.GetServiceUrl();
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.AddPrimaryChannel(hostURL);

            // The user's copy under Personal\ValnoLia takes precedence over one in the application
            // folder.
            string expl = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ValnoLia\\EmergencyServers.xml";
            if (!File.Exists(expl))
                expl = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "EmergencyServers.xml");

            if (File.Exists(expl))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(string[]));

                    using (StreamReader reader = new StreamReader(expl, Encoding.UTF7, true, 4096))
                    {
                        string[] emergencyServerURLArray = (string[])serializer.Deserialize(reader);
                        foreach (string url in emergencyServerURLArray)
                            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.AddChannel(
                                RealChannel.Create(url, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Name, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code));
                    }
                }
                catch { }
            }
        }

        private void logonService_LogonCanceled(object sender, System.EventArgs e)
        {
            UnLockScreen();
        }		
        #endregion


        #region Open Methods

        /// <summary>
        /// Default entry point: wires DefaultAuthenticate into a default controller, shows the form
        /// modally over the main form and returns its dialog result after DisposeAfterLogon has
        /// arranged disposal.
        /// </summary>
        public static DialogResult DoLoggon()
        {
            LoginScreen logonScreen = new LoginScreen();
            ExternalLogonControler logonControler = ExternalLogonControler.CreateDefaultLogonControler(new ExternalLogonControler.FireLogonHandler(logonScreen.DefaultAuthenticate));
            logonScreen.LogonControler = logonControler;
            
            
            DialogResult result = logonScreen.ShowDialog(ApplicationClient.ApplicationMainForm);
            logonScreen.DisposeAfterLogon();
            return result;
        }


        /// <summary>
        /// Variant for a supplied controller: the connection row is hidden and every other control
        /// except the two bottom buttons and the separator moves up 35 pixels, while the form
        /// height shrinks by 5.
        /// </summary>
        public static DialogResult DoLoggon(ExternalLogonControler logonControler)
        {
            LoginScreen logonScreen = new LoginScreen();
            logonScreen.LogonControler = logonControler;
            logonScreen.lblConnectingTo.Visible = false;
            logonScreen.btnAdvanced.Visible = false;
            logonScreen.txtActiveHOST.Visible = false;
            foreach (Control ctrl in logonScreen.Controls)
            {
                if (!(ctrl == logonScreen.btnCancel || ctrl == logonScreen.btnLogin || ctrl == logonScreen.label3))
                    ctrl.Top -= 35;
            }
            logonScreen.Height -= 5;
            
            
            DialogResult result = logonScreen.ShowDialog(ApplicationClient.ApplicationMainForm);
            logonScreen.DisposeAfterLogon();
            return result;
        }

        /// <summary>
        /// The logon thread ends by posting EndAuthentification to this form, which may still be
        /// queued when ShowDialog returns. After a logon that ended with OK its thread is awaited,
        /// so that call has been posted, and the form is disposed through the same queue, behind it.
        /// </summary>
        private void DisposeAfterLogon()
        {
            Thread logon = _authenticateThread;
            if (logon != null && this.DialogResult == DialogResult.OK)
                logon.Join();
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(Dispose));
            else
                Dispose();
        }
        #endregion


        #region Logon & CancelLogon timer functions

        //Sets the time for 10 sec
        private void StartCancelTimer()
        {
            // With the counter at 0 the caption shows 10; timer1_Elapsed counts it down once a
            // second while Cancel stays disabled.
            this.cancelReleaseTime = 0;

            this.timer1.Enabled = true;
            this.btnCancel.Enabled = false;
            this.btnCancel.Text = string.Format(GetLocalizedString("CancelTimer"), 10 - cancelReleaseTime);
        }

        /// <summary>
        /// Seconds elapsed since StartCancelTimer; Cancel stays disabled until it reaches 10 or the
        /// logon ends.
        /// </summary>
        private int cancelReleaseTime = 0;
        //Release time over so allow to cancel.
        private void StopCancelTimer()
        {
            // Called on the tenth tick or from EndAuthentification, whichever comes first; either
            // way Cancel is re-enabled with its normal caption.
            this.timer1.Enabled = false;
            this.btnCancel.Text = GetLocalizedString("btnCancel/");
            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// Closing is refused unless DialogResult is OK or Cancel, so an attempt that ended with
        /// None keeps the form up. When allowed, the handlers added in the constructor are removed,
        /// so the container and session manager stop calling into this form.
        /// </summary>
        private void LoginScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK || this.DialogResult == DialogResult.Cancel)
            {
                _authenticationProviderContainer.FireLogon -= new EventHandler(_authenticationProviderContainer_FireLogon);
                _authenticationProviderContainer.SecurityDataStateChanged -= new SecurityDataStateChangedEventHandler(_authenticationProviderContainer_SecurityDataStateChanged);
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannelChanged -= new ActiveChannelChangedEventHandler(AuthenticationServices_ActiveChannelChanged);
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.StateChanged -= new SessionManagerStateChangedEventHandler(SessionManager_StateChanged);

                return;
            }
            e.Cancel=true;
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread because timer1's SynchronizingObject is this form. Example: ticks
        /// 1 to 9 show 9 down to 1 seconds left; tick 10 calls StopCancelTimer and returns before
        /// the countdown text is updated.
        /// </summary>
        private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.cancelReleaseTime++;
            if (this.cancelReleaseTime >= 10)
            {
                StopCancelTimer();
                return;
            }
            this.btnCancel.Text = string.Format(GetLocalizedString("CancelTimer"), 10 - cancelReleaseTime);
        }

        void AuthenticationServices_ActiveChannelChanged(object sender, ActiveChannelChangedEventArgs e)
        {
            // BeginInvoke queues the new URL for ShowConnectionInfo on the form's thread without
            // blocking the code that raised the event.
            this.BeginInvoke(GetShowConnectionInfoHandler(), e.ActiveChannelUrl);
        }

        private delegate void ShowConnectionInfoHandler(string activeChannelUrl);

        private ShowConnectionInfoHandler GetShowConnectionInfoHandler()
        {
            return ShowConnectionInfo;
        }
        private void ShowConnectionInfo(string activeChannelUrl)
        {
            txtActiveHOST.Text = activeChannelUrl;
        }

        /// <summary>
        /// Skipped in the designer. Rebuilds the channel list, shows the active channel and
        /// activates the provider at index 0; the two SelectNextControl calls move focus forward
        /// from the user name box and then backward from the password box.
        /// </summary>
        private void LoginScreen_Load(object sender, EventArgs e)
        {
            if (DesignMode || this.Site != null)
                return;
            UpdatePrimaryServer();

            ShowConnectionInfo(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannel.ToString());

            _authenticationProviderContainer.SetActive(0);

            this.SelectNextControl(manualAuthenticationControl1.txtUserName, true, true, true, true);
            this.SelectNextControl(manualAuthenticationControl1.txtPassword, false, true, true, true);
        }

        void SessionManager_StateChanged(object sender, SessionManagerStateChangedEventArgs e)
        {
        }

        private void _authenticationProviderContainer_FireLogon(object sender, EventArgs e)
        {
            this.Authenticate();
        }
        private void _authenticationProviderContainer_SecurityDataStateChanged(SecurityDataStateChangedEventArgs e)
        {
            // Login is enabled only while the active provider reports valid security data.
            this.btnLogin.Enabled = e.IsValid;

        }

        private void swipeCardAuthenticationControl1_DataChanged(object sender, EventArgs e)
        {
            
        }

        private void manualAuthenticationControl1_Activated(object sender, EventArgs e)
        {
            // On activation Login is enabled only if a user name is already typed, and focus moves
            // to the user name box.
            this.btnLogin.Enabled = this.manualAuthenticationControl1.UserNameString.Length > 0;
            this.manualAuthenticationControl1.txtUserName.Focus();
        }

        private void swipeCardAuthenticationControl1_Activated(object sender, EventArgs e)
        {
            // On activation Login is enabled only if swipe data is already present, and focus
            // moves to the swipe code box.
            this.btnLogin.Enabled = this.swipeCardAuthenticationControl1.SwipeString.Length > 0;
            this.swipeCardAuthenticationControl1.txtSwipeCodeData.Focus();
        }

        /// <summary>
        /// Ctrl+Shift+Alt+F8 opens Web2GUILoginScreen as a separate modeless window; returning
        /// false in every case lets the key continue through normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Check for Control-Shift-Alt-F8
            if (((keyData & Keys.F8) == Keys.F8) && ((keyData & Keys.Control) == Keys.Control) && ((keyData & Keys.Shift) == Keys.Shift) && ((keyData & Keys.Alt) == Keys.Alt))
            {
                WirelessClient.NewLogin.Web2GUILoginScreen login = new NewLogin.Web2GUILoginScreen();
                login.Show();
            }
            return false;
        }

    }
}

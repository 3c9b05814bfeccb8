/*
 * Keeps a locked client session behind a form that closes only after an unlock or when the user
 * exits the application, because FormClosing is cancelled until _isallowedclosing is set.
 * TryToUnlock picks the path. The same user unlocks with a password check or with matching swipe
 * data, and the session simply continues. A different user, when configuration allows it, is first
 * checked against the authentication service; then open child windows are closed and a logoff
 * action fires. For that user, login() copies the typed credentials into two hidden authentication
 * controls and hands DefaultAuthenticate to a logon controller; DefaultAuthenticate logs off,
 * restores saved server channels and starts LogonThread on a background thread. LogonThread
 * authenticates, saves the channels and loads preloaded data, then posts LogonToStore to the main
 * form's thread, which handles server messages, upgrades and store entry.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using WW.Common.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using System.Xml.Serialization;
using System.Data;
using ValnoLia.Documents.UI.Coordinator;
using DaldeNo.Opos.DeviceMngr;
using ValnoLia.Documents.Client.Common;
using System.Reflection;

using WW.Common;
using wscommon;
using Application = System.Windows.Forms.Application;

namespace WirelessClient
{
	/// <summary>
	/// The form has no control box, and its own FormClosing handler cancels every close while
	/// _isallowedclosing is false. The only ways out are the Exit Application button and the
	/// success paths of TryToUnlock.
	/// </summary>
	public class LockScreen : WirelessBaseForm
	{
		private Label label4;
		private Label label3;
		private Button btnCancel;
		private Button btnLogin;
		private Label label2;
		private Label label1;
		private System.ComponentModel.IContainer components;
		private UltraTextEditor txtPassword;
		private UltraTextEditor txtUserName;
		/// <summary>
		/// The session's UserName and SwipeCardData, read through cltCommunicationManager, are the
		/// reference values that a same-user unlock is compared against.
		/// </summary>
		private ApplicationClient applicationClient;
		/// <summary>
		/// Read by LockScreen_FormClosing. It starts false and is set to true only immediately
		/// before Close() or Application.Exit(), so those calls are not cancelled by the form's own
		/// handler.
		/// </summary>
		private bool _isallowedclosing;
		/// <summary>
		/// Set after TryToUnlock shows a warning and cleared on every key release in the password
		/// box. The Enter release that follows a warning box is therefore not taken as a new unlock
		/// attempt.
		/// </summary>
		private bool DoNotProcessEnterClick = false;
		/// <summary>
		/// This control and the swipe card control are placed at y 442 and 528 while the client
		/// area is only 176 pixels high, so they are never visible. They serve only as
		/// logon-request providers for login().
		/// </summary>
		private ManualAuthenticationControl manualAuthenticationControl1;
		private SwipeCardAuthenticationControl swipeCardAuthenticationControl1;
		private Label lblSwipeCardData;
		/// <summary>
		/// Accepts up to 6000 characters of swipe data. It is disabled by LockNeededMembers when
		/// the session has no swipe data, unless configuration allows another user.
		/// </summary>
		private UltraTextEditor txtSwipeCardData;
		/// <summary>
		/// Created anew on each login() call. It collects both authentication controls and is asked
		/// for the logon request of the active one, both in login() and again in LogonThread.
		/// </summary>
		private UserAuthenticationProviderContainer _authenticationProviderContainer;
		/// <summary>
		/// Built in login() with DefaultAuthenticate as its logon handler.
		/// </summary>
		private MelreVex.Wireless.Client.ExternalLogonControler _logonControler;

        /// <summary>
        /// Cached worker for LogonThread. A Thread object cannot be started twice, so
        /// GetAuthenticateThread replaces it once it is no longer alive.
        /// </summary>
        private Thread _authenticateThread = null;

		/// <summary>
		/// InitializeComponent must run before LockNeededMembers because that method toggles the
		/// designer-created text boxes.
		/// </summary>
		public LockScreen(ApplicationClient applicationClient)
		{
			InitializeComponent();
			this.applicationClient = applicationClient;
			LockNeededMembers();
			// This check comes after LockNeededMembers so that the configuration wins. With
			// another user allowed, all three fields are enabled and the user name becomes
			// editable, whatever credential type the session used.
			if((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.IsAnotherUserAllowed"))
			{
				this.txtUserName.ReadOnly = false;
				this.txtSwipeCardData.Enabled=this.txtUserName.Enabled = this.txtPassword.Enabled = true;
			}

			// The localized note and title replace the designer texts set in InitializeComponent.
			this.label4.Text = WhiteLabels.Messages.LockScreen_Note;
			this.Text = WhiteLabels.Messages.LockScreen_Title;			
			this.FormClosing += new FormClosingEventHandler(LockScreen_FormClosing);
		}

		/// <summary>
		/// The handler cancels closes requested by code as well as by the user. That is why every
		/// success path sets the flag before calling Close().
		/// </summary>
		private void LockScreen_FormClosing(object sender, FormClosingEventArgs e)
		{			
			e.Cancel = !this._isallowedclosing;			
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// dataset_internal and btnAccept are not declared in this class and are inherited from
		/// WirelessBaseForm. The y positions of the two authentication controls place them outside
		/// the 371 by 176 client area.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockScreen));
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnLogin = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblSwipeCardData = new System.Windows.Forms.Label();
			this.txtSwipeCardData = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.swipeCardAuthenticationControl1 = new WirelessClient.SwipeCardAuthenticationControl();
			this.manualAuthenticationControl1 = new WirelessClient.ManualAuthenticationControl();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSwipeCardData)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 98);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(304, 32);
			this.label4.TabIndex = 6;
			this.label4.Text = "Wireless Standard is in use and has been locked. Only  current user  can unlock th" +
				"is session. ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Location = new System.Drawing.Point(8, 137);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(353, 2);
			this.label3.TabIndex = 7;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(222, 145);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(139, 24);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Exit  Application";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnLogin
			// 
			this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLogin.Image = ((System.Drawing.Image)(resources.GetObject("btnLogin.Image")));
			this.btnLogin.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnLogin.Location = new System.Drawing.Point(118, 145);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(102, 24);
			this.btnLogin.TabIndex = 8;
			this.btnLogin.Text = "Unlock";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Location = new System.Drawing.Point(78, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Password ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new System.Drawing.Point(81, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "User Name ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(197, 48);
			this.txtPassword.MaxLength = 50;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(152, 21);
			this.txtPassword.TabIndex = 3;
			this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyUp);
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(197, 24);
			this.txtUserName.MaxLength = 50;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.ReadOnly = true;
			this.txtUserName.Size = new System.Drawing.Size(152, 21);
			this.txtUserName.TabIndex = 1;
			// 
			// lblSwipeCardData
			// 
			this.lblSwipeCardData.Location = new System.Drawing.Point(23, 72);
			this.lblSwipeCardData.Name = "lblSwipeCardData";
			this.lblSwipeCardData.Size = new System.Drawing.Size(168, 16);
			this.lblSwipeCardData.TabIndex = 4;
			this.lblSwipeCardData.Text = "Swipe Card Code";
			this.lblSwipeCardData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSwipeCardData
			// 
			this.txtSwipeCardData.Location = new System.Drawing.Point(197, 72);
			this.txtSwipeCardData.MaxLength = 6000;
			this.txtSwipeCardData.Name = "txtSwipeCardData";
			this.txtSwipeCardData.Size = new System.Drawing.Size(152, 21);
			this.txtSwipeCardData.TabIndex = 5;
			// 
			// swipeCardAuthenticationControl1
			// 
			this.swipeCardAuthenticationControl1.IsActive = false;
			this.swipeCardAuthenticationControl1.Location = new System.Drawing.Point(14, 528);
			this.swipeCardAuthenticationControl1.Name = "swipeCardAuthenticationControl1";
			this.swipeCardAuthenticationControl1.Size = new System.Drawing.Size(344, 56);
			this.swipeCardAuthenticationControl1.TabIndex = 11;
			this.swipeCardAuthenticationControl1.Activated += new System.EventHandler(this.swipeCardAuthenticationControl1_Activated);
			this.swipeCardAuthenticationControl1.DataChanged += new System.EventHandler(this.swipeCardAuthenticationControl1_DataChanged);
			// 
			// manualAuthenticationControl1
			// 
			this.manualAuthenticationControl1.IsActive = false;
			this.manualAuthenticationControl1.Location = new System.Drawing.Point(14, 442);
			this.manualAuthenticationControl1.Name = "manualAuthenticationControl1";
			this.manualAuthenticationControl1.Size = new System.Drawing.Size(344, 80);
			this.manualAuthenticationControl1.TabIndex = 10;
			this.manualAuthenticationControl1.Activated += new System.EventHandler(this.manualAuthenticationControl1_Activated);
			// 
			// LockScreen
			// 
			this.AcceptButton = this.btnLogin;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(371, 176);
			this.ControlBox = false;
			this.Controls.Add(this.swipeCardAuthenticationControl1);
			this.Controls.Add(this.manualAuthenticationControl1);
			this.Controls.Add(this.txtSwipeCardData);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.lblSwipeCardData);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "LockScreen";
			this.Text = "Wireless Standard - Unlock";
			this.Load += new System.EventHandler(this.LockScreen_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.btnLogin, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.lblSwipeCardData, 0);
			this.Controls.SetChildIndex(this.txtUserName, 0);
			this.Controls.SetChildIndex(this.txtPassword, 0);
			this.Controls.SetChildIndex(this.txtSwipeCardData, 0);
			this.Controls.SetChildIndex(this.manualAuthenticationControl1, 0);
			this.Controls.SetChildIndex(this.swipeCardAuthenticationControl1, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSwipeCardData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// The credential type follows the current session. If the session's swipe data is blank
		/// after trimming, for example "   ", the swipe field is disabled. Otherwise the user name
		/// and password are disabled, so the user has to unlock with the swipe code.
		/// </summary>
		private void LockNeededMembers()
		{
			if(applicationClient.cltCommunicationManager.SwipeCardData.Trim().Length==0)
			{
				txtSwipeCardData.Enabled=false;
			}
			else
			{
				txtUserName.Enabled=txtPassword.Enabled=false;
			}
			
		}

		/// <summary>
		/// The user name is filled from the session and is read-only by default, so normally only
		/// the password is typed. Focus therefore goes to the password box.
		/// </summary>
		private void LockScreen_Load(object sender, System.EventArgs e)
		{
			txtUserName.Text = applicationClient.cltCommunicationManager.UserName.ToString();
			txtPassword.Focus();
		}

		/// <summary>
		/// btnLogin is also the form's AcceptButton.
		/// </summary>
		private void btnLogin_Click(object sender, System.EventArgs e)
		{			
			TryToUnlock();
		}

		/// <summary>
		/// The flag must be set before Application.Exit(), because exiting raises FormClosing on
		/// this form and the handler would otherwise cancel the exit.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            _isallowedclosing = true;
            Application.Exit();
        }

		/// <summary>
		/// Enter in the password box starts an unlock unless a warning box was just closed. The
		/// flag is reset after every key release, so only that one release is skipped.
		/// </summary>
		private void txtPassword_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
           
			if (e.KeyCode.Equals(Keys.Return) && !DoNotProcessEnterClick)
			{
				TryToUnlock();				
			}
			DoNotProcessEnterClick = false;
		}

		/// <summary>
		/// Logout && Login to a different account.
		/// </summary>
		private void TryToUnlock()
		{
			// When another user may unlock, at least a user name or swipe data is required. With
			// both empty, a warning is shown and nothing else happens.
			if((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.IsAnotherUserAllowed"))
			{
				if(string.IsNullOrEmpty(txtUserName.Text)&&string.IsNullOrEmpty(txtSwipeCardData.Text))
				{
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.USER_HAS_TO_BE_ENTERED_OR_SWIPED), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DoNotProcessEnterClick = true;
					txtUserName.Focus();
					return;
				}

			}
			// A filled user name takes priority. The swipe branch below runs only when the user
			// name box is empty.
			if(!string.IsNullOrEmpty(txtUserName.Text))
			{
				// The same user unlocks with the password the identity server accepts. The user
				// name comparison is exact and case-sensitive.
				if(applicationClient.cltCommunicationManager.UserName == txtUserName.Text)
				{                   
					// A correct password ends the lock with no new logon, and the existing session
					// continues.
					if(ValnoLia.Client.OidcClient.IdentityClient.IsPasswordRight(txtUserName.Text, txtPassword.Text))
					{
						this._isallowedclosing = true;
						this.Close();
						return;
					}
					else
					{
						// On a wrong password the box is cleared and refocused, and the following
						// Enter release is ignored.
						MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.PASSWORD_IS_WRONG), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						DoNotProcessEnterClick = true;
						txtPassword.Text = string.Empty;
						txtPassword.Focus();
						return;
					}
				}
				else
				{
					// A different user name starts a full user switch. The first argument of the
					// request is an empty string.
					MelreVex.Wireless.Contract.Security.Messages.LogonRequestBase logonRequest = new MelreVex.Wireless.Contract.Security.Manual.Messages.ManualLogonRequest(string.Empty, txtUserName.Text, txtPassword.Text);
					logonRequest.ClientKey = MelreVex.Wireless.Client.Config.ClientIdentity;
					logonRequest.ClientVersion = MelreVex.Wireless.Client.Config.VersionRelease;
					// Authorize is used here only as a check before anything changes. Its response
					// is not inspected, so only an exception stops this branch, and the lock
					// screen then stays open with the old session untouched.
					try
					{
                        var authService = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationService;
                        authService.ClearCache();
                        authService.ServiceOperation<MelreVex.Wireless.Contract.Security.Messages.LogonResponseBase>(c => c.Authorize((wireless.contract.security.AuthorizeRequest)logonRequest), null);
					}
					catch(Exception exception)
					{
						ApplicationClient.WriteExceptionToLog(exception);
						MelreVex.Wireless.Client.MessageBoxEx.ShowWarning(
							this.ParentForm,
							MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.COMMUNICATION_PROBLEM));
						this.DoNotProcessEnterClick = true;
						this.txtUserName.Focus();
						return;
					}

					// Before the logoff, open MDI child windows need confirmation. Answering No,
					// or CloseForms returning false, leaves the lock screen open, and no logoff
					// has fired yet at that point.
					if(ApplicationClient.ApplicationMainForm.MdiChildren.Length > 0)
					{
						DialogResult dialogResult = MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ARE_YOU_SURE_YOU_WANT_TO_CLOSE_ALL_OPENED_WINDOWS), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if(dialogResult == DialogResult.No)
						{
							return;
						}

						// Need to close all child forms.
						if(!MelreVex.Wireless.Client.FormManagerHelper.CloseForms(true))
						{
							return;
						}
					}
					MelreVex.Wireless.Client.ActionManager.Instance.FireAction("logoff");
					// The manual authentication control is replaced with a new instance that is
					// never added to Controls. Reading Handle forces its window handle to be
					// created before login() fills its text boxes.
					this.manualAuthenticationControl1 = null;
					this.manualAuthenticationControl1 = new ManualAuthenticationControl();
					this.manualAuthenticationControl1.IsActive = false;
					this.manualAuthenticationControl1.Activated += new EventHandler(this.manualAuthenticationControl1_Activated);
					IntPtr handle = manualAuthenticationControl1.Handle;
					// login() only starts the logon, which continues on a background thread. The
					// form closes without waiting for the result, and LogonToStore handles the
					// outcome later.
					this.login();
					this._isallowedclosing = true;
					this.Close();
					return;
				}
			}
			else if(!string.IsNullOrEmpty(txtSwipeCardData.Text))
			{
				// The comparison is exact. If the session holds "ABC" and "ABC " is swiped, the
				// values differ and the code goes on to the checks below.
				if(txtSwipeCardData.Text == applicationClient.cltCommunicationManager.SwipeCardData)
				{
					this._isallowedclosing = true;
					this.Close();
					return;
				}
				else if(!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Administration.IsAnotherUserAllowed"))
				{
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.CODE_IS_WRONG), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txtSwipeCardData.Text = string.Empty;
					this.txtSwipeCardData.Focus();
					return;
				}
				else
				{
					// Unlike the same-user comparison above, the swipe data is trimmed before it
					// goes into the request.
					MelreVex.Wireless.Contract.Security.Messages.LogonRequestBase logonRequest = new MelreVex.Wireless.Contract.Security.SwipeCard.Messages.SwipeCardLogonRequest(string.Empty, txtSwipeCardData.Text.Trim());
					logonRequest.ClientKey = MelreVex.Wireless.Client.Config.ClientIdentity;
					logonRequest.ClientVersion = MelreVex.Wireless.Client.Config.VersionRelease;
					try
					{
                        var authService = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationService;
                        authService.ClearCache();
                        authService.ServiceOperation<MelreVex.Wireless.Contract.Security.Messages.LogonResponseBase>(c => c.Authorize((wireless.contract.security.AuthorizeRequest)logonRequest), null);
					}
					catch(Exception exception)
					{
						ApplicationClient.WriteExceptionToLog(exception);
						MelreVex.Wireless.Client.MessageBoxEx.ShowWarning(
							this.ParentForm,
							MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.COMMUNICATION_PROBLEM));
						this.txtUserName.Focus();
						return;
					}
					if(ApplicationClient.ApplicationMainForm.MdiChildren.Length > 0)
					{
						DialogResult dialogResult = MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ARE_YOU_SURE_YOU_WANT_TO_CLOSE_ALL_OPENED_WINDOWS), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if(dialogResult == DialogResult.No)
							return;
						// Need to close all child forms.
						if(!MelreVex.Wireless.Client.FormManagerHelper.CloseForms(true))
						{
							return;
						}
					}
					// As in the manual branch, the form is allowed to close once the new login has
					// started.
					MelreVex.Wireless.Client.ActionManager.Instance.FireAction("logoff");
					this.login();
					this._isallowedclosing = true;
					this.Close();
				}
			}
		}

		/// <summary>
		/// Each call builds a new logon controller and a new provider container, adds both hidden
		/// controls to the container and subscribes to container and session events. It then marks
		/// the control that matches the filled field as active and starts the logon. The
		/// subscriptions made here are removed in the finally block of LogonThread.
		/// </summary>
		private void login()
		{	
			this._logonControler = MelreVex.Wireless.Client.ExternalLogonControler.CreateDefaultLogonControler(new MelreVex.Wireless.Client.ExternalLogonControler.FireLogonHandler(this.DefaultAuthenticate));
			this._authenticationProviderContainer = new UserAuthenticationProviderContainer();			
			MelreVex.Wireless.UIP.Reports.OnlineReportMenuCreator.Logoff();
			this._authenticationProviderContainer.Add(this.manualAuthenticationControl1);
			this._authenticationProviderContainer.Add(this.swipeCardAuthenticationControl1);
			this._authenticationProviderContainer.FireLogon += new EventHandler(_authenticationProviderContainer_FireLogon);			
			this._authenticationProviderContainer.SecurityDataStateChanged += new SecurityDataStateChangedEventHandler(_authenticationProviderContainer_SecurityDataStateChanged);
			MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannelChanged += new MelreVex.Wireless.Security.Client.ActiveChannelChangedEventHandler(this.AuthenticationServices_ActiveChannelChanged);
			MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.StateChanged += new MelreVex.Wireless.Security.Client.SessionManagerStateChangedEventHandler(this.SessionManager_StateChanged);
			// The user name is checked first, matching TryToUnlock. If both fields are empty,
			// neither control is marked active before the container is asked for its request.
			if(!string.IsNullOrEmpty(this.txtUserName.Text))
			{
                this.manualAuthenticationControl1.IsActive = true;
				this.manualAuthenticationControl1.txtUserName.Text = this.txtUserName.Text;
				this.manualAuthenticationControl1.txtPassword.Text = this.txtPassword.Text;
			}
			else if(!string.IsNullOrEmpty(this.txtSwipeCardData.Text))
			{
                this.swipeCardAuthenticationControl1.IsActive = true;
				this.swipeCardAuthenticationControl1.txtSwipeCodeData.Text = this.txtSwipeCardData.Text;
			}
			this._logonControler.PerformLogon(this._authenticationProviderContainer.GetActiveLogonRequest());
		}

		/// <summary>
		/// The session is logged off and the channel list rebuilt before the background logon
		/// starts. The method returns DialogResult.None at once because the real result arrives
		/// later through LogonToStore.
		/// </summary>
		private DialogResult DefaultAuthenticate()
		{
			// We restore all configurations before performing authentication
			MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.Logoff();
			LockScreen.RestoreEmergencyServerURLs();
			this.Authenticate();
			return DialogResult.None;
		}

		/// <summary>
		/// This handler and the session StateChanged handler below do nothing. They are subscribed
		/// in login() and removed in LogonThread.
		/// </summary>
		private void AuthenticationServices_ActiveChannelChanged(object sender, MelreVex.Wireless.Security.Client.ActiveChannelChangedEventArgs e)
		{

		}

		private void SessionManager_StateChanged(object sender, MelreVex.Wireless.Security.Client.SessionManagerStateChangedEventArgs e)
		{
		}

		/// <summary>
		/// A FireLogon raised by the container also starts a logon through the shared worker
		/// thread.
		/// </summary>
		private void _authenticationProviderContainer_FireLogon(object sender, System.EventArgs e)
		{
			this.Authenticate();
		}

		/// <summary>
		/// The Unlock button is enabled only while the container reports valid security data.
		/// </summary>
		private void _authenticationProviderContainer_SecurityDataStateChanged(SecurityDataStateChangedEventArgs e)
		{
			this.btnLogin.Enabled = e.IsValid;
		}

		private void swipeCardAuthenticationControl1_DataChanged(object sender, System.EventArgs e)
		{
		}

		private void manualAuthenticationControl1_Activated(object sender, EventArgs e)
		{
		}

		private void swipeCardAuthenticationControl1_Activated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This method saves the service URLs that it was connected too.
		/// In the event that the service URL is not available the client
		/// can try communicating with previously connected URLs.
		/// </summary>
		static private void SaveEmergencyServerURLs()
		{
			try
			{
				// The first channel is stored as the host IP and port in the local environment,
				// and every further channel goes to the emergency file. For example, with three
				// channels, channel 0 goes to configuration and channels 1 and 2 to the file. With
				// one channel, an empty array is written.
				MelreVex.Wireless.Security.Client.RealChannel[] realChannels = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ToArray();
				if (realChannels != null && realChannels.Length > 0)
                {
                    MelreVex.Wireless.Security.Client.RealChannel realChannel = realChannels[0];
					MelreVex.Wireless.Client.Config.GetLocalEnvironment().SetConfigurationParameter(
						cfg.core.ConfigurationParameterManager.GetByName("Connection.HostIP"),
                        realChannel.HostName);
					MelreVex.Wireless.Client.Config.GetLocalEnvironment().SetConfigurationParameter(
						cfg.core.ConfigurationParameterManager.GetByName("Connection.HostPort"),
                        realChannel.Port);
					MelreVex.Wireless.Client.Config.GetLocalEnvironment().Save();
					ArrayList oindicesUrlHistory = new ArrayList();
					for (int indiceUrl = 1; indiceUrl < realChannels.Length; indiceUrl++)
                    {
                        oindicesUrlHistory.Add(realChannels[indiceUrl].ToString());
                    }
					// The file goes into a subfolder of the Personal folder, which is created if
					// missing. When the Personal path is empty or the folder cannot be created,
					// the application base directory is used instead, with its trailing backslash
					// trimmed so the file name is not joined with a double separator.
					string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					if(path != String.Empty)
					{ 
						if(!System.IO.Directory.Exists(path + "\\ValnoLia") )
						{
							try
							{
								System.IO.Directory.CreateDirectory(path + "\\ValnoLia");
								path = path + "\\ValnoLia";
							}
							catch
							{
								path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd(new char[]{'\\'});
							}
						}
						else
						{
							path = path + "\\ValnoLia";
						}
					}
					else path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd(new char[]{'\\'});

					string emergencyServersFile = path +"\\EmergencyServers.xml";
					System.Security.Permissions.FileIOPermission permis = new System.Security.Permissions.FileIOPermission(System.Security.Permissions.FileIOPermissionAccess.AllAccess, emergencyServersFile);
					// Any old file is deleted and the string array is written as XML in UTF-16
					// (Encoding.Unicode), replacing the previous list completely.
					if(System.IO.File.Exists(emergencyServersFile))
					{
						System.IO.File.Delete(emergencyServersFile);
					}
					XmlSerializer ser = new XmlSerializer(typeof(string[]));
					using(System.IO.StreamWriter writer = new System.IO.StreamWriter(emergencyServersFile, false, Encoding.Unicode, 4096))
					{
						ser.Serialize(writer, oindicesUrlHistory.ToArray(typeof(System.String)));
					};
				}

			}
			catch
			{
				//Does not matter if it worked or not.
			}
		}

		/// <summary>
		/// This restores all emergency server URLs.
		/// </summary>
		private static void RestoreEmergencyServerURLs()
		{
			// The configured service URL is always added as the primary channel first. Saved URLs
			// are added after it, so a missing or unreadable file leaves only the primary channel.
			string urlWs;
            urlWs = MelreVex.Wireless.Client.Config.GetServiceUrl();
            MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.AddPrimaryChannel(urlWs);
            string path = System.Environment.GetFolderPath(
				System.Environment.SpecialFolder.Personal) + "\\ValnoLia\\EmergencyServers.xml";
			// The lookup order matches the save locations: the Personal subfolder first, then the
			// application base directory.
			if(!System.IO.File.Exists(path))
				path = System.IO.Path.Combine(
					System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "EmergencyServers.xml");
			if(System.IO.File.Exists(path))
			{
				try
				{
					XmlSerializer ser = new XmlSerializer(typeof(string[]));
					// Byte-order-mark detection is switched on, so the UTF-16 mark written by
					// SaveEmergencyServerURLs decides the encoding used for reading. Any
					// deserialization error is swallowed.
					using(System.IO.StreamReader reader = new System.IO.StreamReader
							  (path, System.Text.UTF7Encoding.UTF7, true, 4096))
					{
						string[] savedUrls = (string[])ser.Deserialize(reader);
						foreach(string url in savedUrls)
						{
							MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.AddChannel(
							    MelreVex.Wireless.Security.Client.RealChannel.Create(url));
                        }
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Calls the authenticate service in a asynchronous way.
		/// </summary>
		private void Authenticate()
		{
			// The call returns at once; all logon work runs on the thread provided by
			// GetAuthenticateThread.
			this.GetAuthenticateThread().Start();
		}

		/// <summary>
		/// The cached thread is returned while it is alive. If none exists, a background thread for
		/// LogonThread is created. If the cached one is not alive, which includes a created but
		/// unstarted thread, it is dropped and the method recurses under the same lock to make a
		/// new one. Monitor locks are reentrant, so the recursion does not deadlock.
		/// </summary>
		private Thread GetAuthenticateThread()
		{
			Thread authenticateThread = this._authenticateThread;
			lock(this)
			{
				if(authenticateThread == null)
				{
					authenticateThread = this._authenticateThread;
					if(authenticateThread == null)
					{
						this._authenticateThread = new Thread(new ThreadStart(LogonThread));
						// As a background thread, it does not keep the process running after the
						// application exits.
						this._authenticateThread.IsBackground = true;
					}
					authenticateThread = this._authenticateThread;
				}
				else if(!authenticateThread.IsAlive)
				{
					this._authenticateThread = null;
					authenticateThread = this.GetAuthenticateThread();
				}
			}
			return authenticateThread;
		}

		/// <summary>
		/// Runs on the worker thread. It stamps the active request with the client key and version,
		/// authenticates, saves the channels, runs PreLogon, records login info, applies the
		/// preloaded data and adjusts the menus. Each known exception type maps to a message and a
		/// DialogResult. The finally block always unhooks events and posts LogonToStore, even after
		/// a failure.
		/// </summary>
		private void LogonThread()
		{
		    try
			{
				MelreVex.Wireless.Contract.Security.Messages.LogonRequestBase logonRequest = null;
				try
				{
					logonRequest = this._authenticationProviderContainer.GetActiveLogonRequest();
					logonRequest.ClientKey = MelreVex.Wireless.Client.Config.ClientIdentity;
					logonRequest.ClientVersion = MelreVex.Wireless.Client.Config.VersionRelease;
					MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.Authentificate((wireless.contract.security.AuthorizeRequest)logonRequest);
					// Channels are saved only after Authentificate returns without throwing, so a
					// failed logon keeps the previous emergency list.
					LockScreen.SaveEmergencyServerURLs();
					MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLogon();

					// For a manual request the swipe data passed to SetLoginInfo stays an empty
					// string.
					string swipeCardData = string.Empty;
					if (logonRequest is MelreVex.Wireless.Contract.Security.SwipeCard.Messages.SwipeCardLogonRequest)
					{
						swipeCardData = ((MelreVex.Wireless.Contract.Security.SwipeCard.Messages.SwipeCardLogonRequest)logonRequest).SwipeCardData;
					}
					MelreVex.Wireless.Client.Config.LoginedUserInfo.SetLoginInfo(
						MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName,
						MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.Password);
					MelreVex.Wireless.Client.Config.LoginedUserInfo.SetLoginInfo(swipeCardData);

					// The shared application dataset is cleared before the server's preloaded
					// dataset is merged in. The consumer profile is reset, and its client identity
					// is taken from the first cell of the first ClientProfile row only when that
					// table exists, has rows and the cell is not DBNull.
					if (MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData != null)
					{
						ApplicationClient.dataset.Clear();
						using (System.IO.MemoryStream stream = new System.IO.MemoryStream(MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.PreLoadedData))
						{
							using (DataSet preLoadedDataSet = RSDN.Common.DataSerializer.DeserializeDataSet(stream))
							{
								CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, preLoadedDataSet);
								MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.WirelessConsumnerProfile.Reset();
								if (preLoadedDataSet.Tables.Contains("ClientProfile")
									&& preLoadedDataSet.Tables["ClientProfile"].Rows.Count > 0
									&& !(preLoadedDataSet.Tables["ClientProfile"].Rows[0][0] is DBNull))
								{
									MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.WirelessConsumnerProfile.ClientIdentity = preLoadedDataSet.Tables["ClientProfile"].Rows[0][0].ToString();
								}
							}
							// The bug report service URL is taken from the first cell of the first
							// BUGReportUrl row, when there is one.
							if (ApplicationClient.dataset.BUGReportUrl.Rows.Count > 0)
							{
								MelreVex.BUGReport.LogWriters.WebServiceLogWriter.WebServiceUrl = ApplicationClient.dataset.BUGReportUrl.Rows[0][0].ToString();
							}
							try
							{
								bool userNameFound = false;
								bool passwordFound = false;
								// Both properties of the SELTAVORalbeLia service are overwritten
								// with the LoginScreen credentials. A row is added only when that
								// property is missing, so repeated logons never create duplicate
								// rows.
								foreach (WirelessDataSet.ww_ExternalServicePropertiesRow propertyRow in ApplicationClient.dataset.ww_ExternalServiceProperties)
								{
									// The service code and property name must match exactly, case
									// included. The values come from static fields of LoginScreen,
									// not from this form's text boxes.
									if (propertyRow.ServiceCode == "SELTAVORalbeLia" && propertyRow.PropertyName == "UserName")
									{
										propertyRow.PropertyValue = LoginScreen.Username;
										userNameFound = true;
									}
									if (propertyRow.ServiceCode == "SELTAVORalbeLia" && propertyRow.PropertyName == "Password")
									{
										propertyRow.PropertyValue = LoginScreen.Pwd;
										passwordFound = true;
									}
								}
								if (!userNameFound)
								{
									WirelessDataSet.ww_ExternalServicePropertiesRow userNameRow = ApplicationClient.dataset.ww_ExternalServiceProperties.Newww_ExternalServicePropertiesRow();
									userNameRow.ServiceCode = "SELTAVORalbeLia";
									userNameRow.PropertyName = "UserName";
									userNameRow.PropertyValue = LoginScreen.Username;
									ApplicationClient.dataset.ww_ExternalServiceProperties.Rows.Add(userNameRow);
								}
								if (!passwordFound)
								{
									WirelessDataSet.ww_ExternalServicePropertiesRow passwordRow = ApplicationClient.dataset.ww_ExternalServiceProperties.Newww_ExternalServicePropertiesRow();
									passwordRow.ServiceCode = "SELTAVORalbeLia";
									passwordRow.PropertyName = "Password";
									passwordRow.PropertyValue = LoginScreen.Pwd;
									ApplicationClient.dataset.ww_ExternalServiceProperties.Rows.Add(passwordRow);
								}
							}
							catch (Exception exception)
							{
								ApplicationClient.WriteExceptionToLog(exception);
							}
						}
					}
					this.FormatMenuElements();
				}
				catch(ThreadAbortException)
				{
					MelreVex.Wireless.Client.MessageBoxEx.ShowException(this, "Logon was canceled.");
					this.DialogResult = DialogResult.None;
				}
				catch(MelreVex.Wireless.Client.Exceptions.ServerIsUnavailableException exception)
				{
					MelreVex.Wireless.Client.MessageBoxEx.ShowException(this, exception.Message);
					this.DialogResult = DialogResult.None;
				}
				catch(MelreVex.Wireless.Contract.Security.Exceptions.UnknowWirelessAccountException)
				{
					// An unknown account is reported with the message of
					// ClientIdentityIsNotCorrectException rather than the caught exception's own
					// message.
					Exception likelyExpectedException = new MelreVex.Wireless.Client.Exceptions.ClientIdentityIsNotCorrectException();
					MelreVex.Wireless.Client.MessageBoxEx.ShowException(this, likelyExpectedException.Message);
					this.DialogResult = DialogResult.None;
				}
				catch(MelreVex.Wireless.Contract.Security.Exceptions.AuthenticationException)
				{
					// Wrong credentials are reported through the container rather than through a
					// message box.
					this._authenticationProviderContainer.ShowSecurityDataWrong();
					this.DialogResult = DialogResult.None;
				}
				catch(MelreVex.Wireless.Contract.Security.Exceptions.WirelessAccountBlockedException)
				{
					// Blocked accounts and obsolete versions set DialogResult.OK and show no
					// message here.
					this.DialogResult = DialogResult.OK;
				}
				catch(MelreVex.Wireless.Contract.Security.Exceptions.ObsoleteVersionException)
				{
					this.DialogResult = DialogResult.OK;
				}
				catch(Exception exception)
				{
					ApplicationClient.WriteExceptionToLog(exception);
					this.DialogResult = DialogResult.None;
				}
			}
			finally
			{
				// Removing handlers with new delegate instances works because delegates compare
				// equal when their target and method match.
				this._authenticationProviderContainer.UnlockContainer();
				this._authenticationProviderContainer.FireLogon -= new EventHandler(this._authenticationProviderContainer_FireLogon);
				this._authenticationProviderContainer.SecurityDataStateChanged -= new SecurityDataStateChangedEventHandler(this._authenticationProviderContainer_SecurityDataStateChanged);
				MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannelChanged -= new MelreVex.Wireless.Security.Client.ActiveChannelChangedEventHandler(this.AuthenticationServices_ActiveChannelChanged);
				MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.StateChanged -= new MelreVex.Wireless.Security.Client.SessionManagerStateChangedEventHandler(this.SessionManager_StateChanged);
				// LogonToStore shows dialogs, so it is posted to the main form's UI thread.
				// Because it runs after every attempt, it checks IsAuthenticated itself.
				ApplicationClient.ApplicationMainForm.BeginInvoke(new ThreadStart(this.LogonToStore));
			}
		}

		/// <summary>
		/// The order of steps matters. A server signal message is shown first. A required upgrade
		/// ends the method whatever the upgrade dialog returns. The bug report client ID is set
		/// next, and an unauthenticated session stops there. Otherwise Coordinator.OnLogon is
		/// called before and after store entry, and widgets load only when store entry succeeds.
		/// </summary>
		private void LogonToStore()
        {
            if (MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.HasSignalMessage)
			{
				using(ServerMessageScreen serverMessage = new ServerMessageScreen())
				{
					serverMessage.Message = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.SignalMessage;
					serverMessage.ShowDialog(ApplicationClient.ApplicationMainForm);
				}
			}
            if (MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsMustUpgrade)
			{
				MelreVex.Wireless.Security.Client.WirelessStandardVersionData data = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.UpgradeInformation;
				ApplicationUpgradeManagerWeb upgradeManager = new ApplicationUpgradeManagerWeb(new Version(MelreVex.Wireless.Client.Config.VersionRelease), new Version(data.Version), data.DownloadURL, data.UpgradeAllowed);
				if(upgradeManager.ShowDialog(ApplicationClient.ApplicationMainForm) != DialogResult.OK)
				{
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.CANNOT_WORK_WITH_OLD_VERSION), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
				}
				return;
			}

			MelreVex.BUGReport.SystemEventHandler.Config.ClientID = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;
			if(!MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated)
			{
				return;
			}

			Coordinator.OnLogon(MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID);
			bool isLoggedOnToStore = this.DoLogonToStore();
			Coordinator.OnLogon(MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID);
			if(isLoggedOnToStore)
			{
				ActionProcessComponents.LoadWidgets();
			}
		}

		/// <summary>
		/// Returns false, with a message, when the session has no allowed stores or when the
		/// home-store permission check refuses entry. Otherwise it enters a store, sets three
		/// actions from permission checks, imports the receipt settings and returns true.
		/// </summary>
		private bool DoLogonToStore()
		{
			if(MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.AllowedStores == null
				|| MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.AllowedStores.Length == 0)
			{
				MelreVex.Wireless.Client.MessageBoxEx.ShowException(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NOT_ALLOWED_TO_ACCESS_STORE));
				return false;
			}
			// Both configuration values are cast directly to bool and int. A HomeStoreID of -1
			// leads to the store selection dialog even when OnlyHomeStore is set.
			if((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Connection.OnlyHomeStore")
			   && -1 != (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Connection.HomeStoreID"))
			{
				
				int StoreID = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Connection.HomeStoreID");
				if(ApplicationClient.Instance.MyPermissionManager.ItemPermission(new wscommon.UserAccessControl.ItemSignature("M001"), StoreID) == wscommon.Accessible.NoAccess)
				{
					WirelessClient.Settings.SetDefaultStoreScreen defaultStore = new WirelessClient.Settings.SetDefaultStoreScreen(
						MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.AllowedStores,
						StoreID);

					defaultStore.EnterToStore(StoreID);
				}
				else
				{
					MelreVex.Wireless.Client.MessageBoxEx.ShowException(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.USER_NOT_ALLOW_STORE));
					return false;
				}
			}
			else
			{
				// The dialog receives the allowed stores and the user's DefaultStoreID.
				WirelessClient.Settings.SetDefaultStoreScreen defaultStore = new WirelessClient.Settings.SetDefaultStoreScreen(
					MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.AllowedStores,
					MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.DefaultStoreID);
				defaultStore.ShowDialog(ApplicationClient.ApplicationMainForm);
			}

			MelreVex.Wireless.Client.ActionManager.Instance.FindAction("ShowPriceCheck").Enabled = wscommon.Accessible.NoAccess ==
				ApplicationClient.ItemPermission("M008A023");
			MelreVex.Wireless.Client.ActionManager.Instance.FindAction("ShowEpinsTransactionHistory").Enabled = wscommon.Accessible.NoAccess ==
				ApplicationClient.ItemPermission("M010A005S002");
			MelreVex.Wireless.Client.ActionManager.Instance.FindAction("ShowByEpins").Enabled = wscommon.Accessible.NoAccess ==
				ApplicationClient.ItemPermission("M010A005S001");

			// The receipt import runs on this UI thread. The running line is started through the
			// thread pool, and the method returns true without waiting for it.
			this.ImportReceipts();
			ThreadPool.QueueUserWorkItem(new WaitCallback(ShowRunningLineThread), true);
			return true;
		}

		private void ShowRunningLineThread(object state)
		{
			((MelreVex.Wireless.Client.IStatusView)ApplicationClient.ApplicationMainForm).ShowRuningLine(true);
		}

		/// <summary>
		/// Imports a Receipt Exclaimer when a client is logging for the first time.
		/// </summary>
		private void ImportReceipts()
		{
			// The method runs once per terminal. The last value it saves is TerminalExported =
			// true, the same key it checks here, so later logons return at this line.
			bool tExported = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinterDB.TerminalExported");
			if(tExported)
				return;

			string caption1 = MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinter.FirstReceiptDesclaminer.CaptionText").ToString();
			string whenUsing1 = MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinter.FirstReceiptDesclaminer.WhenUsing").ToString();
			string whereUsing1 = MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinter.FirstReceiptDesclaminer.WhereUsing").ToString();

			string caption2 = MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinter.SecondReceiptDesclaminer.CaptionText").ToString();
			string whenUsing2 = MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinter.SecondReceiptDesclaminer.WhenUsing").ToString();
			string whereUsing2 = MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinter.SecondReceiptDesclaminer.WhereUsing").ToString();

			string usedValue = MelreVex.Wireless.Client.Config.GetConfigurationParameter("ReceiptPrinter.IncludeSignature.WhenUsing").ToString();

			// The seven ReceiptPrinter values are copied under matching ReceiptPrinterDB names at
			// store scope for the current store, followed by the exported flag, for eight saves in
			// all.
			int sId = ApplicationClient.GetCurrentStoreIdentity();
			cfg.core.PropagatorType type = cfg.core.PropagatorType.Store;

			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.FirstReceiptDesclaminer.CaptionText", caption1), sId, type);
			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.FirstReceiptDesclaminer.WhenUsing", whenUsing1), sId, type);
			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.FirstReceiptDesclaminer.WhereUsing", whereUsing1), sId, type);

			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.SecondReceiptDesclaminer.CaptionText", caption2), sId, type);
			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.SecondReceiptDesclaminer.WhenUsing", whenUsing2), sId, type);
			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.SecondReceiptDesclaminer.WhereUsing", whereUsing2), sId, type);

			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.IncludeSignature.WhenUsing", usedValue), sId, type);
			wireless.exchange.Configuration.ConfigurationEnvironment.SaveValue(TrValue("ReceiptPrinterDB.TerminalExported", true), sId, type);
		}

		/// <summary>
		/// Wraps a configuration name and value for ConfigurationEnvironment.SaveValue.
		/// </summary>
		private cfg.core.TransportValue TrValue(string name, object val)
		{
			return new cfg.core.TransportValue(name, val);
		}
		
		/// <summary>
		/// Formats the Toolbars to allow access according to the configuration
		/// SuperUser has all access. 
		/// </summary>
		private void FormatMenuElements()
		{
			// Stock menu items are hidden only when both conditions hold. The account name,
			// upper-cased, must differ from SUPER_USER, and the first ww_DBInfo row's
			// IsUseStockDictionary must equal false. A DBNull there does not equal false, so the
			// items stay visible.
			bool isAllowed = true;
			if(!MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName.ToUpper().Equals(wscommon.ApplicationConstants.SUPER_USER)
				&& ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseStockDictionary"].Equals(false))
			{
				isAllowed = false;
			}

			// The toolbar manager is read by reflection from a public instance field named
			// WWToolbarsManager on the main form's type. A null value ends the method before any
			// menu changes.
			Type cType = ApplicationClient.ApplicationMainForm.GetType();
			System.Reflection.FieldInfo f = cType.GetField("WWToolbarsManager");
			Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)f.GetValue(ApplicationClient.ApplicationMainForm);
			if(toolbarsManager == null)
				return;
			((PopupMenuTool)toolbarsManager.Toolbars[0].Tools["miManagers"]).Tools["grpStock"].Tools["miBinAndGradeCodes"].SharedProps.Visible = isAllowed;
			((PopupMenuTool)toolbarsManager.Toolbars[0].Tools["miManagers"]).Tools["grpStock"].Tools["miBinRuleManager"].SharedProps.Visible = isAllowed;

			// The CRM wizard item is shown only when the CRM external service is installed.
			bool isCRMServiceInstalled = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("CRM");
			((PopupMenuTool)toolbarsManager.Toolbars[0].Tools["miManagers"]).Tools["grpCustomers"].Tools["miCRMWizard"].SharedProps.Visible = isCRMServiceInstalled;


			// Any exception from the master-dealer service check or these tool lookups is ignored,
			// so the method still ends normally.
			try
			{
				bool isMasterDealerServiceInstalled = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("MasterDealer");
				((PopupMenuTool)toolbarsManager.Toolbars[0].Tools["miCommissions"]).Tools["miCommissionProfileManager "].SharedProps.Visible = isMasterDealerServiceInstalled;
				((PopupMenuTool)toolbarsManager.Toolbars[0].Tools["miReports"]).Tools["miCompanyAndFinancial"].Tools["miSubDealerPayOutReport"].SharedProps.Visible = isMasterDealerServiceInstalled;
			}
			catch
			{
			}
		}
    }
}

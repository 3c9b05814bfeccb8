/*
 * Runs the sign-in dialog. The visible user name, password and swipe editors copy their text into
 * hidden manual and swipe authentication controls. A provider container holds those controls, and
 * its active index picks which logon request is used: 0 for manual, 1 for swipe. A login goes
 * through the ExternalLogonControler, and the default path starts one background thread. That
 * thread authenticates against the session manager, loads the preloaded dataset, updates the menus
 * and sets DialogResult. It marshals screen locking and the cancel countdown onto the UI thread,
 * then queues EndAuthentification, which closes the form on OK. Closing is refused unless the
 * result is OK or Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MelreVex.UI.Scaling;
using Infragistics.Win.Misc;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Manual.Messages;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MelreVex.Wireless.Exceptions;
using MelreVex.Wireless.UIP.Reports;
using System.Threading;
using System.Resources;
using System.IO;
using MelreVex.Wireless.Client.Sales;
using System.Reflection;
using System.Globalization;
using ValnoLia.Localization;
using wscommon;
using WirelessContract = MelreVex.Wireless.Contract;


namespace WirelessClient
{
	public class Web2LoginScreen : WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// EndAuthentification exits the application when failLogonAttempt reaches exactly this
		/// value while the result is None.
		/// </summary>
		private const int maxLogonAttempt = 3;
		private delegate void OnEndConnect(wscommon.ResponseMessage response);
		private delegate void OnSettingsUpdate();
        private delegate void ShowConnectionInfoHandler(String activeChannelUrl);

        /// <summary>
        /// Owns the designer components; Dispose releases them.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Ticks once a second while a logon runs, counting down the delay before the cancel
        /// buttons are re-enabled.
        /// </summary>
        private System.Timers.Timer timer1;
        /// <summary>
        /// Holds the manual control at index 0 and the swipe control at index 1; SetActive calls
        /// rely on that order.
        /// </summary>
        private UserAuthenticationProviderContainer _authenticationProviderContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelLeft;
        private Infragistics.Win.Misc.UltraLabel labelSwipeLine;
        private Infragistics.Win.Misc.UltraLabel labelSwipeCaption;
        private Infragistics.Win.Misc.UltraLabel labelKeyboardLine;
        private Infragistics.Win.Misc.UltraLabel labelKeyboardCaption;
        private System.Windows.Forms.Panel panelCenter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorUserName;
        private Infragistics.Win.Misc.UltraButton btnCancel2;
        private Infragistics.Win.Misc.UltraButton btnLogin2;
        private Infragistics.Win.Misc.UltraLabel labelConnectTo;
        private Infragistics.Win.Misc.UltraLabel labelIP;
        private Infragistics.Win.Misc.UltraPanel panelInfo;
        private Infragistics.Win.Misc.UltraButton buttonSetup2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        /// <summary>
        /// Hidden target control: textEditorSwipe_ValueChanged writes the swiped data into its text
        /// box.
        /// </summary>
        public SwipeCardAuthenticationControl swipeCardAuthenticationControl1;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Label lblConnectingTo;
        /// <summary>
        /// Hidden target control: the user name and password editors copy their text into its
        /// boxes, and btnLogin_Click reads them back.
        /// </summary>
        public ManualAuthenticationControl manualAuthenticationControl1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtActiveHOST;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorSwipe;
        private MelreVex.Wireless.Client.Sales.ImageButton btnLogin;
        private MelreVex.Wireless.Client.Sales.ImageButton btnCancel;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonConfig;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        /// <summary>
        /// Set through LogonControler; btnLogin_Click calls PerformLogon on it, so it must be
        /// assigned before the login button is used.
        /// </summary>
        private ExternalLogonControler _logonControler;
        /// <summary>
        /// The single logon worker, shared under lock(this) by GetAuthenticateThread and
        /// CancelLogon; it is null or finished when no logon is running.
        /// </summary>
        private Thread _authenticateThread;

		/// <summary>
		/// Incremented only by AuthenticationException in LogonThread and never reset, so failures
		/// add up across retries on this form.
		/// </summary>
		private int failLogonAttempt = 0;
        /// <summary>
        /// Set by btnLogin_Click from the manual control and written into the external-service
        /// property rows after the data loads; cleared to empty on every login click.
        /// </summary>
        public static string Username = string.Empty;
        public static string Pwd = string.Empty;

        /// <summary>
        /// The active channel URL recorded before a first authentication, so a failed retry against
        /// a server-supplied URL can restore it.
        /// </summary>
        private string OriginalUrl
        {
            get;
            set;
        }

		public Web2LoginScreen()
		{
			// The authentication controls are created here, so they must exist before they are
			// added to the container below.
			InitializeComponent();

			_authenticationProviderContainer = new UserAuthenticationProviderContainer();
			// Add order fixes the indices: manual is 0 and swipe is 1, which SetActive(0) and
			// SetActive(1) elsewhere depend on.
			_authenticationProviderContainer.Add(manualAuthenticationControl1);
			_authenticationProviderContainer.Add(swipeCardAuthenticationControl1);
			_authenticationProviderContainer.FireLogon += new EventHandler(_authenticationProviderContainer_FireLogon);
			_authenticationProviderContainer.SecurityDataStateChanged += new SecurityDataStateChangedEventHandler(_authenticationProviderContainer_SecurityDataStateChanged);
			// These subscriptions are on the domain-wide session manager and are removed in
			// Web2LoginScreen_Closing.
			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannelChanged += new MelreVex.Wireless.Security.Client.ActiveChannelChangedEventHandler(AuthenticationServices_ActiveChannelChanged);
			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.StateChanged += new MelreVex.Wireless.Security.Client.SessionManagerStateChangedEventHandler(SessionManager_StateChanged);

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            ScalingUtil.ScaleControlFont(this);
        }

        #region Logon form configuration   

		public ExternalLogonControler LogonControler
		{
			get
			{
				return _logonControler;
			}
			set
			{
				// Reassigning the same controller does nothing; a new one must be non-null,
				// because its window title and button title are read at once.
				if (value == _logonControler)
					return;

				_logonControler = value;

				Text = _logonControler.WindowTitle;
				btnLogin2.Text = _logonControler.LogonButtonTitle;				
			}
		}
		#endregion

		#region Events handling
		protected override void Dispose( bool disposing )
		{      
			if(disposing)
			{
				// Detaches the authentication controls from the container before the components
				// are disposed.
				_authenticationProviderContainer.Clear();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
				
		#region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls. The Ultra login, cancel and configure buttons start hidden, and the
        /// image buttons are the visible ones. timer1's SynchronizingObject is the form, so its
        /// Elapsed handler runs on the UI thread. Enter triggers btnLogin and Escape triggers
        /// btnCancel2. Every configure button and btnAdvanced share btnAdvanced_Click.
        /// </summary>
        private void InitializeComponent() {   
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Web2LoginScreen));
            this.timer1 = new System.Timers.Timer();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panelInfo = new Infragistics.Win.Misc.UltraPanel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.labelSwipeLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelSwipeCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelKeyboardLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelKeyboardCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelIP = new Infragistics.Win.Misc.UltraLabel();
            this.labelConnectTo = new Infragistics.Win.Misc.UltraLabel();
            this.buttonSetup2 = new Infragistics.Win.Misc.UltraButton();
            this.textEditorPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textEditorUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnCancel2 = new Infragistics.Win.Misc.UltraButton();
            this.btnLogin2 = new Infragistics.Win.Misc.UltraButton();
            this.txtActiveHOST = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.manualAuthenticationControl1 = new WirelessClient.ManualAuthenticationControl();
            this.lblConnectingTo = new System.Windows.Forms.Label();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.swipeCardAuthenticationControl1 = new WirelessClient.SwipeCardAuthenticationControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.textEditorSwipe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnLogin = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnCancel = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonConfig = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActiveHOST)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorSwipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonConfig)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000D;
            this.timer1.SynchronizingObject = this;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 370F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel.Controls.Add(this.panelCenter, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panelInfo, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.panelLeft, 0, 1);
            this.tableLayoutPanel.Location = new System.Drawing.Point(567, 791);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 274F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(436, 110);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.Transparent;
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(42, -79);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(364, 268);
            this.panelCenter.TabIndex = 2;
            // 
            // panelInfo
            // 
            this.panelInfo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.SetColumnSpan(this.panelInfo, 2);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfo.Location = new System.Drawing.Point(42, 195);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(391, 1);
            this.panelInfo.TabIndex = 14;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.Transparent;
            this.panelLeft.Controls.Add(this.labelSwipeLine);
            this.panelLeft.Controls.Add(this.labelSwipeCaption);
            this.panelLeft.Controls.Add(this.labelKeyboardLine);
            this.panelLeft.Controls.Add(this.labelKeyboardCaption);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(3, -79);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(33, 268);
            this.panelLeft.TabIndex = 1;
            // 
            // labelSwipeLine
            // 
            this.labelSwipeLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSwipeLine.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(173)))), ((int)(((byte)(232)))));
            this.labelSwipeLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSwipeLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSwipeLine.Location = new System.Drawing.Point(6, 192);
            this.labelSwipeLine.Name = "labelSwipeLine";
            this.labelSwipeLine.Size = new System.Drawing.Size(24, 1);
            this.labelSwipeLine.TabIndex = 3;
            // 
            // labelSwipeCaption
            // 
            this.labelSwipeCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSwipeCaption.Appearance.FontData.Name = "Arial";
            this.labelSwipeCaption.Appearance.FontData.SizeInPoints = 24F;
            this.labelSwipeCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelSwipeCaption.Appearance.TextHAlignAsString = "Right";
            this.labelSwipeCaption.Location = new System.Drawing.Point(3, 151);
            this.labelSwipeCaption.Name = "labelSwipeCaption";
            this.labelSwipeCaption.Size = new System.Drawing.Size(27, 37);
            this.labelSwipeCaption.TabIndex = 2;
            this.labelSwipeCaption.Text = "Swipe Card";
            // 
            // labelKeyboardLine
            // 
            this.labelKeyboardLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKeyboardLine.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(173)))), ((int)(((byte)(232)))));
            this.labelKeyboardLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelKeyboardLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelKeyboardLine.Location = new System.Drawing.Point(3, 49);
            this.labelKeyboardLine.Name = "labelKeyboardLine";
            this.labelKeyboardLine.Size = new System.Drawing.Size(24, 1);
            this.labelKeyboardLine.TabIndex = 1;
            // 
            // labelKeyboardCaption
            // 
            this.labelKeyboardCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKeyboardCaption.Appearance.FontData.Name = "Arial";
            this.labelKeyboardCaption.Appearance.FontData.SizeInPoints = 25F;
            this.labelKeyboardCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelKeyboardCaption.Appearance.TextHAlignAsString = "Right";
            this.labelKeyboardCaption.Location = new System.Drawing.Point(0, 5);
            this.labelKeyboardCaption.Name = "labelKeyboardCaption";
            this.labelKeyboardCaption.Size = new System.Drawing.Size(27, 40);
            this.labelKeyboardCaption.TabIndex = 0;
            this.labelKeyboardCaption.Text = "Keyboard";
            // 
            // labelIP
            // 
            this.labelIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIP.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelIP.Appearance.FontData.BoldAsString = "True";
            this.labelIP.Appearance.FontData.Name = "Tahoma";
            this.labelIP.Appearance.FontData.SizeInPoints = 11F;
            this.labelIP.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(357, 3);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(117, 20);
            this.labelIP.TabIndex = 1;
            this.labelIP.Text = "";
            // 
            // labelConnectTo
            // 
            this.labelConnectTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConnectTo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelConnectTo.Appearance.FontData.Name = "Tahoma";
            this.labelConnectTo.Appearance.FontData.SizeInPoints = 11F;
            this.labelConnectTo.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelConnectTo.AutoSize = true;
            this.labelConnectTo.Location = new System.Drawing.Point(248, 3);
            this.labelConnectTo.Name = "labelConnectTo";
            this.labelConnectTo.Size = new System.Drawing.Size(103, 20);
            this.labelConnectTo.TabIndex = 0;
            this.labelConnectTo.Text = "Connecting to:";
            // 
            // buttonSetup2
            // 
            this.buttonSetup2.Location = new System.Drawing.Point(609, 614);
            this.buttonSetup2.Name = "buttonSetup2";
            this.buttonSetup2.Size = new System.Drawing.Size(98, 33);
            this.buttonSetup2.TabIndex = 2;
            this.buttonSetup2.Text = "Configure";
            this.buttonSetup2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buttonSetup2.Visible = false;
            this.buttonSetup2.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // textEditorPassword
            // 
            appearance11.FontData.Name = "Arial";
            appearance11.FontData.SizeInPoints = 16F;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.textEditorPassword.Appearance = appearance11;
            this.textEditorPassword.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.textEditorPassword.Location = new System.Drawing.Point(391, 262);
            this.textEditorPassword.MaxLength = 128;
            this.textEditorPassword.Name = "textEditorPassword";
            this.textEditorPassword.NullText = "Password";
            appearance3.ForeColor = System.Drawing.Color.Silver;
            this.textEditorPassword.NullTextAppearance = appearance3;
            this.textEditorPassword.PasswordChar = '●';
            this.textEditorPassword.Size = new System.Drawing.Size(443, 30);
            this.textEditorPassword.TabIndex = 1;
            this.textEditorPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.textEditorPassword.ValueChanged += new System.EventHandler(this.textEditorPassword_ValueChanged);
            // 
            // textEditorUserName
            // 
            appearance6.BorderColor = System.Drawing.Color.White;
            appearance6.FontData.Name = "Arial";
            appearance6.FontData.SizeInPoints = 16F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.textEditorUserName.Appearance = appearance6;
            this.textEditorUserName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.textEditorUserName.Location = new System.Drawing.Point(391, 208);
            this.textEditorUserName.MaxLength = 128;
            this.textEditorUserName.Name = "textEditorUserName";
            this.textEditorUserName.NullText = "Username";
            appearance15.ForeColor = System.Drawing.Color.Silver;
            this.textEditorUserName.NullTextAppearance = appearance15;
            this.textEditorUserName.Size = new System.Drawing.Size(443, 30);
            this.textEditorUserName.TabIndex = 0;
            this.textEditorUserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.textEditorUserName.ValueChanged += new System.EventHandler(this.textEditorUserName_ValueChanged);
            // 
            // btnCancel2
            // 
            appearance31.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.btnCancel2.Appearance = appearance31;
            this.btnCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel2.Location = new System.Drawing.Point(499, 614);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(104, 35);
            this.btnCancel2.TabIndex = 1;
            this.btnCancel2.Text = "Close";
            this.btnCancel2.Visible = false;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLogin2
            // 
            appearance36.Image = ((object)(resources.GetObject("appearance18.Image")));
            this.btnLogin2.Appearance = appearance36;
            this.btnLogin2.Location = new System.Drawing.Point(379, 614);
            this.btnLogin2.Name = "btnLogin2";
            this.btnLogin2.Size = new System.Drawing.Size(114, 35);
            this.btnLogin2.TabIndex = 0;
            this.btnLogin2.Text = "Login";
            this.btnLogin2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnLogin2.Visible = false;
            this.btnLogin2.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtActiveHOST
            // 
            this.txtActiveHOST.Location = new System.Drawing.Point(202, 51);
            this.txtActiveHOST.Name = "txtActiveHOST";
            this.txtActiveHOST.ReadOnly = true;
            this.txtActiveHOST.Size = new System.Drawing.Size(194, 21);
            this.txtActiveHOST.TabIndex = 8;
            // 
            // manualAuthenticationControl1
            // 
            this.manualAuthenticationControl1.IsActive = false;
            this.manualAuthenticationControl1.Location = new System.Drawing.Point(36, 83);
            this.manualAuthenticationControl1.Name = "manualAuthenticationControl1";
            this.manualAuthenticationControl1.Size = new System.Drawing.Size(397, 80);
            this.manualAuthenticationControl1.TabIndex = 10;
            this.manualAuthenticationControl1.Activated += new System.EventHandler(this.manualAuthenticationControl1_Activated);
            // 
            // lblConnectingTo
            // 
            this.lblConnectingTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectingTo.Image = ((System.Drawing.Image)(resources.GetObject("lblConnectingTo.Image")));
            this.lblConnectingTo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblConnectingTo.Location = new System.Drawing.Point(22, 41);
            this.lblConnectingTo.Name = "lblConnectingTo";
            this.lblConnectingTo.Size = new System.Drawing.Size(145, 40);
            this.lblConnectingTo.TabIndex = 7;
            this.lblConnectingTo.Text = "Connecting to:";
            this.lblConnectingTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvanced.Image")));
            this.btnAdvanced.Location = new System.Drawing.Point(405, 50);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(28, 22);
            this.btnAdvanced.TabIndex = 9;
            this.btnAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // swipeCardAuthenticationControl1
            // 
            this.swipeCardAuthenticationControl1.IsActive = false;
            this.swipeCardAuthenticationControl1.Location = new System.Drawing.Point(36, 169);
            this.swipeCardAuthenticationControl1.Name = "swipeCardAuthenticationControl1";
            this.swipeCardAuthenticationControl1.Size = new System.Drawing.Size(397, 56);
            this.swipeCardAuthenticationControl1.TabIndex = 11;
            this.swipeCardAuthenticationControl1.Activated += new System.EventHandler(this.swipeCardAuthenticationControl1_Activated);
            this.swipeCardAuthenticationControl1.DataChanged += new System.EventHandler(this.swipeCardAuthenticationControl1_DataChanged);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.swipeCardAuthenticationControl1);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnAdvanced);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblConnectingTo);
            this.ultraPanel1.ClientArea.Controls.Add(this.manualAuthenticationControl1);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtActiveHOST);
            this.ultraPanel1.Location = new System.Drawing.Point(31, 820);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(641, 236);
            this.ultraPanel1.TabIndex = 12;
            // 
            // textEditorSwipe
            // 
            appearance12.FontData.Name = "Arial";
            appearance12.FontData.SizeInPoints = 16F;
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            this.textEditorSwipe.Appearance = appearance12;
            this.textEditorSwipe.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.textEditorSwipe.Location = new System.Drawing.Point(391, 366);
            this.textEditorSwipe.MaxLength = 128;
            this.textEditorSwipe.Name = "textEditorSwipe";
            this.textEditorSwipe.NullText = "Swipe";
            appearance13.ForeColor = System.Drawing.Color.Silver;
            this.textEditorSwipe.NullTextAppearance = appearance13;
            this.textEditorSwipe.Size = new System.Drawing.Size(443, 30);
            this.textEditorSwipe.TabIndex = 2;
            this.textEditorSwipe.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.textEditorSwipe.ValueChanged += new System.EventHandler(this.textEditorSwipe_ValueChanged);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLogin.DownImage = ((System.Drawing.Image)(resources.GetObject("btnLogin.DownImage")));
            this.btnLogin.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnLogin.HoverImage")));
            this.btnLogin.Location = new System.Drawing.Point(431, 449);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnLogin.NormalImage")));
            this.btnLogin.Size = new System.Drawing.Size(119, 29);
            this.btnLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnLogin.TabIndex = 13;
            this.btnLogin.TabStop = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.DownImage")));
            this.btnCancel.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.HoverImage")));
            this.btnCancel.Location = new System.Drawing.Point(570, 449);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.NormalImage")));
            this.btnCancel.Size = new System.Drawing.Size(119, 29);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // buttonConfig
            // 
            this.buttonConfig.BackColor = System.Drawing.Color.Transparent;
            this.buttonConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonConfig.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonConfig.DownImage")));
            this.buttonConfig.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonConfig.HoverImage")));
            this.buttonConfig.Location = new System.Drawing.Point(715, 449);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonConfig.NormalImage")));
            this.buttonConfig.Size = new System.Drawing.Size(119, 29);
            this.buttonConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonConfig.TabIndex = 15;
            this.buttonConfig.TabStop = false;
            this.buttonConfig.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel.Controls.Add(this.labelIP);
            this.flowLayoutPanel.Controls.Add(this.labelConnectTo);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel.Location = new System.Drawing.Point(443, 554);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(477, 44);
            this.flowLayoutPanel.TabIndex = 16;
            // 
            // Web2LoginScreen
            //             
            this.AcceptButton = this.btnLogin;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.btnCancel2;
            this.MinimumSize = new System.Drawing.Size(795, 595);
            this.ClientSize = new System.Drawing.Size(932, 610);
            this.ControlBox = false;
            this.Controls.Add(this.buttonConfig);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.textEditorPassword);
            this.Controls.Add(this.textEditorSwipe);
            this.Controls.Add(this.textEditorUserName);
            this.Controls.Add(this.btnCancel2);
            this.Controls.Add(this.btnLogin2);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.buttonSetup2);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Web2LoginScreen";
            this.ShowInTaskbar = false;
            this.Text = "Login Screen";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Web2LoginScreen_Closing);
            this.Load += new System.EventHandler(this.Web2LoginScreen_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.Controls.SetChildIndex(this.buttonSetup2, 0);
            this.Controls.SetChildIndex(this.ultraPanel1, 0);
            this.Controls.SetChildIndex(this.btnLogin2, 0);
            this.Controls.SetChildIndex(this.btnCancel2, 0);
            this.Controls.SetChildIndex(this.textEditorUserName, 0);
            this.Controls.SetChildIndex(this.textEditorSwipe, 0);
            this.Controls.SetChildIndex(this.textEditorPassword, 0);
            this.Controls.SetChildIndex(this.btnLogin, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.buttonConfig, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditorPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActiveHOST)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditorSwipe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonConfig)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		private void btnCancel_Click(object sender, EventArgs e)
		{
            // The dialog closes with Cancel only when no logon thread is running; while one is,
            // the click cancels it.
            Thread runningLogon = _authenticateThread;
            if (runningLogon == null || !runningLogon.IsAlive)
            {                
				DialogResult = DialogResult.Cancel;
				Close();
                return;
            }

            DialogResult = DialogResult.None;
            CancelLogon();
		}

        /// <summary>
        /// Takes the same lock as GetAuthenticateThread so a new worker cannot be created while the
        /// old one is aborted. The abort surfaces in LogonThread as ThreadAbortException, which
        /// shows a cancel message and leaves the result None. Clearing the field makes the next
        /// login start a fresh thread.
        /// </summary>
        private void CancelLogon() {
            lock (this) {
                btnCancel2.Enabled = false;
                btnCancel.Visible = false;
                btnCancel.Enabled = false;
                btnCancel2.Text = GetLocalizedString("Canceling");
                GetAuthenticateThread().Abort();
                _authenticateThread = null;
            }
        }

        #region Logon process
        /// <summary>
        /// Runs on the background thread, so UI work goes through Invoke. A normal call passes
        /// false. True marks a retry against a server-supplied URL; that retry saves the
        /// configuration on success, restores OriginalUrl on failure, and leaves queuing
        /// EndAuthentification to the outer call.
        /// </summary>
        private void LogonThread(Boolean updateTerminalConfig = false) {
            WirelessContract.Security.Messages.LogonRequestBase logonRequest = null;

            try {
                // Invoke blocks until the screen is locked and the cancel countdown has started,
                // so the user cannot edit credentials while the request is built.
                Invoke(new MethodInvoker(LockScreen));
                Invoke(new MethodInvoker(StartCancelTimer));

                logonRequest = _authenticationProviderContainer.GetActiveLogonRequest();
                // The client key and version always come from configuration and replace whatever
                // the active control put in the request.
                logonRequest.ClientKey = Config.ClientIdentity;
                logonRequest.ClientVersion = Config.VersionRelease;

                try {
                    if (!updateTerminalConfig) {
                        // Only the first attempt records the URL; a retry keeps the value recorded
                        // before the server redirected it.
                        OriginalUrl = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannel.ToString();
                    }
                    WirelessSystemDomain.CurrentWirelessDomain.SessionManager.Authentificate((wireless.contract.security.AuthorizeRequest)logonRequest);
                    if (updateTerminalConfig) {
                        wireless.exchange.Configuration.ConfigurationEnvironment.Instance.Save();
                    }
                } catch (Exception ) {
                    // On a failed retry this restores the original service URL and primary channel
                    // and shows it again. The rethrow then reaches this same method's catch
                    // blocks.
                    if (updateTerminalConfig) {
                        wireless.exchange.Configuration.ConfigurationEnvironment.Instance.TerminalContext.SetConfigurationParameterValue("Connection.ServiceUrl", OriginalUrl);
                        DialogResult = DialogResult.None;
                        WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.Clear();
                        WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.AddPrimaryChannel(OriginalUrl);
                        Invoke(new Action(() => ShowConnectionInfo(OriginalUrl)));
                    }
                    throw;
                }

                SaveEmergencyServerURLs();

                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLogon();

                String accountName;
                String swipeData;
                String password;
                accountName = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName;
                password = String.Empty;
                swipeData = String.Empty;

                if (logonRequest is ManualLogonRequest) {
                    password = ((ManualLogonRequest) logonRequest).Password;
                } else if (logonRequest is WirelessContract.Security.SwipeCard.Messages.SwipeCardLogonRequest) {
                    swipeData = ((WirelessContract.Security.SwipeCard.Messages.SwipeCardLogonRequest) logonRequest).SwipeCardData;
                }

                // Stores the session user's account name and password, then the swipe data, which
                // is empty for a manual logon.
                Config.LoginedUserInfo.SetLoginInfo(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName,
                                                   WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.Password);
                Config.LoginedUserInfo.SetLoginInfo(swipeData);

                //Load all data
                if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData != null) {
		            // The shared client dataset is emptied only when the server sent preloaded
		            // data, and then filled by the merge below.
		            ApplicationClient.dataset.Clear();

                    MemoryStream preLoadedData = new MemoryStream(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.PreLoadedData);
					try
					{
                        DataSet dataSet = RSDN.Common.DataSerializer.DeserializeDataSet(preLoadedData);
						try
						{
                            // Merge the data manually, because "Merge" forces columns to string data type (which might clash with data expected by client code, causing cast exceptions).
                            WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, dataSet);
                        
                            // The consumer profile is reset before the identity is read. The
                            // identity is set only when a ClientProfile table exists and its first
                            // row's first cell is not DBNull.
                            WirelessSystemDomain.CurrentWirelessDomain.WirelessConsumnerProfile.Reset();
                            if (dataSet.Tables.Contains(("ClientProfile")) && dataSet.Tables["ClientProfile"].Rows.Count > 0 && !(dataSet.Tables["ClientProfile"].Rows[0][0] is DBNull))	{
                                WirelessSystemDomain.CurrentWirelessDomain.WirelessConsumnerProfile.ClientIdentity = dataSet.Tables["ClientProfile"].Rows[0][0].ToString();
                            }
						}
						finally
						{
                            if (dataSet != null) dataSet.Dispose();
						}
  
						// The first cell of the first BUGReportUrl row becomes the log writer's
						// web service URL; an empty table leaves it unchanged.
						if (ApplicationClient.dataset.BUGReportUrl.Rows.Count > 0) {
							MelreVex.BUGReport.LogWriters.WebServiceLogWriter.WebServiceUrl = ApplicationClient.dataset.BUGReportUrl.Rows[0][0].ToString();
						}

                        try {
                        bool isSELTAVOUsernameExist = false; bool isSELTAVOPasswordExist = false;
                        // For the one service code checked in this loop, matching UserName and
                        // Password rows get the values captured at login. Rows missing after the
                        // loop are added. A failure here is only logged and does not stop the
                        // logon.
                        foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicePropertiesRow propRow in ApplicationClient.dataset.ww_ExternalServiceProperties) {
                            if (propRow.ServiceCode == "SELTAVORalbeLia" && propRow.PropertyName == "UserName")         {
                                propRow.PropertyValue = Username;   isSELTAVOUsernameExist = true;
                            }
                            if (propRow.ServiceCode == "SELTAVORalbeLia" && propRow.PropertyName == "Password")         {
                                propRow.PropertyValue = Pwd;       isSELTAVOPasswordExist=true;
                            }
                        }
                        if (!isSELTAVOUsernameExist) {
                            WW.Common.Data.WirelessDataSet.ww_ExternalServicePropertiesRow newRow = ApplicationClient.dataset.ww_ExternalServiceProperties.Newww_ExternalServicePropertiesRow();
                            newRow.ServiceCode = "SELTAVORalbeLia";
                            newRow.PropertyName = "UserName";
                            newRow.PropertyValue = Username;
                            ApplicationClient.dataset.ww_ExternalServiceProperties.Rows.Add(newRow);
                        }
                        if (!isSELTAVOPasswordExist) {
                            WW.Common.Data.WirelessDataSet.ww_ExternalServicePropertiesRow newRow = ApplicationClient.dataset.ww_ExternalServiceProperties.Newww_ExternalServicePropertiesRow();
                            newRow.ServiceCode = "SELTAVORalbeLia";
                            newRow.PropertyName = "Password";
                            newRow.PropertyValue = Pwd;
                            ApplicationClient.dataset.ww_ExternalServiceProperties.Rows.Add(newRow);
                        }
                        } catch (Exception ex) {
                            ApplicationClient.WriteExceptionToLog(ex);
                        }

                        MoveTerminalFileToPublicFolderForVELTADEX();
					}
					finally
					{
                        if (preLoadedData != null) preLoadedData.Dispose();
					}

					// Reads DBInfo row 0, so it relies on the merged data containing that row.
					String dbLang = ApplicationClient.dataset.ww_DBInfo.Rows[0]["DBLanguage"].ToString();
					WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.SetDatabaseLanguage(dbLang);

					// Clears the SSN and zip code masks.
					LocalizationUtil.SSNGridMask = string.Empty;
					LocalizationUtil.SSNGridMaskHidden = string.Empty;
					LocalizationUtil.SSNMask = string.Empty;
					LocalizationUtil.ZipCodeMask = string.Empty;
				}
                //Load all data END

                //Update the menu
				Invoke(new MethodInvoker(FormatMenuElements));
				// Setting OK here, with no exception thrown, is what makes EndAuthentification
				// close the dialog.
				DialogResult = DialogResult.OK;
			}
			catch (System.Threading.ThreadAbortException) {
				MessageBoxEx.ShowException(this, "Logon was canceled.");
				DialogResult = DialogResult.None;
			}
			catch (System.ServiceModel.CommunicationException ) {
				ServerIsUnavailableException e = new ServerIsUnavailableException();
				MessageBoxEx.ShowException(this, e.Message);
				DialogResult = DialogResult.None;
			}
			catch (ServerIsUnavailableException e)
			{
				MessageBoxEx.ShowException(this, e.Message);
				DialogResult = DialogResult.None;
			}
			catch( UnknowWirelessAccountException)
			{
				String cultureName = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code;
				
				CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
				// Switches this thread's UI culture to the session language so the exception
				// message is built in that language, then restores the previous culture.
				System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
				Exception ex = new ClientIdentityIsNotCorrectException();
				MessageBoxEx.ShowException(this, ex.Message);
				DialogResult = DialogResult.None;
				System.Threading.Thread.CurrentThread.CurrentUICulture = oldCulture;
			}
			catch(MelreVex.Wireless.Contract.Security.Exceptions.StoreLicenceException)
			{
                MessageBoxEx.ShowException(this, ResManager.GetString(ResourceMessage.ServerWirelessStoresLimitWarning));
				DialogResult = DialogResult.None;
			}
			catch(AuthenticationException)
			{
				// The container flags the wrong credentials on the UI thread, and the failure
				// counts toward maxLogonAttempt.
				Invoke(new MethodInvoker(() => _authenticationProviderContainer.ShowSecurityDataWrong()));
				DialogResult = DialogResult.None;
				failLogonAttempt++;
			}
			catch(WirelessAccountBlockedException ){
				// A blocked account and an obsolete version both end the dialog with OK rather
				// than showing an error here.
				DialogResult = DialogResult.OK;
			}
			catch(MelreVex.Wireless.Client.Exceptions.CollationInCompatibleException e){
				MessageBoxEx.ShowException(this, e.Message);
				DialogResult = DialogResult.None;
			}
			catch(ObsoleteVersionException)
			{
				DialogResult = DialogResult.OK;
			}
			catch (wireless.contract.security.Exceptions.ClientServerVersionMismatchException) {
				MessageBoxEx.ShowException(this, "Client/server version mismatch. Please call your system administrator. You can also call Contoso support at 555.010.0100 Option 2");
				DialogResult = DialogResult.None;
			}
			catch(wireless.contract.security.Exceptions.ConnectionUrlMismatchException e)
			{
				// Only a first attempt follows a redirect; a redirect during the retry stops with
				// None, so the retries cannot loop.
				if (updateTerminalConfig) { DialogResult = DialogResult.None; return; }
				// Stores the server-supplied URL in the terminal configuration and makes it the
				// only primary channel. The method then retries synchronously on this same thread
				// with updateTerminalConfig true.
				wireless.exchange.Configuration.ConfigurationEnvironment.Instance.TerminalContext.SetConfigurationParameterValue("Connection.ServiceUrl", e.NewConnectionUrl);
				DialogResult = DialogResult.None;
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.Clear();
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.AddPrimaryChannel(e.NewConnectionUrl);
                Invoke(new Action(() => ShowConnectionInfo(e.NewConnectionUrl)));
                LogonThread(true);
			}
			catch(Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBoxEx.ShowException(this, ex.Message);
				DialogResult = DialogResult.None;
			}
            finally {
                // BeginInvoke queues the cleanup on the UI thread without waiting. The nested
                // retry skips this step, so the UI is unlocked exactly once.
                if (!updateTerminalConfig) BeginInvoke(new ThreadStart(EndAuthentification));
            }
        }

        /// <summary>
        /// Runs on the UI thread, where the Invoke calls run in place. It restores the Cancel
        /// caption and closes the dialog on OK. After the third wrong password it shows the limit
        /// message and exits the application: the first two AuthenticationExceptions leave the
        /// count at 1 and 2, and the third makes it equal maxLogonAttempt.
        /// </summary>
        private void EndAuthentification() {
            try {
                Invoke(new MethodInvoker(UnLockScreen));
                Invoke(new MethodInvoker(StopCancelTimer));
            } finally {
                btnCancel2.Text = GetLocalizedString("btnCancel/");
                if (DialogResult.OK == DialogResult) {
                    Close();
                } else {
                    if (DialogResult.None == DialogResult && maxLogonAttempt == failLogonAttempt)
                    {
                        MessageBox.Show(this,ResManager.GetString(ResourceMessage.ErrorMaxLogonAttempt),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the DBInfo flag is set. The source folder is ValnoLia under the user's
        /// Personal folder, created if needed, with the application base as the fallback. The
        /// destination is the common desktop path with each "Desktop" replaced by "ValnoLia". The
        /// file is copied only if the destination has none, and the source is then deleted either
        /// way.
        /// </summary>
        private void MoveTerminalFileToPublicFolderForVELTADEX()
        {
            if (ApplicationClient.dataset.ww_DBInfo.Rows.Count > 0 && (Boolean)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
            {
                string sourcePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                if (!string.IsNullOrEmpty(sourcePath))
                {
                    if (!Directory.Exists(sourcePath + @"\ValnoLia"))
                    {
                        try
                        {
                            Directory.CreateDirectory(sourcePath + @"\ValnoLia");
                            sourcePath = sourcePath + @"\ValnoLia";
                        }
                        catch (Exception)
                        {
                            sourcePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\');
                        }                        
                    }
                    else
                    {
                        sourcePath = sourcePath + @"\ValnoLia";
                    }                
                }
                else
                {
                    sourcePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\');
                }

                string destinationPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);

                if (!string.IsNullOrEmpty(destinationPath))                
                {
                    // For example, a common desktop path ending in Public\Desktop becomes
                    // Public\ValnoLia.
                    destinationPath = destinationPath.Replace("Desktop", "ValnoLia");

                    if (!Directory.Exists(destinationPath))
                    {
                        try
                        {
                            Directory.CreateDirectory(destinationPath);
                        }
                        catch (Exception)
                        {
                            destinationPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase.TrimEnd('\\');
                        }                        
                    }
                }

                string sourceFile = sourcePath + @"\terminal.xml.config";
                string destinationFile = destinationPath + @"\terminal.xml.config";

                if (File.Exists(sourceFile))
                {
                    if(!File.Exists(destinationFile))
                    {
                        File.Copy( sourceFile, destinationFile );
                    }
                    File.Delete( sourceFile );
                }
            }
        }
        #endregion

        /// <summary>
        /// Starts a new worker. Calling Start on a thread that is already running throws, so this
        /// relies on the locked screen preventing a second login.
        /// </summary>
        private void Authenticate()
        {
            GetAuthenticateThread().Start();
        }

        /// <summary>
        /// Returns the current worker if it has not finished, either unstarted or running. A
        /// finished worker is cleared, and the method recurses to build a new one. Monitor locks
        /// are re-entrant, so the nested lock(this) does not deadlock. New workers are background
        /// threads, so they do not keep the process alive.
        /// </summary>
        private Thread GetAuthenticateThread() {
            Thread thread = _authenticateThread;
            lock (this) {
                if (null == thread) {
                    thread = _authenticateThread;
                    if (null == thread) {
                        _authenticateThread = new Thread(() => LogonThread(false));
                        _authenticateThread.IsBackground = true;
                    }
                    thread = _authenticateThread;
                }
                else if (!thread.IsAlive) {
                    _authenticateThread = null;
                    thread = GetAuthenticateThread();
                }
            }
            return thread;
        }

		public void btnLogin_Click(object sender, System.EventArgs e)
		{
			if(ValidateLogonData())
			{
                // The credentials are captured only when the manual control is active; a swipe
                // login leaves both empty.
                Username = string.Empty; Pwd = string.Empty;
                //LogOff previous user in the mobile stock module        
                OnlineReportMenuCreator.Logoff();
                    if (manualAuthenticationControl1.IsActive)
                    {
                        Username = this.manualAuthenticationControl1.txtUserName.Text;      Pwd = this.manualAuthenticationControl1.txtPassword.Text;
                    }
				// The controller decides the result. With the default controller built in
				// DoLoggon, logon goes through DefaultAuthenticate, which returns None while the
				// worker runs, so the dialog stays open.
				DialogResult = _logonControler.PerformLogon(_authenticationProviderContainer.GetActiveLogonRequest());
			}
		}

        /// <summary>
        /// True only while one of the manual editors has focus and the user name editor is not
        /// empty.
        /// </summary>
        private Boolean IsManualActive()
        {
            if ((textEditorUserName.Focused || textEditorPassword.Focused))
            {
                if (!string.IsNullOrEmpty(textEditorUserName.Text))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only while the swipe editor has focus and holds text.
        /// </summary>
        private Boolean IsSwipeActive()
        { 
            if (textEditorSwipe.Focused)
            {
                if (!string.IsNullOrEmpty(textEditorSwipe.Text))
                {
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Logs off any session and re-adds the configured primary channel before the worker
		/// starts. It returns None because the result arrives later from the thread.
		/// </summary>
		public DialogResult DefaultAuthenticate()
		{
			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.Logoff();
			RestoreEmergencyServerURLs();
			Authenticate();
            return DialogResult.None;
		}

		/// <summary>
		/// No active request fails silently. A key that is null or only whitespace shows the
		/// client-id message instead.
		/// </summary>
		private bool ValidateLogonData()
		{
			WirelessContract.Security.Messages.LogonRequestBase request = _authenticationProviderContainer.GetActiveLogonRequest();
			if(request == null)
				return false;

			if(request.ClientKey == null || request.ClientKey.Trim().Length == 0)
			{
				MessageBoxEx.ShowException(ResManager.GetString(ResourceMessage.ErrClientIdRequired));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Hides the image login button and disables the Ultra login and setup buttons.
		/// UnLockScreen reverses this.
		/// </summary>
		private void LockScreen()
		{
            _authenticationProviderContainer.LockContainer();
            btnLogin2.Enabled = false;
			buttonSetup2.Enabled = false;
            btnLogin.Visible = false;
		}

		private void UnLockScreen()
		{
			buttonSetup2.Enabled = true;
			_authenticationProviderContainer.UnlockContainer();			
            btnLogin2.Enabled = true;
            btnLogin.Enabled = true;
            btnLogin.Visible = true;
		}
		
		/// <summary>
		/// Hides the two stock menu items unless the user is the super user or the
		/// IsUseStockDictionary value is not boxed false; a DBNull value leaves them visible. The
		/// toolbar is read through reflection from the main form's public WWToolbarsManager field,
		/// and a null toolbar skips all menu changes.
		/// </summary>
		private void FormatMenuElements()
		{
			bool isVisible = true;
			if(!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName.ToUpper().Equals(ApplicationConstants.SUPER_USER) && ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseStockDictionary"].Equals(false))
			{
				isVisible = false;
			}

			Type type = ApplicationClient.ApplicationMainForm.GetType();
			FieldInfo field = type.GetField("WWToolbarsManager");
			Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolBar = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)field.GetValue(ApplicationClient.ApplicationMainForm);

			if (toolBar == null)
				return;

			((Infragistics.Win.UltraWinToolbars.PopupMenuTool)toolBar.Toolbars[0].Tools["miManagers"]).Tools["grpStock"].Tools["miBinAndGradeCodes"].SharedProps.Visible=isVisible;
            ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)toolBar.Toolbars[0].Tools["miManagers"]).Tools["grpStock"].Tools["miBinRuleManager"].SharedProps.Visible = isVisible;

			bool isCRMServiceInstalled = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("CRM");
            ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)toolBar.Toolbars[0].Tools["miManagers"]).Tools["grpCustomers"].Tools["miCRMWizard"].SharedProps.Visible = isCRMServiceInstalled;

            try {
                bool isMasterDealerService = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("MasterDealer");
                ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)toolBar.Toolbars[0].Tools["miCommissions"]).Tools["miCommissionProfileManager "].SharedProps.Visible = isMasterDealerService;
                ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)toolBar.Toolbars[0].Tools["miReports"]).Tools["miCompanyAndFinancial"].Tools["miSubDealerPayOutReport"].SharedProps.Visible = isMasterDealerService;
            } catch { } //If the database is an older version this can fail.
		}

		private void btnAdvanced_Click(object sender, System.EventArgs e)
		{
			try
			{	
				// Main form layout stays suspended while the configuration action runs; the
				// finally block resumes it even if the action throws.
				ApplicationClient.ApplicationMainForm.SuspendLayout();
				ActionManager.Instance.FireAction("showConfiguration");
                // Re-adds the primary channel from whatever URL the configuration now holds.
                UpdatePrimaryServer();
			}
			finally
			{
				ApplicationClient.ApplicationMainForm.ResumeLayout(false);    
			}
		}
		
        private void UpdatePrimaryServer() {
            RestoreEmergencyServerURLs();
        }

		private static void SaveEmergencyServerURLs()
		{
		}

		/// <summary>
		/// Skips URLs that are empty or not absolute; a bare host name with no scheme fails
		/// TryCreate and leaves the channels unchanged.
		/// </summary>
		private static void RestoreEmergencyServerURLs()
		{
			string currConfigurationServerUrl = Config.GetServiceUrl();
			if ( string.IsNullOrEmpty( currConfigurationServerUrl ) )	return;

			Uri serviceUri;
			if ( ! Uri.TryCreate(currConfigurationServerUrl, UriKind.Absolute, out serviceUri ) ) return;

            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.AddPrimaryChannel(currConfigurationServerUrl);
		}

		private void logonService_LogonCanceled(object sender, EventArgs e)
		{
			UnLockScreen();
		}

		#region Static methods
		/// <summary>
		/// The default controller calls back into this form's DefaultAuthenticate, so a login click
		/// runs the background worker.
		/// </summary>
		public static DialogResult DoLoggon()
		{
			Web2LoginScreen logonScreen = new Web2LoginScreen();
			ExternalLogonControler logonControler = ExternalLogonControler.CreateDefaultLogonControler(new ExternalLogonControler.FireLogonHandler(logonScreen.DefaultAuthenticate));
			logonScreen.LogonControler = logonControler;
			DialogResult result = logonScreen.ShowDialog(ApplicationClient.ApplicationMainForm);
			logonScreen.DisposeAfterLogon();
			return result;
		}

        /// <summary>
        /// Uses a caller-supplied controller and hides the connection controls. Every other
        /// top-level control moves up 35 pixels, the Ultra login and cancel buttons excepted, and
        /// the form is made 5 pixels shorter.
        /// </summary>
        public static DialogResult DoLoggon(ExternalLogonControler logonControler) {
			Web2LoginScreen logonScreen = new Web2LoginScreen();
          
            logonScreen.LogonControler = logonControler;
            logonScreen.lblConnectingTo.Visible = false;
            logonScreen.buttonSetup2.Visible = false;
            logonScreen.txtActiveHOST.Visible = false;

            foreach (Control ctrl in logonScreen.Controls) {
                if (ctrl != logonScreen.btnCancel2 && ctrl != logonScreen.btnLogin2) {
                    ctrl.Top = ctrl.Top  - 35;
                }
            }
            logonScreen.Height -= 5;
			DialogResult result = logonScreen.ShowDialog(ApplicationClient.ApplicationMainForm);
			logonScreen.DisposeAfterLogon();
			return result;
        }

        // As in LoginScreen: a logon that ended the dialog with OK is let finish (it still queues
        // EndAuthentification), and the form is disposed after what it queued.
        private void DisposeAfterLogon() {
            // Waits for the worker only on OK, so its queued EndAuthentification runs before the
            // Dispose that is queued behind it.
            Thread logon = _authenticateThread;
            if (logon != null && DialogResult == DialogResult.OK)
                logon.Join();
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(Dispose));
            else
                Dispose();
        }


        #endregion

        #endregion

        private void Web2LoginScreen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Refuses any close while the result is None, including a close attempted during a
            // running logon. Only OK or Cancel let the form close.
            if (this.DialogResult != DialogResult.OK && this.DialogResult != DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Unsubscribes from the long-lived session manager so its events stop reaching this
            // form once it is closed.
            _authenticationProviderContainer.FireLogon -= new EventHandler(_authenticationProviderContainer_FireLogon);
            _authenticationProviderContainer.SecurityDataStateChanged -= new SecurityDataStateChangedEventHandler(_authenticationProviderContainer_SecurityDataStateChanged);
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannelChanged -= new MelreVex.Wireless.Security.Client.ActiveChannelChangedEventHandler(AuthenticationServices_ActiveChannelChanged);
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.StateChanged -= new MelreVex.Wireless.Security.Client.SessionManagerStateChangedEventHandler(SessionManager_StateChanged);
        }

        private void StartCancelTimer()
        {
            // Cancel stays disabled for ten ticks of the one-second timer, and the caption shows
            // the seconds left.
            this.cancelReleaseTime = 0;
            timer1.Enabled = true;
            btnCancel2.Enabled = false;
            btnCancel.Visible = false;
            btnCancel.Enabled = false;
            btnCancel2.Text = string.Format(GetLocalizedString("CancelTimer"), 10 - cancelReleaseTime);
            return;
        }

        private void StopCancelTimer()
        {
            timer1.Enabled = false;
            btnCancel2.Text = GetLocalizedString("btnCancel/");
            btnCancel2.Enabled = true;
            btnCancel.Visible = true;
            btnCancel.Enabled = true;
        }

        private int cancelReleaseTime;
        private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // For example, after three ticks the caption shows 7. On the tenth tick
            // StopCancelTimer re-enables both cancel buttons.
            cancelReleaseTime++;
            if (cancelReleaseTime >= 10)
            {
                StopCancelTimer();
                return;
            }
            btnCancel2.Text = string.Format(GetLocalizedString("CancelTimer"), 10 - cancelReleaseTime);
        }

        private void AuthenticationServices_ActiveChannelChanged(object sender, MelreVex.Wireless.Security.Client.ActiveChannelChangedEventArgs e)
        {
            // The event may come from another thread, so the update is queued onto the UI thread
            // without blocking the sender.
            this.BeginInvoke(GetShowConnectionInfoHandler(), new object[] { e.ActiveChannelUrl });
        }

        private ShowConnectionInfoHandler GetShowConnectionInfoHandler()
        {
            return new ShowConnectionInfoHandler(this.ShowConnectionInfo);
        }

        private void ShowConnectionInfo(string activeChannelUrl)
        {
            this.txtActiveHOST.Text = activeChannelUrl;
            this.labelIP.Text = activeChannelUrl;
        }

        private void Web2LoginScreen_Load(object sender, System.EventArgs e)
        {
            // Skips the session-manager calls when hosted in a designer.
            if (DesignMode || this.Site != null)
                return;


            UpdatePrimaryServer();
            ShowConnectionInfo( WirelessSystemDomain.CurrentWirelessDomain.SessionManager.AuthenticationServices.ActiveChannel.ToString());
            // The manual control is made active first, so a login with no typing builds a manual
            // request.
            _authenticationProviderContainer.SetActive(0);

            this.SelectNextControl(textEditorUserName, true, true, true, true);
            this.SelectNextControl(textEditorPassword, false, true, true, true);
            RepositionBrowser();
        }

        /// <summary>
        /// Caps the size at 685 high and 900 wide, using the first MdiClient on the main form. For
        /// example, a 1024×600 client area gives Height 600 and Width 900. If no MdiClient is
        /// found, the size is left unchanged.
        /// </summary>
        private void RepositionBrowser()
        {
            foreach (Control control in ApplicationClient._MainForm.Controls)
            {
                if (control is MdiClient)
                {
                    this.Height = control.ClientRectangle.Height > 685 ? 685 : control.ClientRectangle.Height;
                    this.Width = control.ClientRectangle.Width > 900 ? 900 : control.ClientRectangle.Width;
                    break;
                }
            }
        }

        private void SessionManager_StateChanged(object sender, MelreVex.Wireless.Security.Client.SessionManagerStateChangedEventArgs e)
        {
        }


        private void _authenticationProviderContainer_FireLogon(object sender, EventArgs e)
        {
            Authenticate();
        }

        /// <summary>
        /// The Ultra button is enabled, and the image button both enabled and shown, only while the
        /// active control reports valid data.
        /// </summary>
        private void _authenticationProviderContainer_SecurityDataStateChanged(SecurityDataStateChangedEventArgs e)
        {
            this.btnLogin2.Enabled = e.IsValid;
            this.btnLogin.Enabled = e.IsValid;
            this.btnLogin.Visible = e.IsValid;
        }

        private void swipeCardAuthenticationControl1_DataChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// The login buttons follow whether the manual control holds a user name, then focus moves
        /// to its user name box.
        /// </summary>
        private void manualAuthenticationControl1_Activated(object sender, EventArgs e) {
            this.btnLogin2.Enabled = manualAuthenticationControl1.UserNameString.Length>0;
            this.btnLogin.Enabled = manualAuthenticationControl1.UserNameString.Length > 0;
            this.btnLogin.Visible = manualAuthenticationControl1.UserNameString.Length > 0;

            

            this.manualAuthenticationControl1.txtUserName.Focus();
        }

        /// <summary>
        /// The login buttons follow whether swipe data is present, then focus moves to the visible
        /// swipe editor.
        /// </summary>
        private void swipeCardAuthenticationControl1_Activated(object sender, EventArgs e) {
            this.btnLogin2.Enabled = swipeCardAuthenticationControl1.SwipeString.Length > 0; 
          
                this.btnLogin.Enabled = swipeCardAuthenticationControl1.SwipeString.Length > 0;
                this.btnLogin.Visible = swipeCardAuthenticationControl1.SwipeString.Length > 0;

            this.textEditorSwipe.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // With Ctrl, Shift, Alt and F8 all held, a second sign-in screen opens non-modally.
            // Returning false leaves every key to normal processing.
            if ((keyData & Keys.F8) == Keys.F8 && (keyData & Keys.Control) == Keys.Control && (keyData & Keys.Shift) == Keys.Shift && (keyData & Keys.Alt) == Keys.Alt) {
                NewLogin.Web2GUILoginScreen loginscreenAlpha = new NewLogin.Web2GUILoginScreen();
                loginscreenAlpha.Show();

            }
            return false;

        }

        /// <summary>
        /// Copies the text into the hidden manual control and makes manual active only when the
        /// user name is non-empty.
        /// </summary>
        private void textEditorUserName_ValueChanged(object sender, EventArgs e) {
            this.manualAuthenticationControl1.txtUserName.Text = textEditorUserName.Text;            
            if (!string.IsNullOrEmpty(textEditorUserName.Text))
            {
                _authenticationProviderContainer.SetActive(0);
            }           
        }

        private void textEditorPassword_ValueChanged(object sender, EventArgs e) {
            this.manualAuthenticationControl1.txtPassword.Text = textEditorPassword.Text;
            // Tests the user name rather than the password, so typing a password with an empty
            // user name does not switch the active control.
            if (!string.IsNullOrEmpty(textEditorUserName.Text))
            {
                _authenticationProviderContainer.SetActive(0);
            }            
        }

        private void textEditorSwipe_ValueChanged(object sender, EventArgs e) {
            string data = textEditorSwipe.Text;
            swipeCardAuthenticationControl1.txtSwipeCodeData.Text = data;

            if (!string.IsNullOrEmpty(data))
            {
                // Any swipe data switches the active provider to index 1, the swipe control.
                _authenticationProviderContainer.SetActive(1);
            }

        }

        private void labelIP_MouseClick(object sender, MouseEventArgs e) {
            btnAdvanced_Click(null, null);
        }
    }
}

namespace WirelessClient.NewLogin
{
    /// <summary>
    /// The Web2 sign-in screen opened on its own (Ctrl+Shift+Alt+F8 on the login screens), not as
    /// the start's modal dialog; it signs in through the default logon controller like
    /// Web2LoginScreen.DoLoggon. Kept beside Web2LoginScreen, which it needs to compile.
    /// </summary>
    public class Web2GUILoginScreen : Web2LoginScreen
    {
        public Web2GUILoginScreen()
        {
            // Runs after the base constructor, so the setter can overwrite the window title and
            // login button text with the new controller's.
            LogonControler = ExternalLogonControler.CreateDefaultLogonControler(new ExternalLogonControler.FireLogonHandler(DefaultAuthenticate));
        }
    }
}

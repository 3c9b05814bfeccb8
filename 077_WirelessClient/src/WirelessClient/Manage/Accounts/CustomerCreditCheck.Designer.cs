using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Reflection;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Client.Common;
using System.Drawing.Design;

namespace WirelessClient.Manage.Accounts
    {
	/// <summary>
	/// Summary description for CustomerCreditCheck.
	/// </summary>
	public class CustomerCreditCheck : WirelessBaseForm
	{
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Panel pnlControl;
        private CustomerScreen objCustomerScreen;
        private string carrier;

		private WirelessClient.Manage.Accounts.Carriers.ICarriers iCarrier;

        //Customer Credit Check
        private Panel panelAutoFill;
        public System.Windows.Forms.Button btnFill;
        public QUAVIRA.SimpleWebBrowser.SimpleWebBrowser simpleWebBrowser1;
        private System.Windows.Forms.Panel panelPrintButton;
        private System.Windows.Forms.Button btbPrint;
        private System.Windows.Forms.Panel panelCreateActivationButtton;
        private System.Windows.Forms.Button btnCreateActivation;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel panelRefresh;
        public bool IsPopup = false;
        //End Customer Credit Check

        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.IContainer components;

        public static string RemoveApartmentFromAddress(string Address)
        {
            string[] sAptSignals = { "Apt", "Ap", "Apartment", "Suite", "Ste", "Unit", "Bldg", "Building", "Room", "Rm", "#" };

            var lines = Address;

            foreach (string sSignal in sAptSignals)
            {
                lines = System.Text.RegularExpressions.Regex.Replace(lines, @"(?<![A-Za-z])" + System.Text.RegularExpressions.Regex.Escape(sSignal) + @"(?![A-Za-z])\.?(\s*\d\w*)?", string.Empty);
            }

            return lines;
        }

        public static string GetApartmentFromAddress(string Address)
        {
            string result = string.Empty;
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("(Ap|Apt|Apartment|Suite|Ste|Unit|Bldg|Building|Room|Rm|#)[\\s+*](\\d+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match match = re.Match(Address);

            if (match != null)
            {
                string[] aAptElements = match.Value.ToString().Split(' ');
                if (aAptElements.Length > 1)
                {
                    result = aAptElements[1];
                }
            }

            return result;
        }

		#region Construction and Destruction
		public CustomerCreditCheck(ApplicationClient applicationClient, CustomerScreen objCustomerScreen, string carrier)
		{
		    this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
		    this.objCustomerScreen = objCustomerScreen;
            this.carrier = carrier;

			InitializeComponent();
            lblAccount.Text = "Login : to be added later";
            timer1.Start();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{ 
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerCreditCheck));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AutoFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainer");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Label");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AutoFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Label");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainer");
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblAccount = new System.Windows.Forms.Label();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.panelRefresh = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panelCreateActivationButtton = new System.Windows.Forms.Panel();
            this.btnCreateActivation = new System.Windows.Forms.Button();
            this.panelPrintButton = new System.Windows.Forms.Panel();
            this.btbPrint = new System.Windows.Forms.Button();
            this.panelAutoFill = new System.Windows.Forms.Panel();
            this.btnFill = new System.Windows.Forms.Button();
            this.simpleWebBrowser1 = new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pnlControl.SuspendLayout();
            this.panelRefresh.SuspendLayout();
            this.panelCreateActivationButtton.SuspendLayout();
            this.panelPrintButton.SuspendLayout();
            this.panelAutoFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(710, 1);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(78, 17);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 11;
            // 
            // lblAccount
            // 
            this.lblAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccount.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblAccount.Location = new System.Drawing.Point(8, 14);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(208, 24);
            this.lblAccount.TabIndex = 1;
            this.lblAccount.Text = "Login :";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.panelRefresh);
            this.pnlControl.Controls.Add(this.panelCreateActivationButtton);
            this.pnlControl.Controls.Add(this.panelPrintButton);
            this.pnlControl.Controls.Add(this.panelAutoFill);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControl.Location = new System.Drawing.Point(0, 24);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(792, 35);
            this.pnlControl.TabIndex = 4;
            this.pnlControl.Visible = false;
            // 
            // panelRefresh
            // 
            this.panelRefresh.Controls.Add(this.btnRefresh);
            this.panelRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRefresh.Location = new System.Drawing.Point(417, 0);
            this.panelRefresh.Name = "panelRefresh";
            this.panelRefresh.Size = new System.Drawing.Size(139, 35);
            this.panelRefresh.TabIndex = 7;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(6, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(127, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panelCreateActivationButtton
            // 
            this.panelCreateActivationButtton.Controls.Add(this.btnCreateActivation);
            this.panelCreateActivationButtton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCreateActivationButtton.Location = new System.Drawing.Point(278, 0);
            this.panelCreateActivationButtton.Name = "panelCreateActivationButtton";
            this.panelCreateActivationButtton.Size = new System.Drawing.Size(139, 35);
            this.panelCreateActivationButtton.TabIndex = 6;
            this.panelCreateActivationButtton.Visible = false;
            // 
            // btnCreateActivation
            // 
            this.btnCreateActivation.BackColor = System.Drawing.SystemColors.Control;
            this.btnCreateActivation.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateActivation.Image")));
            this.btnCreateActivation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateActivation.Location = new System.Drawing.Point(7, 7);
            this.btnCreateActivation.Name = "btnCreateActivation";
            this.btnCreateActivation.Size = new System.Drawing.Size(127, 23);
            this.btnCreateActivation.TabIndex = 3;
            this.btnCreateActivation.Text = "Create Activation";
            this.btnCreateActivation.UseVisualStyleBackColor = true;
            this.btnCreateActivation.Click += new System.EventHandler(this.btnCreateActivation_Click);
            // 
            // panelPrintButton
            // 
            this.panelPrintButton.Controls.Add(this.btbPrint);
            this.panelPrintButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPrintButton.Location = new System.Drawing.Point(139, 0);
            this.panelPrintButton.Name = "panelPrintButton";
            this.panelPrintButton.Size = new System.Drawing.Size(139, 35);
            this.panelPrintButton.TabIndex = 5;
            // 
            // btbPrint
            // 
            this.btbPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btbPrint.Image = ((System.Drawing.Image)(resources.GetObject("btbPrint.Image")));
            this.btbPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btbPrint.Location = new System.Drawing.Point(5, 7);
            this.btbPrint.Name = "btbPrint";
            this.btbPrint.Size = new System.Drawing.Size(127, 23);
            this.btbPrint.TabIndex = 2;
            this.btbPrint.Text = "Print";
            this.btbPrint.UseVisualStyleBackColor = true;
            this.btbPrint.Click += new System.EventHandler(this.btbPrint_Click);
            // 
            // panelAutoFill
            // 
            this.panelAutoFill.Controls.Add(this.btnFill);
            this.panelAutoFill.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAutoFill.Location = new System.Drawing.Point(0, 0);
            this.panelAutoFill.Name = "panelAutoFill";
            this.panelAutoFill.Size = new System.Drawing.Size(139, 35);
            this.panelAutoFill.TabIndex = 4;
            // 
            // btnFill
            // 
            this.btnFill.BackColor = System.Drawing.SystemColors.Control;
            this.btnFill.Enabled = false;
            this.btnFill.Image = ((System.Drawing.Image)(resources.GetObject("btnFill.Image")));
            this.btnFill.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFill.Location = new System.Drawing.Point(6, 7);
            this.btnFill.Name = "btnFill";
            this.btnFill.Size = new System.Drawing.Size(127, 23);
            this.btnFill.TabIndex = 1;
            this.btnFill.Text = "Auto-Fill";
            this.btnFill.UseVisualStyleBackColor = true;
            this.btnFill.Click += new System.EventHandler(this.btnFill_Click);
            // 
            // simpleWebBrowser1
            // 
            this.simpleWebBrowser1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleWebBrowser1.Location = new System.Drawing.Point(0, 59);
            this.simpleWebBrowser1.Name = "simpleWebBrowser1";
            this.simpleWebBrowser1.OnErrorText = "The service is currently unavailable ";
            this.simpleWebBrowser1.Size = new System.Drawing.Size(792, 522);
            this.simpleWebBrowser1.TabIndex = 5;
            this.simpleWebBrowser1.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.OUT_OF_CONTROL;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "MainBar";
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.Control = this.progressBar;
            controlContainerTool1.InstanceProps.Width = 80;
            labelTool1.InstanceProps.Width = 26;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            controlContainerTool1,
            labelTool1});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool8.SharedProps.Caption = "Auto-Fill";
            buttonTool8.SharedProps.ToolTipText = "Auto fill the form using information taken from the customer screen";
            buttonTool9.SharedProps.Caption = "Print";
            buttonTool9.SharedProps.ToolTipText = "Print";
            buttonTool10.SharedProps.Caption = "Create Activation";
            buttonTool10.SharedProps.ToolTipText = "Create an activation based on the current page";
            buttonTool11.SharedProps.Caption = "Refresh";
            buttonTool11.SharedProps.ToolTipText = "Refresh content";
            buttonTool12.SharedProps.Caption = "Forward";
            buttonTool12.SharedProps.ToolTipText = "Forward";
            buttonTool13.SharedProps.Caption = "Back";
            buttonTool13.SharedProps.ToolTipText = "Back to previous page";
            buttonTool14.SharedProps.Caption = "Stop";
            buttonTool14.SharedProps.ToolTipText = "Stop";
            appearance1.ForeColor = System.Drawing.SystemColors.Highlight;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Top;
            labelTool2.SharedProps.AppearancesSmall.Appearance = appearance1;
            labelTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            labelTool2.SharedProps.Spring = true;
            controlContainerTool2.Control = this.progressBar;
            controlContainerTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool2.SharedProps.Width = 80;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            labelTool2,
            controlContainerTool2});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 557);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(792, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 557);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(792, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 581);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(792, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // CustomerCreditCheck
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 581);
            this.Controls.Add(this.simpleWebBrowser1);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CustomerCreditCheck";
            this.Text = "Customer Credit Check";
            this.Load += new System.EventHandler(this.CustomerCreditCheck_Load);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.pnlControl, 0);
            this.Controls.SetChildIndex(this.simpleWebBrowser1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.panelRefresh.ResumeLayout(false);
            this.panelCreateActivationButtton.ResumeLayout(false);
            this.panelPrintButton.ResumeLayout(false);
            this.panelAutoFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #region Customer Credit Check

        private void CustomerCreditCheck_Load(object sender, System.EventArgs e)
        {
            ValnoLia.Documents.UI.Core.FormBase.RecursivelyFormatForWinXP(this);

            simpleWebBrowser1.axWebBrowser.DocumentComplete -= new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser_DocumentComplete);
            simpleWebBrowser1.axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser_DocumentComplete);

            simpleWebBrowser1.axWebBrowser.NewWindow2 -= new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(axWebBrowser_NewWindow2);
            simpleWebBrowser1.axWebBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(axWebBrowser_NewWindow2);

            simpleWebBrowser1.SetMDIParentFormForNewWindow(this.applicationClient);
            simpleWebBrowser1.WindowMode = QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.WINDOW_MODE.IN_CONTROL;
            simpleWebBrowser1.NewWindowEvent += new QUAVIRA.SimpleWebBrowser.SimpleWebBrowser.onNewWindowDelegate(OnNewWindowDelegate);

            simpleWebBrowser1.axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(axWebBrowser_NavigateComplete2);
            simpleWebBrowser1.axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(axWebBrowser_BeforeNavigate2);



            switch(carrier)
            {
                case "T-MOBILE": 
                    Carriers.TMobile tMobile = new WirelessClient.Manage.Accounts.Carriers.TMobile(simpleWebBrowser1,objCustomerScreen,this);
                    tMobile.ServiceAgreementCollected += new WirelessClient.Manage.Accounts.Carriers.ServiceAgreementCollectedHandler(cingular_ServiceAgreementCollected);
                    iCarrier = tMobile;
                    break;
                case "CINGULAR POS":
                    Carriers.Cingular cingular = new WirelessClient.Manage.Accounts.Carriers.Cingular(simpleWebBrowser1,objCustomerScreen,this);
                    cingular.ServiceAgreementCollected +=new WirelessClient.Manage.Accounts.Carriers.ServiceAgreementCollectedHandler(cingular_ServiceAgreementCollected);
                    iCarrier = cingular;
                    break;
                case "CINGULAR POS - II":
                    Carriers.CingularII cingularII = new WirelessClient.Manage.Accounts.Carriers.CingularII(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = cingularII;
                    break;

                case "NEXTEL":                    
                    Carriers.Nextel nextel = new WirelessClient.Manage.Accounts.Carriers.Nextel(simpleWebBrowser1,objCustomerScreen,this);
                    nextel.ServiceAgreementCollected += new WirelessClient.Manage.Accounts.Carriers.ServiceAgreementCollectedHandler(cingular_ServiceAgreementCollected);
                    iCarrier = nextel;
                    break;

                case "NEXTEL PARTHNERS":                    
                    Carriers.NextelParthners nextelParthners = new WirelessClient.Manage.Accounts.Carriers.NextelParthners(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = nextelParthners;
                    break;

                case "SPRINT":
                    Carriers.Sprint sprint = new WirelessClient.Manage.Accounts.Carriers.Sprint(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = sprint;
                    break;
                case "VERIZON EAST":
					Carriers.VerizonEast verizonEast = new WirelessClient.Manage.Accounts.Carriers.VerizonEast(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = verizonEast;
                    verizonEast.ServiceAgreementCollected +=new WirelessClient.Manage.Accounts.Carriers.ServiceAgreementCollectedHandler(cingular_ServiceAgreementCollected);
                    break;
                case "VERIZON WEST":
                    Carriers.VerizonWest verizonWest = new WirelessClient.Manage.Accounts.Carriers.VerizonWest(simpleWebBrowser1,objCustomerScreen,this);
                    verizonWest.ServiceAgreementCollected +=new WirelessClient.Manage.Accounts.Carriers.ServiceAgreementCollectedHandler(cingular_ServiceAgreementCollected);
                    iCarrier = verizonWest;
                    break;
                case "VERIZON MIDWEST":
                    Carriers.VerizonMidWest verizonMidWest = new WirelessClient.Manage.Accounts.Carriers.VerizonMidWest(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = verizonMidWest;
                    verizonMidWest.ServiceAgreementCollected +=new WirelessClient.Manage.Accounts.Carriers.ServiceAgreementCollectedHandler(cingular_ServiceAgreementCollected);
                    break;
                case "VERIZON SOUTH":
                    Carriers.VerizonSouth verizonSouth = new WirelessClient.Manage.Accounts.Carriers.VerizonSouth(simpleWebBrowser1,objCustomerScreen,this);
                    verizonSouth.ServiceAgreementCollected +=new Carriers.ServiceAgreementCollectedHandler(cingular_ServiceAgreementCollected);
                    iCarrier = verizonSouth;
                    break;
                case "ALL TEL":
                    Carriers.AllTel allTel = new WirelessClient.Manage.Accounts.Carriers.AllTel(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = allTel;
                    break;
                case "AT&T":
                    Carriers.AtAndT atAndT = new WirelessClient.Manage.Accounts.Carriers.AtAndT(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = atAndT;
                    break;
                case "T-MOBILE'S I-CAM":
                    Carriers.TMobilesICAM tMobilesICAM = new WirelessClient.Manage.Accounts.Carriers.TMobilesICAM(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = tMobilesICAM;
                    break;
                case "US CELLULAR":
                    Carriers.USCellular usCellular = new WirelessClient.Manage.Accounts.Carriers.USCellular(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = usCellular;
                    break;
                case "CELLUPHONE":
                    Carriers.Celluphone celluphone = new WirelessClient.Manage.Accounts.Carriers.Celluphone(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = celluphone;
                    break;

                case "CRICKET":
                    Carriers.Cricket cricket = new WirelessClient.Manage.Accounts.Carriers.Cricket(simpleWebBrowser1,objCustomerScreen,this);
                    iCarrier = cricket;
                    break;

                default:
                    throw new NotSupportedException();
            }

            if (!IsPopup)
            {
                //Go To Home Page
                simpleWebBrowser1.GoToURL("about:blank");
                do
                {
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                } while(simpleWebBrowser1.axWebBrowser.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE);

                iCarrier.GotoHomePage();
            }

            simpleWebBrowser1.lblStatus.TextChanged += new EventHandler(lblStatus_TextChanged);
            simpleWebBrowser1.infiniteProgressBar.VisibleChanged += new EventHandler(infiniteProgressBar_VisibleChanged);
            simpleWebBrowser1.axWebBrowser.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(axWebBrowser_CommandStateChange);
                        
            this.toolbarsManager.Tools["GoBack"].SharedProps.Enabled = false;
            this.toolbarsManager.Tools["GoForward"].SharedProps.Enabled = false;
           
            // no le veo la razon de ser al statusBar, asi que lo desactivo haciendo que no sea visible
            this.simpleWebBrowser1.pnlStatusBar.Visible = false;

        }
      

        private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {            
        }

        private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            object o = e.pDisp;
            object document = o.GetType().InvokeMember("Document", BindingFlags.GetProperty, null, o, null);

            SHDocVw.WebBrowserClass aWebBrowser = (simpleWebBrowser1.axWebBrowser.Document as SHDocVw.WebBrowserClass);
                        
            if (e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/ctrlIndCrdApp.jsp") == 0
                || e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/axo/crdBizApp.jsp") == 0)
            {
                if (!IsPopup)
                {
                    _SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                    bIsZipPopupShowed = false;

                    simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
                }
            }
            
            if (e.uRL.ToString().CompareTo("https://eroes.midwest.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0
                || e.uRL.ToString().IndexOf("https://eroes.midwest.verizonwireless.com/eroes/fp/FPMainRead.jsp?") >= 0)
            {
                simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                _SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
            }
            if (e.uRL.ToString().CompareTo("https://eroes.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
            {
                simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                _SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
            }

            if (e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0
                || e.uRL.ToString().IndexOf("https://eroes.south.verizonwireless.com/eroes/fp/FPMainRead.jsp?") >= 0)
            {
                simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                _SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
            }

            if (e.uRL.ToString().CompareTo("https://eroes.pacific.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
            {
                simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                _SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
            }

            if (e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
            {
                _SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
            }

            if (e.uRL.ToString().IndexOf("https://eroes.pacific.verizonwireless.com/eroes/fp/FPMainRead.jsp?") != -1)
            {
                _SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
                simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
            }
        }



        private void axWebBrowser_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
        {
            try
            {
                if ((e.command == 2))
                {
                    this.toolbarsManager.Tools["GoBack"].SharedProps.Enabled = e.enable;
                }
                else if ((e.command == 1))
                {
                    this.toolbarsManager.Tools["GoForward"].SharedProps.Enabled = e.enable;
                }
            }
            catch
            {
            }
        }

        private void infiniteProgressBar_VisibleChanged(object sender, EventArgs e)
        {
        }



        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ((LabelTool)toolbarsManager.Tools["Label"]).SharedProps.Caption = simpleWebBrowser1.lblStatus.Text;
            }
            catch
            {}
        }
        

        private void OnNewWindowDelegate(AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
        }



        private void btnFill_Click(object sender, System.EventArgs e)
        {
            try
            {
                iCarrier.AutoFill();
            }
            catch(Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        private void btbPrint_Click(object sender, System.EventArgs e)
        {
            this.simpleWebBrowser1.Print();
        }

        private void btnCreateActivation_Click(object sender, System.EventArgs e)
        {
            if (objCustomerScreen.mode == MelreVex.Wireless.Client.ScreenState.New)
            {
                if (DialogResult.Yes != MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ContinueToSave)
                    ,MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Question))
                {
                    return;
                }

                if (!objCustomerScreen.SaveData(false, false))
                    return;
            }

            iCarrier.CreateActivation();
        }

                
   
		private void axWebBrowser_BeforeNavigate2(AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			object o = e.pDisp;
			object document = o.GetType().InvokeMember("Document",BindingFlags.GetProperty,null,o,null);

			if (e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/ctrlIndCrdApp.jsp") == 0
                || e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/axo/crdBizApp.jsp") == 0)
			{
				if(!IsPopup)
				{
					_SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
					bIsZipPopupShowed = false;

					simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
				}
			}
			
			if (e.uRL.ToString().CompareTo("https://eroes.midwest.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
			{
				simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				_SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
			}
			if (e.uRL.ToString().CompareTo("https://eroes.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
			{
				simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				_SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
				simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
			}
			if (e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
			{
				simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				_SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
			}
			if (e.uRL.ToString().CompareTo("https://eroes.pacific.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
			{
				simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				_SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
			}
			if (e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/fp/FPMain.jsp?fpAction=NEW") == 0)
			{
				_SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
			}
			if (e.uRL.ToString().IndexOf("https://eroes.pacific.verizonwireless.com/eroes/fp/FPMainRead.jsp?") != -1)
			{
				_SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebBrowser = e.pDisp as SHDocVw.WebBrowserClass;
				simpleWebBrowser1.SavedWebDocument = document as mshtml.HTMLDocument;
			}
		}





		private void axWebBrowser_DocumentComplete(object sender,AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			iCarrier.OnNavigationComplete(sender, e);

			simpleWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			
			if (e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes//Empty.jsp") == 0
                || e.uRL.ToString().CompareTo("https://eroes.south.verizonwireless.com/eroes/Empty.jsp") == 0)
			{
				bIsZipPopupShowed = true;
				return;
			}
			bIsZipPopupShowed = false;
		}


		private void axWebBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			iCarrier.OnNewWindow2(sender, e);
		}

		private void cingular_ServiceAgreementCollected(MelreVex.Wireless.Client.ServiceAgreementInfo saInfo)
		{
			objCustomerScreen.UpdateCingalarInfo(saInfo);
		}

		public bool AutofillVisible
		{
			get
			{
				return this.toolbarsManager.Tools["AutoFill"].SharedProps.Visible;
			}
			set
			{
				panelAutoFill.Visible = value;
				this.toolbarsManager.Tools["AutoFill"].SharedProps.Visible = value;
			}
		}

		public bool CreateActivationVisible
		{
			get
			{
				return this.toolbarsManager.Tools["Create"].SharedProps.Visible;
			}
			set
			{
				panelCreateActivationButtton.Visible = value;
				this.toolbarsManager.Tools["Create"].SharedProps.Visible = value;
			}
		}

		public WirelessClient.Manage.Accounts.Carriers.ICarriers SelectedCarrier
		{
			get { return iCarrier; }
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			object flags = (int)SHDocVw.RefreshConstants.REFRESH_NORMAL;
			simpleWebBrowser1.axWebBrowser.Refresh2(ref flags);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			Point pBrowser  = new Point(0, this.simpleWebBrowser1.Bottom);
			pBrowser = simpleWebBrowser1.PointToScreen(pBrowser);
			Point p  = new Point(0, this.Bottom);
			p = simpleWebBrowser1.PointToScreen(p);

			if(simpleWebBrowser1.axWebBrowser.Width < this.ClientRectangle.Width - this.DockPadding.Left- this.DockPadding.Right)
			{
				this.Width = this.Width -1;
				this.Width = this.Width +1;

			}
			UpdateToolbar();
		}

        private void UpdateToolbar()
        {
            ((ControlContainerTool)toolbarsManager.Tools["ControlContainer"]).SharedProps.Visible = simpleWebBrowser1.axWebBrowser.Busy;
            ((ButtonTool)toolbarsManager.Tools["Stop"]).SharedProps.Enabled = simpleWebBrowser1.axWebBrowser.Busy;
        }

        private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            object refURL;
            switch (e.Tool.Key)
            {
                case "AutoFill":
                    try
                    {
                        iCarrier.AutoFill();
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                    break;

                case "Print":
                    this.simpleWebBrowser1.Print();
                    break;

                case "Create":
                    if (objCustomerScreen.mode == MelreVex.Wireless.Client.ScreenState.New)
                    {
                        if (DialogResult.Yes != MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ContinueToSave)
                            , MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            return;

                        if (!objCustomerScreen.SaveData(false, false))
                            return;
                    }

                    iCarrier.CreateActivation();
                    break;

                case "Refresh":
                    refURL = (int)SHDocVw.RefreshConstants.REFRESH_NORMAL;
                    this.simpleWebBrowser1.axWebBrowser.Refresh2(ref refURL);
                    break;

                case "GoForward":
                    this.simpleWebBrowser1.axWebBrowser.GoForward();
                    break;

                case "GoBack":
                    this.simpleWebBrowser1.axWebBrowser.GoBack();
                    break;
                case "Stop":
                    this.simpleWebBrowser1.axWebBrowser.Stop();
                    break;
            }
        }

        #endregion

        public SHDocVw.WebBrowserClass _SavedWebBrowser;
        public bool bIsZipPopupShowed;
    }
}

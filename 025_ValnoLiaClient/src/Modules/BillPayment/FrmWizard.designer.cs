using ValnoLia.Client;
namespace ValnoLia.Client.Modules.BillPayment
{
    partial class FrmWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMainToolbar;
        private Infragistics.Win.UltraWinToolbars.ButtonTool btGoBack;
        private Infragistics.Win.UltraWinToolbars.ButtonTool btGoForward;
        private Infragistics.Win.UltraWinToolbars.ButtonTool btStop;
        private Infragistics.Win.UltraWinToolbars.ButtonTool btRefresh;
        private Infragistics.Win.UltraWinToolbars.ControlContainerTool btLogo;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ModalForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel ModalForm_Fill_Panel;
        private System.Windows.Forms.PictureBox pictureBox1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar tbMainToolbar_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool btAutoFill = new Infragistics.Win.UltraWinToolbars.ButtonTool("AutoFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool btActivateCustomer = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateActivation");
            Infragistics.Win.UltraWinToolbars.ButtonTool btRSAAutofill = new Infragistics.Win.UltraWinToolbars.ButtonTool("RSA");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ccNavigate = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("btNavigate");
            Infragistics.Win.UltraWinToolbars.ButtonTool btGoBack = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool btGoForward = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool btStop = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool btRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool btDebug = new Infragistics.Win.UltraWinToolbars.ButtonTool("Debug");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool btLogo = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Busy");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCustomButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton1");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCustomButton2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton2");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCustomButton3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton3");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCustomButton4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton4");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCustomButton5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton5");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GoForward");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool tbMainToolbar_InstanceProps3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Logo");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stop");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AutoFill");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateActivation");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool tbMainToolbar_InstanceProps7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Busy");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Debug");
            Infragistics.Win.UltraWinToolbars.ButtonTool btAddPreCash = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddPreCash");
            Infragistics.Win.UltraWinToolbars.ButtonTool btRSAAutofillTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("RSA");
            Infragistics.Win.Appearance tbMainToolbar_btRSAAutofillTool_SharedPropsInternal_AppearancesSmall_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton1");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton2");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton3");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton4");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbMainToolbar_InstanceProps14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCustomButton5");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool tbMainToolbar_InstanceProps15 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("btNavigate");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ModalForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.pnTools = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btPropertiesEditor = new System.Windows.Forms.Button();
            this.btGo = new System.Windows.Forms.Button();
            this.edNavUrl = new System.Windows.Forms.TextBox();
            this.chHandleSchripts = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.edJS = new System.Windows.Forms.TextBox();
            this.btExecuteJS = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.edTrace = new System.Windows.Forms.RichTextBox();
            this.webBrowser1 = new ExtendedWebBrowser2.ExtendedWebBrowser();
            this._ModalForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ModalForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ModalForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ModalForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ModalForm_Fill_Panel.SuspendLayout();
            this.pnTools.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMainToolbar)).BeginInit();
            this.SuspendLayout();
            //
            // timer1
            //
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // ModalForm_Fill_Panel
            //
            ModalForm_Fill_Panel.Controls.Add(this.webBrowser1);
            ModalForm_Fill_Panel.Controls.Add(this.pnTools);
            ModalForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            ModalForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            ModalForm_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            ModalForm_Fill_Panel.Name = "ModalForm_Fill_Panel";
            ModalForm_Fill_Panel.Size = new System.Drawing.Size(712, 486);
            ModalForm_Fill_Panel.TabIndex = 0;
            //
            // pnTools
            //
            this.pnTools.Controls.Add(this.tabControl1);
            this.pnTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTools.Location = new System.Drawing.Point(0, 0);
            this.pnTools.Name = "pnTools";
            this.pnTools.Size = new System.Drawing.Size(712, 187);
            this.pnTools.TabIndex = 1;
            this.pnTools.Visible = false;
            this.pnTools.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnTools_MouseDoubleClick);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(712, 187);
            this.tabControl1.TabIndex = 7;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(pictureBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btPropertiesEditor);
            this.tabPage1.Controls.Add(this.btGo);
            this.tabPage1.Controls.Add(this.edNavUrl);
            this.tabPage1.Controls.Add(this.chHandleSchripts);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(704, 161);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Common";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // pictureBox1
            //
            pictureBox1.BackColor = System.Drawing.Color.White;
            pictureBox1.Image = Resources.web;
            pictureBox1.Location = new System.Drawing.Point(455, 58);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(26, 25);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 6;
            pictureBox1.TabStop = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Url:";
            //
            // btPropertiesEditor
            //
            this.btPropertiesEditor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btPropertiesEditor.Location = new System.Drawing.Point(140, 32);
            this.btPropertiesEditor.Name = "btPropertiesEditor";
            this.btPropertiesEditor.Size = new System.Drawing.Size(75, 23);
            this.btPropertiesEditor.TabIndex = 4;
            this.btPropertiesEditor.Text = "Properties";
            this.btPropertiesEditor.UseVisualStyleBackColor = true;
            this.btPropertiesEditor.Click += new System.EventHandler(this.btPropertiesEditor_Click);
            //
            // btGo
            //
            this.btGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btGo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btGo.Location = new System.Drawing.Point(649, 3);
            this.btGo.Name = "btGo";
            this.btGo.Size = new System.Drawing.Size(49, 23);
            this.btGo.TabIndex = 0;
            this.btGo.Text = "Go";
            this.btGo.UseVisualStyleBackColor = true;
            this.btGo.Click += new System.EventHandler(this.btGo_Click);
            //
            // edNavUrl
            //
            this.edNavUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.edNavUrl.Location = new System.Drawing.Point(30, 6);
            this.edNavUrl.Name = "edNavUrl";
            this.edNavUrl.Size = new System.Drawing.Size(613, 20);
            this.edNavUrl.TabIndex = 1;
            //
            // chHandleSchripts
            //
            this.chHandleSchripts.AutoSize = true;
            this.chHandleSchripts.Checked = true;
            this.chHandleSchripts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chHandleSchripts.Location = new System.Drawing.Point(30, 32);
            this.chHandleSchripts.Name = "chHandleSchripts";
            this.chHandleSchripts.Size = new System.Drawing.Size(95, 17);
            this.chHandleSchripts.TabIndex = 2;
            this.chHandleSchripts.Text = "Handle Scripts";
            this.chHandleSchripts.UseVisualStyleBackColor = true;
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.edJS);
            this.tabPage2.Controls.Add(this.btExecuteJS);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(704, 161);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "JavaScript Console";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // edJS
            //
            this.edJS.AcceptsReturn = true;
            this.edJS.AcceptsTab = true;
            this.edJS.AllowDrop = true;
            this.edJS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edJS.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.edJS.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edJS.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.edJS.Location = new System.Drawing.Point(6, 6);
            this.edJS.Multiline = true;
            this.edJS.Name = "edJS";
            this.edJS.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.edJS.Size = new System.Drawing.Size(642, 149);
            this.edJS.TabIndex = 5;
            //
            // btExecuteJS
            //
            this.btExecuteJS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btExecuteJS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btExecuteJS.Location = new System.Drawing.Point(654, 6);
            this.btExecuteJS.Name = "btExecuteJS";
            this.btExecuteJS.Size = new System.Drawing.Size(44, 23);
            this.btExecuteJS.TabIndex = 6;
            this.btExecuteJS.Text = "Run";
            this.btExecuteJS.UseVisualStyleBackColor = true;
            this.btExecuteJS.Click += new System.EventHandler(this.btExecuteJS_Click);
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.edTrace);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(704, 161);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Trace";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // edTrace
            //
            this.edTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edTrace.Location = new System.Drawing.Point(0, 0);
            this.edTrace.Name = "edTrace";
            this.edTrace.Size = new System.Drawing.Size(704, 161);
            this.edTrace.TabIndex = 3;
            this.edTrace.Text = "";
            //
            // webBrowser1
            //
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 187);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(712, 299);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            this.webBrowser1.VisibleChanged += new System.EventHandler(this.webBrowser1_VisibleChanged);
            //
            // _ModalForm_Toolbars_Dock_Area_Left
            //
            this._ModalForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ModalForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._ModalForm_Toolbars_Dock_Area_Left.Name = "_ModalForm_Toolbars_Dock_Area_Left";
            this._ModalForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 486);
            this._ModalForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMainToolbar;

            //Основная панель инструментов
            this.tbMainToolbar.DesignerFlags = 1;
            this.tbMainToolbar.DockWithinContainer = this;
            this.tbMainToolbar.DockWithinContainerBaseType = typeof(MelreVex.Wireless.Client.Common.Forms.ModalForm);
            this.tbMainToolbar.ShowFullMenusDelay = 500;
            tbMainToolbar_Toolbar.DockedColumn = 0;
            tbMainToolbar_Toolbar.DockedRow = 0;
            tbMainToolbar_Toolbar.FloatingSize = new System.Drawing.Size(621, 26);
            ccNavigate.ControlName = "pictureBox1";
            ccNavigate.InstanceProps.Width = 26;
            btGoBack.InstanceProps.IsFirstInGroup = true;
            btLogo.InstanceProps.Width = 75;
            btCustomButton1.InstanceProps.IsFirstInGroup = true;
            tbMainToolbar_Toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btAutoFill,
            btActivateCustomer,
            btRSAAutofill,
            ccNavigate,
            btGoBack,
            btGoForward,
            btStop,
            btRefresh,
            btDebug,
            btLogo,
            btCustomButton1,
            btCustomButton2,
            btCustomButton3,
            btCustomButton4,
            btCustomButton5});
            tbMainToolbar_Toolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            tbMainToolbar_Toolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            tbMainToolbar_Toolbar.Text = "MainBar";
            this.tbMainToolbar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { tbMainToolbar_Toolbar });
            //this.btGoBack
            tbMainToolbar_InstanceProps0.SharedPropsInternal.Caption = "Back";
            tbMainToolbar_InstanceProps0.SharedPropsInternal.ToolTipText = "Navigate back";
            //this.btGoForward
            tbMainToolbar_InstanceProps1.SharedPropsInternal.Caption = "Forward";
            tbMainToolbar_InstanceProps1.SharedPropsInternal.ToolTipText = "Navigate forward";
            //this.btRefresh
            tbMainToolbar_InstanceProps2.SharedPropsInternal.Caption = "Refresh";
            tbMainToolbar_InstanceProps2.SharedPropsInternal.ToolTipText = "Refresh content";
            //this.btLogo
            tbMainToolbar_InstanceProps3.SharedPropsInternal.MaxWidth = 82;
            tbMainToolbar_InstanceProps3.SharedPropsInternal.Width = 82;
            //this.btStop
            tbMainToolbar_InstanceProps4.SharedPropsInternal.Caption = "Stop";
            tbMainToolbar_InstanceProps4.SharedPropsInternal.ToolTipText = "Stop loading site";
            //this.btAutoFill
            tbMainToolbar_InstanceProps5.SharedPropsInternal.Caption = "AutoFill";
            tbMainToolbar_InstanceProps5.SharedPropsInternal.ToolTipText = "Fill the fields on the current page with the loaded customer info";
            tbMainToolbar_InstanceProps5.SharedPropsInternal.Visible = false;
            //this.btActivateCustomer
            tbMainToolbar_InstanceProps6.SharedPropsInternal.Caption = "Download Activation";
            tbMainToolbar_InstanceProps6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            tbMainToolbar_InstanceProps6.SharedPropsInternal.ToolTipText = "Created a new activation based on the activation info on the current page";
            tbMainToolbar_InstanceProps6.SharedPropsInternal.Visible = false;
            //this.btBusy
            tbMainToolbar_InstanceProps7.SharedPropsInternal.Width = 75;
            //this.btDebug
            tbMainToolbar_InstanceProps8.SharedPropsInternal.Caption = "Debug";
            tbMainToolbar_InstanceProps8.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF12;
            tbMainToolbar_InstanceProps8.SharedPropsInternal.Visible = false;
            //this.tbMainToolbar.Tools
            btAddPreCash.SharedPropsInternal.Caption = "PreCash";
            tbMainToolbar_btRSAAutofillTool_SharedPropsInternal_AppearancesSmall_Appearance.Image = ((object)(resources.GetObject("appearance1.Image")));
            btRSAAutofillTool.SharedPropsInternal.AppearancesSmall.Appearance = tbMainToolbar_btRSAAutofillTool_SharedPropsInternal_AppearancesSmall_Appearance;
            btRSAAutofillTool.SharedPropsInternal.Caption = "RSA AT&&T Autofill";
            btRSAAutofillTool.SharedPropsInternal.Visible = false;
            tbMainToolbar_InstanceProps10.SharedPropsInternal.Caption = "Custom Button 1";
            tbMainToolbar_InstanceProps10.SharedPropsInternal.Visible = false;
            tbMainToolbar_InstanceProps11.SharedPropsInternal.Caption = "Custom Button 2";
            tbMainToolbar_InstanceProps11.SharedPropsInternal.Visible = false;
            tbMainToolbar_InstanceProps12.SharedPropsInternal.Caption = "Custom Button 3";
            tbMainToolbar_InstanceProps12.SharedPropsInternal.Visible = false;
            tbMainToolbar_InstanceProps13.SharedPropsInternal.Caption = "Custom Button 4";
            tbMainToolbar_InstanceProps13.SharedPropsInternal.Visible = false;
            tbMainToolbar_InstanceProps14.SharedPropsInternal.Caption = "Custom Button 5";
            tbMainToolbar_InstanceProps14.SharedPropsInternal.Visible = false;
            tbMainToolbar_InstanceProps15.ControlName = "pictureBox1";
            tbMainToolbar_InstanceProps15.SharedPropsInternal.Width = 26;
            this.tbMainToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tbMainToolbar_InstanceProps0,
            tbMainToolbar_InstanceProps1,
            tbMainToolbar_InstanceProps2,
            tbMainToolbar_InstanceProps3,
            tbMainToolbar_InstanceProps4,
            tbMainToolbar_InstanceProps5,
            tbMainToolbar_InstanceProps6,
            tbMainToolbar_InstanceProps7,
            tbMainToolbar_InstanceProps8,
            btAddPreCash,
            btRSAAutofillTool,
            tbMainToolbar_InstanceProps10,
            tbMainToolbar_InstanceProps11,
            tbMainToolbar_InstanceProps12,
            tbMainToolbar_InstanceProps13,
            tbMainToolbar_InstanceProps14,
            tbMainToolbar_InstanceProps15});
            // 
            // tbMainToolbar
            // 
            this.tbMainToolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMainToolbar_ToolClick);
            // 
            // _ModalForm_Toolbars_Dock_Area_Right
            // 
            this._ModalForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ModalForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(712, 26);
            this._ModalForm_Toolbars_Dock_Area_Right.Name = "_ModalForm_Toolbars_Dock_Area_Right";
            this._ModalForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 486);
            this._ModalForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMainToolbar;
            // 
            // _ModalForm_Toolbars_Dock_Area_Top
            // 
            this._ModalForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ModalForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ModalForm_Toolbars_Dock_Area_Top.Name = "_ModalForm_Toolbars_Dock_Area_Top";
            this._ModalForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(712, 26);
            this._ModalForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMainToolbar;
            // 
            // _ModalForm_Toolbars_Dock_Area_Bottom
            // 
            this._ModalForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ModalForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ModalForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ModalForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ModalForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 512);
            this._ModalForm_Toolbars_Dock_Area_Bottom.Name = "_ModalForm_Toolbars_Dock_Area_Bottom";
            this._ModalForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(712, 0);
            this._ModalForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMainToolbar;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FrmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 512);
            this.Controls.Add(ModalForm_Fill_Panel);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ModalForm_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWizard";
            this.ShowInTaskbar = false;
            this.Text = "FrmWizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWizard_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmWizard_FormClosed);
            this.Load += new System.EventHandler(this.FrmWizard_Load);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FrmWizard_PreviewKeyDown);
            ModalForm_Fill_Panel.ResumeLayout(false);
            this.pnTools.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMainToolbar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace WirelessClient.Manage.Accounts {
    partial class CustomerScreen {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("PreCash");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            this.TabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelGradient = new Infragistics.Win.Misc.UltraLabel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.btnCreditCheck = new Infragistics.Win.Misc.UltraButton();
            this.cbxCarrier = new System.Windows.Forms.ComboBox();
            this.buttonDebug = new Infragistics.Win.Misc.UltraButton();
            this.thisIsDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.btnAction = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveAndClose = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grpAccountType = new System.Windows.Forms.GroupBox();
            this.lblNoneSelected = new System.Windows.Forms.Label();
            this.groupPhoneSearch = new System.Windows.Forms.GroupBox();
            this.gbxPersonal = new System.Windows.Forms.GroupBox();
            this.gbxBusiness = new System.Windows.Forms.GroupBox();
            this.gbxGeneral = new System.Windows.Forms.GroupBox();
            this.rbtnPersonalAccount = new System.Windows.Forms.RadioButton();
            this.rbtnBusinessAccount = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPrimaryPhoneSearch = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblStartPhoneSearchFirst = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new MelreVex.Wireless.Windows.Controls.CapitalizeTextBox();
            this.lblMI = new System.Windows.Forms.Label();
            this.txtMI = new NorneMex.MaskedTextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new MelreVex.Wireless.Windows.Controls.CapitalizeTextBox();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtSSN = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblDOB = new System.Windows.Forms.Label();
            this.dtpDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDrvLicense = new System.Windows.Forms.Label();
            this.txtDrvLicense = new NorneMex.MaskedTextBox();
            this.lblDrvLicenseState = new System.Windows.Forms.Label();
            this.cbxDLState = new System.Windows.Forms.ComboBox();
            this.lblReferral = new System.Windows.Forms.Label();
            this.cbxReferral = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblAccPasswd = new System.Windows.Forms.Label();
            this.txtAccPasswd = new System.Windows.Forms.TextBox();
            this.lblPrimaryAccNumber = new System.Windows.Forms.Label();
            this.edPrimaryAccNumber = new System.Windows.Forms.TextBox();
            this.lblBillingType = new System.Windows.Forms.Label();
            this.cbxBillingType = new System.Windows.Forms.ComboBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox();
            this.lblCFirstName = new System.Windows.Forms.Label();
            this.txtCFirstName = new MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox();
            this.lblCMI = new System.Windows.Forms.Label();
            this.txtCMI = new NorneMex.MaskedTextBox();
            this.lblCLastName = new System.Windows.Forms.Label();
            this.txtCLastName = new MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox();
            this.lblTaxID = new System.Windows.Forms.Label();
            this.txtTaxID = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblDBNumber = new System.Windows.Forms.Label();
            this.txtDBNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxReferral2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtBsnPassword = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.edPrimaryAccNumberBis = new System.Windows.Forms.TextBox();
            this.lblPrimaryAddress = new System.Windows.Forms.Label();
            this.txtAddressStreet = new MelreVex.Wireless.Windows.Controls.CapitalizeTextBox();
            this.txtAddressStreet2 = new MelreVex.Wireless.Windows.Controls.CapitalizeTextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtAddressCity = new MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox();
            this.cbxAddressState = new System.Windows.Forms.ComboBox();
            this.txtAddressZip = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.btnAddressBook = new Infragistics.Win.Misc.UltraButton();
            this.lblPrimaryPhone = new System.Windows.Forms.Label();
            this.txtPrimaryPhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.txtWorkPhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.grpPreCash = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCreditLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chbCreditLimetDefault = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbAcceptCheck = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbCustomers = new System.Windows.Forms.ComboBox();
            this._chbxTaxExampt = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboEditorStores = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textEditorPriceProfileChooser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlPreCash = new System.Windows.Forms.Panel();
            this.lblCounter = new Infragistics.Win.Misc.UltraLabel();
            this.dgAccNumbers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._pnlPreCash_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlPreCash_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlPreCash_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlPreCash_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.checkBoxSubDealer = new System.Windows.Forms.CheckBox();
            this.gridDistricts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gbProspect = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbProductFeatures = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.gbMaritalStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbKids = new Infragistics.Win.Misc.UltraGroupBox();
            this.optionSetMartial = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.optionSetKids = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.editorKidsCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.gbMarketingCampaign = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblCustomerType = new Infragistics.Win.Misc.UltraLabel();
            this.teCustomerType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCustomerMarketingPreferences = new Infragistics.Win.Misc.UltraLabel();
            this.cbDoNotCall = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDoNotDirectMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDoNotEmail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDoNotSMS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.labelCarrier = new Infragistics.Win.Misc.UltraLabel();
            this.comboEditorCarriers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelOtherCarrier = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorOtherCarrier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelExpire = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeEditorExpire = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelMobilePhone = new Infragistics.Win.Misc.UltraLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMobilePhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.sbxCustomerPhone = new WW.Controls.SelectBox();
            this.textEditorCustomerPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gridFeatureCategories = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelBottom.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.grpAccountType.SuspendLayout();
            this.groupPhoneSearch.SuspendLayout();
            this.gbxPersonal.SuspendLayout();
            this.gbxBusiness.SuspendLayout();
            this.gbxGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpPreCash.SuspendLayout();
            this.pnlPreCash.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryPhoneSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorStores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorPriceProfileChooser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDistricts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbProspect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbProductFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMaritalStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbKids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetMartial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetKids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorKidsCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMarketingCampaign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotDirectMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorCarriers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorOtherCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobilePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorCustomerPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFeatureCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.TabControl.SuspendLayout();
            this.gbProspect.SuspendLayout();
            this.gbProductFeatures.SuspendLayout();
            this.gbMaritalStatus.SuspendLayout();
            this.gbKids.SuspendLayout();
            this.gbMarketingCampaign.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControl.Controls.Add(this.ultraTabPageControl1);
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Name = "TabControl";
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "Settings";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Settings";
            ultraTab3.Key = "Marketing";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Marketing";
            ultraTab4.Key = "Invoicing";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Invoicing";
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.TabControl.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.TabControl_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(796, 526);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grpAccountType);
            this.ultraTabPageControl1.Controls.Add(this.lblNoneSelected);
            this.ultraTabPageControl1.Controls.Add(this.groupPhoneSearch);
            this.ultraTabPageControl1.Controls.Add(this.gbxPersonal);
            this.ultraTabPageControl1.Controls.Add(this.gbxBusiness);
            this.ultraTabPageControl1.Controls.Add(this.gbxGeneral);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Size = new System.Drawing.Size(796, 526);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // grpAccountType
            // 
            this.grpAccountType.Controls.Add(this.rbtnPersonalAccount);
            this.grpAccountType.Controls.Add(this.rbtnBusinessAccount);
            this.grpAccountType.Location = new System.Drawing.Point(8, 8);
            this.grpAccountType.Size = new System.Drawing.Size(360, 72);
            this.grpAccountType.Name = "grpAccountType";
            this.grpAccountType.Text = "Account type";
            // 
            // rbtnPersonalAccount
            // 
            this.rbtnPersonalAccount.Location = new System.Drawing.Point(8, 20);
            this.rbtnPersonalAccount.Size = new System.Drawing.Size(180, 21);
            this.rbtnPersonalAccount.Name = "rbtnPersonalAccount";
            this.rbtnPersonalAccount.Text = "Personal";
            this.rbtnPersonalAccount.Click += new System.EventHandler(this.rbtnPersonalAccount_Click);
            // 
            // rbtnBusinessAccount
            // 
            this.rbtnBusinessAccount.Location = new System.Drawing.Point(8, 45);
            this.rbtnBusinessAccount.Size = new System.Drawing.Size(180, 21);
            this.rbtnBusinessAccount.Name = "rbtnBusinessAccount";
            this.rbtnBusinessAccount.Text = "Business";
            this.rbtnBusinessAccount.Click += new System.EventHandler(this.rbtnBusinessAccount_Click);
            // 
            // lblNoneSelected
            // 
            this.lblNoneSelected.Location = new System.Drawing.Point(8, 84);
            this.lblNoneSelected.Size = new System.Drawing.Size(180, 21);
            this.lblNoneSelected.Name = "lblNoneSelected";
            this.lblNoneSelected.Text = "Choose the account type";
            // 
            // groupPhoneSearch
            // 
            this.groupPhoneSearch.Controls.Add(this.label2);
            this.groupPhoneSearch.Controls.Add(this.txtPrimaryPhoneSearch);
            this.groupPhoneSearch.Controls.Add(this.lblStartPhoneSearchFirst);
            this.groupPhoneSearch.Location = new System.Drawing.Point(8, 109);
            this.groupPhoneSearch.Size = new System.Drawing.Size(360, 96);
            this.groupPhoneSearch.Name = "groupPhoneSearch";
            this.groupPhoneSearch.Text = "Search by phone";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Size = new System.Drawing.Size(180, 21);
            this.label2.Name = "label2";
            this.label2.Text = "Primary phone:";
            // 
            // txtPrimaryPhoneSearch
            // 
            this.txtPrimaryPhoneSearch.Location = new System.Drawing.Point(8, 45);
            this.txtPrimaryPhoneSearch.Size = new System.Drawing.Size(180, 21);
            this.txtPrimaryPhoneSearch.Name = "txtPrimaryPhoneSearch";
            this.txtPrimaryPhoneSearch.Enter += new System.EventHandler(this.txtPrimaryPhoneSearch_Enter);
            this.txtPrimaryPhoneSearch.Leave += new System.EventHandler(this.txtPrimaryPhoneSearch_Leave);
            // 
            // lblStartPhoneSearchFirst
            // 
            this.lblStartPhoneSearchFirst.Location = new System.Drawing.Point(8, 70);
            this.lblStartPhoneSearchFirst.Size = new System.Drawing.Size(180, 21);
            this.lblStartPhoneSearchFirst.Name = "lblStartPhoneSearchFirst";
            this.lblStartPhoneSearchFirst.Text = "Enter the primary phone first";
            this.lblStartPhoneSearchFirst.Click += new System.EventHandler(this.lblStartPhoneSearchFirst_Click);
            // 
            // gbxPersonal
            // 
            this.gbxPersonal.Controls.Add(this.lblFirstName);
            this.gbxPersonal.Controls.Add(this.txtFirstName);
            this.gbxPersonal.Controls.Add(this.lblMI);
            this.gbxPersonal.Controls.Add(this.txtMI);
            this.gbxPersonal.Controls.Add(this.lblLastName);
            this.gbxPersonal.Controls.Add(this.txtLastName);
            this.gbxPersonal.Controls.Add(this.lblSSN);
            this.gbxPersonal.Controls.Add(this.txtSSN);
            this.gbxPersonal.Controls.Add(this.lblDOB);
            this.gbxPersonal.Controls.Add(this.dtpDOB);
            this.gbxPersonal.Controls.Add(this.lblDrvLicense);
            this.gbxPersonal.Controls.Add(this.txtDrvLicense);
            this.gbxPersonal.Controls.Add(this.lblDrvLicenseState);
            this.gbxPersonal.Controls.Add(this.cbxDLState);
            this.gbxPersonal.Controls.Add(this.lblReferral);
            this.gbxPersonal.Controls.Add(this.cbxReferral);
            this.gbxPersonal.Controls.Add(this.label4);
            this.gbxPersonal.Controls.Add(this.label5);
            this.gbxPersonal.Controls.Add(this.lblAccPasswd);
            this.gbxPersonal.Controls.Add(this.txtAccPasswd);
            this.gbxPersonal.Controls.Add(this.lblPrimaryAccNumber);
            this.gbxPersonal.Controls.Add(this.edPrimaryAccNumber);
            this.gbxPersonal.Controls.Add(this.lblBillingType);
            this.gbxPersonal.Controls.Add(this.cbxBillingType);
            this.gbxPersonal.Location = new System.Drawing.Point(8, 209);
            this.gbxPersonal.Size = new System.Drawing.Size(360, 600);
            this.gbxPersonal.Name = "gbxPersonal";
            this.gbxPersonal.Text = "Personal information";
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(8, 20);
            this.lblFirstName.Size = new System.Drawing.Size(180, 21);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Text = "First name:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(8, 45);
            this.txtFirstName.Size = new System.Drawing.Size(180, 21);
            this.txtFirstName.Name = "txtFirstName";
            // 
            // lblMI
            // 
            this.lblMI.Location = new System.Drawing.Point(8, 70);
            this.lblMI.Size = new System.Drawing.Size(180, 21);
            this.lblMI.Name = "lblMI";
            this.lblMI.Text = "MI:";
            // 
            // txtMI
            // 
            this.txtMI.Location = new System.Drawing.Point(8, 95);
            this.txtMI.Size = new System.Drawing.Size(180, 21);
            this.txtMI.Name = "txtMI";
            this.txtMI.MaxLength = 1;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(8, 120);
            this.lblLastName.Size = new System.Drawing.Size(180, 21);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Text = "Last name:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(8, 145);
            this.txtLastName.Size = new System.Drawing.Size(180, 21);
            this.txtLastName.Name = "txtLastName";
            // 
            // lblSSN
            // 
            this.lblSSN.Location = new System.Drawing.Point(8, 170);
            this.lblSSN.Size = new System.Drawing.Size(180, 21);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Text = "SSN:";
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(8, 195);
            this.txtSSN.Size = new System.Drawing.Size(180, 21);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ValueChanged += new System.EventHandler(this.txtSSN_ValueChanged);
            this.txtSSN.Leave += new System.EventHandler(this.txtSSN_Leave);
            // 
            // lblDOB
            // 
            this.lblDOB.Location = new System.Drawing.Point(8, 220);
            this.lblDOB.Size = new System.Drawing.Size(180, 21);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Text = "Date of birth:";
            // 
            // dtpDOB
            // 
            this.dtpDOB.Location = new System.Drawing.Point(8, 245);
            this.dtpDOB.Size = new System.Drawing.Size(180, 21);
            this.dtpDOB.Name = "dtpDOB";
            // 
            // lblDrvLicense
            // 
            this.lblDrvLicense.Location = new System.Drawing.Point(8, 270);
            this.lblDrvLicense.Size = new System.Drawing.Size(180, 21);
            this.lblDrvLicense.Name = "lblDrvLicense";
            this.lblDrvLicense.Text = "Driver's license:";
            // 
            // txtDrvLicense
            // 
            this.txtDrvLicense.Location = new System.Drawing.Point(8, 295);
            this.txtDrvLicense.Size = new System.Drawing.Size(180, 21);
            this.txtDrvLicense.Name = "txtDrvLicense";
            // 
            // lblDrvLicenseState
            // 
            this.lblDrvLicenseState.Location = new System.Drawing.Point(8, 320);
            this.lblDrvLicenseState.Size = new System.Drawing.Size(180, 21);
            this.lblDrvLicenseState.Name = "lblDrvLicenseState";
            this.lblDrvLicenseState.Text = "State:";
            // 
            // cbxDLState
            // 
            this.cbxDLState.Location = new System.Drawing.Point(8, 345);
            this.cbxDLState.Size = new System.Drawing.Size(180, 21);
            this.cbxDLState.Name = "cbxDLState";
            this.cbxDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblReferral
            // 
            this.lblReferral.Location = new System.Drawing.Point(8, 370);
            this.lblReferral.Size = new System.Drawing.Size(180, 21);
            this.lblReferral.Name = "lblReferral";
            this.lblReferral.Text = "Referral:";
            // 
            // cbxReferral
            // 
            this.cbxReferral.Location = new System.Drawing.Point(8, 395);
            this.cbxReferral.Size = new System.Drawing.Size(180, 21);
            this.cbxReferral.Name = "cbxReferral";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 420);
            this.label4.Size = new System.Drawing.Size(180, 21);
            this.label4.Name = "label4";
            this.label4.Text = "*";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 445);
            this.label5.Size = new System.Drawing.Size(180, 21);
            this.label5.Name = "label5";
            this.label5.Text = "*";
            // 
            // lblAccPasswd
            // 
            this.lblAccPasswd.Location = new System.Drawing.Point(8, 470);
            this.lblAccPasswd.Size = new System.Drawing.Size(180, 21);
            this.lblAccPasswd.Name = "lblAccPasswd";
            this.lblAccPasswd.Text = "Password:";
            // 
            // txtAccPasswd
            // 
            this.txtAccPasswd.Location = new System.Drawing.Point(8, 495);
            this.txtAccPasswd.Size = new System.Drawing.Size(180, 21);
            this.txtAccPasswd.Name = "txtAccPasswd";
            this.txtAccPasswd.UseSystemPasswordChar = true;
            // 
            // lblPrimaryAccNumber
            // 
            this.lblPrimaryAccNumber.Location = new System.Drawing.Point(8, 520);
            this.lblPrimaryAccNumber.Size = new System.Drawing.Size(180, 21);
            this.lblPrimaryAccNumber.Name = "lblPrimaryAccNumber";
            this.lblPrimaryAccNumber.Text = "Account number:";
            // 
            // edPrimaryAccNumber
            // 
            this.edPrimaryAccNumber.Location = new System.Drawing.Point(8, 545);
            this.edPrimaryAccNumber.Size = new System.Drawing.Size(180, 21);
            this.edPrimaryAccNumber.Name = "edPrimaryAccNumber";
            // 
            // lblBillingType
            // 
            this.lblBillingType.Location = new System.Drawing.Point(8, 570);
            this.lblBillingType.Size = new System.Drawing.Size(180, 21);
            this.lblBillingType.Name = "lblBillingType";
            this.lblBillingType.Text = "Billing type:";
            // 
            // cbxBillingType
            // 
            this.cbxBillingType.Location = new System.Drawing.Point(8, 595);
            this.cbxBillingType.Size = new System.Drawing.Size(180, 21);
            this.cbxBillingType.Name = "cbxBillingType";
            this.cbxBillingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // gbxBusiness
            // 
            this.gbxBusiness.Controls.Add(this.lblCompanyName);
            this.gbxBusiness.Controls.Add(this.txtCompanyName);
            this.gbxBusiness.Controls.Add(this.lblCFirstName);
            this.gbxBusiness.Controls.Add(this.txtCFirstName);
            this.gbxBusiness.Controls.Add(this.lblCMI);
            this.gbxBusiness.Controls.Add(this.txtCMI);
            this.gbxBusiness.Controls.Add(this.lblCLastName);
            this.gbxBusiness.Controls.Add(this.txtCLastName);
            this.gbxBusiness.Controls.Add(this.lblTaxID);
            this.gbxBusiness.Controls.Add(this.txtTaxID);
            this.gbxBusiness.Controls.Add(this.lblDBNumber);
            this.gbxBusiness.Controls.Add(this.txtDBNumber);
            this.gbxBusiness.Controls.Add(this.label1);
            this.gbxBusiness.Controls.Add(this.cbxReferral2);
            this.gbxBusiness.Controls.Add(this.label6);
            this.gbxBusiness.Controls.Add(this.label9);
            this.gbxBusiness.Controls.Add(this.label17);
            this.gbxBusiness.Controls.Add(this.txtBsnPassword);
            this.gbxBusiness.Controls.Add(this.label18);
            this.gbxBusiness.Controls.Add(this.edPrimaryAccNumberBis);
            this.gbxBusiness.Location = new System.Drawing.Point(8, 813);
            this.gbxBusiness.Size = new System.Drawing.Size(360, 504);
            this.gbxBusiness.Name = "gbxBusiness";
            this.gbxBusiness.Text = "Business information";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(8, 20);
            this.lblCompanyName.Size = new System.Drawing.Size(180, 21);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Text = "Company name:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(8, 45);
            this.txtCompanyName.Size = new System.Drawing.Size(180, 21);
            this.txtCompanyName.Name = "txtCompanyName";
            // 
            // lblCFirstName
            // 
            this.lblCFirstName.Location = new System.Drawing.Point(8, 70);
            this.lblCFirstName.Size = new System.Drawing.Size(180, 21);
            this.lblCFirstName.Name = "lblCFirstName";
            this.lblCFirstName.Text = "Contact first name:";
            // 
            // txtCFirstName
            // 
            this.txtCFirstName.Location = new System.Drawing.Point(8, 95);
            this.txtCFirstName.Size = new System.Drawing.Size(180, 21);
            this.txtCFirstName.Name = "txtCFirstName";
            // 
            // lblCMI
            // 
            this.lblCMI.Location = new System.Drawing.Point(8, 120);
            this.lblCMI.Size = new System.Drawing.Size(180, 21);
            this.lblCMI.Name = "lblCMI";
            this.lblCMI.Text = "MI:";
            // 
            // txtCMI
            // 
            this.txtCMI.Location = new System.Drawing.Point(8, 145);
            this.txtCMI.Size = new System.Drawing.Size(180, 21);
            this.txtCMI.Name = "txtCMI";
            this.txtCMI.MaxLength = 1;
            // 
            // lblCLastName
            // 
            this.lblCLastName.Location = new System.Drawing.Point(8, 170);
            this.lblCLastName.Size = new System.Drawing.Size(180, 21);
            this.lblCLastName.Name = "lblCLastName";
            this.lblCLastName.Text = "Contact last name:";
            // 
            // txtCLastName
            // 
            this.txtCLastName.Location = new System.Drawing.Point(8, 195);
            this.txtCLastName.Size = new System.Drawing.Size(180, 21);
            this.txtCLastName.Name = "txtCLastName";
            // 
            // lblTaxID
            // 
            this.lblTaxID.Location = new System.Drawing.Point(8, 220);
            this.lblTaxID.Size = new System.Drawing.Size(180, 21);
            this.lblTaxID.Name = "lblTaxID";
            this.lblTaxID.Text = "Tax ID:";
            // 
            // txtTaxID
            // 
            this.txtTaxID.Location = new System.Drawing.Point(8, 245);
            this.txtTaxID.Size = new System.Drawing.Size(180, 21);
            this.txtTaxID.Name = "txtTaxID";
            this.txtTaxID.ValueChanged += new System.EventHandler(this.txtTaxID_ValueChanged);
            this.txtTaxID.Leave += new System.EventHandler(this.txtTaxID_Leave);
            // 
            // lblDBNumber
            // 
            this.lblDBNumber.Location = new System.Drawing.Point(8, 270);
            this.lblDBNumber.Size = new System.Drawing.Size(180, 21);
            this.lblDBNumber.Name = "lblDBNumber";
            this.lblDBNumber.Text = "D&B number:";
            // 
            // txtDBNumber
            // 
            this.txtDBNumber.Location = new System.Drawing.Point(8, 295);
            this.txtDBNumber.Size = new System.Drawing.Size(180, 21);
            this.txtDBNumber.Name = "txtDBNumber";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 320);
            this.label1.Size = new System.Drawing.Size(180, 21);
            this.label1.Name = "label1";
            this.label1.Text = "Referral:";
            // 
            // cbxReferral2
            // 
            this.cbxReferral2.Location = new System.Drawing.Point(8, 345);
            this.cbxReferral2.Size = new System.Drawing.Size(180, 21);
            this.cbxReferral2.Name = "cbxReferral2";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 370);
            this.label6.Size = new System.Drawing.Size(180, 21);
            this.label6.Name = "label6";
            this.label6.Text = "*";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 395);
            this.label9.Size = new System.Drawing.Size(180, 21);
            this.label9.Name = "label9";
            this.label9.Text = "*";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 420);
            this.label17.Size = new System.Drawing.Size(180, 21);
            this.label17.Name = "label17";
            this.label17.Text = "Password:";
            // 
            // txtBsnPassword
            // 
            this.txtBsnPassword.Location = new System.Drawing.Point(8, 445);
            this.txtBsnPassword.Size = new System.Drawing.Size(180, 21);
            this.txtBsnPassword.Name = "txtBsnPassword";
            this.txtBsnPassword.UseSystemPasswordChar = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 470);
            this.label18.Size = new System.Drawing.Size(180, 21);
            this.label18.Name = "label18";
            this.label18.Text = "Account number:";
            // 
            // edPrimaryAccNumberBis
            // 
            this.edPrimaryAccNumberBis.Location = new System.Drawing.Point(8, 495);
            this.edPrimaryAccNumberBis.Size = new System.Drawing.Size(180, 21);
            this.edPrimaryAccNumberBis.Name = "edPrimaryAccNumberBis";
            // 
            // gbxGeneral
            // 
            this.gbxGeneral.Controls.Add(this.lblPrimaryAddress);
            this.gbxGeneral.Controls.Add(this.txtAddressStreet);
            this.gbxGeneral.Controls.Add(this.txtAddressStreet2);
            this.gbxGeneral.Controls.Add(this.lblCity);
            this.gbxGeneral.Controls.Add(this.txtAddressCity);
            this.gbxGeneral.Controls.Add(this.cbxAddressState);
            this.gbxGeneral.Controls.Add(this.txtAddressZip);
            this.gbxGeneral.Controls.Add(this.btnAddressBook);
            this.gbxGeneral.Controls.Add(this.lblPrimaryPhone);
            this.gbxGeneral.Controls.Add(this.txtPrimaryPhone);
            this.gbxGeneral.Controls.Add(this.label14);
            this.gbxGeneral.Controls.Add(this.txtWorkPhone);
            this.gbxGeneral.Controls.Add(this.label3);
            this.gbxGeneral.Controls.Add(this.txtFax);
            this.gbxGeneral.Controls.Add(this.lblEmail);
            this.gbxGeneral.Controls.Add(this.txtEmail);
            this.gbxGeneral.Controls.Add(this.lblNotes);
            this.gbxGeneral.Controls.Add(this.txtNotes);
            this.gbxGeneral.Location = new System.Drawing.Point(376, 104);
            this.gbxGeneral.Size = new System.Drawing.Size(360, 422);
            this.gbxGeneral.Name = "gbxGeneral";
            this.gbxGeneral.Text = "General information";
            // 
            // lblPrimaryAddress
            // 
            this.lblPrimaryAddress.Location = new System.Drawing.Point(8, 20);
            this.lblPrimaryAddress.Size = new System.Drawing.Size(180, 21);
            this.lblPrimaryAddress.Name = "lblPrimaryAddress";
            this.lblPrimaryAddress.Text = "Address:";
            // 
            // txtAddressStreet
            // 
            this.txtAddressStreet.Location = new System.Drawing.Point(8, 45);
            this.txtAddressStreet.Size = new System.Drawing.Size(180, 21);
            this.txtAddressStreet.Name = "txtAddressStreet";
            // 
            // txtAddressStreet2
            // 
            this.txtAddressStreet2.Location = new System.Drawing.Point(8, 70);
            this.txtAddressStreet2.Size = new System.Drawing.Size(180, 21);
            this.txtAddressStreet2.Name = "txtAddressStreet2";
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(8, 95);
            this.lblCity.Size = new System.Drawing.Size(180, 21);
            this.lblCity.Name = "lblCity";
            this.lblCity.Text = "City, state, zip:";
            // 
            // txtAddressCity
            // 
            this.txtAddressCity.Location = new System.Drawing.Point(8, 120);
            this.txtAddressCity.Size = new System.Drawing.Size(180, 21);
            this.txtAddressCity.Name = "txtAddressCity";
            this.txtAddressCity.TextChanged += new System.EventHandler(this.txtAddressCity_TextChanged);
            // 
            // cbxAddressState
            // 
            this.cbxAddressState.Location = new System.Drawing.Point(8, 145);
            this.cbxAddressState.Size = new System.Drawing.Size(180, 21);
            this.cbxAddressState.Name = "cbxAddressState";
            this.cbxAddressState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // txtAddressZip
            // 
            this.txtAddressZip.Location = new System.Drawing.Point(8, 170);
            this.txtAddressZip.Size = new System.Drawing.Size(180, 21);
            this.txtAddressZip.Name = "txtAddressZip";
            // 
            // btnAddressBook
            // 
            this.btnAddressBook.Location = new System.Drawing.Point(8, 195);
            this.btnAddressBook.Size = new System.Drawing.Size(180, 21);
            this.btnAddressBook.Name = "btnAddressBook";
            this.btnAddressBook.Text = "Address book";
            this.btnAddressBook.Click += new System.EventHandler(this.btnAddressBook_Click);
            // 
            // lblPrimaryPhone
            // 
            this.lblPrimaryPhone.Location = new System.Drawing.Point(8, 220);
            this.lblPrimaryPhone.Size = new System.Drawing.Size(180, 21);
            this.lblPrimaryPhone.Name = "lblPrimaryPhone";
            this.lblPrimaryPhone.Text = "Primary phone:";
            // 
            // txtPrimaryPhone
            // 
            this.txtPrimaryPhone.Location = new System.Drawing.Point(8, 245);
            this.txtPrimaryPhone.Size = new System.Drawing.Size(180, 21);
            this.txtPrimaryPhone.Name = "txtPrimaryPhone";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 270);
            this.label14.Size = new System.Drawing.Size(180, 21);
            this.label14.Name = "label14";
            this.label14.Text = "Work phone:";
            // 
            // txtWorkPhone
            // 
            this.txtWorkPhone.Location = new System.Drawing.Point(8, 295);
            this.txtWorkPhone.Size = new System.Drawing.Size(180, 21);
            this.txtWorkPhone.Name = "txtWorkPhone";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 320);
            this.label3.Size = new System.Drawing.Size(180, 21);
            this.label3.Name = "label3";
            this.label3.Text = "Fax:";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(8, 345);
            this.txtFax.Size = new System.Drawing.Size(180, 21);
            this.txtFax.Name = "txtFax";
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(8, 370);
            this.lblEmail.Size = new System.Drawing.Size(180, 21);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "E-mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(8, 395);
            this.txtEmail.Size = new System.Drawing.Size(180, 21);
            this.txtEmail.Name = "txtEmail";
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(8, 420);
            this.lblNotes.Size = new System.Drawing.Size(180, 21);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Text = "Notes:";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(8, 445);
            this.txtNotes.Size = new System.Drawing.Size(180, 60);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Multiline = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.groupBox1);
            this.ultraTabPageControl2.Controls.Add(this.groupBox2);
            this.ultraTabPageControl2.Controls.Add(this.groupBox3);
            this.ultraTabPageControl2.Controls.Add(this.grpPreCash);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Size = new System.Drawing.Size(796, 526);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtCreditLimit);
            this.groupBox1.Controls.Add(this.chbCreditLimetDefault);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cmbAcceptCheck);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmbCustomers);
            this.groupBox1.Controls.Add(this._chbxTaxExampt);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Size = new System.Drawing.Size(360, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Credit";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 20);
            this.label12.Size = new System.Drawing.Size(180, 21);
            this.label12.Name = "label12";
            this.label12.Text = "Credit limit:";
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Location = new System.Drawing.Point(8, 45);
            this.txtCreditLimit.Size = new System.Drawing.Size(180, 21);
            this.txtCreditLimit.Name = "txtCreditLimit";
            // 
            // chbCreditLimetDefault
            // 
            this.chbCreditLimetDefault.Location = new System.Drawing.Point(8, 70);
            this.chbCreditLimetDefault.Size = new System.Drawing.Size(180, 21);
            this.chbCreditLimetDefault.Name = "chbCreditLimetDefault";
            this.chbCreditLimetDefault.Text = "Default";
            this.chbCreditLimetDefault.CheckedChanged += new System.EventHandler(this.chbCreditLimetDefault_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 95);
            this.label11.Size = new System.Drawing.Size(180, 21);
            this.label11.Name = "label11";
            this.label11.Text = "Accept checks:";
            // 
            // cmbAcceptCheck
            // 
            this.cmbAcceptCheck.Location = new System.Drawing.Point(8, 120);
            this.cmbAcceptCheck.Size = new System.Drawing.Size(180, 21);
            this.cmbAcceptCheck.Name = "cmbAcceptCheck";
            this.cmbAcceptCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 145);
            this.label10.Size = new System.Drawing.Size(180, 21);
            this.label10.Name = "label10";
            this.label10.Text = "Representative:";
            // 
            // cmbCustomers
            // 
            this.cmbCustomers.Location = new System.Drawing.Point(8, 170);
            this.cmbCustomers.Size = new System.Drawing.Size(180, 21);
            this.cmbCustomers.Name = "cmbCustomers";
            this.cmbCustomers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // _chbxTaxExampt
            // 
            this._chbxTaxExampt.Location = new System.Drawing.Point(8, 195);
            this._chbxTaxExampt.Size = new System.Drawing.Size(180, 21);
            this._chbxTaxExampt.Name = "_chbxTaxExampt";
            this._chbxTaxExampt.Text = "Tax exempt";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.comboEditorStores);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(8, 228);
            this.groupBox2.Size = new System.Drawing.Size(360, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Store";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 20);
            this.label7.Size = new System.Drawing.Size(180, 21);
            this.label7.Name = "label7";
            this.label7.Text = "Store:";
            // 
            // comboEditorStores
            // 
            this.comboEditorStores.Location = new System.Drawing.Point(8, 45);
            this.comboEditorStores.Size = new System.Drawing.Size(180, 21);
            this.comboEditorStores.Name = "comboEditorStores";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 70);
            this.label8.Size = new System.Drawing.Size(180, 21);
            this.label8.Name = "label8";
            this.label8.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.textEditorPriceProfileChooser);
            this.groupBox3.Location = new System.Drawing.Point(8, 328);
            this.groupBox3.Size = new System.Drawing.Size(360, 96);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "Price profile";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 20);
            this.label13.Size = new System.Drawing.Size(180, 21);
            this.label13.Name = "label13";
            this.label13.Text = "Price profile:";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 45);
            this.label15.Size = new System.Drawing.Size(180, 21);
            this.label15.Name = "label15";
            this.label15.Text = "";
            // 
            // textEditorPriceProfileChooser
            // 
            this.textEditorPriceProfileChooser.Location = new System.Drawing.Point(8, 70);
            this.textEditorPriceProfileChooser.Size = new System.Drawing.Size(180, 21);
            this.textEditorPriceProfileChooser.Name = "textEditorPriceProfileChooser";
            this.textEditorPriceProfileChooser.ReadOnly = true;
            editorButton1.Text = "...";
            editorButton2.Text = "X";
            this.textEditorPriceProfileChooser.ButtonsRight.Add(editorButton1);
            this.textEditorPriceProfileChooser.ButtonsRight.Add(editorButton2);
            this.textEditorPriceProfileChooser.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.textEditorPriceProfileChooser_EditorButtonClick);
            // 
            // grpPreCash
            // 
            this.grpPreCash.Controls.Add(this.pnlPreCash);
            this.grpPreCash.Controls.Add(this.lblCounter);
            this.grpPreCash.Location = new System.Drawing.Point(8, 428);
            this.grpPreCash.Size = new System.Drawing.Size(376, 200);
            this.grpPreCash.Name = "grpPreCash";
            this.grpPreCash.Text = "PreCash accounts";
            // 
            // pnlPreCash
            // 
            this.pnlPreCash.Controls.Add(this.dgAccNumbers);
            this.pnlPreCash.Controls.Add(this._pnlPreCash_Toolbars_Dock_Area_Left);
            this.pnlPreCash.Controls.Add(this._pnlPreCash_Toolbars_Dock_Area_Right);
            this.pnlPreCash.Controls.Add(this._pnlPreCash_Toolbars_Dock_Area_Top);
            this.pnlPreCash.Controls.Add(this._pnlPreCash_Toolbars_Dock_Area_Bottom);
            this.pnlPreCash.Location = new System.Drawing.Point(8, 20);
            this.pnlPreCash.Size = new System.Drawing.Size(360, 150);
            this.pnlPreCash.Name = "pnlPreCash";
            // 
            // dgAccNumbers
            // 
            this.dgAccNumbers.Name = "dgAccNumbers";
            this.dgAccNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAccNumbers.AfterExitEditMode += new System.EventHandler(this.dgAccNumbers_AfterExitEditMode);
            this.dgAccNumbers.AfterEnterEditMode += new System.EventHandler(this.dgAccNumbers_AfterEnterEditMode);
            this.dgAccNumbers.AfterRowActivate += new System.EventHandler(this.dgAccNumbers_AfterRowActivate);
            this.dgAccNumbers.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgAccNumbers_BeforeCellUpdate);
            this.dgAccNumbers.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgAccNumbers_CellChange);
            this.dgAccNumbers.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgAccNumbers_AfterCellUpdate);
            // 
            // _pnlPreCash_Toolbars_Dock_Area_Left
            // 
            this._pnlPreCash_Toolbars_Dock_Area_Left.Name = "_pnlPreCash_Toolbars_Dock_Area_Left";
            this._pnlPreCash_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlPreCash_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this.pnlPreCash;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "PreCash";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool2.SharedProps.Caption = "Delete";
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _pnlPreCash_Toolbars_Dock_Area_Right
            // 
            this._pnlPreCash_Toolbars_Dock_Area_Right.Name = "_pnlPreCash_Toolbars_Dock_Area_Right";
            this._pnlPreCash_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlPreCash_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlPreCash_Toolbars_Dock_Area_Top
            // 
            this._pnlPreCash_Toolbars_Dock_Area_Top.Name = "_pnlPreCash_Toolbars_Dock_Area_Top";
            this._pnlPreCash_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlPreCash_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlPreCash_Toolbars_Dock_Area_Bottom
            // 
            this._pnlPreCash_Toolbars_Dock_Area_Bottom.Name = "_pnlPreCash_Toolbars_Dock_Area_Bottom";
            this._pnlPreCash_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlPreCash_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // lblCounter
            // 
            this.lblCounter.Location = new System.Drawing.Point(8, 174);
            this.lblCounter.Size = new System.Drawing.Size(180, 21);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Text = "Records 0";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.checkBoxSubDealer);
            this.ultraTabPageControl3.Controls.Add(this.gridDistricts);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Size = new System.Drawing.Size(796, 526);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // checkBoxSubDealer
            // 
            this.checkBoxSubDealer.Location = new System.Drawing.Point(8, 8);
            this.checkBoxSubDealer.Size = new System.Drawing.Size(180, 21);
            this.checkBoxSubDealer.Name = "checkBoxSubDealer";
            this.checkBoxSubDealer.Text = "Sub-dealer";
            this.checkBoxSubDealer.CheckedChanged += new System.EventHandler(this.checkBoxSubDealer_CheckedChanged);
            // 
            // gridDistricts
            // 
            this.gridDistricts.Location = new System.Drawing.Point(8, 33);
            this.gridDistricts.Size = new System.Drawing.Size(360, 150);
            this.gridDistricts.Name = "gridDistricts";
            this.gridDistricts.Enabled = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.panel5);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Size = new System.Drawing.Size(796, 526);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gbProspect);
            this.panel5.Controls.Add(this.gbProductFeatures);
            this.panel5.Name = "panel5";
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gbProspect
            // 
            this.gbProspect.Controls.Add(this.panel1);
            this.gbProspect.Controls.Add(this.panel2);
            this.gbProspect.Controls.Add(this.panel4);
            this.gbProspect.Controls.Add(this.panel6);
            this.gbProspect.Location = new System.Drawing.Point(8, 20);
            this.gbProspect.Size = new System.Drawing.Size(360, 120);
            this.gbProspect.Name = "gbProspect";
            this.gbProspect.Text = "Prospect profile";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbMaritalStatus);
            this.panel1.Controls.Add(this.gbKids);
            this.panel1.Location = new System.Drawing.Point(8, 20);
            this.panel1.Size = new System.Drawing.Size(360, 72);
            this.panel1.Name = "panel1";
            // 
            // gbMaritalStatus
            // 
            this.gbMaritalStatus.Controls.Add(this.optionSetMartial);
            this.gbMaritalStatus.Location = new System.Drawing.Point(8, 20);
            this.gbMaritalStatus.Size = new System.Drawing.Size(360, 48);
            this.gbMaritalStatus.Name = "gbMaritalStatus";
            this.gbMaritalStatus.Text = "Marital status";
            // 
            // optionSetMartial
            // 
            this.optionSetMartial.Location = new System.Drawing.Point(8, 20);
            this.optionSetMartial.Size = new System.Drawing.Size(180, 70);
            this.optionSetMartial.Name = "optionSetMartial";
            this.optionSetMartial.Items.Add(0, "Not specified");
            this.optionSetMartial.Items.Add(1, "Single");
            this.optionSetMartial.Items.Add(2, "Married");
            // 
            // gbKids
            // 
            this.gbKids.Controls.Add(this.optionSetKids);
            this.gbKids.Controls.Add(this.ultraLabel1);
            this.gbKids.Controls.Add(this.editorKidsCount);
            this.gbKids.Location = new System.Drawing.Point(8, 72);
            this.gbKids.Size = new System.Drawing.Size(360, 96);
            this.gbKids.Name = "gbKids";
            this.gbKids.Text = "Kids";
            // 
            // optionSetKids
            // 
            this.optionSetKids.Location = new System.Drawing.Point(8, 20);
            this.optionSetKids.Size = new System.Drawing.Size(180, 70);
            this.optionSetKids.Name = "optionSetKids";
            this.optionSetKids.Items.Add(0, "Not specified");
            this.optionSetKids.Items.Add(1, "No");
            this.optionSetKids.Items.Add(2, "Yes");
            this.optionSetKids.ValueChanged += new System.EventHandler(this.optionSetKids_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(8, 94);
            this.ultraLabel1.Size = new System.Drawing.Size(180, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Text = "How many:";
            // 
            // editorKidsCount
            // 
            this.editorKidsCount.Location = new System.Drawing.Point(8, 119);
            this.editorKidsCount.Size = new System.Drawing.Size(180, 21);
            this.editorKidsCount.Name = "editorKidsCount";
            this.editorKidsCount.Enabled = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbMarketingCampaign);
            this.panel2.Location = new System.Drawing.Point(8, 96);
            this.panel2.Size = new System.Drawing.Size(360, 48);
            this.panel2.Name = "panel2";
            // 
            // gbMarketingCampaign
            // 
            this.gbMarketingCampaign.Controls.Add(this.lblCustomerType);
            this.gbMarketingCampaign.Controls.Add(this.teCustomerType);
            this.gbMarketingCampaign.Controls.Add(this.lblCustomerMarketingPreferences);
            this.gbMarketingCampaign.Controls.Add(this.cbDoNotCall);
            this.gbMarketingCampaign.Controls.Add(this.cbDoNotDirectMail);
            this.gbMarketingCampaign.Controls.Add(this.cbDoNotEmail);
            this.gbMarketingCampaign.Controls.Add(this.cbDoNotSMS);
            this.gbMarketingCampaign.Location = new System.Drawing.Point(8, 20);
            this.gbMarketingCampaign.Size = new System.Drawing.Size(360, 192);
            this.gbMarketingCampaign.Name = "gbMarketingCampaign";
            this.gbMarketingCampaign.Text = "Marketing campaign";
            // 
            // lblCustomerType
            // 
            this.lblCustomerType.Location = new System.Drawing.Point(8, 20);
            this.lblCustomerType.Size = new System.Drawing.Size(180, 21);
            this.lblCustomerType.Name = "lblCustomerType";
            this.lblCustomerType.Text = "Customer type:";
            // 
            // teCustomerType
            // 
            this.teCustomerType.Location = new System.Drawing.Point(8, 45);
            this.teCustomerType.Size = new System.Drawing.Size(180, 21);
            this.teCustomerType.Name = "teCustomerType";
            // 
            // lblCustomerMarketingPreferences
            // 
            this.lblCustomerMarketingPreferences.Location = new System.Drawing.Point(8, 70);
            this.lblCustomerMarketingPreferences.Size = new System.Drawing.Size(180, 21);
            this.lblCustomerMarketingPreferences.Name = "lblCustomerMarketingPreferences";
            this.lblCustomerMarketingPreferences.Text = "Marketing preferences:";
            // 
            // cbDoNotCall
            // 
            this.cbDoNotCall.Location = new System.Drawing.Point(8, 95);
            this.cbDoNotCall.Size = new System.Drawing.Size(180, 21);
            this.cbDoNotCall.Name = "cbDoNotCall";
            this.cbDoNotCall.Text = "Do not call";
            // 
            // cbDoNotDirectMail
            // 
            this.cbDoNotDirectMail.Location = new System.Drawing.Point(8, 120);
            this.cbDoNotDirectMail.Size = new System.Drawing.Size(180, 21);
            this.cbDoNotDirectMail.Name = "cbDoNotDirectMail";
            this.cbDoNotDirectMail.Text = "Do not direct mail";
            // 
            // cbDoNotEmail
            // 
            this.cbDoNotEmail.Location = new System.Drawing.Point(8, 145);
            this.cbDoNotEmail.Size = new System.Drawing.Size(180, 21);
            this.cbDoNotEmail.Name = "cbDoNotEmail";
            this.cbDoNotEmail.Text = "Do not e-mail";
            // 
            // cbDoNotSMS
            // 
            this.cbDoNotSMS.Location = new System.Drawing.Point(8, 170);
            this.cbDoNotSMS.Size = new System.Drawing.Size(180, 21);
            this.cbDoNotSMS.Name = "cbDoNotSMS";
            this.cbDoNotSMS.Text = "Do not SMS";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labelCarrier);
            this.panel4.Controls.Add(this.comboEditorCarriers);
            this.panel4.Controls.Add(this.labelOtherCarrier);
            this.panel4.Controls.Add(this.textEditorOtherCarrier);
            this.panel4.Controls.Add(this.labelExpire);
            this.panel4.Controls.Add(this.dateTimeEditorExpire);
            this.panel4.Location = new System.Drawing.Point(8, 148);
            this.panel4.Size = new System.Drawing.Size(360, 168);
            this.panel4.Name = "panel4";
            // 
            // labelCarrier
            // 
            this.labelCarrier.Location = new System.Drawing.Point(8, 20);
            this.labelCarrier.Size = new System.Drawing.Size(180, 21);
            this.labelCarrier.Name = "labelCarrier";
            this.labelCarrier.Text = "Carrier:";
            // 
            // comboEditorCarriers
            // 
            this.comboEditorCarriers.Location = new System.Drawing.Point(8, 45);
            this.comboEditorCarriers.Size = new System.Drawing.Size(180, 21);
            this.comboEditorCarriers.Name = "comboEditorCarriers";
            this.comboEditorCarriers.ValueChanged += new System.EventHandler(this.comboEditorCarriers_ValueChanged);
            // 
            // labelOtherCarrier
            // 
            this.labelOtherCarrier.Location = new System.Drawing.Point(8, 70);
            this.labelOtherCarrier.Size = new System.Drawing.Size(180, 21);
            this.labelOtherCarrier.Name = "labelOtherCarrier";
            this.labelOtherCarrier.Text = "Other carrier:";
            // 
            // textEditorOtherCarrier
            // 
            this.textEditorOtherCarrier.Location = new System.Drawing.Point(8, 95);
            this.textEditorOtherCarrier.Size = new System.Drawing.Size(180, 21);
            this.textEditorOtherCarrier.Name = "textEditorOtherCarrier";
            // 
            // labelExpire
            // 
            this.labelExpire.Location = new System.Drawing.Point(8, 120);
            this.labelExpire.Size = new System.Drawing.Size(180, 21);
            this.labelExpire.Name = "labelExpire";
            this.labelExpire.Text = "Contract expires:";
            // 
            // dateTimeEditorExpire
            // 
            this.dateTimeEditorExpire.Location = new System.Drawing.Point(8, 145);
            this.dateTimeEditorExpire.Size = new System.Drawing.Size(180, 21);
            this.dateTimeEditorExpire.Name = "dateTimeEditorExpire";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.labelMobilePhone);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.txtMobilePhone);
            this.panel6.Controls.Add(this.ultraLabel2);
            this.panel6.Controls.Add(this.sbxCustomerPhone);
            this.panel6.Controls.Add(this.textEditorCustomerPhone);
            this.panel6.Location = new System.Drawing.Point(8, 320);
            this.panel6.Size = new System.Drawing.Size(360, 168);
            this.panel6.Name = "panel6";
            // 
            // labelMobilePhone
            // 
            this.labelMobilePhone.Location = new System.Drawing.Point(8, 20);
            this.labelMobilePhone.Size = new System.Drawing.Size(180, 21);
            this.labelMobilePhone.Name = "labelMobilePhone";
            this.labelMobilePhone.Text = "Mobile phone:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 45);
            this.label16.Size = new System.Drawing.Size(180, 21);
            this.label16.Name = "label16";
            this.label16.Text = "";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(8, 70);
            this.txtMobilePhone.Size = new System.Drawing.Size(180, 21);
            this.txtMobilePhone.Name = "txtMobilePhone";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(8, 95);
            this.ultraLabel2.Size = new System.Drawing.Size(180, 21);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Text = "Phone model:";
            // 
            // sbxCustomerPhone
            // 
            this.sbxCustomerPhone.Location = new System.Drawing.Point(8, 120);
            this.sbxCustomerPhone.Size = new System.Drawing.Size(180, 21);
            this.sbxCustomerPhone.Name = "sbxCustomerPhone";
            this.sbxCustomerPhone.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxCustomerPhone_SelectButtonClickedEvent);
            this.sbxCustomerPhone.ResetValueEvent += new WW.Controls.SelectBox.OnResetValueHandler(this.sbxCustomerPhone_ResetValueEvent);
            // 
            // textEditorCustomerPhone
            // 
            this.textEditorCustomerPhone.Location = new System.Drawing.Point(8, 145);
            this.textEditorCustomerPhone.Size = new System.Drawing.Size(180, 21);
            this.textEditorCustomerPhone.Name = "textEditorCustomerPhone";
            // 
            // gbProductFeatures
            // 
            this.gbProductFeatures.Controls.Add(this.cbSelectAll);
            this.gbProductFeatures.Controls.Add(this.gridFeatureCategories);
            this.gbProductFeatures.Location = new System.Drawing.Point(8, 144);
            this.gbProductFeatures.Size = new System.Drawing.Size(376, 203);
            this.gbProductFeatures.Name = "gbProductFeatures";
            this.gbProductFeatures.Text = "Product features";
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.Location = new System.Drawing.Point(8, 20);
            this.cbSelectAll.Size = new System.Drawing.Size(180, 21);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Text = "Select all";
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // gridFeatureCategories
            // 
            this.gridFeatureCategories.Location = new System.Drawing.Point(8, 45);
            this.gridFeatureCategories.Size = new System.Drawing.Size(360, 150);
            this.gridFeatureCategories.Name = "gridFeatureCategories";
            this.gridFeatureCategories.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridFeatureCategories_InitializeLayout);
            this.gridFeatureCategories.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFeatureCategories_AfterCellUpdate);
            this.gridFeatureCategories.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridFeatureCategories_CellChange);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelLine);
            this.panelBottom.Controls.Add(this.btnCreditCheck);
            this.panelBottom.Controls.Add(this.cbxCarrier);
            this.panelBottom.Controls.Add(this.buttonDebug);
            this.panelBottom.Controls.Add(this.thisIsDefaultButton);
            this.panelBottom.Controls.Add(this.btnAction);
            this.panelBottom.Controls.Add(this.btnSaveAndClose);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Size = new System.Drawing.Size(800, 48);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // labelLine
            // 
            this.labelLine.Size = new System.Drawing.Size(800, 2);
            this.labelLine.Name = "labelLine";
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // btnCreditCheck
            // 
            this.btnCreditCheck.Location = new System.Drawing.Point(8, 12);
            this.btnCreditCheck.Size = new System.Drawing.Size(100, 24);
            this.btnCreditCheck.Name = "btnCreditCheck";
            this.btnCreditCheck.Text = "Credit check";
            this.btnCreditCheck.Click += new System.EventHandler(this.btnCreditCheck_Click);
            // 
            // cbxCarrier
            // 
            this.cbxCarrier.Location = new System.Drawing.Point(118, 12);
            this.cbxCarrier.Size = new System.Drawing.Size(100, 24);
            this.cbxCarrier.Name = "cbxCarrier";
            this.cbxCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // buttonDebug
            // 
            this.buttonDebug.Location = new System.Drawing.Point(228, 12);
            this.buttonDebug.Size = new System.Drawing.Size(100, 24);
            this.buttonDebug.Name = "buttonDebug";
            this.buttonDebug.Visible = false;
            this.buttonDebug.Text = "Debug";
            this.buttonDebug.Click += new System.EventHandler(this.buttonDebug_Click);
            // 
            // thisIsDefaultButton
            // 
            this.thisIsDefaultButton.Location = new System.Drawing.Point(338, 12);
            this.thisIsDefaultButton.Size = new System.Drawing.Size(100, 24);
            this.thisIsDefaultButton.Name = "thisIsDefaultButton";
            this.thisIsDefaultButton.Text = "";
            this.thisIsDefaultButton.Visible = false;
            // 
            // btnAction
            // 
            this.btnAction.Location = new System.Drawing.Point(448, 12);
            this.btnAction.Size = new System.Drawing.Size(100, 24);
            this.btnAction.Name = "btnAction";
            this.btnAction.Text = "Save";
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Location = new System.Drawing.Point(558, 12);
            this.btnSaveAndClose.Size = new System.Drawing.Size(100, 24);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Text = "Save and close";
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(668, 12);
            this.btnCancel.Size = new System.Drawing.Size(100, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelGradient
            // 
            this.labelGradient.Size = new System.Drawing.Size(800, 4);
            this.labelGradient.Name = "labelGradient";
            this.labelGradient.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // CustomerScreen
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.labelGradient);
            this.Name = "CustomerScreen";
            this.Text = "Customer";
            this.Load += new System.EventHandler(this.CustomerScreen_Load);
            this.VisibleChanged += new System.EventHandler(this.CustomerScreen_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomerScreen_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CustomerScreen_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryPhoneSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDBNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorStores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorPriceProfileChooser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDistricts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbProspect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbProductFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMaritalStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbKids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetMartial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetKids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorKidsCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMarketingCampaign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotDirectMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDoNotSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorCarriers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorOtherCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobilePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorCustomerPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFeatureCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.grpAccountType.ResumeLayout(false);
            this.grpAccountType.PerformLayout();
            this.groupPhoneSearch.ResumeLayout(false);
            this.groupPhoneSearch.PerformLayout();
            this.gbxPersonal.ResumeLayout(false);
            this.gbxPersonal.PerformLayout();
            this.gbxBusiness.ResumeLayout(false);
            this.gbxBusiness.PerformLayout();
            this.gbxGeneral.ResumeLayout(false);
            this.gbxGeneral.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpPreCash.ResumeLayout(false);
            this.grpPreCash.PerformLayout();
            this.pnlPreCash.ResumeLayout(false);
            this.pnlPreCash.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.gbProspect.ResumeLayout(false);
            this.gbProductFeatures.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.gbMaritalStatus.ResumeLayout(false);
            this.gbKids.ResumeLayout(false);
            this.gbMarketingCampaign.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace WirelessClient.Manage.Admin.UserManagement
{
    partial class UserAccountScreen
    {
        /// <summary>
        /// Builds the editor: one tab page per group of the employee's data (keys as the code reads them).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.WirelessBaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.tabsControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PageCelluphone = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControlSyncStatus = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblUSerName = new System.Windows.Forms.Label();
            this.txtUserLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPasword = new System.Windows.Forms.Label();
            this.txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFullName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserRole = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserIDValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblExternalPosId = new System.Windows.Forms.Label();
            this.txtExternalPosIdValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chbActive = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxUserHomeStores = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbUserLanguage = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.edFirstName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.edUserMI = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.edLastName = new System.Windows.Forms.TextBox();
            this.lblSSN = new System.Windows.Forms.Label();
            this.edUserSSN = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.edUserDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbMale = new System.Windows.Forms.RadioButton();
            this.rbFemale = new System.Windows.Forms.RadioButton();
            this.lblDrvLicense = new System.Windows.Forms.Label();
            this.edDrLicenseNum = new NorneMex.MaskedTextBox();
            this.lblDrvLicenseState = new System.Windows.Forms.Label();
            this.cbLicenseState = new System.Windows.Forms.ComboBox();
            this.lbAdditionalLocations = new System.Windows.Forms.Label();
            this.listLocations = new System.Windows.Forms.CheckedListBox();
            this.btCheckAll = new Infragistics.Win.Misc.UltraButton();
            this.btUncheckAll = new Infragistics.Win.Misc.UltraButton();
            this.label13 = new System.Windows.Forms.Label();
            this.comboEditorGroups = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.comboEditorDiscount = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.groupBoxBiometrics = new System.Windows.Forms.GroupBox();
            this.gridEnrolledFingers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnEnroll = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxRules = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbFullTime = new System.Windows.Forms.RadioButton();
            this.rbPartTime = new System.Windows.Forms.RadioButton();
            this.lbNormalhours = new System.Windows.Forms.Label();
            this.edNormalHours = new System.Windows.Forms.NumericUpDown();
            this.lbOvertimehours = new System.Windows.Forms.Label();
            this.edOvertimeHours = new System.Windows.Forms.NumericUpDown();
            this.lbAdditionalhours = new System.Windows.Forms.Label();
            this.edAdditionalHours = new System.Windows.Forms.NumericUpDown();
            this.lbEmplSince = new System.Windows.Forms.Label();
            this.edEmployedSince1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.edEmployedSince = new System.Windows.Forms.DateTimePicker();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.viewSaleCommissionProfile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbRegularHourlyRate = new System.Windows.Forms.Label();
            this.edRegularRate = new System.Windows.Forms.NumericUpDown();
            this.lbOvertimeHourlyRate = new System.Windows.Forms.Label();
            this.edOvertimeRate = new System.Windows.Forms.NumericUpDown();
            this.lbVacationDays = new System.Windows.Forms.Label();
            this.edVacationDays = new System.Windows.Forms.NumericUpDown();
            this.chVacationDaysPaid = new System.Windows.Forms.CheckBox();
            this.lbSickDays = new System.Windows.Forms.Label();
            this.edSickDays = new System.Windows.Forms.NumericUpDown();
            this.chSickDaysPaid = new System.Windows.Forms.CheckBox();
            this.lbPersonalDays = new System.Windows.Forms.Label();
            this.edPersonalDays = new System.Windows.Forms.NumericUpDown();
            this.chPersonalDaysPaid = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.edAddress1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.edAddress2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAddressZip = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.edCity = new MelreVex.Wireless.Windows.Controls.FirstBigLetterTextBox();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblPrimaryPhone = new System.Windows.Forms.Label();
            this.edHomePhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.edAdditionalPhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblEmail = new System.Windows.Forms.Label();
            this.edEmail = new System.Windows.Forms.TextBox();
            this.btnConfirmEmail = new System.Windows.Forms.Button();
            this.ultraTabPageControl4_Fill_Panel = new System.Windows.Forms.Panel();
            this.gridHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mappingControl1 = new WirelessClient.Manage.Admin.UserManagement.MappingControl();
            this._externalUserMappingMappingControl1 = new WirelessClient.Manage.Admin.UserManagement.ExternalUserMappingControl();
            this.gbCelluphonePortal = new System.Windows.Forms.GroupBox();
            this.cbActive = new System.Windows.Forms.CheckBox();
            this.lLoginName = new System.Windows.Forms.Label();
            this.tbLoginName = new System.Windows.Forms.TextBox();
            this.lPassword1 = new System.Windows.Forms.Label();
            this.tbPassword1 = new System.Windows.Forms.TextBox();
            this.lPassword2 = new System.Windows.Forms.Label();
            this.tbPassword2 = new System.Windows.Forms.TextBox();
            this.lAccessRole = new System.Windows.Forms.Label();
            this.cbAccessRoles = new System.Windows.Forms.ComboBox();
            this.lPermissions = new System.Windows.Forms.Label();
            this.dgvPermissions = new System.Windows.Forms.DataGridView();
            this.lblSyncStatus = new System.Windows.Forms.Label();
            this.lblSyncStatusMessage = new System.Windows.Forms.Label();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabsControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserIDValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExternalPosIdValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUserDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEnrolledFingers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNormalHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOvertimeHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAdditionalHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEmployedSince1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSaleCommissionProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRegularRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOvertimeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edVacationDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSickDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPersonalDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.WirelessBaseForm_Fill_Panel.SuspendLayout();
            this.tabsControl.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.PageCelluphone.SuspendLayout();
            this.ultraTabPageControlSyncStatus.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBoxBiometrics.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.ultraTabPageControl4_Fill_Panel.SuspendLayout();
            this.gbCelluphonePortal.SuspendLayout();
            this.SuspendLayout();
            // 
            // WirelessBaseForm_Fill_Panel
            // 
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.tabsControl);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnSet);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnCancel);
            this.WirelessBaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.WirelessBaseForm_Fill_Panel.Name = "WirelessBaseForm_Fill_Panel";
            this.WirelessBaseForm_Fill_Panel.Size = new System.Drawing.Size(704, 541);
            this.WirelessBaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabsControl
            // 
            this.tabsControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabsControl.Controls.Add(this.ultraTabPageControl1);
            this.tabsControl.Controls.Add(this.ultraTabPageControl2);
            this.tabsControl.Controls.Add(this.ultraTabPageControl3);
            this.tabsControl.Controls.Add(this.ultraTabPageControl5);
            this.tabsControl.Controls.Add(this.ultraTabPageControl4);
            this.tabsControl.Controls.Add(this.ultraTabPageControl6);
            this.tabsControl.Controls.Add(this.ultraTabPageControl7);
            this.tabsControl.Controls.Add(this.PageCelluphone);
            this.tabsControl.Controls.Add(this.ultraTabPageControlSyncStatus);
            this.tabsControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.Key = "tabGeneral";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "tabSystemAccessibility";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "System Accessibility";
            ultraTab3.Key = "tabHumanResources";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Human Resources";
            ultraTab4.Key = "tabContacts";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "Contacts";
            ultraTab5.Key = "tabNoteHistory";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Note History";
            ultraTab6.Key = "tabMapping";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Mapping";
            ultraTab7.Key = "tabExternalUsers";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "External Users";
            ultraTab8.Key = "tabCelluPhone";
            ultraTab8.TabPage = this.PageCelluphone;
            ultraTab8.Text = "Celluphone";
            ultraTab9.Key = "tabSyncStatus";
            ultraTab9.TabPage = this.ultraTabPageControlSyncStatus;
            ultraTab9.Text = "Sync Status";
            this.tabsControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            this.tabsControl.Location = new System.Drawing.Point(8, 8);
            this.tabsControl.Name = "tabsControl";
            this.tabsControl.Size = new System.Drawing.Size(688, 490);
            this.tabsControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(520, 506);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 26);
            this.btnSet.Text = "&Add";
            this.btnSet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(608, 506);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            this.ultraTabPageControl1.Controls.Add(this.groupBox5);
            this.ultraTabPageControl1.Controls.Add(this.groupBox4);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lbAdditionalLocations);
            this.ultraTabPageControl2.Controls.Add(this.listLocations);
            this.ultraTabPageControl2.Controls.Add(this.btCheckAll);
            this.ultraTabPageControl2.Controls.Add(this.btUncheckAll);
            this.ultraTabPageControl2.Controls.Add(this.label13);
            this.ultraTabPageControl2.Controls.Add(this.comboEditorGroups);
            this.ultraTabPageControl2.Controls.Add(this.label14);
            this.ultraTabPageControl2.Controls.Add(this.comboEditorDiscount);
            this.ultraTabPageControl2.Controls.Add(this.groupBoxBiometrics);
            this.ultraTabPageControl2.Controls.Add(this.groupBox7);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBox2);
            this.ultraTabPageControl3.Controls.Add(this.groupBox3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.label10);
            this.ultraTabPageControl5.Controls.Add(this.edAddress1);
            this.ultraTabPageControl5.Controls.Add(this.label9);
            this.ultraTabPageControl5.Controls.Add(this.edAddress2);
            this.ultraTabPageControl5.Controls.Add(this.label11);
            this.ultraTabPageControl5.Controls.Add(this.txtAddressZip);
            this.ultraTabPageControl5.Controls.Add(this.edCity);
            this.ultraTabPageControl5.Controls.Add(this.cbState);
            this.ultraTabPageControl5.Controls.Add(this.lblPrimaryPhone);
            this.ultraTabPageControl5.Controls.Add(this.edHomePhone);
            this.ultraTabPageControl5.Controls.Add(this.label12);
            this.ultraTabPageControl5.Controls.Add(this.edAdditionalPhone);
            this.ultraTabPageControl5.Controls.Add(this.lblEmail);
            this.ultraTabPageControl5.Controls.Add(this.edEmail);
            this.ultraTabPageControl5.Controls.Add(this.btnConfirmEmail);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraTabPageControl4_Fill_Panel);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Left);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Right);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Top);
            this.ultraTabPageControl4.Controls.Add(this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.mappingControl1);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this._externalUserMappingMappingControl1);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(684, 464);
            // 
            // PageCelluphone
            // 
            this.PageCelluphone.Controls.Add(this.gbCelluphonePortal);
            this.PageCelluphone.Location = new System.Drawing.Point(-10000, -10000);
            this.PageCelluphone.Name = "PageCelluphone";
            this.PageCelluphone.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabPageControlSyncStatus
            // 
            this.ultraTabPageControlSyncStatus.Controls.Add(this.lblSyncStatus);
            this.ultraTabPageControlSyncStatus.Controls.Add(this.lblSyncStatusMessage);
            this.ultraTabPageControlSyncStatus.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlSyncStatus.Name = "ultraTabPageControlSyncStatus";
            this.ultraTabPageControlSyncStatus.Size = new System.Drawing.Size(684, 464);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(684, 464);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblUSerName);
            this.groupBox1.Controls.Add(this.txtUserLogin);
            this.groupBox1.Controls.Add(this.lblPasword);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtFullName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtUserRole);
            this.groupBox1.Controls.Add(this.lblUserID);
            this.groupBox1.Controls.Add(this.txtUserIDValue);
            this.groupBox1.Controls.Add(this.lblExternalPosId);
            this.groupBox1.Controls.Add(this.txtExternalPosIdValue);
            this.groupBox1.Controls.Add(this.chbActive);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 230);
            this.groupBox1.Text = "Login";
            // 
            // lblUSerName
            // 
            this.lblUSerName.Location = new System.Drawing.Point(10, 24);
            this.lblUSerName.Name = "lblUSerName";
            this.lblUSerName.Size = new System.Drawing.Size(100, 18);
            this.lblUSerName.Text = "User &login:";
            // 
            // txtUserLogin
            // 
            this.txtUserLogin.Location = new System.Drawing.Point(115, 22);
            this.txtUserLogin.Name = "txtUserLogin";
            this.txtUserLogin.Size = new System.Drawing.Size(200, 21);
            // 
            // lblPasword
            // 
            this.lblPasword.Location = new System.Drawing.Point(10, 52);
            this.lblPasword.Name = "lblPasword";
            this.lblPasword.Size = new System.Drawing.Size(100, 18);
            this.lblPasword.Text = "&Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(115, 50);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 21);
            this.txtPassword.PasswordChar = '*';
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 18);
            this.label1.Text = "&Full name:";
            // 
            // txtFullName
            // 
            this.txtFullName.Location = new System.Drawing.Point(115, 78);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Size = new System.Drawing.Size(200, 21);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 18);
            this.label2.Text = "&Role:";
            // 
            // txtUserRole
            // 
            this.txtUserRole.Location = new System.Drawing.Point(115, 106);
            this.txtUserRole.Name = "txtUserRole";
            this.txtUserRole.Size = new System.Drawing.Size(200, 21);
            // 
            // lblUserID
            // 
            this.lblUserID.Location = new System.Drawing.Point(10, 136);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(100, 18);
            this.lblUserID.Text = "User ID:";
            // 
            // txtUserIDValue
            // 
            this.txtUserIDValue.Location = new System.Drawing.Point(115, 134);
            this.txtUserIDValue.Name = "txtUserIDValue";
            this.txtUserIDValue.Size = new System.Drawing.Size(200, 21);
            this.txtUserIDValue.ReadOnly = true;
            // 
            // lblExternalPosId
            // 
            this.lblExternalPosId.Location = new System.Drawing.Point(10, 164);
            this.lblExternalPosId.Name = "lblExternalPosId";
            this.lblExternalPosId.Size = new System.Drawing.Size(100, 18);
            this.lblExternalPosId.Text = "External POS ID:";
            // 
            // txtExternalPosIdValue
            // 
            this.txtExternalPosIdValue.Location = new System.Drawing.Point(115, 162);
            this.txtExternalPosIdValue.Name = "txtExternalPosIdValue";
            this.txtExternalPosIdValue.Size = new System.Drawing.Size(200, 21);
            this.txtExternalPosIdValue.ReadOnly = true;
            // 
            // chbActive
            // 
            this.chbActive.Location = new System.Drawing.Point(115, 192);
            this.chbActive.Name = "chbActive";
            this.chbActive.Size = new System.Drawing.Size(100, 20);
            this.chbActive.Text = "&Active";
            this.chbActive.Checked = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.cbxUserStores);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.cbxUserHomeStores);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.cbUserLanguage);
            this.groupBox5.Location = new System.Drawing.Point(8, 244);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(330, 120);
            this.groupBox5.Text = "Stores";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 18);
            this.label3.Text = "&Default store:";
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.Location = new System.Drawing.Point(115, 22);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.Size = new System.Drawing.Size(200, 21);
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 18);
            this.label4.Text = "&Home store:";
            // 
            // cbxUserHomeStores
            // 
            this.cbxUserHomeStores.Location = new System.Drawing.Point(115, 50);
            this.cbxUserHomeStores.Name = "cbxUserHomeStores";
            this.cbxUserHomeStores.Size = new System.Drawing.Size(200, 21);
            this.cbxUserHomeStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 18);
            this.label16.Text = "Lan&guage:";
            // 
            // cbUserLanguage
            // 
            this.cbUserLanguage.Location = new System.Drawing.Point(115, 78);
            this.cbUserLanguage.Name = "cbUserLanguage";
            this.cbUserLanguage.Size = new System.Drawing.Size(200, 21);
            this.cbUserLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.edFirstName);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.edUserMI);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.edLastName);
            this.groupBox4.Controls.Add(this.lblSSN);
            this.groupBox4.Controls.Add(this.edUserSSN);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.edUserDOB);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.lblDrvLicense);
            this.groupBox4.Controls.Add(this.edDrLicenseNum);
            this.groupBox4.Controls.Add(this.lblDrvLicenseState);
            this.groupBox4.Controls.Add(this.cbLicenseState);
            this.groupBox4.Location = new System.Drawing.Point(346, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 356);
            this.groupBox4.Text = "Personal";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 18);
            this.label5.Text = "&First name:";
            // 
            // edFirstName
            // 
            this.edFirstName.Location = new System.Drawing.Point(115, 22);
            this.edFirstName.Name = "edFirstName";
            this.edFirstName.Size = new System.Drawing.Size(200, 21);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 18);
            this.label6.Text = "&MI:";
            // 
            // edUserMI
            // 
            this.edUserMI.Location = new System.Drawing.Point(115, 50);
            this.edUserMI.Name = "edUserMI";
            this.edUserMI.Size = new System.Drawing.Size(40, 21);
            this.edUserMI.MaxLength = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 18);
            this.label7.Text = "&Last name:";
            // 
            // edLastName
            // 
            this.edLastName.Location = new System.Drawing.Point(115, 78);
            this.edLastName.Name = "edLastName";
            this.edLastName.Size = new System.Drawing.Size(200, 21);
            // 
            // lblSSN
            // 
            this.lblSSN.Location = new System.Drawing.Point(10, 108);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(100, 18);
            this.lblSSN.Text = "&SSN";
            // 
            // edUserSSN
            // 
            this.edUserSSN.Location = new System.Drawing.Point(115, 106);
            this.edUserSSN.Name = "edUserSSN";
            this.edUserSSN.Size = new System.Drawing.Size(200, 21);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 18);
            this.label8.Text = "&Date of birth:";
            // 
            // edUserDOB
            // 
            this.edUserDOB.Location = new System.Drawing.Point(115, 134);
            this.edUserDOB.Name = "edUserDOB";
            this.edUserDOB.Size = new System.Drawing.Size(200, 21);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbMale);
            this.groupBox6.Controls.Add(this.rbFemale);
            this.groupBox6.Location = new System.Drawing.Point(115, 160);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(200, 44);
            this.groupBox6.Text = "Gender";
            // 
            // rbMale
            // 
            this.rbMale.Location = new System.Drawing.Point(10, 18);
            this.rbMale.Name = "rbMale";
            this.rbMale.Size = new System.Drawing.Size(80, 20);
            this.rbMale.Text = "M&ale";
            // 
            // rbFemale
            // 
            this.rbFemale.Location = new System.Drawing.Point(100, 18);
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.Size = new System.Drawing.Size(80, 20);
            this.rbFemale.Text = "F&emale";
            // 
            // lblDrvLicense
            // 
            this.lblDrvLicense.Location = new System.Drawing.Point(10, 214);
            this.lblDrvLicense.Name = "lblDrvLicense";
            this.lblDrvLicense.Size = new System.Drawing.Size(100, 18);
            this.lblDrvLicense.Text = "Drv. license #:";
            // 
            // edDrLicenseNum
            // 
            this.edDrLicenseNum.Location = new System.Drawing.Point(115, 212);
            this.edDrLicenseNum.Name = "edDrLicenseNum";
            this.edDrLicenseNum.Size = new System.Drawing.Size(200, 21);
            // 
            // lblDrvLicenseState
            // 
            this.lblDrvLicenseState.Location = new System.Drawing.Point(10, 242);
            this.lblDrvLicenseState.Name = "lblDrvLicenseState";
            this.lblDrvLicenseState.Size = new System.Drawing.Size(100, 18);
            this.lblDrvLicenseState.Text = "DrvLicense State";
            // 
            // cbLicenseState
            // 
            this.cbLicenseState.Location = new System.Drawing.Point(115, 240);
            this.cbLicenseState.Name = "cbLicenseState";
            this.cbLicenseState.Size = new System.Drawing.Size(80, 21);
            this.cbLicenseState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbAdditionalLocations
            // 
            this.lbAdditionalLocations.Location = new System.Drawing.Point(8, 8);
            this.lbAdditionalLocations.Name = "lbAdditionalLocations";
            this.lbAdditionalLocations.Size = new System.Drawing.Size(200, 18);
            this.lbAdditionalLocations.Text = "Allowed locations:";
            // 
            // listLocations
            // 
            this.listLocations.Location = new System.Drawing.Point(8, 28);
            this.listLocations.Name = "listLocations";
            this.listLocations.Size = new System.Drawing.Size(250, 300);
            this.listLocations.CheckOnClick = true;
            // 
            // btCheckAll
            // 
            this.btCheckAll.Location = new System.Drawing.Point(8, 334);
            this.btCheckAll.Name = "btCheckAll";
            this.btCheckAll.Size = new System.Drawing.Size(120, 24);
            this.btCheckAll.Text = "Check all";
            this.btCheckAll.Click += new System.EventHandler(this.btCheckAll_Click);
            // 
            // btUncheckAll
            // 
            this.btUncheckAll.Location = new System.Drawing.Point(138, 334);
            this.btUncheckAll.Name = "btUncheckAll";
            this.btUncheckAll.Size = new System.Drawing.Size(120, 24);
            this.btUncheckAll.Text = "Uncheck all";
            this.btUncheckAll.Click += new System.EventHandler(this.btUncheckAll_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(270, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 18);
            this.label13.Text = "Business group:";
            // 
            // comboEditorGroups
            // 
            this.comboEditorGroups.Location = new System.Drawing.Point(385, 8);
            this.comboEditorGroups.Name = "comboEditorGroups";
            this.comboEditorGroups.Size = new System.Drawing.Size(290, 21);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(270, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 18);
            this.label14.Text = "Discount group:";
            // 
            // comboEditorDiscount
            // 
            this.comboEditorDiscount.Location = new System.Drawing.Point(385, 36);
            this.comboEditorDiscount.Name = "comboEditorDiscount";
            this.comboEditorDiscount.Size = new System.Drawing.Size(290, 21);
            // 
            // groupBoxBiometrics
            // 
            this.groupBoxBiometrics.Controls.Add(this.gridEnrolledFingers);
            this.groupBoxBiometrics.Controls.Add(this.btnEnroll);
            this.groupBoxBiometrics.Location = new System.Drawing.Point(270, 66);
            this.groupBoxBiometrics.Name = "groupBoxBiometrics";
            this.groupBoxBiometrics.Size = new System.Drawing.Size(405, 170);
            this.groupBoxBiometrics.Text = "Biometrics";
            // 
            // gridEnrolledFingers
            // 
            this.gridEnrolledFingers.Location = new System.Drawing.Point(10, 20);
            this.gridEnrolledFingers.Name = "gridEnrolledFingers";
            this.gridEnrolledFingers.Size = new System.Drawing.Size(290, 140);
            // 
            // btnEnroll
            // 
            this.btnEnroll.Location = new System.Drawing.Point(310, 20);
            this.btnEnroll.Name = "btnEnroll";
            this.btnEnroll.Size = new System.Drawing.Size(85, 26);
            this.btnEnroll.Text = "&Enroll";
            this.btnEnroll.Click += new System.EventHandler(this.btnEnroll_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.textBoxRules);
            this.groupBox7.Location = new System.Drawing.Point(270, 242);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(405, 120);
            this.groupBox7.Text = "Password";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(200, 18);
            this.label15.Text = "Password rules:";
            // 
            // textBoxRules
            // 
            this.textBoxRules.Location = new System.Drawing.Point(10, 40);
            this.textBoxRules.Name = "textBoxRules";
            this.textBoxRules.Size = new System.Drawing.Size(385, 70);
            this.textBoxRules.Multiline = true;
            this.textBoxRules.ReadOnly = true;
            this.textBoxRules.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbFullTime);
            this.groupBox2.Controls.Add(this.rbPartTime);
            this.groupBox2.Controls.Add(this.lbNormalhours);
            this.groupBox2.Controls.Add(this.edNormalHours);
            this.groupBox2.Controls.Add(this.lbOvertimehours);
            this.groupBox2.Controls.Add(this.edOvertimeHours);
            this.groupBox2.Controls.Add(this.lbAdditionalhours);
            this.groupBox2.Controls.Add(this.edAdditionalHours);
            this.groupBox2.Controls.Add(this.lbEmplSince);
            this.groupBox2.Controls.Add(this.edEmployedSince1);
            this.groupBox2.Controls.Add(this.edEmployedSince);
            this.groupBox2.Controls.Add(this.ultraLabel1);
            this.groupBox2.Controls.Add(this.viewSaleCommissionProfile);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 230);
            this.groupBox2.Text = "Employment";
            // 
            // rbFullTime
            // 
            this.rbFullTime.Location = new System.Drawing.Point(10, 20);
            this.rbFullTime.Name = "rbFullTime";
            this.rbFullTime.Size = new System.Drawing.Size(100, 20);
            this.rbFullTime.Text = "&Full time";
            // 
            // rbPartTime
            // 
            this.rbPartTime.Location = new System.Drawing.Point(120, 20);
            this.rbPartTime.Name = "rbPartTime";
            this.rbPartTime.Size = new System.Drawing.Size(100, 20);
            this.rbPartTime.Text = "&Part time";
            // 
            // lbNormalhours
            // 
            this.lbNormalhours.Location = new System.Drawing.Point(10, 52);
            this.lbNormalhours.Name = "lbNormalhours";
            this.lbNormalhours.Size = new System.Drawing.Size(130, 18);
            this.lbNormalhours.Text = "Normal hours:";
            // 
            // edNormalHours
            // 
            this.edNormalHours.Location = new System.Drawing.Point(150, 50);
            this.edNormalHours.Name = "edNormalHours";
            this.edNormalHours.Size = new System.Drawing.Size(80, 21);
            this.edNormalHours.Maximum = new decimal(new int[] { 168, 0, 0, 0 });
            // 
            // lbOvertimehours
            // 
            this.lbOvertimehours.Location = new System.Drawing.Point(10, 80);
            this.lbOvertimehours.Name = "lbOvertimehours";
            this.lbOvertimehours.Size = new System.Drawing.Size(130, 18);
            this.lbOvertimehours.Text = "Overtime hours:";
            // 
            // edOvertimeHours
            // 
            this.edOvertimeHours.Location = new System.Drawing.Point(150, 78);
            this.edOvertimeHours.Name = "edOvertimeHours";
            this.edOvertimeHours.Size = new System.Drawing.Size(80, 21);
            this.edOvertimeHours.Maximum = new decimal(new int[] { 168, 0, 0, 0 });
            // 
            // lbAdditionalhours
            // 
            this.lbAdditionalhours.Location = new System.Drawing.Point(10, 108);
            this.lbAdditionalhours.Name = "lbAdditionalhours";
            this.lbAdditionalhours.Size = new System.Drawing.Size(130, 18);
            this.lbAdditionalhours.Text = "Additional hours:";
            // 
            // edAdditionalHours
            // 
            this.edAdditionalHours.Location = new System.Drawing.Point(150, 106);
            this.edAdditionalHours.Name = "edAdditionalHours";
            this.edAdditionalHours.Size = new System.Drawing.Size(80, 21);
            this.edAdditionalHours.Maximum = new decimal(new int[] { 168, 0, 0, 0 });
            // 
            // lbEmplSince
            // 
            this.lbEmplSince.Location = new System.Drawing.Point(10, 136);
            this.lbEmplSince.Name = "lbEmplSince";
            this.lbEmplSince.Size = new System.Drawing.Size(130, 18);
            this.lbEmplSince.Text = "Employed since:";
            // 
            // edEmployedSince1
            // 
            this.edEmployedSince1.Location = new System.Drawing.Point(150, 134);
            this.edEmployedSince1.Name = "edEmployedSince1";
            this.edEmployedSince1.Size = new System.Drawing.Size(160, 21);
            // 
            // edEmployedSince
            // 
            this.edEmployedSince.Location = new System.Drawing.Point(150, 162);
            this.edEmployedSince.Name = "edEmployedSince";
            this.edEmployedSince.Size = new System.Drawing.Size(160, 21);
            this.edEmployedSince.Visible = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(10, 196);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(135, 18);
            this.ultraLabel1.Text = "Sale commission profile:";
            // 
            // viewSaleCommissionProfile
            // 
            this.viewSaleCommissionProfile.Location = new System.Drawing.Point(150, 194);
            this.viewSaleCommissionProfile.Name = "viewSaleCommissionProfile";
            this.viewSaleCommissionProfile.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbRegularHourlyRate);
            this.groupBox3.Controls.Add(this.edRegularRate);
            this.groupBox3.Controls.Add(this.lbOvertimeHourlyRate);
            this.groupBox3.Controls.Add(this.edOvertimeRate);
            this.groupBox3.Controls.Add(this.lbVacationDays);
            this.groupBox3.Controls.Add(this.edVacationDays);
            this.groupBox3.Controls.Add(this.chVacationDaysPaid);
            this.groupBox3.Controls.Add(this.lbSickDays);
            this.groupBox3.Controls.Add(this.edSickDays);
            this.groupBox3.Controls.Add(this.chSickDaysPaid);
            this.groupBox3.Controls.Add(this.lbPersonalDays);
            this.groupBox3.Controls.Add(this.edPersonalDays);
            this.groupBox3.Controls.Add(this.chPersonalDaysPaid);
            this.groupBox3.Location = new System.Drawing.Point(346, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 230);
            this.groupBox3.Text = "Rates and days off";
            // 
            // lbRegularHourlyRate
            // 
            this.lbRegularHourlyRate.Location = new System.Drawing.Point(10, 24);
            this.lbRegularHourlyRate.Name = "lbRegularHourlyRate";
            this.lbRegularHourlyRate.Size = new System.Drawing.Size(130, 18);
            this.lbRegularHourlyRate.Text = "Regular hourly rate:";
            // 
            // edRegularRate
            // 
            this.edRegularRate.Location = new System.Drawing.Point(150, 22);
            this.edRegularRate.Name = "edRegularRate";
            this.edRegularRate.Size = new System.Drawing.Size(80, 21);
            this.edRegularRate.DecimalPlaces = 2;
            this.edRegularRate.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // lbOvertimeHourlyRate
            // 
            this.lbOvertimeHourlyRate.Location = new System.Drawing.Point(10, 52);
            this.lbOvertimeHourlyRate.Name = "lbOvertimeHourlyRate";
            this.lbOvertimeHourlyRate.Size = new System.Drawing.Size(130, 18);
            this.lbOvertimeHourlyRate.Text = "Overtime hourly rate:";
            // 
            // edOvertimeRate
            // 
            this.edOvertimeRate.Location = new System.Drawing.Point(150, 50);
            this.edOvertimeRate.Name = "edOvertimeRate";
            this.edOvertimeRate.Size = new System.Drawing.Size(80, 21);
            this.edOvertimeRate.DecimalPlaces = 2;
            this.edOvertimeRate.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // 
            // lbVacationDays
            // 
            this.lbVacationDays.Location = new System.Drawing.Point(10, 80);
            this.lbVacationDays.Name = "lbVacationDays";
            this.lbVacationDays.Size = new System.Drawing.Size(130, 18);
            this.lbVacationDays.Text = "Vacation days:";
            // 
            // edVacationDays
            // 
            this.edVacationDays.Location = new System.Drawing.Point(150, 78);
            this.edVacationDays.Name = "edVacationDays";
            this.edVacationDays.Size = new System.Drawing.Size(80, 21);
            this.edVacationDays.Maximum = new decimal(new int[] { 366, 0, 0, 0 });
            // 
            // chVacationDaysPaid
            // 
            this.chVacationDaysPaid.Location = new System.Drawing.Point(240, 78);
            this.chVacationDaysPaid.Name = "chVacationDaysPaid";
            this.chVacationDaysPaid.Size = new System.Drawing.Size(70, 20);
            this.chVacationDaysPaid.Text = "Paid";
            // 
            // lbSickDays
            // 
            this.lbSickDays.Location = new System.Drawing.Point(10, 108);
            this.lbSickDays.Name = "lbSickDays";
            this.lbSickDays.Size = new System.Drawing.Size(130, 18);
            this.lbSickDays.Text = "Sick days:";
            // 
            // edSickDays
            // 
            this.edSickDays.Location = new System.Drawing.Point(150, 106);
            this.edSickDays.Name = "edSickDays";
            this.edSickDays.Size = new System.Drawing.Size(80, 21);
            this.edSickDays.Maximum = new decimal(new int[] { 366, 0, 0, 0 });
            // 
            // chSickDaysPaid
            // 
            this.chSickDaysPaid.Location = new System.Drawing.Point(240, 106);
            this.chSickDaysPaid.Name = "chSickDaysPaid";
            this.chSickDaysPaid.Size = new System.Drawing.Size(70, 20);
            this.chSickDaysPaid.Text = "Paid";
            // 
            // lbPersonalDays
            // 
            this.lbPersonalDays.Location = new System.Drawing.Point(10, 136);
            this.lbPersonalDays.Name = "lbPersonalDays";
            this.lbPersonalDays.Size = new System.Drawing.Size(130, 18);
            this.lbPersonalDays.Text = "Personal days:";
            // 
            // edPersonalDays
            // 
            this.edPersonalDays.Location = new System.Drawing.Point(150, 134);
            this.edPersonalDays.Name = "edPersonalDays";
            this.edPersonalDays.Size = new System.Drawing.Size(80, 21);
            this.edPersonalDays.Maximum = new decimal(new int[] { 366, 0, 0, 0 });
            // 
            // chPersonalDaysPaid
            // 
            this.chPersonalDaysPaid.Location = new System.Drawing.Point(240, 134);
            this.chPersonalDaysPaid.Name = "chPersonalDaysPaid";
            this.chPersonalDaysPaid.Size = new System.Drawing.Size(70, 20);
            this.chPersonalDaysPaid.Text = "Paid";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 18);
            this.label10.Text = "Address &1:";
            // 
            // edAddress1
            // 
            this.edAddress1.Location = new System.Drawing.Point(135, 10);
            this.edAddress1.Name = "edAddress1";
            this.edAddress1.Size = new System.Drawing.Size(400, 21);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 18);
            this.label9.Text = "Address &2:";
            // 
            // edAddress2
            // 
            this.edAddress2.Location = new System.Drawing.Point(135, 38);
            this.edAddress2.Name = "edAddress2";
            this.edAddress2.Size = new System.Drawing.Size(400, 21);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 18);
            this.label11.Text = "&Zip/City/State";
            // 
            // txtAddressZip
            // 
            this.txtAddressZip.Location = new System.Drawing.Point(135, 66);
            this.txtAddressZip.Name = "txtAddressZip";
            this.txtAddressZip.Size = new System.Drawing.Size(80, 21);
            // 
            // edCity
            // 
            this.edCity.Location = new System.Drawing.Point(222, 66);
            this.edCity.Name = "edCity";
            this.edCity.Size = new System.Drawing.Size(220, 21);
            // 
            // cbState
            // 
            this.cbState.Location = new System.Drawing.Point(450, 66);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(85, 21);
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblPrimaryPhone
            // 
            this.lblPrimaryPhone.Location = new System.Drawing.Point(8, 96);
            this.lblPrimaryPhone.Name = "lblPrimaryPhone";
            this.lblPrimaryPhone.Size = new System.Drawing.Size(120, 18);
            this.lblPrimaryPhone.Text = "&Home phone:";
            // 
            // edHomePhone
            // 
            this.edHomePhone.Location = new System.Drawing.Point(135, 94);
            this.edHomePhone.Name = "edHomePhone";
            this.edHomePhone.Size = new System.Drawing.Size(150, 21);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 124);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 18);
            this.label12.Text = "Additional &phone:";
            // 
            // edAdditionalPhone
            // 
            this.edAdditionalPhone.Location = new System.Drawing.Point(135, 122);
            this.edAdditionalPhone.Name = "edAdditionalPhone";
            this.edAdditionalPhone.Size = new System.Drawing.Size(150, 21);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(8, 152);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(120, 18);
            this.lblEmail.Text = "&Email:";
            // 
            // edEmail
            // 
            this.edEmail.Location = new System.Drawing.Point(135, 150);
            this.edEmail.Name = "edEmail";
            this.edEmail.Size = new System.Drawing.Size(400, 21);
            // 
            // btnConfirmEmail
            // 
            this.btnConfirmEmail.Location = new System.Drawing.Point(545, 148);
            this.btnConfirmEmail.Name = "btnConfirmEmail";
            this.btnConfirmEmail.Size = new System.Drawing.Size(110, 25);
            this.btnConfirmEmail.Text = "C&onfirm Email";
            this.btnConfirmEmail.Visible = false;
            this.btnConfirmEmail.Click += new System.EventHandler(this.btnConfirmEmail_Click);
            // 
            // ultraTabPageControl4_Fill_Panel
            // 
            this.ultraTabPageControl4_Fill_Panel.Controls.Add(this.gridHistory);
            this.ultraTabPageControl4_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4_Fill_Panel.Name = "ultraTabPageControl4_Fill_Panel";
            this.ultraTabPageControl4_Fill_Panel.Size = new System.Drawing.Size(684, 464);
            this.ultraTabPageControl4_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridHistory
            // 
            this.gridHistory.Location = new System.Drawing.Point(0, 0);
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.Size = new System.Drawing.Size(684, 464);
            this.gridHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Left
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Left";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Right
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Right";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Top
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Top";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ultraTabPageControl4_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl4_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(0, 0);
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControl4_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // mappingControl1
            // 
            this.mappingControl1.Location = new System.Drawing.Point(0, 0);
            this.mappingControl1.Name = "mappingControl1";
            this.mappingControl1.Size = new System.Drawing.Size(684, 464);
            this.mappingControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // _externalUserMappingMappingControl1
            // 
            this._externalUserMappingMappingControl1.Location = new System.Drawing.Point(0, 0);
            this._externalUserMappingMappingControl1.Name = "_externalUserMappingMappingControl1";
            this._externalUserMappingMappingControl1.Size = new System.Drawing.Size(684, 464);
            this._externalUserMappingMappingControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gbCelluphonePortal
            // 
            this.gbCelluphonePortal.Controls.Add(this.cbActive);
            this.gbCelluphonePortal.Controls.Add(this.lLoginName);
            this.gbCelluphonePortal.Controls.Add(this.tbLoginName);
            this.gbCelluphonePortal.Controls.Add(this.lPassword1);
            this.gbCelluphonePortal.Controls.Add(this.tbPassword1);
            this.gbCelluphonePortal.Controls.Add(this.lPassword2);
            this.gbCelluphonePortal.Controls.Add(this.tbPassword2);
            this.gbCelluphonePortal.Controls.Add(this.lAccessRole);
            this.gbCelluphonePortal.Controls.Add(this.cbAccessRoles);
            this.gbCelluphonePortal.Controls.Add(this.lPermissions);
            this.gbCelluphonePortal.Controls.Add(this.dgvPermissions);
            this.gbCelluphonePortal.Location = new System.Drawing.Point(8, 8);
            this.gbCelluphonePortal.Name = "gbCelluphonePortal";
            this.gbCelluphonePortal.Size = new System.Drawing.Size(668, 448);
            this.gbCelluphonePortal.Text = "Celluphone portal access";
            // 
            // cbActive
            // 
            this.cbActive.Location = new System.Drawing.Point(135, 20);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(100, 20);
            this.cbActive.Text = "&Active";
            this.cbActive.CheckedChanged += new System.EventHandler(this.cbActive_CheckedChanged);
            // 
            // lLoginName
            // 
            this.lLoginName.Location = new System.Drawing.Point(10, 50);
            this.lLoginName.Name = "lLoginName";
            this.lLoginName.Size = new System.Drawing.Size(120, 18);
            this.lLoginName.Text = "&Login name:";
            // 
            // tbLoginName
            // 
            this.tbLoginName.Location = new System.Drawing.Point(135, 48);
            this.tbLoginName.Name = "tbLoginName";
            this.tbLoginName.Size = new System.Drawing.Size(200, 21);
            this.tbLoginName.MaxLength = 10;
            this.tbLoginName.TextChanged += new System.EventHandler(this.CelluphoneData_Changed);
            // 
            // lPassword1
            // 
            this.lPassword1.Location = new System.Drawing.Point(10, 78);
            this.lPassword1.Name = "lPassword1";
            this.lPassword1.Size = new System.Drawing.Size(120, 18);
            this.lPassword1.Text = "&Password:";
            // 
            // tbPassword1
            // 
            this.tbPassword1.Location = new System.Drawing.Point(135, 76);
            this.tbPassword1.Name = "tbPassword1";
            this.tbPassword1.Size = new System.Drawing.Size(200, 21);
            this.tbPassword1.PasswordChar = '*';
            this.tbPassword1.MaxLength = 12;
            this.tbPassword1.TextChanged += new System.EventHandler(this.CelluphoneData_Changed);
            // 
            // lPassword2
            // 
            this.lPassword2.Location = new System.Drawing.Point(10, 106);
            this.lPassword2.Name = "lPassword2";
            this.lPassword2.Size = new System.Drawing.Size(120, 18);
            this.lPassword2.Text = "&Confirm password:";
            // 
            // tbPassword2
            // 
            this.tbPassword2.Location = new System.Drawing.Point(135, 104);
            this.tbPassword2.Name = "tbPassword2";
            this.tbPassword2.Size = new System.Drawing.Size(200, 21);
            this.tbPassword2.PasswordChar = '*';
            this.tbPassword2.MaxLength = 12;
            this.tbPassword2.TextChanged += new System.EventHandler(this.CelluphoneData_Changed);
            // 
            // lAccessRole
            // 
            this.lAccessRole.Location = new System.Drawing.Point(10, 134);
            this.lAccessRole.Name = "lAccessRole";
            this.lAccessRole.Size = new System.Drawing.Size(120, 18);
            this.lAccessRole.Text = "Access &role:";
            // 
            // cbAccessRoles
            // 
            this.cbAccessRoles.Location = new System.Drawing.Point(135, 132);
            this.cbAccessRoles.Name = "cbAccessRoles";
            this.cbAccessRoles.Size = new System.Drawing.Size(200, 21);
            this.cbAccessRoles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccessRoles.SelectionChangeCommitted += new System.EventHandler(this.CelluphoneData_Changed);
            // 
            // lPermissions
            // 
            this.lPermissions.Location = new System.Drawing.Point(10, 162);
            this.lPermissions.Name = "lPermissions";
            this.lPermissions.Size = new System.Drawing.Size(120, 18);
            this.lPermissions.Text = "P&ermissions:";
            // 
            // dgvPermissions
            // 
            this.dgvPermissions.Location = new System.Drawing.Point(10, 182);
            this.dgvPermissions.Name = "dgvPermissions";
            this.dgvPermissions.Size = new System.Drawing.Size(648, 256);
            this.dgvPermissions.AllowUserToAddRows = false;
            this.dgvPermissions.AllowUserToDeleteRows = false;
            this.dgvPermissions.RowHeadersVisible = false;
            this.dgvPermissions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPermissions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPermissions_CellValueChanged);
            this.dgvPermissions.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPermissions_CurrentCellDirtyStateChanged);
            // 
            // lblSyncStatus
            // 
            this.lblSyncStatus.Location = new System.Drawing.Point(8, 12);
            this.lblSyncStatus.Name = "lblSyncStatus";
            this.lblSyncStatus.Size = new System.Drawing.Size(120, 18);
            this.lblSyncStatus.Text = "Sync status:";
            // 
            // lblSyncStatusMessage
            // 
            this.lblSyncStatusMessage.Location = new System.Drawing.Point(135, 12);
            this.lblSyncStatusMessage.Name = "lblSyncStatusMessage";
            this.lblSyncStatusMessage.Size = new System.Drawing.Size(530, 60);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this.ultraTabPageControl4;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // UserAccountScreen
            // 
            this.AcceptButton = this.btnSet;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(704, 541);
            this.Controls.Add(this.WirelessBaseForm_Fill_Panel);
            this.Name = "UserAccountScreen";
            this.Text = "Employee Profile Editor";
            ((System.ComponentModel.ISupportInitialize)(this.tabsControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserIDValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExternalPosIdValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edUserDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEnrolledFingers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNormalHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOvertimeHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edAdditionalHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEmployedSince1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewSaleCommissionProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRegularRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOvertimeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edVacationDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSickDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPersonalDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.gbCelluphonePortal.ResumeLayout(false);
            this.ultraTabPageControl4_Fill_Panel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBoxBiometrics.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ultraTabPageControlSyncStatus.ResumeLayout(false);
            this.PageCelluphone.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.tabsControl.ResumeLayout(false);
            this.WirelessBaseForm_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

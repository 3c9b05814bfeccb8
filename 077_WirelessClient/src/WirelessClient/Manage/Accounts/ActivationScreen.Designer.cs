namespace WirelessClient.Manage.Accounts
{
 public partial class ActivationScreen : WirelessBaseForm, MelreVex.Wireless.Client.Products.IActivation
 {
  private void InitializeComponent() 
  {
   this.components = new System.ComponentModel.Container();
   Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationScreen));
   Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("activationPlanOptions", -1);
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanOptionID", -1, ((object)(10123563)));
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermID", -1, ((object)(10138704)));
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsSelect");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivateData");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelDate");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelReason");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsNew");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyFee");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CodeID");
   Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(10123563);
   Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(10138704);
   Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
   Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("activationHistory", -1);
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionType");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventDate");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EventSource");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
   Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
   Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
   Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
   this.btnNotes = new Infragistics.Win.Misc.UltraButton();
   this.btnCancel = new Infragistics.Win.Misc.UltraButton();
   this.btnAction = new Infragistics.Win.Misc.UltraButton();
   this.imageList1 = new System.Windows.Forms.ImageList(this.components);
   this.lblCarrier = new System.Windows.Forms.Label();
   this.gbxActivationDetails = new System.Windows.Forms.GroupBox();
   this.cbPlanCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.label14 = new System.Windows.Forms.Label();
   this.groupBox1 = new System.Windows.Forms.GroupBox();
   this.txtServicePlan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.txtCarrier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.btnPlanLookup = new Infragistics.Win.Misc.UltraButton();
   this.groupBox2 = new System.Windows.Forms.GroupBox();
   this.txtPlanDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.txtIncludedMinutes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.cmbContractType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.label7 = new System.Windows.Forms.Label();
   this.comboBox_DealerCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.cmbContractTerm = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.btnActivationUpgrades = new System.Windows.Forms.Button();
   this.lblContractTerms = new System.Windows.Forms.Label();
   this.lblIncludedMinutes = new System.Windows.Forms.Label();
   this.lblActivationDate = new System.Windows.Forms.Label();
   this.txtServicePlanDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
   this.txtMonthlyFee = new WW.Controls.CurrencyBox();
   this.lblAccessFee = new System.Windows.Forms.Label();
   this.label6 = new System.Windows.Forms.Label();
   this.lblFeeTextOne = new System.Windows.Forms.Label();
   this.lblReferral = new System.Windows.Forms.Label();
   this.txtReferral = new NorneMex.MaskedTextBox();
   this.gbxMobilPhone = new System.Windows.Forms.GroupBox();
   this.txtMobilePhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
   this.lblPrimaryPhone = new System.Windows.Forms.Label();
   this.btnMobilChange = new System.Windows.Forms.Button();
   this.gbxESN = new System.Windows.Forms.GroupBox();
   this.txtESN = new System.Windows.Forms.TextBox();
   this._lblCustomerPhone = new System.Windows.Forms.Label();
   this.btnESNPicker = new System.Windows.Forms.Button();
   this.lblPhoneModel = new System.Windows.Forms.Label();
   this.txtPhoneModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.lblESN = new System.Windows.Forms.Label();
   this.btnESNChange = new System.Windows.Forms.Button();
   this.lblInventoryStatusImage = new System.Windows.Forms.Label();
   this.gbxSim = new System.Windows.Forms.GroupBox();
   this.txtSim = new System.Windows.Forms.TextBox();
   this._lblCustomerSIMCard = new System.Windows.Forms.Label();
   this.btnSimChange = new System.Windows.Forms.Button();
   this.lblInventoryStatusImage2 = new System.Windows.Forms.Label();
   this.lblSim = new System.Windows.Forms.Label();
   this.label2 = new System.Windows.Forms.Label();
   this.cbxUserStores = new System.Windows.Forms.ComboBox();
   this.lblStores = new System.Windows.Forms.Label();
   this.txtActivationDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
   this.label3 = new System.Windows.Forms.Label();
   this.label4 = new System.Windows.Forms.Label();
   this.cbxMasterDealer = new WW.Controls.DropDownBox();
   this.tabControl = new System.Windows.Forms.TabControl();
   this.tabPagePlans = new System.Windows.Forms.TabPage();
   this.tabPageOptions = new System.Windows.Forms.TabPage();
   this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
   this.dtActivationPlanOptions = new System.Data.DataTable();
   this.dataColumn1 = new System.Data.DataColumn();
   this.dataColumn2 = new System.Data.DataColumn();
   this.dataColumn3 = new System.Data.DataColumn();
   this.dataColumn4 = new System.Data.DataColumn();
   this.dataColumn5 = new System.Data.DataColumn();
   this.dataColumn6 = new System.Data.DataColumn();
   this.dataColumn7 = new System.Data.DataColumn();
   this.dataColumn8 = new System.Data.DataColumn();
   this.dataColumn9 = new System.Data.DataColumn();
   this.dataColumn10 = new System.Data.DataColumn();
   this.dataColumn11 = new System.Data.DataColumn();
   this.panelPlanOptionButtons = new System.Windows.Forms.Panel();
   this.btnReactivatePlanOption = new Infragistics.Win.Misc.UltraButton();
   this.legentCheckForIncluding = new MelreVex.Wireless.UIP.LegentItem();
   this.legendCancelOption = new MelreVex.Wireless.UIP.LegentItem();
   this.btnCancelPlanOption = new Infragistics.Win.Misc.UltraButton();
   this.btnIncludePlanOption = new Infragistics.Win.Misc.UltraButton();
   this.tabBillingAddress = new System.Windows.Forms.TabPage();
   this.label10 = new System.Windows.Forms.Label();
   this.label9 = new System.Windows.Forms.Label();
   this.txtAddressStreetTwo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.txtAddressCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.txtAddressStreetOne = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.txtAddressZip = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
   this.label1 = new System.Windows.Forms.Label();
   this.cbxAddressState = new System.Windows.Forms.ComboBox();
   this.lblBillingAddress = new System.Windows.Forms.Label();
   this.btnBillingAddressChange = new System.Windows.Forms.Button();
   this.tabMoreOptions = new System.Windows.Forms.TabPage();
   this.edActionStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.label13 = new System.Windows.Forms.Label();
   this.edProcessingType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.label12 = new System.Windows.Forms.Label();
   this.grActivationHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
   this.groupBoxCancelOfActivation = new System.Windows.Forms.GroupBox();
   this.comboBox_cancelReasonCode = new System.Windows.Forms.ComboBox();
   this.textEditor_CancelNote = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.label11 = new System.Windows.Forms.Label();
   this.label8 = new System.Windows.Forms.Label();
   this.txtCancelDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
   this.lblCancelDate = new System.Windows.Forms.Label();
   this.txtApplicationID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.lblApplicationID = new System.Windows.Forms.Label();
   this.txtPhoneUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.txtApprovedLines = new NorneMex.MaskedTextBox();
   this.lblPhoneUser = new System.Windows.Forms.Label();
   this.lblApprovedLines = new System.Windows.Forms.Label();
   this.contextMenuPlanOptions = new System.Windows.Forms.ContextMenu();
   this.menuItemRefreshPlanOptionList = new System.Windows.Forms.MenuItem();
   this.dsPlanOptions = new System.Data.DataSet();
   this.WirelessBaseForm_Fill_Panel = new System.Windows.Forms.Panel();
   this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
   this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
   this.labelLine = new Infragistics.Win.Misc.UltraLabel();
   this.lbFeatureOnlyFlag = new System.Windows.Forms.Label();
   this.panel1 = new System.Windows.Forms.Panel();
   this.txtPinCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.txtDepositDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.lblPinCode = new System.Windows.Forms.Label();
   this.txtDeposit = new WW.Controls.CurrencyBox();
   this.lblDepositDescription = new System.Windows.Forms.Label();
   this.lblDeposit = new System.Windows.Forms.Label();
   this.txtFreeText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.esnMaskValidating = new DataValidation.Controls.MaskValidatingControl();
   this.simMaskValidating = new DataValidation.Controls.MaskValidatingControl();
   this.phoneMaskValidating = new DataValidation.Controls.MaskValidatingControl();
   this.pinCodeMaskValidating = new DataValidation.Controls.MaskValidatingControl();
   this.emptyPage = new WirelessClient.Manage.Accounts.ActivationScreenPlanOptionEmptyPage();
   ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
   this.gbxActivationDetails.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.cbPlanCode)).BeginInit();
   this.groupBox1.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtServicePlan)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtCarrier)).BeginInit();
   this.groupBox2.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtPlanDescription)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtIncludedMinutes)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.cmbContractType)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.comboBox_DealerCode)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.cmbContractTerm)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtServicePlanDate)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtMonthlyFee)).BeginInit();
   this.gbxMobilPhone.SuspendLayout();
   this.gbxESN.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtPhoneModel)).BeginInit();
   this.gbxSim.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtActivationDate)).BeginInit();
   this.tabControl.SuspendLayout();
   this.tabPagePlans.SuspendLayout();
   this.tabPageOptions.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dtActivationPlanOptions)).BeginInit();
   this.panelPlanOptionButtons.SuspendLayout();
   this.tabBillingAddress.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtAddressStreetTwo)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtAddressCity)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtAddressStreetOne)).BeginInit();
   this.tabMoreOptions.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.edActionStatus)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.edProcessingType)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.grActivationHistory)).BeginInit();
   this.groupBoxCancelOfActivation.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.textEditor_CancelNote)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtCancelDate)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtApplicationID)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtPhoneUser)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dsPlanOptions)).BeginInit();
   this.WirelessBaseForm_Fill_Panel.SuspendLayout();
   this.ultraPanel1.ClientArea.SuspendLayout();
   this.ultraPanel1.SuspendLayout();
   this.panel1.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtPinCode)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtDepositDescription)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtDeposit)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtFreeText)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.esnMaskValidating)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.simMaskValidating)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.phoneMaskValidating)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.pinCodeMaskValidating)).BeginInit();
   this.SuspendLayout();
   // 
   // btnAccept
   // 
   this.btnAccept.Location = new System.Drawing.Point(12, 366);
   this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
   // 
   // btnNotes
   // 
   this.btnNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   appearance84.BackColor = System.Drawing.SystemColors.ButtonFace;
   appearance84.BackColorDisabled = System.Drawing.SystemColors.ButtonFace;
   this.btnNotes.Appearance = appearance84;
   this.btnNotes.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
   this.btnNotes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnNotes.Location = new System.Drawing.Point(429, 8);
   this.btnNotes.Name = "btnNotes";
   this.btnNotes.Size = new System.Drawing.Size(138, 26);
   this.btnNotes.TabIndex = 2;
   this.btnNotes.Text = "Customer Care &Notes";
   this.btnNotes.Visible = false;
   this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
   // 
   // btnCancel
   // 
   this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   appearance88.BackColor = System.Drawing.SystemColors.ButtonFace;
   appearance88.BackColorDisabled = System.Drawing.SystemColors.ButtonFace;
   this.btnCancel.Appearance = appearance88;
   this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
   this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnCancel.Location = new System.Drawing.Point(677, 8);
   this.btnCancel.Name = "btnCancel";
   this.btnCancel.Size = new System.Drawing.Size(99, 26);
   this.btnCancel.TabIndex = 4;
   this.btnCancel.Text = "&Close";
   this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
   // 
   // btnAction
   // 
   this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   appearance87.BackColor = System.Drawing.SystemColors.ButtonFace;
   appearance87.BackColorDisabled = System.Drawing.SystemColors.ButtonFace;
   this.btnAction.Appearance = appearance87;
   this.btnAction.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
   this.btnAction.ImageList = this.imageList1;
   this.btnAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnAction.Location = new System.Drawing.Point(572, 8);
   this.btnAction.Name = "btnAction";
   this.btnAction.Size = new System.Drawing.Size(99, 26);
   this.btnAction.TabIndex = 3;
   this.btnAction.Text = "&Process";
   this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
   // 
   // imageList1
   // 
   this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
   this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
   this.imageList1.Images.SetKeyName(0, "");
   this.imageList1.Images.SetKeyName(1, "");
   this.imageList1.Images.SetKeyName(2, "");
   this.imageList1.Images.SetKeyName(3, "");
   // 
   // lblCarrier
   // 
   this.lblCarrier.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblCarrier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblCarrier.Location = new System.Drawing.Point(9, 19);
   this.lblCarrier.Name = "lblCarrier";
   this.lblCarrier.Size = new System.Drawing.Size(90, 14);
   this.lblCarrier.TabIndex = 13;
   this.lblCarrier.Text = "Carrier";
   this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // gbxActivationDetails
   // 
   this.gbxActivationDetails.BackColor = System.Drawing.Color.Transparent;
   this.gbxActivationDetails.Controls.Add(this.cbPlanCode);
   this.gbxActivationDetails.Controls.Add(this.label14);
   this.gbxActivationDetails.Controls.Add(this.groupBox1);
   this.gbxActivationDetails.Controls.Add(this.txtCarrier);
   this.gbxActivationDetails.Controls.Add(this.btnPlanLookup);
   this.gbxActivationDetails.Controls.Add(this.groupBox2);
   this.gbxActivationDetails.Controls.Add(this.txtIncludedMinutes);
   this.gbxActivationDetails.Controls.Add(this.cmbContractType);
   this.gbxActivationDetails.Controls.Add(this.label7);
   this.gbxActivationDetails.Controls.Add(this.comboBox_DealerCode);
   this.gbxActivationDetails.Controls.Add(this.cmbContractTerm);
   this.gbxActivationDetails.Controls.Add(this.btnActivationUpgrades);
   this.gbxActivationDetails.Controls.Add(this.lblContractTerms);
   this.gbxActivationDetails.Controls.Add(this.lblIncludedMinutes);
   this.gbxActivationDetails.Controls.Add(this.lblActivationDate);
   this.gbxActivationDetails.Controls.Add(this.txtServicePlanDate);
   this.gbxActivationDetails.Controls.Add(this.txtMonthlyFee);
   this.gbxActivationDetails.Controls.Add(this.lblAccessFee);
   this.gbxActivationDetails.Controls.Add(this.lblCarrier);
   this.gbxActivationDetails.Controls.Add(this.label6);
   this.gbxActivationDetails.Dock = System.Windows.Forms.DockStyle.Top;
   this.gbxActivationDetails.Font = new System.Drawing.Font("Arial", 8.25F);
   this.gbxActivationDetails.Location = new System.Drawing.Point(0, 0);
   this.gbxActivationDetails.Name = "gbxActivationDetails";
   this.gbxActivationDetails.Size = new System.Drawing.Size(750, 200);
   this.gbxActivationDetails.TabIndex = 0;
   this.gbxActivationDetails.TabStop = false;
   this.gbxActivationDetails.Enter += new System.EventHandler(this.gbxActivationDetails_Enter);
   // 
   // cbPlanCode
   // 
   this.cbPlanCode.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance1.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.cbPlanCode.Appearance = appearance1;
   this.cbPlanCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
   this.cbPlanCode.Location = new System.Drawing.Point(108, 168);
   this.cbPlanCode.Name = "cbPlanCode";
   this.cbPlanCode.Size = new System.Drawing.Size(168, 21);
   this.cbPlanCode.TabIndex = 35;
   // 
   // label14
   // 
   this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label14.Location = new System.Drawing.Point(13, 168);
   this.label14.Name = "label14";
   this.label14.Size = new System.Drawing.Size(86, 14);
   this.label14.TabIndex = 36;
   this.label14.Text = "Plan Code";
   this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // groupBox1
   // 
   this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
   this.groupBox1.Controls.Add(this.txtServicePlan);
   this.groupBox1.Location = new System.Drawing.Point(429, 38);
   this.groupBox1.Name = "groupBox1";
   this.groupBox1.Size = new System.Drawing.Size(317, 52);
   this.groupBox1.TabIndex = 34;
   this.groupBox1.TabStop = false;
   this.groupBox1.Text = "Service Plan Name:";
   // 
   // txtServicePlan
   // 
   this.txtServicePlan.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance2.BackColor = System.Drawing.SystemColors.Window;
   this.txtServicePlan.Appearance = appearance2;
   this.txtServicePlan.AutoSize = false;
   this.txtServicePlan.BackColor = System.Drawing.SystemColors.Window;
   this.txtServicePlan.Dock = System.Windows.Forms.DockStyle.Fill;
   this.txtServicePlan.Location = new System.Drawing.Point(3, 16);
   this.txtServicePlan.Multiline = true;
   this.txtServicePlan.Name = "txtServicePlan";
   this.txtServicePlan.ReadOnly = true;
   this.txtServicePlan.Size = new System.Drawing.Size(311, 33);
   this.txtServicePlan.TabIndex = 32;
   this.txtServicePlan.TabStop = false;
   // 
   // txtCarrier
   // 
   this.txtCarrier.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance3.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.txtCarrier.Appearance = appearance3;
   this.txtCarrier.AutoSize = false;
   this.txtCarrier.Location = new System.Drawing.Point(108, 16);
   this.txtCarrier.Name = "txtCarrier";
   this.txtCarrier.ReadOnly = true;
   this.txtCarrier.Size = new System.Drawing.Size(168, 21);
   this.txtCarrier.TabIndex = 32;
   this.txtCarrier.TabStop = false;
   // 
   // btnPlanLookup
   // 
   this.btnPlanLookup.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   this.btnPlanLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
   appearance4.BackColor = System.Drawing.Color.WhiteSmoke;
   appearance4.Image = resources.GetObject("appearance4.Image");
   appearance4.ImageHAlign = Infragistics.Win.HAlign.Left;
   appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
   appearance4.TextHAlignAsString = "Center";
   this.btnPlanLookup.Appearance = appearance4;
   this.btnPlanLookup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
   this.btnPlanLookup.Cursor = System.Windows.Forms.Cursors.Hand;
   this.btnPlanLookup.Location = new System.Drawing.Point(605, 12);
   this.btnPlanLookup.Name = "btnPlanLookup";
   this.btnPlanLookup.Size = new System.Drawing.Size(138, 22);
   this.btnPlanLookup.TabIndex = 0;
   this.btnPlanLookup.Text = "Plan Lookup";
   this.btnPlanLookup.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
   this.btnPlanLookup.Click += new System.EventHandler(this.btnPlanLookup_Click);
   // 
   // groupBox2
   // 
   this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
   this.groupBox2.Controls.Add(this.txtPlanDescription);
   this.groupBox2.Location = new System.Drawing.Point(429, 90);
   this.groupBox2.Name = "groupBox2";
   this.groupBox2.Size = new System.Drawing.Size(317, 99);
   this.groupBox2.TabIndex = 29;
   this.groupBox2.TabStop = false;
   this.groupBox2.Text = "Plan Description:";
   // 
   // txtPlanDescription
   // 
   this.txtPlanDescription.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance5.BackColor = System.Drawing.SystemColors.Window;
   this.txtPlanDescription.Appearance = appearance5;
   this.txtPlanDescription.AutoSize = false;
   this.txtPlanDescription.BackColor = System.Drawing.SystemColors.Window;
   this.txtPlanDescription.Dock = System.Windows.Forms.DockStyle.Fill;
   this.txtPlanDescription.Location = new System.Drawing.Point(3, 16);
   this.txtPlanDescription.Multiline = true;
   this.txtPlanDescription.Name = "txtPlanDescription";
   this.txtPlanDescription.ReadOnly = true;
   this.txtPlanDescription.Size = new System.Drawing.Size(311, 80);
   this.txtPlanDescription.TabIndex = 0;
   this.txtPlanDescription.TabStop = false;
   // 
   // txtIncludedMinutes
   // 
   this.txtIncludedMinutes.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance6.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.txtIncludedMinutes.Appearance = appearance6;
   this.txtIncludedMinutes.Location = new System.Drawing.Point(108, 146);
   this.txtIncludedMinutes.Name = "txtIncludedMinutes";
   this.txtIncludedMinutes.ReadOnly = true;
   this.txtIncludedMinutes.Size = new System.Drawing.Size(168, 21);
   this.txtIncludedMinutes.TabIndex = 28;
   this.txtIncludedMinutes.TabStop = false;
   // 
   // cmbContractType
   // 
   this.cmbContractType.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance7.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.cmbContractType.Appearance = appearance7;
   this.cmbContractType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
   this.cmbContractType.Location = new System.Drawing.Point(108, 80);
   this.cmbContractType.Name = "cmbContractType";
   this.cmbContractType.Size = new System.Drawing.Size(312, 21);
   this.cmbContractType.TabIndex = 2;
   this.cmbContractType.ValueChanged += new System.EventHandler(this.cmbContractType_ValueChanged);
   // 
   // label7
   // 
   this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label7.Location = new System.Drawing.Point(10, 83);
   this.label7.Name = "label7";
   this.label7.Size = new System.Drawing.Size(89, 14);
   this.label7.TabIndex = 26;
   this.label7.Text = "Contract Type";
   this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // comboBox_DealerCode
   // 
   this.comboBox_DealerCode.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance8.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.comboBox_DealerCode.Appearance = appearance8;
   this.comboBox_DealerCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
   this.comboBox_DealerCode.Location = new System.Drawing.Point(108, 58);
   this.comboBox_DealerCode.Name = "comboBox_DealerCode";
   this.comboBox_DealerCode.Size = new System.Drawing.Size(312, 21);
   this.comboBox_DealerCode.TabIndex = 1;
   // 
   // cmbContractTerm
   // 
   this.cmbContractTerm.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance9.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.cmbContractTerm.Appearance = appearance9;
   this.cmbContractTerm.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
   this.cmbContractTerm.Location = new System.Drawing.Point(108, 102);
   this.cmbContractTerm.Name = "cmbContractTerm";
   this.cmbContractTerm.Size = new System.Drawing.Size(168, 21);
   this.cmbContractTerm.TabIndex = 3;
   this.cmbContractTerm.SelectionChanged += new System.EventHandler(this.cmbContractTerm_SelectionChanged);
   // 
   // btnActivationUpgrades
   // 
   this.btnActivationUpgrades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   this.btnActivationUpgrades.BackColor = System.Drawing.Color.WhiteSmoke;
   this.btnActivationUpgrades.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
   this.btnActivationUpgrades.Image = ((System.Drawing.Image)(resources.GetObject("btnActivationUpgrades.Image")));
   this.btnActivationUpgrades.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
   this.btnActivationUpgrades.Location = new System.Drawing.Point(605, 12);
   this.btnActivationUpgrades.Name = "btnActivationUpgrades";
   this.btnActivationUpgrades.Size = new System.Drawing.Size(139, 22);
   this.btnActivationUpgrades.TabIndex = 4;
   this.btnActivationUpgrades.Text = "History";
   this.btnActivationUpgrades.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
   this.btnActivationUpgrades.UseVisualStyleBackColor = false;
   this.btnActivationUpgrades.Visible = false;
   this.btnActivationUpgrades.Click += new System.EventHandler(this.btnActivationUpgrades_Click);
   // 
   // lblContractTerms
   // 
   this.lblContractTerms.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblContractTerms.Location = new System.Drawing.Point(10, 106);
   this.lblContractTerms.Name = "lblContractTerms";
   this.lblContractTerms.Size = new System.Drawing.Size(89, 14);
   this.lblContractTerms.TabIndex = 18;
   this.lblContractTerms.Text = "Contract Terms";
   this.lblContractTerms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // lblIncludedMinutes
   // 
   this.lblIncludedMinutes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblIncludedMinutes.Location = new System.Drawing.Point(12, 149);
   this.lblIncludedMinutes.Name = "lblIncludedMinutes";
   this.lblIncludedMinutes.Size = new System.Drawing.Size(87, 14);
   this.lblIncludedMinutes.TabIndex = 16;
   this.lblIncludedMinutes.Text = "Included Minutes";
   this.lblIncludedMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // lblActivationDate
   // 
   this.lblActivationDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblActivationDate.Location = new System.Drawing.Point(2, 40);
   this.lblActivationDate.Name = "lblActivationDate";
   this.lblActivationDate.Size = new System.Drawing.Size(98, 14);
   this.lblActivationDate.TabIndex = 8;
   this.lblActivationDate.Text = "Service Plan Date";
   this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtServicePlanDate
   // 
   this.txtServicePlanDate.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance10.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.txtServicePlanDate.Appearance = appearance10;
   this.txtServicePlanDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.txtServicePlanDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
   this.txtServicePlanDate.Enabled = false;
   this.txtServicePlanDate.Location = new System.Drawing.Point(108, 38);
   this.txtServicePlanDate.Name = "txtServicePlanDate";
   this.txtServicePlanDate.Nullable = false;
   this.txtServicePlanDate.ReadOnly = true;
   this.txtServicePlanDate.Size = new System.Drawing.Size(78, 19);
   this.txtServicePlanDate.TabIndex = 1;
   this.txtServicePlanDate.TabStop = false;
   this.txtServicePlanDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
   this.txtServicePlanDate.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.txtChangeDate_BeforeEnterEditMode);
   // 
   // txtMonthlyFee
   // 
   this.txtMonthlyFee.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   appearance11.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.txtMonthlyFee.Appearance = appearance11;
   this.txtMonthlyFee.Location = new System.Drawing.Point(108, 124);
   this.txtMonthlyFee.MaxValue = new decimal(new int[] {
                                                        -727379969,
                                                        232,
                                                        0,
                                                        0});
   this.txtMonthlyFee.MinValue = new decimal(new int[] {
                                                        -727379969,
                                                        232,
                                                        0,
                                                        -2147483648});
   this.txtMonthlyFee.Name = "txtMonthlyFee";
   this.txtMonthlyFee.ReadOnly = true;
   this.txtMonthlyFee.Size = new System.Drawing.Size(168, 21);
   this.txtMonthlyFee.TabIndex = 6;
   this.txtMonthlyFee.TabStop = false;
   // 
   // lblAccessFee
   // 
   this.lblAccessFee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblAccessFee.Location = new System.Drawing.Point(9, 128);
   this.lblAccessFee.Name = "lblAccessFee";
   this.lblAccessFee.Size = new System.Drawing.Size(90, 14);
   this.lblAccessFee.TabIndex = 14;
   this.lblAccessFee.Text = "Monthly Fee";
   this.lblAccessFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // label6
   // 
   this.label6.Font = new System.Drawing.Font("Arial", 8.25F);
   this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label6.Location = new System.Drawing.Point(12, 61);
   this.label6.Name = "label6";
   this.label6.Size = new System.Drawing.Size(87, 14);
   this.label6.TabIndex = 9;
   this.label6.Text = "Dealer Code";
   this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // lblFeeTextOne
   // 
   this.lblFeeTextOne.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblFeeTextOne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblFeeTextOne.Location = new System.Drawing.Point(431, 7);
   this.lblFeeTextOne.Name = "lblFeeTextOne";
   this.lblFeeTextOne.Size = new System.Drawing.Size(57, 14);
   this.lblFeeTextOne.TabIndex = 18;
   this.lblFeeTextOne.Text = "Account #";
   this.lblFeeTextOne.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // lblReferral
   // 
   this.lblReferral.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblReferral.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblReferral.Location = new System.Drawing.Point(10, 502);
   this.lblReferral.Name = "lblReferral";
   this.lblReferral.Size = new System.Drawing.Size(88, 24);
   this.lblReferral.TabIndex = 26;
   this.lblReferral.Text = "Referral";
   this.lblReferral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   this.lblReferral.Visible = false;
   // 
   // txtReferral
   // 
   this.txtReferral.Currency = null;
   this.txtReferral.Font = new System.Drawing.Font("Arial", 8.25F);
   this.txtReferral.Location = new System.Drawing.Point(108, 504);
   this.txtReferral.Masked = NorneMex.Mask.None;
   this.txtReferral.MaxLength = 50;
   this.txtReferral.Name = "txtReferral";
   this.txtReferral.Size = new System.Drawing.Size(168, 20);
   this.txtReferral.TabIndex = 6;
   this.txtReferral.Visible = false;
   // 
   // gbxMobilPhone
   // 
   this.gbxMobilPhone.BackColor = System.Drawing.Color.Transparent;
   this.gbxMobilPhone.Controls.Add(this.txtMobilePhone);
   this.gbxMobilPhone.Controls.Add(this.lblPrimaryPhone);
   this.gbxMobilPhone.Controls.Add(this.btnMobilChange);
   this.gbxMobilPhone.Font = new System.Drawing.Font("Arial", 8.25F);
   this.gbxMobilPhone.Location = new System.Drawing.Point(432, 249);
   this.gbxMobilPhone.Name = "gbxMobilPhone";
   this.gbxMobilPhone.Size = new System.Drawing.Size(314, 54);
   this.gbxMobilPhone.TabIndex = 2;
   this.gbxMobilPhone.TabStop = false;
   // 
   // txtMobilePhone
   // 
   this.txtMobilePhone.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
   this.txtMobilePhone.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
   this.txtMobilePhone.InputMask = "(999) 999-9999";
   this.txtMobilePhone.Location = new System.Drawing.Point(88, 16);
   this.txtMobilePhone.Name = "txtMobilePhone";
   this.txtMobilePhone.Size = new System.Drawing.Size(112, 20);
   this.txtMobilePhone.TabIndex = 0;
   this.txtMobilePhone.Text = "() -";
   this.txtMobilePhone.TextChanged += new System.EventHandler(this.txtMobilePhone_TextChanged);
   // 
   // lblPrimaryPhone
   // 
   this.lblPrimaryPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblPrimaryPhone.Location = new System.Drawing.Point(9, 15);
   this.lblPrimaryPhone.Name = "lblPrimaryPhone";
   this.lblPrimaryPhone.Size = new System.Drawing.Size(73, 23);
   this.lblPrimaryPhone.TabIndex = 33;
   this.lblPrimaryPhone.Text = "Mobile Phone";
   this.lblPrimaryPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // btnMobilChange
   // 
   this.btnMobilChange.BackColor = System.Drawing.Color.WhiteSmoke;
   this.btnMobilChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
   this.btnMobilChange.Image = ((System.Drawing.Image)(resources.GetObject("btnMobilChange.Image")));
   this.btnMobilChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnMobilChange.Location = new System.Drawing.Point(277, 16);
   this.btnMobilChange.Name = "btnMobilChange";
   this.btnMobilChange.Size = new System.Drawing.Size(28, 20);
   this.btnMobilChange.TabIndex = 1;
   this.btnMobilChange.TabStop = false;
   this.btnMobilChange.UseVisualStyleBackColor = false;
   this.btnMobilChange.Visible = false;
   this.btnMobilChange.Click += new System.EventHandler(this.btnMobilChange_Click);
   // 
   // gbxESN
   // 
   this.gbxESN.BackColor = System.Drawing.Color.Transparent;
   this.gbxESN.Controls.Add(this.txtESN);
   this.gbxESN.Controls.Add(this._lblCustomerPhone);
   this.gbxESN.Controls.Add(this.btnESNPicker);
   this.gbxESN.Controls.Add(this.lblPhoneModel);
   this.gbxESN.Controls.Add(this.txtPhoneModel);
   this.gbxESN.Controls.Add(this.lblESN);
   this.gbxESN.Controls.Add(this.btnESNChange);
   this.gbxESN.Controls.Add(this.lblInventoryStatusImage);
   this.gbxESN.Font = new System.Drawing.Font("Arial", 8.25F);
   this.gbxESN.Location = new System.Drawing.Point(0, 196);
   this.gbxESN.Name = "gbxESN";
   this.gbxESN.Size = new System.Drawing.Size(743, 57);
   this.gbxESN.TabIndex = 0;
   this.gbxESN.TabStop = false;
   // 
   // txtESN
   // 
   this.txtESN.Location = new System.Drawing.Point(108, 14);
   this.txtESN.MaxLength = 30;
   this.txtESN.Name = "txtESN";
   this.txtESN.Size = new System.Drawing.Size(271, 20);
   this.txtESN.TabIndex = 0;
   this.txtESN.TextChanged += new System.EventHandler(this.txtESN_TextChanged);
   this.txtESN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtESN_KeyUp);
   this.txtESN.Leave += new System.EventHandler(this.txtESN_Leave);
   // 
   // _lblCustomerPhone
   // 
   this._lblCustomerPhone.Font = new System.Drawing.Font("Arial", 8.25F);
   this._lblCustomerPhone.ForeColor = System.Drawing.Color.DarkRed;
   this._lblCustomerPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this._lblCustomerPhone.Location = new System.Drawing.Point(116, 40);
   this._lblCustomerPhone.Name = "_lblCustomerPhone";
   this._lblCustomerPhone.Size = new System.Drawing.Size(148, 14);
   this._lblCustomerPhone.TabIndex = 34;
   this._lblCustomerPhone.Text = "* Customer Phone";
   this._lblCustomerPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   this._lblCustomerPhone.Visible = false;
   // 
   // btnESNPicker
   // 
   this.btnESNPicker.BackColor = System.Drawing.Color.WhiteSmoke;
   this.btnESNPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
   this.btnESNPicker.Image = ((System.Drawing.Image)(resources.GetObject("btnESNPicker.Image")));
   this.btnESNPicker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnESNPicker.Location = new System.Drawing.Point(392, 14);
   this.btnESNPicker.Name = "btnESNPicker";
   this.btnESNPicker.Size = new System.Drawing.Size(28, 20);
   this.btnESNPicker.TabIndex = 1;
   this.btnESNPicker.TabStop = false;
   this.btnESNPicker.UseVisualStyleBackColor = false;
   this.btnESNPicker.Click += new System.EventHandler(this.btnESNPicker_Click);
   // 
   // lblPhoneModel
   // 
   this.lblPhoneModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblPhoneModel.Location = new System.Drawing.Point(429, 13);
   this.lblPhoneModel.Name = "lblPhoneModel";
   this.lblPhoneModel.Size = new System.Drawing.Size(85, 24);
   this.lblPhoneModel.TabIndex = 29;
   this.lblPhoneModel.Text = "Phone Model";
   this.lblPhoneModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtPhoneModel
   // 
   this.txtPhoneModel.AcceptsReturn = true;
   appearance12.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
   this.txtPhoneModel.Appearance = appearance12;
   this.txtPhoneModel.Location = new System.Drawing.Point(520, 14);
   this.txtPhoneModel.Name = "txtPhoneModel";
   this.txtPhoneModel.Size = new System.Drawing.Size(183, 21);
   this.txtPhoneModel.TabIndex = 2;
   this.txtPhoneModel.Enter += new System.EventHandler(this.txtPhoneModel_Enter);
   // 
   // lblESN
   // 
   this.lblESN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblESN.Location = new System.Drawing.Point(25, 13);
   this.lblESN.Name = "lblESN";
   this.lblESN.Size = new System.Drawing.Size(79, 21);
   this.lblESN.TabIndex = 27;
   this.lblESN.Text = "Phone Serial #";
   this.lblESN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // btnESNChange
   // 
   this.btnESNChange.BackColor = System.Drawing.Color.WhiteSmoke;
   this.btnESNChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
   this.btnESNChange.Image = ((System.Drawing.Image)(resources.GetObject("btnESNChange.Image")));
   this.btnESNChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnESNChange.Location = new System.Drawing.Point(709, 14);
   this.btnESNChange.Name = "btnESNChange";
   this.btnESNChange.Size = new System.Drawing.Size(28, 20);
   this.btnESNChange.TabIndex = 3;
   this.btnESNChange.UseVisualStyleBackColor = false;
   this.btnESNChange.Visible = false;
   this.btnESNChange.Click += new System.EventHandler(this.btnESNChange_Click);
   // 
   // lblInventoryStatusImage
   // 
   this.lblInventoryStatusImage.ImageList = this.imageList1;
   this.lblInventoryStatusImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblInventoryStatusImage.Location = new System.Drawing.Point(3, 14);
   this.lblInventoryStatusImage.Name = "lblInventoryStatusImage";
   this.lblInventoryStatusImage.Size = new System.Drawing.Size(16, 16);
   this.lblInventoryStatusImage.TabIndex = 24;
   // 
   // gbxSim
   // 
   this.gbxSim.BackColor = System.Drawing.Color.Transparent;
   this.gbxSim.Controls.Add(this.lblSim);
   this.gbxSim.Controls.Add(this.txtSim);
   this.gbxSim.Controls.Add(this._lblCustomerSIMCard);
   this.gbxSim.Controls.Add(this.btnSimChange);
   this.gbxSim.Controls.Add(this.lblInventoryStatusImage2);
   this.gbxSim.Font = new System.Drawing.Font("Arial", 8.25F);
   this.gbxSim.Location = new System.Drawing.Point(0, 249);
   this.gbxSim.Name = "gbxSim";
   this.gbxSim.Size = new System.Drawing.Size(426, 54);
   this.gbxSim.TabIndex = 1;
   this.gbxSim.TabStop = false;
   // 
   // txtSim
   // 
   this.txtSim.AcceptsReturn = true;
   this.txtSim.Location = new System.Drawing.Point(108, 16);
   this.txtSim.MaxLength = 30;
   this.txtSim.Name = "txtSim";
   this.txtSim.Size = new System.Drawing.Size(271, 20);
   this.txtSim.TabIndex = 0;
   this.txtSim.TextChanged += new System.EventHandler(this.txtSim_TextChanged);
   this.txtSim.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSim_KeyUp);
   this.txtSim.Leave += new System.EventHandler(this.txtSim_Leave);
   // 
   // _lblCustomerSIMCard
   // 
   this._lblCustomerSIMCard.Font = new System.Drawing.Font("Arial", 8.25F);
   this._lblCustomerSIMCard.ForeColor = System.Drawing.Color.DarkRed;
   this._lblCustomerSIMCard.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this._lblCustomerSIMCard.Location = new System.Drawing.Point(114, 38);
   this._lblCustomerSIMCard.Name = "_lblCustomerSIMCard";
   this._lblCustomerSIMCard.Size = new System.Drawing.Size(152, 14);
   this._lblCustomerSIMCard.TabIndex = 35;
   this._lblCustomerSIMCard.Text = "* Customer SIM Card";
   this._lblCustomerSIMCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   this._lblCustomerSIMCard.Visible = false;
   // 
   // btnSimChange
   // 
   this.btnSimChange.BackColor = System.Drawing.Color.WhiteSmoke;
   this.btnSimChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
   this.btnSimChange.Image = ((System.Drawing.Image)(resources.GetObject("btnSimChange.Image")));
   this.btnSimChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnSimChange.Location = new System.Drawing.Point(392, 16);
   this.btnSimChange.Name = "btnSimChange";
   this.btnSimChange.Size = new System.Drawing.Size(28, 20);
   this.btnSimChange.TabIndex = 1;
   this.btnSimChange.TabStop = false;
   this.btnSimChange.UseVisualStyleBackColor = false;
   this.btnSimChange.Click += new System.EventHandler(this.btnSimChange_Click);
   // 
   // lblInventoryStatusImage2
   // 
   this.lblInventoryStatusImage2.ImageList = this.imageList1;
   this.lblInventoryStatusImage2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblInventoryStatusImage2.Location = new System.Drawing.Point(3, 16);
   this.lblInventoryStatusImage2.Name = "lblInventoryStatusImage2";
   this.lblInventoryStatusImage2.Size = new System.Drawing.Size(16, 16);
   this.lblInventoryStatusImage2.TabIndex = 30;
   // 
   // lblSim
   // 
   this.lblSim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblSim.Location = new System.Drawing.Point(45, 16);
   this.lblSim.Name = "lblSim";
   this.lblSim.Size = new System.Drawing.Size(59, 21);
   this.lblSim.TabIndex = 29;
   this.lblSim.Text = "SIM Card";
   this.lblSim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // label2
   // 
   this.label2.Font = new System.Drawing.Font("Arial", 8.25F);
   this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label2.Location = new System.Drawing.Point(3, 32);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(94, 14);
   this.label2.TabIndex = 0;
   this.label2.Text = "Activation Date";
   this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // cbxUserStores
   // 
   this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cbxUserStores.ItemHeight = 13;
   this.cbxUserStores.Location = new System.Drawing.Point(102, 4);
   this.cbxUserStores.Name = "cbxUserStores";
   this.cbxUserStores.Size = new System.Drawing.Size(300, 21);
   this.cbxUserStores.TabIndex = 0;
   this.cbxUserStores.SelectedIndexChanged += new System.EventHandler(this.cbxUserStores_SelectedIndexChanged);
   // 
   // lblStores
   // 
   this.lblStores.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblStores.Location = new System.Drawing.Point(3, 8);
   this.lblStores.Name = "lblStores";
   this.lblStores.Size = new System.Drawing.Size(94, 13);
   this.lblStores.TabIndex = 9;
   this.lblStores.Text = "Select Store";
   this.lblStores.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtActivationDate
   // 
   this.txtActivationDate.Location = new System.Drawing.Point(102, 28);
   this.txtActivationDate.Name = "txtActivationDate";
   this.txtActivationDate.Nullable = false;
   this.txtActivationDate.Size = new System.Drawing.Size(107, 21);
   this.txtActivationDate.TabIndex = 4;
   this.txtActivationDate.ValueChanged += new System.EventHandler(this.txtActivationDate_ValueChanged);
   this.txtActivationDate.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.txtActivationDate_BeforeEnterEditMode);
   // 
   // label3
   // 
   this.label3.AutoSize = true;
   this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label3.Location = new System.Drawing.Point(294, 514);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(76, 13);
   this.label3.TabIndex = 11;
   this.label3.Text = "Master Dealer:";
   this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   this.label3.Visible = false;
   // 
   // label4
   // 
   this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
   this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
   this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label4.Location = new System.Drawing.Point(-1, 454);
   this.label4.Name = "label4";
   this.label4.Size = new System.Drawing.Size(786, 2);
   this.label4.TabIndex = 48;
   // 
   // cbxMasterDealer
   // 
   this.cbxMasterDealer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cbxMasterDealer.ItemHeight = 13;
   this.cbxMasterDealer.Location = new System.Drawing.Point(376, 510);
   this.cbxMasterDealer.Name = "cbxMasterDealer";
   this.cbxMasterDealer.SelectedKey = 0;
   this.cbxMasterDealer.Size = new System.Drawing.Size(176, 21);
   this.cbxMasterDealer.TabIndex = 1;
   this.cbxMasterDealer.Visible = false;
   // 
   // tabControl
   // 
   this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
      | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
   this.tabControl.Controls.Add(this.tabPagePlans);
   this.tabControl.Controls.Add(this.tabPageOptions);
   this.tabControl.Controls.Add(this.tabBillingAddress);
   this.tabControl.Controls.Add(this.tabMoreOptions);
   this.tabControl.ItemSize = new System.Drawing.Size(134, 18);
   this.tabControl.Location = new System.Drawing.Point(19, 55);
   this.tabControl.Name = "tabControl";
   this.tabControl.SelectedIndex = 0;
   this.tabControl.Size = new System.Drawing.Size(758, 336);
   this.tabControl.TabIndex = 0;
   this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
   // 
   // tabPagePlans
   // 
   this.tabPagePlans.BackColor = System.Drawing.Color.Transparent;
   this.tabPagePlans.Controls.Add(this.gbxActivationDetails);
   this.tabPagePlans.Controls.Add(this.gbxESN);
   this.tabPagePlans.Controls.Add(this.gbxMobilPhone);
   this.tabPagePlans.Controls.Add(this.gbxSim);
   this.tabPagePlans.Location = new System.Drawing.Point(4, 22);
   this.tabPagePlans.Name = "tabPagePlans";
   this.tabPagePlans.Size = new System.Drawing.Size(750, 310);
   this.tabPagePlans.TabIndex = 0;
   this.tabPagePlans.Text = "Service Plan && Equipment";
   this.tabPagePlans.UseVisualStyleBackColor = true;
   // 
   // tabPageOptions
   // 
   this.tabPageOptions.BackColor = System.Drawing.Color.Transparent;
   this.tabPageOptions.Controls.Add(this.ultraGrid1);
   this.tabPageOptions.Controls.Add(this.panelPlanOptionButtons);
   this.tabPageOptions.Controls.Add(this.emptyPage);
   this.tabPageOptions.Location = new System.Drawing.Point(4, 22);
   this.tabPageOptions.Name = "tabPageOptions";
   this.tabPageOptions.Padding = new System.Windows.Forms.Padding(10);
   this.tabPageOptions.Size = new System.Drawing.Size(750, 310);
   this.tabPageOptions.TabIndex = 1;
   this.tabPageOptions.Text = "Plan Options";
   this.tabPageOptions.UseVisualStyleBackColor = true;
   // 
   // ultraGrid1
   // 
   this.ultraGrid1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   this.ultraGrid1.DataSource = this.dtActivationPlanOptions;
   ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
   ultraGridColumn1.Header.Caption = "Option Name";
   ultraGridColumn1.Header.VisiblePosition = 1;
   ultraGridColumn1.TabStop = false;
   ultraGridColumn1.Width = 208;
   ultraGridColumn2.Header.Caption = "Term";
   ultraGridColumn2.Header.VisiblePosition = 4;
   ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
   ultraGridColumn2.Width = 67;
   ultraGridColumn3.Header.Caption = "Check";
   ultraGridColumn3.Header.VisiblePosition = 0;
   ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
   ultraGridColumn4.Header.Caption = "Activate Date";
   ultraGridColumn4.Header.VisiblePosition = 5;
   ultraGridColumn4.TabStop = false;
   ultraGridColumn4.Width = 78;
   ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
   ultraGridColumn5.Header.Caption = "Cancel Date";
   ultraGridColumn5.Header.VisiblePosition = 6;
   ultraGridColumn5.TabStop = false;
   ultraGridColumn5.Width = 83;
   ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
   ultraGridColumn6.Header.Caption = "Cancel Reason";
   ultraGridColumn6.Header.VisiblePosition = 7;
   ultraGridColumn6.TabStop = false;
   ultraGridColumn7.Header.VisiblePosition = 8;
   ultraGridColumn7.Hidden = true;
   ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
   ultraGridColumn8.Format = "$####0.00";
   ultraGridColumn8.Header.VisiblePosition = 3;
   ultraGridColumn8.Width = 69;
   ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
   ultraGridColumn9.Header.VisiblePosition = 10;
   ultraGridColumn9.Hidden = true;
   ultraGridColumn10.Header.Caption = "Note";
   ultraGridColumn10.Header.VisiblePosition = 9;
   ultraGridColumn11.Header.Caption = "Option Code";
   ultraGridColumn11.Header.VisiblePosition = 2;
   ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
   ultraGridBand1.Columns.AddRange(new object[] {
                                                  ultraGridColumn1,
                                                  ultraGridColumn2,
                                                  ultraGridColumn3,
                                                  ultraGridColumn4,
                                                  ultraGridColumn5,
                                                  ultraGridColumn6,
                                                  ultraGridColumn7,
                                                  ultraGridColumn8,
                                                  ultraGridColumn9,
                                                  ultraGridColumn10,
                                                  ultraGridColumn11});
   ultraGridBand1.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
   this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
   this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
   this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
   this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
   this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
   valueList1.Key = "ServicePlanOptions";
   valueList2.Key = "ContractTerms";
   this.ultraGrid1.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
                                                                                        valueList1,
                                                                                        valueList2});
   this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
   this.ultraGrid1.Location = new System.Drawing.Point(10, 10);
   this.ultraGrid1.Name = "ultraGrid1";
   this.ultraGrid1.Size = new System.Drawing.Size(730, 260);
   this.ultraGrid1.TabIndex = 2;
   this.ultraGrid1.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
   this.ultraGrid1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
   this.ultraGrid1.AfterCellActivate += new System.EventHandler(this.ultraGrid1_AfterCellActivate);
   this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow_1);
   this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
   this.ultraGrid1.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_BeforeRowActivate);
   this.ultraGrid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
   this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
   this.ultraGrid1.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGrid1_BeforeCellActivate);
   this.ultraGrid1.DoubleClick += new System.EventHandler(this.ultraGrid1_DoubleClick_1);
   this.ultraGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGrid1_KeyDown);
   this.ultraGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraGrid1_KeyPress);
   this.ultraGrid1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraGrid1_KeyUp);
   // 
   // dtActivationPlanOptions
   // 
   this.dtActivationPlanOptions.Columns.AddRange(new System.Data.DataColumn[] {
                                                                                this.dataColumn1,
                                                                                this.dataColumn2,
                                                                                this.dataColumn3,
                                                                                this.dataColumn4,
                                                                                this.dataColumn5,
                                                                                this.dataColumn6,
                                                                                this.dataColumn7,
                                                                                this.dataColumn8,
                                                                                this.dataColumn9,
                                                                                this.dataColumn10,
                                                                                this.dataColumn11});
   this.dtActivationPlanOptions.TableName = "activationPlanOptions";
   // 
   // dataColumn1
   // 
   this.dataColumn1.ColumnName = "ServicePlanOptionID";
   this.dataColumn1.DataType = typeof(int);
   // 
   // dataColumn2
   // 
   this.dataColumn2.Caption = "ContractTermID";
   this.dataColumn2.ColumnName = "ContractTermID";
   this.dataColumn2.DataType = typeof(int);
   // 
   // dataColumn3
   // 
   this.dataColumn3.ColumnName = "IsSelect";
   this.dataColumn3.DataType = typeof(bool);
   // 
   // dataColumn4
   // 
   this.dataColumn4.ColumnName = "ActivateData";
   this.dataColumn4.DataType = typeof(System.DateTime);
   // 
   // dataColumn5
   // 
   this.dataColumn5.ColumnName = "CancelDate";
   this.dataColumn5.DataType = typeof(System.DateTime);
   // 
   // dataColumn6
   // 
   this.dataColumn6.ColumnName = "CancelReason";
   // 
   // dataColumn7
   // 
   this.dataColumn7.ColumnName = "IsNew";
   this.dataColumn7.DataType = typeof(bool);
   this.dataColumn7.DefaultValue = true;
   // 
   // dataColumn8
   // 
   this.dataColumn8.Caption = "Monthly Fee";
   this.dataColumn8.ColumnName = "MonthlyFee";
   this.dataColumn8.DataType = typeof(decimal);
   // 
   // dataColumn9
   // 
   this.dataColumn9.ColumnName = "Code";
   // 
   // dataColumn10
   // 
   this.dataColumn10.ColumnName = "Notes";
   this.dataColumn10.MaxLength = 50;
   // 
   // dataColumn11
   // 
   this.dataColumn11.ColumnName = "CodeID";
   // 
   // panelPlanOptionButtons
   // 
   this.panelPlanOptionButtons.Controls.Add(this.btnReactivatePlanOption);
   this.panelPlanOptionButtons.Controls.Add(this.legentCheckForIncluding);
   this.panelPlanOptionButtons.Controls.Add(this.legendCancelOption);
   this.panelPlanOptionButtons.Controls.Add(this.btnCancelPlanOption);
   this.panelPlanOptionButtons.Controls.Add(this.btnIncludePlanOption);
   this.panelPlanOptionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.panelPlanOptionButtons.Location = new System.Drawing.Point(10, 270);
   this.panelPlanOptionButtons.Name = "panelPlanOptionButtons";
   this.panelPlanOptionButtons.Size = new System.Drawing.Size(730, 30);
   this.panelPlanOptionButtons.TabIndex = 0;
   // 
   // btnReactivatePlanOption
   // 
   this.btnReactivatePlanOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   appearance13.Image = resources.GetObject("appearance13.Image");
   this.btnReactivatePlanOption.Appearance = appearance13;
   this.btnReactivatePlanOption.BackColorInternal = System.Drawing.SystemColors.ButtonFace;
   this.btnReactivatePlanOption.Enabled = false;
   this.btnReactivatePlanOption.Location = new System.Drawing.Point(330, 2);
   this.btnReactivatePlanOption.Name = "btnReactivatePlanOption";
   this.btnReactivatePlanOption.Size = new System.Drawing.Size(128, 26);
   this.btnReactivatePlanOption.TabIndex = 6;
   this.btnReactivatePlanOption.Text = "Reactivate Option";
   this.btnReactivatePlanOption.Click += new System.EventHandler(this.btnReactivatePlanOption_Click);
   // 
   // legentCheckForIncluding
   // 
   this.legentCheckForIncluding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.legentCheckForIncluding.LegendColor = System.Drawing.Color.Green;
   this.legentCheckForIncluding.LegendText = "Check for including";
   this.legentCheckForIncluding.Location = new System.Drawing.Point(4, 8);
   this.legentCheckForIncluding.Name = "legentCheckForIncluding";
   this.legentCheckForIncluding.Size = new System.Drawing.Size(181, 16);
   this.legentCheckForIncluding.TabIndex = 5;
   // 
   // legendCancelOption
   // 
   this.legendCancelOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.legendCancelOption.LegendColor = System.Drawing.Color.DarkGray;
   this.legendCancelOption.LegendText = "Canceled Option";
   this.legendCancelOption.Location = new System.Drawing.Point(186, 8);
   this.legendCancelOption.Name = "legendCancelOption";
   this.legendCancelOption.Size = new System.Drawing.Size(138, 16);
   this.legendCancelOption.TabIndex = 2;
   // 
   // btnCancelPlanOption
   // 
   this.btnCancelPlanOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   appearance14.Image = resources.GetObject("appearance14.Image");
   this.btnCancelPlanOption.Appearance = appearance14;
   this.btnCancelPlanOption.BackColorInternal = System.Drawing.SystemColors.ButtonFace;
   this.btnCancelPlanOption.Enabled = false;
   this.btnCancelPlanOption.Location = new System.Drawing.Point(466, 2);
   this.btnCancelPlanOption.Name = "btnCancelPlanOption";
   this.btnCancelPlanOption.Size = new System.Drawing.Size(128, 26);
   this.btnCancelPlanOption.TabIndex = 1;
   this.btnCancelPlanOption.Text = "Cancel Option";
   this.btnCancelPlanOption.Click += new System.EventHandler(this.btnCancelPlanOption_Click);
   // 
   // btnIncludePlanOption
   // 
   appearance15.Image = resources.GetObject("appearance15.Image");
   this.btnIncludePlanOption.Appearance = appearance15;
   this.btnIncludePlanOption.Enabled = false;
   this.btnIncludePlanOption.Location = new System.Drawing.Point(-476, 0);
   this.btnIncludePlanOption.Name = "btnIncludePlanOption";
   this.btnIncludePlanOption.Size = new System.Drawing.Size(13, 1);
   this.btnIncludePlanOption.TabIndex = 0;
   this.btnIncludePlanOption.Text = "Check or Uncheck";
   this.btnIncludePlanOption.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
   this.btnIncludePlanOption.Visible = false;
   this.btnIncludePlanOption.Click += new System.EventHandler(this.btnIncludePlanOption_Click);
   // 
   // tabBillingAddress
   // 
   this.tabBillingAddress.BackColor = System.Drawing.Color.Transparent;
   this.tabBillingAddress.Controls.Add(this.label10);
   this.tabBillingAddress.Controls.Add(this.label9);
   this.tabBillingAddress.Controls.Add(this.txtAddressStreetTwo);
   this.tabBillingAddress.Controls.Add(this.txtAddressCity);
   this.tabBillingAddress.Controls.Add(this.txtAddressStreetOne);
   this.tabBillingAddress.Controls.Add(this.txtAddressZip);
   this.tabBillingAddress.Controls.Add(this.label1);
   this.tabBillingAddress.Controls.Add(this.cbxAddressState);
   this.tabBillingAddress.Controls.Add(this.lblBillingAddress);
   this.tabBillingAddress.Controls.Add(this.btnBillingAddressChange);
   this.tabBillingAddress.Location = new System.Drawing.Point(4, 22);
   this.tabBillingAddress.Name = "tabBillingAddress";
   this.tabBillingAddress.Size = new System.Drawing.Size(750, 310);
   this.tabBillingAddress.TabIndex = 2;
   this.tabBillingAddress.Text = "Billing Address";
   this.tabBillingAddress.UseVisualStyleBackColor = true;
   // 
   // label10
   // 
   this.label10.BackColor = System.Drawing.Color.Transparent;
   this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label10.Location = new System.Drawing.Point(10, 130);
   this.label10.Name = "label10";
   this.label10.Size = new System.Drawing.Size(68, 13);
   this.label10.TabIndex = 51;
   this.label10.Text = "Zip";
   this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // label9
   // 
   this.label9.BackColor = System.Drawing.Color.Transparent;
   this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label9.Location = new System.Drawing.Point(10, 105);
   this.label9.Name = "label9";
   this.label9.Size = new System.Drawing.Size(68, 13);
   this.label9.TabIndex = 50;
   this.label9.Text = "State";
   this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtAddressStreetTwo
   // 
   this.txtAddressStreetTwo.Location = new System.Drawing.Point(83, 47);
   this.txtAddressStreetTwo.Name = "txtAddressStreetTwo";
   this.txtAddressStreetTwo.Size = new System.Drawing.Size(642, 21);
   this.txtAddressStreetTwo.TabIndex = 1;
   // 
   // txtAddressCity
   // 
   this.txtAddressCity.Location = new System.Drawing.Point(83, 74);
   this.txtAddressCity.Name = "txtAddressCity";
   this.txtAddressCity.Size = new System.Drawing.Size(233, 21);
   this.txtAddressCity.TabIndex = 2;
   // 
   // txtAddressStreetOne
   // 
   this.txtAddressStreetOne.Location = new System.Drawing.Point(83, 20);
   this.txtAddressStreetOne.Name = "txtAddressStreetOne";
   this.txtAddressStreetOne.Size = new System.Drawing.Size(642, 21);
   this.txtAddressStreetOne.TabIndex = 0;
   // 
   // txtAddressZip
   // 
   this.txtAddressZip.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
   this.txtAddressZip.Location = new System.Drawing.Point(83, 127);
   this.txtAddressZip.Name = "txtAddressZip";
   this.txtAddressZip.Size = new System.Drawing.Size(58, 20);
   this.txtAddressZip.TabIndex = 4;
   // 
   // label1
   // 
   this.label1.BackColor = System.Drawing.Color.Transparent;
   this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label1.Location = new System.Drawing.Point(10, 78);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(68, 13);
   this.label1.TabIndex = 47;
   this.label1.Text = "City";
   this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // cbxAddressState
   // 
   this.cbxAddressState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cbxAddressState.ItemHeight = 13;
   this.cbxAddressState.Location = new System.Drawing.Point(83, 101);
   this.cbxAddressState.Name = "cbxAddressState";
   this.cbxAddressState.Size = new System.Drawing.Size(58, 21);
   this.cbxAddressState.TabIndex = 3;
   // 
   // lblBillingAddress
   // 
   this.lblBillingAddress.BackColor = System.Drawing.Color.Transparent;
   this.lblBillingAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblBillingAddress.Location = new System.Drawing.Point(10, 24);
   this.lblBillingAddress.Name = "lblBillingAddress";
   this.lblBillingAddress.Size = new System.Drawing.Size(68, 13);
   this.lblBillingAddress.TabIndex = 46;
   this.lblBillingAddress.Text = "Street";
   this.lblBillingAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // btnBillingAddressChange
   // 
   this.btnBillingAddressChange.BackColor = System.Drawing.Color.WhiteSmoke;
   this.btnBillingAddressChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
   this.btnBillingAddressChange.Image = ((System.Drawing.Image)(resources.GetObject("btnBillingAddressChange.Image")));
   this.btnBillingAddressChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.btnBillingAddressChange.Location = new System.Drawing.Point(151, 127);
   this.btnBillingAddressChange.Name = "btnBillingAddressChange";
   this.btnBillingAddressChange.Size = new System.Drawing.Size(28, 20);
   this.btnBillingAddressChange.TabIndex = 5;
   this.btnBillingAddressChange.UseVisualStyleBackColor = false;
   this.btnBillingAddressChange.Visible = false;
   // 
   // tabMoreOptions
   // 
   this.tabMoreOptions.BackColor = System.Drawing.Color.Transparent;
   this.tabMoreOptions.Controls.Add(this.edActionStatus);
   this.tabMoreOptions.Controls.Add(this.label13);
   this.tabMoreOptions.Controls.Add(this.edProcessingType);
   this.tabMoreOptions.Controls.Add(this.label12);
   this.tabMoreOptions.Controls.Add(this.grActivationHistory);
   this.tabMoreOptions.Controls.Add(this.groupBoxCancelOfActivation);
   this.tabMoreOptions.Controls.Add(this.txtApplicationID);
   this.tabMoreOptions.Controls.Add(this.lblApplicationID);
   this.tabMoreOptions.Controls.Add(this.txtPhoneUser);
   this.tabMoreOptions.Controls.Add(this.txtApprovedLines);
   this.tabMoreOptions.Controls.Add(this.lblPhoneUser);
   this.tabMoreOptions.Controls.Add(this.lblApprovedLines);
   this.tabMoreOptions.Location = new System.Drawing.Point(4, 22);
   this.tabMoreOptions.Name = "tabMoreOptions";
   this.tabMoreOptions.Size = new System.Drawing.Size(750, 310);
   this.tabMoreOptions.TabIndex = 3;
   this.tabMoreOptions.Text = "Additional Info";
   this.tabMoreOptions.UseVisualStyleBackColor = true;
   // 
   // edActionStatus
   // 
   this.edActionStatus.Location = new System.Drawing.Point(124, 129);
   this.edActionStatus.Name = "edActionStatus";
   this.edActionStatus.ReadOnly = true;
   this.edActionStatus.Size = new System.Drawing.Size(229, 21);
   this.edActionStatus.TabIndex = 57;
   // 
   // label13
   // 
   this.label13.BackColor = System.Drawing.Color.Transparent;
   this.label13.Font = new System.Drawing.Font("Arial", 8.25F);
   this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label13.Location = new System.Drawing.Point(3, 132);
   this.label13.Name = "label13";
   this.label13.Size = new System.Drawing.Size(115, 14);
   this.label13.TabIndex = 58;
   this.label13.Text = "Current Action Status";
   this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // edProcessingType
   // 
   this.edProcessingType.Location = new System.Drawing.Point(124, 100);
   this.edProcessingType.Name = "edProcessingType";
   this.edProcessingType.ReadOnly = true;
   this.edProcessingType.Size = new System.Drawing.Size(229, 21);
   this.edProcessingType.TabIndex = 55;
   // 
   // label12
   // 
   this.label12.BackColor = System.Drawing.Color.Transparent;
   this.label12.Font = new System.Drawing.Font("Arial", 8.25F);
   this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label12.Location = new System.Drawing.Point(3, 103);
   this.label12.Name = "label12";
   this.label12.Size = new System.Drawing.Size(115, 14);
   this.label12.TabIndex = 56;
   this.label12.Text = "Processed";
   this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // grActivationHistory
   // 
   this.grActivationHistory.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
   this.grActivationHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
      | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
   ultraGridColumn26.Header.VisiblePosition = 0;
   ultraGridColumn27.Header.VisiblePosition = 1;
   ultraGridColumn28.Header.VisiblePosition = 2;
   ultraGridColumn29.Header.VisiblePosition = 3;
   ultraGridColumn29.Width = 154;
   ultraGridColumn30.Header.VisiblePosition = 4;
   ultraGridColumn30.Width = 307;
   ultraGridBand2.Columns.AddRange(new object[] {
                                                 ultraGridColumn26,
                                                 ultraGridColumn27,
                                                 ultraGridColumn28,
                                                 ultraGridColumn29,
                                                 ultraGridColumn30});
   this.grActivationHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
   this.grActivationHistory.Location = new System.Drawing.Point(3, 182);
   this.grActivationHistory.Name = "grActivationHistory";
   this.grActivationHistory.Size = new System.Drawing.Size(744, 236);
   this.grActivationHistory.TabIndex = 54;
   this.grActivationHistory.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
   this.grActivationHistory.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
   this.grActivationHistory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grActivationHistory_InitializeLayout);
   // 
   // groupBoxCancelOfActivation
   // 
   this.groupBoxCancelOfActivation.BackColor = System.Drawing.Color.Transparent;
   this.groupBoxCancelOfActivation.Controls.Add(this.comboBox_cancelReasonCode);
   this.groupBoxCancelOfActivation.Controls.Add(this.textEditor_CancelNote);
   this.groupBoxCancelOfActivation.Controls.Add(this.label11);
   this.groupBoxCancelOfActivation.Controls.Add(this.label8);
   this.groupBoxCancelOfActivation.Controls.Add(this.txtCancelDate);
   this.groupBoxCancelOfActivation.Controls.Add(this.lblCancelDate);
   this.groupBoxCancelOfActivation.Location = new System.Drawing.Point(372, 3);
   this.groupBoxCancelOfActivation.Name = "groupBoxCancelOfActivation";
   this.groupBoxCancelOfActivation.Size = new System.Drawing.Size(371, 173);
   this.groupBoxCancelOfActivation.TabIndex = 53;
   this.groupBoxCancelOfActivation.TabStop = false;
   this.groupBoxCancelOfActivation.Text = "Cancel of Activation";
   this.groupBoxCancelOfActivation.Visible = false;
   // 
   // comboBox_cancelReasonCode
   // 
   this.comboBox_cancelReasonCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.comboBox_cancelReasonCode.FormattingEnabled = true;
   this.comboBox_cancelReasonCode.Location = new System.Drawing.Point(97, 47);
   this.comboBox_cancelReasonCode.Name = "comboBox_cancelReasonCode";
   this.comboBox_cancelReasonCode.Size = new System.Drawing.Size(259, 21);
   this.comboBox_cancelReasonCode.TabIndex = 64;
   // 
   // textEditor_CancelNote
   // 
   this.textEditor_CancelNote.Location = new System.Drawing.Point(97, 73);
   this.textEditor_CancelNote.Multiline = true;
   this.textEditor_CancelNote.Name = "textEditor_CancelNote";
   this.textEditor_CancelNote.Size = new System.Drawing.Size(259, 94);
   this.textEditor_CancelNote.TabIndex = 62;
   // 
   // label11
   // 
   this.label11.AutoSize = true;
   this.label11.Font = new System.Drawing.Font("Arial", 8.25F);
   this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label11.Location = new System.Drawing.Point(20, 76);
   this.label11.Name = "label11";
   this.label11.Size = new System.Drawing.Size(69, 14);
   this.label11.TabIndex = 63;
   this.label11.Text = "Reason Note";
   this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // label8
   // 
   this.label8.AutoSize = true;
   this.label8.Font = new System.Drawing.Font("Arial", 8.25F);
   this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.label8.Location = new System.Drawing.Point(42, 49);
   this.label8.Name = "label8";
   this.label8.Size = new System.Drawing.Size(44, 14);
   this.label8.TabIndex = 61;
   this.label8.Text = "Reason";
   this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtCancelDate
   // 
   this.txtCancelDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
   this.txtCancelDate.Location = new System.Drawing.Point(97, 19);
   this.txtCancelDate.Name = "txtCancelDate";
   this.txtCancelDate.Size = new System.Drawing.Size(112, 21);
   this.txtCancelDate.TabIndex = 1;
   this.txtCancelDate.TabStop = false;
   this.txtCancelDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
   this.txtCancelDate.ValueChanged += new System.EventHandler(this.txtCancelDate_ValueChanged);
   // 
   // lblCancelDate
   // 
   this.lblCancelDate.AutoSize = true;
   this.lblCancelDate.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblCancelDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblCancelDate.Location = new System.Drawing.Point(8, 23);
   this.lblCancelDate.Name = "lblCancelDate";
   this.lblCancelDate.Size = new System.Drawing.Size(83, 14);
   this.lblCancelDate.TabIndex = 59;
   this.lblCancelDate.Text = "Canceled As Of";
   this.lblCancelDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtApplicationID
   // 
   this.txtApplicationID.Location = new System.Drawing.Point(124, 20);
   this.txtApplicationID.Name = "txtApplicationID";
   this.txtApplicationID.Size = new System.Drawing.Size(229, 21);
   this.txtApplicationID.TabIndex = 0;
   // 
   // lblApplicationID
   // 
   this.lblApplicationID.BackColor = System.Drawing.Color.Transparent;
   this.lblApplicationID.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblApplicationID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblApplicationID.Location = new System.Drawing.Point(3, 24);
   this.lblApplicationID.Name = "lblApplicationID";
   this.lblApplicationID.Size = new System.Drawing.Size(115, 14);
   this.lblApplicationID.TabIndex = 52;
   this.lblApplicationID.Text = "Application ID";
   this.lblApplicationID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtPhoneUser
   // 
   this.txtPhoneUser.Location = new System.Drawing.Point(124, 73);
   this.txtPhoneUser.Name = "txtPhoneUser";
   this.txtPhoneUser.Size = new System.Drawing.Size(229, 21);
   this.txtPhoneUser.TabIndex = 2;
   // 
   // txtApprovedLines
   // 
   this.txtApprovedLines.Currency = null;
   this.txtApprovedLines.Font = new System.Drawing.Font("Arial", 8.25F);
   this.txtApprovedLines.Location = new System.Drawing.Point(124, 48);
   this.txtApprovedLines.Masked = NorneMex.Mask.Numeric;
   this.txtApprovedLines.MaxLength = 4;
   this.txtApprovedLines.Name = "txtApprovedLines";
   this.txtApprovedLines.Size = new System.Drawing.Size(229, 20);
   this.txtApprovedLines.TabIndex = 1;
   // 
   // lblPhoneUser
   // 
   this.lblPhoneUser.BackColor = System.Drawing.Color.Transparent;
   this.lblPhoneUser.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblPhoneUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblPhoneUser.Location = new System.Drawing.Point(3, 76);
   this.lblPhoneUser.Name = "lblPhoneUser";
   this.lblPhoneUser.Size = new System.Drawing.Size(115, 14);
   this.lblPhoneUser.TabIndex = 28;
   this.lblPhoneUser.Text = "Phone User";
   this.lblPhoneUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // lblApprovedLines
   // 
   this.lblApprovedLines.BackColor = System.Drawing.Color.Transparent;
   this.lblApprovedLines.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblApprovedLines.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblApprovedLines.Location = new System.Drawing.Point(3, 50);
   this.lblApprovedLines.Name = "lblApprovedLines";
   this.lblApprovedLines.Size = new System.Drawing.Size(115, 14);
   this.lblApprovedLines.TabIndex = 27;
   this.lblApprovedLines.Text = "Approved Lines";
   this.lblApprovedLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // contextMenuPlanOptions
   // 
   this.contextMenuPlanOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.menuItemRefreshPlanOptionList});
   this.contextMenuPlanOptions.Popup += new System.EventHandler(this.contextMenuPlanOptions_Popup);
   // 
   // menuItemRefreshPlanOptionList
   // 
   this.menuItemRefreshPlanOptionList.Index = 0;
   this.menuItemRefreshPlanOptionList.Text = "Refresh Plan Option List";
   this.menuItemRefreshPlanOptionList.Click += new System.EventHandler(this.menuItemRefreshPlanOptionList_Click);
   // 
   // dsPlanOptions
   // 
   this.dsPlanOptions.DataSetName = "NewDataSet";
   this.dsPlanOptions.Locale = new System.Globalization.CultureInfo("en-US");
   this.dsPlanOptions.Tables.AddRange(new System.Data.DataTable[] {
                                                                   this.dtActivationPlanOptions});
   // 
   // WirelessBaseForm_Fill_Panel
   // 
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.ultraPanel1);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lbFeatureOnlyFlag);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.panel1);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.txtReferral);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.tabControl);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.cbxMasterDealer);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.label4);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.txtActivationDate);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.label2);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblReferral);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblFeeTextOne);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.cbxUserStores);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblStores);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.label3);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnAccept);
   this.WirelessBaseForm_Fill_Panel.Controls.Add(this.txtFreeText);
   this.WirelessBaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
   this.WirelessBaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
   this.WirelessBaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
   this.WirelessBaseForm_Fill_Panel.Name = "WirelessBaseForm_Fill_Panel";
   this.WirelessBaseForm_Fill_Panel.Size = new System.Drawing.Size(784, 492);
   this.WirelessBaseForm_Fill_Panel.TabIndex = 0;
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.txtFreeText, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnAccept, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.label3, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.lblStores, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.cbxUserStores, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.lblFeeTextOne, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.lblReferral, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.label2, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.txtActivationDate, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.label4, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.cbxMasterDealer, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.tabControl, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.txtReferral, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.panel1, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.lbFeatureOnlyFlag, 0);
   this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.ultraPanel1, 0);
   // 
   // ultraPanel1
   // 
   this.ultraPanel1.ClientArea.Controls.Add(this.buttonCancel);
   this.ultraPanel1.ClientArea.Controls.Add(this.labelLine);
   this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
   this.ultraPanel1.ClientArea.Controls.Add(this.btnAction);
   this.ultraPanel1.ClientArea.Controls.Add(this.btnNotes);
   this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.ultraPanel1.Location = new System.Drawing.Point(0, 452);
   this.ultraPanel1.Name = "ultraPanel1";
   this.ultraPanel1.Size = new System.Drawing.Size(784, 40);
   this.ultraPanel1.TabIndex = 51;
   // 
   // buttonCancel
   // 
   this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
   appearance26.BackColor = System.Drawing.SystemColors.ButtonFace;
   appearance26.BackColorDisabled = System.Drawing.SystemColors.ButtonFace;
   this.buttonCancel.Appearance = appearance26;
   this.buttonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
   this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.buttonCancel.Location = new System.Drawing.Point(308, 8);
   this.buttonCancel.Name = "buttonCancel";
   this.buttonCancel.Size = new System.Drawing.Size(115, 26);
   this.buttonCancel.TabIndex = 49;
   this.buttonCancel.Text = "C&ancel Activation";
   this.buttonCancel.Click += new System.EventHandler(this.button1_Click);
   // 
   // labelLine
   // 
   appearance68.BackColor = System.Drawing.SystemColors.Control;
   this.labelLine.Appearance = appearance68;
   this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
   this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
   this.labelLine.Location = new System.Drawing.Point(0, 0);
   this.labelLine.Name = "labelLine";
   this.labelLine.Size = new System.Drawing.Size(784, 2);
   this.labelLine.TabIndex = 36;
   // 
   // lbFeatureOnlyFlag
   // 
   this.lbFeatureOnlyFlag.AutoSize = true;
   this.lbFeatureOnlyFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
   this.lbFeatureOnlyFlag.ForeColor = System.Drawing.Color.Maroon;
   this.lbFeatureOnlyFlag.Location = new System.Drawing.Point(426, 32);
   this.lbFeatureOnlyFlag.Name = "lbFeatureOnlyFlag";
   this.lbFeatureOnlyFlag.Size = new System.Drawing.Size(178, 17);
   this.lbFeatureOnlyFlag.TabIndex = 50;
   this.lbFeatureOnlyFlag.Text = "Feature Only Activation";
   this.lbFeatureOnlyFlag.Visible = false;
   // 
   // panel1
   // 
   this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
   this.panel1.Controls.Add(this.txtPinCode);
   this.panel1.Controls.Add(this.txtDepositDescription);
   this.panel1.Controls.Add(this.lblPinCode);
   this.panel1.Controls.Add(this.txtDeposit);
   this.panel1.Controls.Add(this.lblDepositDescription);
   this.panel1.Controls.Add(this.lblDeposit);
   this.panel1.Location = new System.Drawing.Point(12, 396);
   this.panel1.Name = "panel1";
   this.panel1.Size = new System.Drawing.Size(764, 55);
   this.panel1.TabIndex = 1;
   // 
   // txtPinCode
   // 
   this.txtPinCode.Location = new System.Drawing.Point(396, 7);
   this.txtPinCode.Name = "txtPinCode";
   this.txtPinCode.Size = new System.Drawing.Size(358, 21);
   this.txtPinCode.TabIndex = 62;
   this.txtPinCode.TextChanged += new System.EventHandler(this.txtPinCode_TextChanged);
   // 
   // txtDepositDescription
   // 
   this.txtDepositDescription.Location = new System.Drawing.Point(177, 33);
   this.txtDepositDescription.Name = "txtDepositDescription";
   this.txtDepositDescription.Size = new System.Drawing.Size(578, 21);
   this.txtDepositDescription.TabIndex = 2;
   // 
   // lblPinCode
   // 
   this.lblPinCode.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblPinCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblPinCode.Location = new System.Drawing.Point(330, 9);
   this.lblPinCode.Name = "lblPinCode";
   this.lblPinCode.Size = new System.Drawing.Size(60, 16);
   this.lblPinCode.TabIndex = 60;
   this.lblPinCode.Text = "Memo";
   this.lblPinCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   this.lblPinCode.Click += new System.EventHandler(this.label5_Click);
   // 
   // txtDeposit
   // 
   this.txtDeposit.Location = new System.Drawing.Point(177, 7);
   this.txtDeposit.MaxValue = new decimal(new int[] {
                                                     9999,
                                                     0,
                                                     0,
                                                     0});
   this.txtDeposit.MinValue = new decimal(new int[] {
                                                     9999,
                                                     0,
                                                     0,
                                                     -2147483648});
   this.txtDeposit.Name = "txtDeposit";
   this.txtDeposit.Size = new System.Drawing.Size(90, 21);
   this.txtDeposit.TabIndex = 0;
   // 
   // lblDepositDescription
   // 
   this.lblDepositDescription.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblDepositDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblDepositDescription.Location = new System.Drawing.Point(17, 33);
   this.lblDepositDescription.Name = "lblDepositDescription";
   this.lblDepositDescription.Size = new System.Drawing.Size(154, 20);
   this.lblDepositDescription.TabIndex = 58;
   this.lblDepositDescription.Text = "Description";
   this.lblDepositDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // lblDeposit
   // 
   this.lblDeposit.Font = new System.Drawing.Font("Arial", 8.25F);
   this.lblDeposit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
   this.lblDeposit.Location = new System.Drawing.Point(21, 11);
   this.lblDeposit.Name = "lblDeposit";
   this.lblDeposit.Size = new System.Drawing.Size(150, 17);
   this.lblDeposit.TabIndex = 57;
   this.lblDeposit.Text = "Deposit/Down Payment";
   this.lblDeposit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // txtFreeText
   // 
   this.txtFreeText.Location = new System.Drawing.Point(494, 4);
   this.txtFreeText.MaxLength = 27;
   this.txtFreeText.Name = "txtFreeText";
   this.txtFreeText.Size = new System.Drawing.Size(278, 21);
   this.txtFreeText.TabIndex = 5;
   // 
   // esnMaskValidating
   // 
   this.esnMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.BottomRight;
   this.esnMaskValidating.ContainerControl = this;
   this.esnMaskValidating.MessageLabel = null;
   this.esnMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.BalloonWindow;
   // 
   // simMaskValidating
   // 
   this.simMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.BottomLeft;
   this.simMaskValidating.ContainerControl = this;
   this.simMaskValidating.MessageLabel = null;
   this.simMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.BalloonWindow;
   // 
   // phoneMaskValidating
   // 
   this.phoneMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.BottomRight;
   this.phoneMaskValidating.ContainerControl = this;
   this.phoneMaskValidating.MessageLabel = null;
   this.phoneMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.BalloonWindow;
   // 
   // pinCodeMaskValidating
   // 
   this.pinCodeMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.BottomRight;
   this.pinCodeMaskValidating.ContainerControl = this;
   this.pinCodeMaskValidating.MessageLabel = null;
   this.pinCodeMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.BalloonWindow;
   // 
   // emptyPage
   // 
   this.emptyPage.Dock = System.Windows.Forms.DockStyle.Fill;
   this.emptyPage.Location = new System.Drawing.Point(10, 10);
   this.emptyPage.Name = "emptyPage";
   this.emptyPage.Size = new System.Drawing.Size(730, 290);
   this.emptyPage.TabIndex = 3;
   this.emptyPage.Visible = false;
   // 
   // ActivationScreen
   // 
   this.AcceptButton = null;
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(255)));
   this.ClientSize = new System.Drawing.Size(784, 492);
   this.Controls.Add(this.WirelessBaseForm_Fill_Panel);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.MinimumSize = new System.Drawing.Size(622, 500);
   this.Name = "ActivationScreen";
   this.Text = "Activation Screen";
   this.Load += new System.EventHandler(this.ActivationScreen_Load);
   ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
   this.gbxActivationDetails.ResumeLayout(false);
   this.gbxActivationDetails.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.cbPlanCode)).EndInit();
   this.groupBox1.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.txtServicePlan)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtCarrier)).EndInit();
   this.groupBox2.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.txtPlanDescription)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtIncludedMinutes)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.cmbContractType)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.comboBox_DealerCode)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.cmbContractTerm)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtServicePlanDate)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtMonthlyFee)).EndInit();
   this.gbxMobilPhone.ResumeLayout(false);
   this.gbxMobilPhone.PerformLayout();
   this.gbxESN.ResumeLayout(false);
   this.gbxESN.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtPhoneModel)).EndInit();
   this.gbxSim.ResumeLayout(false);
   this.gbxSim.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtActivationDate)).EndInit();
   this.tabControl.ResumeLayout(false);
   this.tabPagePlans.ResumeLayout(false);
   this.tabPageOptions.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dtActivationPlanOptions)).EndInit();
   this.panelPlanOptionButtons.ResumeLayout(false);
   this.tabBillingAddress.ResumeLayout(false);
   this.tabBillingAddress.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtAddressStreetTwo)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtAddressCity)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtAddressStreetOne)).EndInit();
   this.tabMoreOptions.ResumeLayout(false);
   this.tabMoreOptions.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.edActionStatus)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.edProcessingType)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.grActivationHistory)).EndInit();
   this.groupBoxCancelOfActivation.ResumeLayout(false);
   this.groupBoxCancelOfActivation.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.textEditor_CancelNote)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtCancelDate)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtApplicationID)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtPhoneUser)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dsPlanOptions)).EndInit();
   this.WirelessBaseForm_Fill_Panel.ResumeLayout(false);
   this.WirelessBaseForm_Fill_Panel.PerformLayout();
   this.ultraPanel1.ClientArea.ResumeLayout(false);
   this.ultraPanel1.ResumeLayout(false);
   this.panel1.ResumeLayout(false);
   this.panel1.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.txtPinCode)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtDepositDescription)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtDeposit)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.txtFreeText)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.esnMaskValidating)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.simMaskValidating)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.phoneMaskValidating)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.pinCodeMaskValidating)).EndInit();
   this.ResumeLayout(false);

  }
 }
}

using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
    partial class CarriersForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Clear");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("Clear");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarriersForm));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ContractTypesGrid = new CarrierGridControlBase();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ContractTermsGrid = new CarrierGridControlBase();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CommissionTypesGrid = new CarrierGridControlBase();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.DealerCodesGrid = new CarrierGridControlBase();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.MarketsTree = new CarrierTreeViewControlBase();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPinCodeMaxLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPinCodeMinLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkPinCodeRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhoneMaxLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtPhoneMinLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkPhoneRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkUnavailable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSimFormat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSimMaxLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSimMinLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkSimRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEsnFormat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtEsnMaxLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtEsnMinLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkEsnRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.multipleComboControl2 = new multipleComboControl();
            this.multipleComboControl1 = new multipleComboControl();
            this.ChargebackGrid = new CarrierGridControlBase();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ActNoteRulesGrid = new CarrierGridControlBase();
            this.lbDueDateNote = new Infragistics.Win.Misc.UltraLabel();
            this.tabPage_Accounting = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtCarrierDepositAccount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCarrierIncomeAccount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtQBCarrierName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.CarriersTree = new CarrierTreeViewControlBase();
            this.TabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.CarrierHeadPanel = new System.Windows.Forms.Panel();
            this.lbRefNumber = new Infragistics.Win.Misc.UltraLabel();
            this.edReferenceNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chCarrierStatus = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.edCarrierName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.chActiveFilter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btOK = new Infragistics.Win.Misc.UltraButton();
            this.btCancel = new Infragistics.Win.Misc.UltraButton();
            this.btApply = new Infragistics.Win.Misc.UltraButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.ultraControlContainerEditor1 = new Infragistics.Win.UltraWinEditors.UltraControlContainerEditor(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCodeMaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCodeMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPinCodeRequired)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneMaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPhoneRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnavailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSimFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSimMaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSimMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnMaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEsnRequired)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.tabPage_Accounting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierDepositAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierIncomeAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQBCarrierName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.CarrierHeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edReferenceNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCarrierStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCarrierName)).BeginInit();
            this.BottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chActiveFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraControlContainerEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ContractTypesGrid);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(645, 427);
            // 
            // ContractTypesGrid
            // 
            this.ContractTypesGrid.AllowAdd = true;
            this.ContractTypesGrid.AllowEdit = true;
            this.ContractTypesGrid.ButtonAddNewEnable = true;
            this.ContractTypesGrid.ButtonAddNewVisible = true;
            this.ContractTypesGrid.ButtonDeleteEnable = true;
            this.ContractTypesGrid.ButtonDeleteVisible = true;
            this.ContractTypesGrid.ButtonModifyEnable = true;
            this.ContractTypesGrid.ButtonModifyVisible = true;
            this.ContractTypesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContractTypesGrid.IsAfterCellUpdateEventAllowed = true;
            this.ContractTypesGrid.IsBeforeCellUpdateEventAllowed = true;
            this.ContractTypesGrid.IsInitializeTemplateAddRowEventAllowed = true;
            this.ContractTypesGrid.KeyField = "";
            this.ContractTypesGrid.Location = new System.Drawing.Point(0, 0);
            this.ContractTypesGrid.Name = "ContractTypesGrid";
            this.ContractTypesGrid.Size = new System.Drawing.Size(645, 427);
            this.ContractTypesGrid.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ContractTermsGrid);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(645, 427);
            // 
            // ContractTermsGrid
            // 
            this.ContractTermsGrid.AllowAdd = true;
            this.ContractTermsGrid.AllowEdit = true;
            this.ContractTermsGrid.ButtonAddNewEnable = true;
            this.ContractTermsGrid.ButtonAddNewVisible = true;
            this.ContractTermsGrid.ButtonDeleteEnable = true;
            this.ContractTermsGrid.ButtonDeleteVisible = true;
            this.ContractTermsGrid.ButtonModifyEnable = true;
            this.ContractTermsGrid.ButtonModifyVisible = true;
            this.ContractTermsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContractTermsGrid.IsAfterCellUpdateEventAllowed = true;
            this.ContractTermsGrid.IsBeforeCellUpdateEventAllowed = true;
            this.ContractTermsGrid.IsInitializeTemplateAddRowEventAllowed = true;
            this.ContractTermsGrid.KeyField = "";
            this.ContractTermsGrid.Location = new System.Drawing.Point(0, 0);
            this.ContractTermsGrid.Name = "ContractTermsGrid";
            this.ContractTermsGrid.Size = new System.Drawing.Size(645, 427);
            this.ContractTermsGrid.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.CommissionTypesGrid);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(645, 427);
            // 
            // CommissionTypesGrid
            // 
            this.CommissionTypesGrid.AllowAdd = true;
            this.CommissionTypesGrid.AllowEdit = true;
            this.CommissionTypesGrid.ButtonAddNewEnable = true;
            this.CommissionTypesGrid.ButtonAddNewVisible = true;
            this.CommissionTypesGrid.ButtonDeleteEnable = true;
            this.CommissionTypesGrid.ButtonDeleteVisible = true;
            this.CommissionTypesGrid.ButtonModifyEnable = true;
            this.CommissionTypesGrid.ButtonModifyVisible = true;
            this.CommissionTypesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommissionTypesGrid.IsAfterCellUpdateEventAllowed = true;
            this.CommissionTypesGrid.IsBeforeCellUpdateEventAllowed = true;
            this.CommissionTypesGrid.IsInitializeTemplateAddRowEventAllowed = true;
            this.CommissionTypesGrid.KeyField = "";
            this.CommissionTypesGrid.Location = new System.Drawing.Point(0, 0);
            this.CommissionTypesGrid.Name = "CommissionTypesGrid";
            this.CommissionTypesGrid.Size = new System.Drawing.Size(645, 427);
            this.CommissionTypesGrid.TabIndex = 0;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.DealerCodesGrid);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(645, 427);
            // 
            // DealerCodesGrid
            // 
            this.DealerCodesGrid.AllowAdd = true;
            this.DealerCodesGrid.AllowEdit = true;
            this.DealerCodesGrid.ButtonAddNewEnable = true;
            this.DealerCodesGrid.ButtonAddNewVisible = true;
            this.DealerCodesGrid.ButtonDeleteEnable = true;
            this.DealerCodesGrid.ButtonDeleteVisible = true;
            this.DealerCodesGrid.ButtonModifyEnable = true;
            this.DealerCodesGrid.ButtonModifyVisible = true;
            this.DealerCodesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DealerCodesGrid.IsAfterCellUpdateEventAllowed = true;
            this.DealerCodesGrid.IsBeforeCellUpdateEventAllowed = true;
            this.DealerCodesGrid.IsInitializeTemplateAddRowEventAllowed = true;
            this.DealerCodesGrid.KeyField = "";
            this.DealerCodesGrid.Location = new System.Drawing.Point(0, 0);
            this.DealerCodesGrid.Name = "DealerCodesGrid";
            this.DealerCodesGrid.Size = new System.Drawing.Size(645, 427);
            this.DealerCodesGrid.TabIndex = 0;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.MarketsTree);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(645, 427);
            // 
            // MarketsTree
            // 
            this.MarketsTree.AllowDragDrop = false;
            this.MarketsTree.ButtonAddNewEnable = true;
            this.MarketsTree.ButtonAddNewVisible = true;
            this.MarketsTree.ButtonCutEnable = true;
            this.MarketsTree.ButtonCutVisible = true;
            this.MarketsTree.ButtonDeleteEnable = true;
            this.MarketsTree.ButtonDeleteVisible = true;
            this.MarketsTree.ButtonModifyEnable = true;
            this.MarketsTree.ButtonModifyVisible = true;
            this.MarketsTree.ButtonPasteEnable = true;
            this.MarketsTree.ButtonPasteVisible = true;
            this.MarketsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MarketsTree.Location = new System.Drawing.Point(0, 0);
            this.MarketsTree.Name = "MarketsTree";
            this.MarketsTree.Size = new System.Drawing.Size(645, 427);
            this.MarketsTree.TabIndex = 0;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl6.Controls.Add(this.panel1);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl6.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(645, 427);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox4.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox4.Controls.Add(this.txtPinCodeMaxLength);
            this.ultraGroupBox4.Controls.Add(this.txtPinCodeMinLength);
            this.ultraGroupBox4.Controls.Add(this.chkPinCodeRequired);
            this.ultraGroupBox4.Location = new System.Drawing.Point(3, 293);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(581, 56);
            this.ultraGroupBox4.TabIndex = 4;
            this.ultraGroupBox4.Text = "Memo";
            // 
            // ultraLabel18
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel18.Appearance = appearance1;
            this.ultraLabel18.Location = new System.Drawing.Point(382, 23);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel18.TabIndex = 5;
            this.ultraLabel18.Text = "Max Length";
            // 
            // ultraLabel19
            // 
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel19.Appearance = appearance2;
            this.ultraLabel19.Location = new System.Drawing.Point(166, 23);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel19.TabIndex = 4;
            this.ultraLabel19.Text = "Min Length";
            // 
            // txtPinCodeMaxLength
            // 
            this.txtPinCodeMaxLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtPinCodeMaxLength.Location = new System.Drawing.Point(479, 20);
            this.txtPinCodeMaxLength.Name = "txtPinCodeMaxLength";
            this.txtPinCodeMaxLength.Nullable = true;
            this.txtPinCodeMaxLength.Size = new System.Drawing.Size(100, 21);
            this.txtPinCodeMaxLength.TabIndex = 2;
            this.txtPinCodeMaxLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // txtPinCodeMinLength
            // 
            this.txtPinCodeMinLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtPinCodeMinLength.Location = new System.Drawing.Point(272, 20);
            this.txtPinCodeMinLength.Name = "txtPinCodeMinLength";
            this.txtPinCodeMinLength.Nullable = true;
            this.txtPinCodeMinLength.Size = new System.Drawing.Size(100, 21);
            this.txtPinCodeMinLength.TabIndex = 1;
            this.txtPinCodeMinLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // chkPinCodeRequired
            // 
            this.chkPinCodeRequired.Location = new System.Drawing.Point(10, 23);
            this.chkPinCodeRequired.Name = "chkPinCodeRequired";
            this.chkPinCodeRequired.Size = new System.Drawing.Size(131, 14);
            this.chkPinCodeRequired.TabIndex = 0;
            this.chkPinCodeRequired.Text = "Required field";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.ultraLabel14);
            this.panel1.Controls.Add(this.ultraLabel13);
            this.panel1.Controls.Add(this.ultraLabel12);
            this.panel1.Controls.Add(this.ultraLabel9);
            this.panel1.Location = new System.Drawing.Point(3, 355);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 68);
            this.panel1.TabIndex = 3;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(148, 44);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(419, 23);
            this.ultraLabel14.TabIndex = 3;
            this.ultraLabel14.Text = "Mask can contains only digit, alphabetical and \'.\', \'-\', \'_\' symbols";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(148, 23);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(419, 23);
            this.ultraLabel13.TabIndex = 2;
            this.ultraLabel13.Text = "Symbol \'#\' defines only digit ";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(148, 4);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(419, 23);
            this.ultraLabel12.TabIndex = 1;
            this.ultraLabel12.Text = "Symbol \'?\' defines the character or digit ";
            this.ultraLabel12.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(10, 3);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(131, 23);
            this.ultraLabel9.TabIndex = 0;
            this.ultraLabel9.Text = "Legend for the Mask:";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox3.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox3.Controls.Add(this.txtPhoneMaxLength);
            this.ultraGroupBox3.Controls.Add(this.txtPhoneMinLength);
            this.ultraGroupBox3.Controls.Add(this.chkPhoneRequired);
            this.ultraGroupBox3.Location = new System.Drawing.Point(3, 227);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(581, 60);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.Text = "Mobile Phone";
            // 
            // ultraLabel10
            // 
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance6;
            this.ultraLabel10.Location = new System.Drawing.Point(382, 23);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel10.TabIndex = 5;
            this.ultraLabel10.Text = "Max Length";
            // 
            // ultraLabel11
            // 
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance7;
            this.ultraLabel11.Location = new System.Drawing.Point(166, 23);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel11.TabIndex = 4;
            this.ultraLabel11.Text = "Min Length";
            // 
            // txtPhoneMaxLength
            // 
            this.txtPhoneMaxLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtPhoneMaxLength.Location = new System.Drawing.Point(479, 20);
            this.txtPhoneMaxLength.Name = "txtPhoneMaxLength";
            this.txtPhoneMaxLength.Nullable = true;
            this.txtPhoneMaxLength.Size = new System.Drawing.Size(100, 21);
            this.txtPhoneMaxLength.TabIndex = 2;
            this.txtPhoneMaxLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // txtPhoneMinLength
            // 
            this.txtPhoneMinLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtPhoneMinLength.Location = new System.Drawing.Point(272, 20);
            this.txtPhoneMinLength.Name = "txtPhoneMinLength";
            this.txtPhoneMinLength.Nullable = true;
            this.txtPhoneMinLength.Size = new System.Drawing.Size(100, 21);
            this.txtPhoneMinLength.TabIndex = 1;
            this.txtPhoneMinLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // chkPhoneRequired
            // 
            this.chkPhoneRequired.Location = new System.Drawing.Point(10, 23);
            this.chkPhoneRequired.Name = "chkPhoneRequired";
            this.chkPhoneRequired.Size = new System.Drawing.Size(131, 14);
            this.chkPhoneRequired.TabIndex = 0;
            this.chkPhoneRequired.Text = "Required field";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox2.Controls.Add(this.chkUnavailable);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.txtSimFormat);
            this.ultraGroupBox2.Controls.Add(this.txtSimMaxLength);
            this.ultraGroupBox2.Controls.Add(this.txtSimMinLength);
            this.ultraGroupBox2.Controls.Add(this.chkSimRequired);
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 104);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(581, 117);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "SIM Card";
            // 
            // chkUnavailable
            // 
            this.chkUnavailable.Location = new System.Drawing.Point(10, 89);
            this.chkUnavailable.Name = "chkUnavailable";
            this.chkUnavailable.Size = new System.Drawing.Size(120, 20);
            this.chkUnavailable.TabIndex = 7;
            this.chkUnavailable.Text = "Not Available";
            this.chkUnavailable.AfterCheckStateChanged += new Infragistics.Win.CheckEditor.AfterCheckStateChangedHandler(this.chkUnavailable_AfterCheckStateChanged);
            // 
            // ultraLabel6
            // 
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance9;
            this.ultraLabel6.Location = new System.Drawing.Point(10, 60);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(180, 14);
            this.ultraLabel6.TabIndex = 6;
            this.ultraLabel6.Text = "Validation Custom Mask";
            // 
            // ultraLabel7
            // 
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance10;
            this.ultraLabel7.Location = new System.Drawing.Point(382, 23);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel7.TabIndex = 5;
            this.ultraLabel7.Text = "Max Length";
            // 
            // ultraLabel8
            // 
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance11;
            this.ultraLabel8.Location = new System.Drawing.Point(166, 23);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel8.TabIndex = 4;
            this.ultraLabel8.Text = "Min Length";
            // 
            // txtSimFormat
            // 
            this.txtSimFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSimFormat.Location = new System.Drawing.Point(194, 57);
            this.txtSimFormat.Name = "txtSimFormat";
            this.txtSimFormat.Size = new System.Drawing.Size(375, 21);
            this.txtSimFormat.TabIndex = 3;
            // 
            // txtSimMaxLength
            // 
            this.txtSimMaxLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtSimMaxLength.Location = new System.Drawing.Point(479, 20);
            this.txtSimMaxLength.Name = "txtSimMaxLength";
            this.txtSimMaxLength.Nullable = true;
            this.txtSimMaxLength.Size = new System.Drawing.Size(100, 21);
            this.txtSimMaxLength.TabIndex = 2;
            this.txtSimMaxLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // txtSimMinLength
            // 
            this.txtSimMinLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtSimMinLength.Location = new System.Drawing.Point(272, 20);
            this.txtSimMinLength.Name = "txtSimMinLength";
            this.txtSimMinLength.Nullable = true;
            this.txtSimMinLength.Size = new System.Drawing.Size(100, 21);
            this.txtSimMinLength.TabIndex = 1;
            this.txtSimMinLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // chkSimRequired
            // 
            this.chkSimRequired.Location = new System.Drawing.Point(10, 23);
            this.chkSimRequired.Name = "chkSimRequired";
            this.chkSimRequired.Size = new System.Drawing.Size(131, 14);
            this.chkSimRequired.TabIndex = 0;
            this.chkSimRequired.Text = "Required field";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.txtEsnFormat);
            this.ultraGroupBox1.Controls.Add(this.txtEsnMaxLength);
            this.ultraGroupBox1.Controls.Add(this.txtEsnMinLength);
            this.ultraGroupBox1.Controls.Add(this.chkEsnRequired);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(581, 95);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Phone Serial#";
            // 
            // ultraLabel5
            // 
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance12;
            this.ultraLabel5.Location = new System.Drawing.Point(10, 61);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(178, 14);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Validation Custom Mask";
            // 
            // ultraLabel4
            // 
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance13;
            this.ultraLabel4.Location = new System.Drawing.Point(382, 24);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Max Length";
            // 
            // ultraLabel3
            // 
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance14;
            this.ultraLabel3.Location = new System.Drawing.Point(166, 24);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Min Length";
            // 
            // txtEsnFormat
            // 
            this.txtEsnFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEsnFormat.Location = new System.Drawing.Point(194, 57);
            this.txtEsnFormat.Name = "txtEsnFormat";
            this.txtEsnFormat.Size = new System.Drawing.Size(375, 21);
            this.txtEsnFormat.TabIndex = 3;
            // 
            // txtEsnMaxLength
            // 
            this.txtEsnMaxLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtEsnMaxLength.Location = new System.Drawing.Point(479, 20);
            this.txtEsnMaxLength.Name = "txtEsnMaxLength";
            this.txtEsnMaxLength.Nullable = true;
            this.txtEsnMaxLength.Size = new System.Drawing.Size(100, 21);
            this.txtEsnMaxLength.TabIndex = 2;
            this.txtEsnMaxLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // txtEsnMinLength
            // 
            this.txtEsnMinLength.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.SpinEditorButton());
            this.txtEsnMinLength.Location = new System.Drawing.Point(272, 20);
            this.txtEsnMinLength.Name = "txtEsnMinLength";
            this.txtEsnMinLength.Nullable = true;
            this.txtEsnMinLength.Size = new System.Drawing.Size(100, 21);
            this.txtEsnMinLength.TabIndex = 1;
            this.txtEsnMinLength.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.DataValidationSpinButtonClick);
            // 
            // chkEsnRequired
            // 
            this.chkEsnRequired.Location = new System.Drawing.Point(10, 24);
            this.chkEsnRequired.Name = "chkEsnRequired";
            this.chkEsnRequired.Size = new System.Drawing.Size(131, 14);
            this.chkEsnRequired.TabIndex = 0;
            this.chkEsnRequired.Text = "Required field";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.multipleComboControl2);
            this.ultraTabPageControl8.Controls.Add(this.multipleComboControl1);
            this.ultraTabPageControl8.Controls.Add(this.ChargebackGrid);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(645, 427);
            // 
            // multipleComboControl2
            // 
            this.multipleComboControl2.AllButtonEnable = true;
            this.multipleComboControl2.AllButtonVisible = false;
            this.multipleComboControl2.ArrangeWidth = true;
            this.multipleComboControl2.Caption = "";
            this.multipleComboControl2.DataMember = "";
            this.multipleComboControl2.DataSource = null;
            this.multipleComboControl2.EnabledSelectAllButton = true;
            this.multipleComboControl2.Location = new System.Drawing.Point(214, 164);
            this.multipleComboControl2.MaxCheckedItems = 0;
            this.multipleComboControl2.Name = "multipleComboControl2";
            this.multipleComboControl2.SelectedRecords = "";
            this.multipleComboControl2.ShowToolTip = false;
            this.multipleComboControl2.Size = new System.Drawing.Size(216, 34);
            this.multipleComboControl2.TabIndex = 5;
            this.multipleComboControl2.Visible = false;
            // 
            // multipleComboControl1
            // 
            this.multipleComboControl1.AllButtonEnable = true;
            this.multipleComboControl1.AllButtonVisible = false;
            this.multipleComboControl1.ArrangeWidth = true;
            this.multipleComboControl1.Caption = "";
            this.multipleComboControl1.DataMember = "";
            this.multipleComboControl1.DataSource = null;
            this.multipleComboControl1.EnabledSelectAllButton = true;
            this.multipleComboControl1.Location = new System.Drawing.Point(388, 208);
            this.multipleComboControl1.MaxCheckedItems = 0;
            this.multipleComboControl1.Name = "multipleComboControl1";
            this.multipleComboControl1.SelectedRecords = "";
            this.multipleComboControl1.ShowToolTip = false;
            this.multipleComboControl1.Size = new System.Drawing.Size(216, 34);
            this.multipleComboControl1.TabIndex = 4;
            this.multipleComboControl1.Visible = false;
            // 
            // ChargebackGrid
            // 
            this.ChargebackGrid.AllowAdd = true;
            this.ChargebackGrid.AllowEdit = true;
            this.ChargebackGrid.ButtonAddNewEnable = true;
            this.ChargebackGrid.ButtonAddNewVisible = true;
            this.ChargebackGrid.ButtonDeleteEnable = true;
            this.ChargebackGrid.ButtonDeleteVisible = true;
            this.ChargebackGrid.ButtonModifyEnable = true;
            this.ChargebackGrid.ButtonModifyVisible = true;
            this.ChargebackGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChargebackGrid.IsAfterCellUpdateEventAllowed = true;
            this.ChargebackGrid.IsBeforeCellUpdateEventAllowed = true;
            this.ChargebackGrid.IsInitializeTemplateAddRowEventAllowed = true;
            this.ChargebackGrid.KeyField = "";
            this.ChargebackGrid.Location = new System.Drawing.Point(0, 0);
            this.ChargebackGrid.Name = "ChargebackGrid";
            this.ChargebackGrid.Size = new System.Drawing.Size(645, 427);
            this.ChargebackGrid.TabIndex = 1;
            this.ChargebackGrid.BindingContextChanged += new System.EventHandler(this.ChargebackGrid_BindingContextChanged);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.ActNoteRulesGrid);
            this.ultraTabPageControl7.Controls.Add(this.lbDueDateNote);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(645, 427);
            // 
            // ActNoteRulesGrid
            // 
            this.ActNoteRulesGrid.AllowAdd = true;
            this.ActNoteRulesGrid.AllowEdit = true;
            this.ActNoteRulesGrid.ButtonAddNewEnable = true;
            this.ActNoteRulesGrid.ButtonAddNewVisible = true;
            this.ActNoteRulesGrid.ButtonDeleteEnable = true;
            this.ActNoteRulesGrid.ButtonDeleteVisible = true;
            this.ActNoteRulesGrid.ButtonModifyEnable = true;
            this.ActNoteRulesGrid.ButtonModifyVisible = true;
            this.ActNoteRulesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActNoteRulesGrid.IsAfterCellUpdateEventAllowed = true;
            this.ActNoteRulesGrid.IsBeforeCellUpdateEventAllowed = true;
            this.ActNoteRulesGrid.IsInitializeTemplateAddRowEventAllowed = true;
            this.ActNoteRulesGrid.KeyField = "";
            this.ActNoteRulesGrid.Location = new System.Drawing.Point(0, 0);
            this.ActNoteRulesGrid.Name = "ActNoteRulesGrid";
            this.ActNoteRulesGrid.Size = new System.Drawing.Size(645, 393);
            this.ActNoteRulesGrid.TabIndex = 1;
            this.ActNoteRulesGrid.Load += new System.EventHandler(this.ActNoteRulesGrid_Load);
            // 
            // lbDueDateNote
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbDueDateNote.Appearance = appearance15;
            this.lbDueDateNote.BackColorInternal = System.Drawing.SystemColors.Info;
            this.lbDueDateNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbDueDateNote.Location = new System.Drawing.Point(0, 393);
            this.lbDueDateNote.Name = "lbDueDateNote";
            this.lbDueDateNote.Size = new System.Drawing.Size(645, 34);
            this.lbDueDateNote.TabIndex = 2;
            this.lbDueDateNote.Text = "* Due Date of a note will be set to the entry date of activation plus the number" +
                " of days specified in this field";
            // 
            // tabPage_Accounting
            // 
            this.tabPage_Accounting.Controls.Add(this.txtCarrierDepositAccount);
            this.tabPage_Accounting.Controls.Add(this.txtCarrierIncomeAccount);
            this.tabPage_Accounting.Controls.Add(this.txtQBCarrierName);
            this.tabPage_Accounting.Controls.Add(this.ultraLabel16);
            this.tabPage_Accounting.Controls.Add(this.ultraLabel15);
            this.tabPage_Accounting.Controls.Add(this.ultraLabel2);
            this.tabPage_Accounting.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_Accounting.Name = "tabPage_Accounting";
            this.tabPage_Accounting.Size = new System.Drawing.Size(645, 427);
            // 
            // txtCarrierDepositAccount
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.txtCarrierDepositAccount.Appearance = appearance18;
            this.txtCarrierDepositAccount.BackColor = System.Drawing.Color.White;
            editorButton1.Key = "Select";
            editorButton1.Text = "...";
            editorButton2.Key = "Clear";
            editorButton2.Text = "X";
            this.txtCarrierDepositAccount.ButtonsRight.Add(editorButton1);
            this.txtCarrierDepositAccount.ButtonsRight.Add(editorButton2);
            this.txtCarrierDepositAccount.Location = new System.Drawing.Point(261, 59);
            this.txtCarrierDepositAccount.Name = "txtCarrierDepositAccount";
            this.txtCarrierDepositAccount.ReadOnly = true;
            this.txtCarrierDepositAccount.Size = new System.Drawing.Size(270, 21);
            this.txtCarrierDepositAccount.TabIndex = 5;
            this.txtCarrierDepositAccount.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCarrierDepositAccount_EditorButtonClick);
            this.txtCarrierDepositAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCarrierDepositAccount_KeyDown);
            // 
            // txtCarrierIncomeAccount
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.txtCarrierIncomeAccount.Appearance = appearance21;
            this.txtCarrierIncomeAccount.BackColor = System.Drawing.Color.White;
            editorButton3.Key = "Select";
            editorButton3.Text = "...";
            editorButton4.Key = "Clear";
            editorButton4.Text = "X";
            this.txtCarrierIncomeAccount.ButtonsRight.Add(editorButton3);
            this.txtCarrierIncomeAccount.ButtonsRight.Add(editorButton4);
            this.txtCarrierIncomeAccount.Location = new System.Drawing.Point(261, 35);
            this.txtCarrierIncomeAccount.Name = "txtCarrierIncomeAccount";
            this.txtCarrierIncomeAccount.ReadOnly = true;
            this.txtCarrierIncomeAccount.Size = new System.Drawing.Size(270, 21);
            this.txtCarrierIncomeAccount.TabIndex = 4;
            this.txtCarrierIncomeAccount.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCarrierIncomeAccount_EditorButtonClick);
            this.txtCarrierIncomeAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCarrierIncomeAccount_KeyDown);
            // 
            // txtQBCarrierName
            // 
            this.txtQBCarrierName.Location = new System.Drawing.Point(261, 11);
            this.txtQBCarrierName.Name = "txtQBCarrierName";
            this.txtQBCarrierName.Size = new System.Drawing.Size(270, 21);
            this.txtQBCarrierName.TabIndex = 3;
            // 
            // ultraLabel16
            // 
            appearance22.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance22;
            this.ultraLabel16.Location = new System.Drawing.Point(3, 62);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(252, 14);
            this.ultraLabel16.TabIndex = 2;
            this.ultraLabel16.Text = "Carrier Deposit Account";
            // 
            // ultraLabel15
            // 
            appearance23.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance23;
            this.ultraLabel15.Location = new System.Drawing.Point(3, 38);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(252, 14);
            this.ultraLabel15.TabIndex = 1;
            this.ultraLabel15.Text = "Carrier Commission Income Account";
            // 
            // ultraLabel2
            // 
            appearance24.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance24;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 14);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(252, 14);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "QuickBook Carrier Name";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.CarriersTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TabControl);
            this.splitContainer1.Panel2.Controls.Add(this.CarrierHeadPanel);
            this.splitContainer1.Size = new System.Drawing.Size(975, 524);
            this.splitContainer1.SplitterDistance = 322;
            this.splitContainer1.TabIndex = 0;
            // 
            // CarriersTree
            // 
            this.CarriersTree.AllowDragDrop = false;
            this.CarriersTree.ButtonAddNewEnable = true;
            this.CarriersTree.ButtonAddNewVisible = true;
            this.CarriersTree.ButtonCutEnable = true;
            this.CarriersTree.ButtonCutVisible = true;
            this.CarriersTree.ButtonDeleteEnable = true;
            this.CarriersTree.ButtonDeleteVisible = true;
            this.CarriersTree.ButtonModifyEnable = true;
            this.CarriersTree.ButtonModifyVisible = true;
            this.CarriersTree.ButtonPasteEnable = true;
            this.CarriersTree.ButtonPasteVisible = true;
            this.CarriersTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CarriersTree.Location = new System.Drawing.Point(0, 0);
            this.CarriersTree.Name = "CarriersTree";
            this.CarriersTree.Size = new System.Drawing.Size(322, 524);
            this.CarriersTree.TabIndex = 0;
            this.CarriersTree.Load += new System.EventHandler(this.CarriersTree_Load);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControl.Controls.Add(this.ultraTabPageControl1);
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl6);
            this.TabControl.Controls.Add(this.ultraTabPageControl7);
            this.TabControl.Controls.Add(this.tabPage_Accounting);
            this.TabControl.Controls.Add(this.ultraTabPageControl8);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 74);
            this.TabControl.Name = "TabControl";
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabControl.Size = new System.Drawing.Size(649, 450);
            this.TabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage;
            this.TabControl.TabIndex = 1;
            ultraTab1.Key = "ContractTypes";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Contract Types";
            ultraTab2.Key = "ContractTerms";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Contract Terms";
            ultraTab3.Key = "CommisionTypes";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Commission Types";
            ultraTab4.Key = "Markets";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "Markets";
            ultraTab5.Key = "DataValidation";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Data Validation";
            ultraTab6.Key = "ChargebackRules";
            ultraTab6.TabPage = this.ultraTabPageControl8;
            ultraTab6.Text = "Chargeback Rules";
            ultraTab6.Visible = false;
            ultraTab7.Key = "ActNoteRules";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Act. Note Rules";
            ultraTab8.Key = "Accounting";
            ultraTab8.TabPage = this.tabPage_Accounting;
            ultraTab8.Text = "Accounting";
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(645, 427);
            // 
            // CarrierHeadPanel
            // 
            this.CarrierHeadPanel.Controls.Add(this.lbRefNumber);
            this.CarrierHeadPanel.Controls.Add(this.edReferenceNum);
            this.CarrierHeadPanel.Controls.Add(this.chCarrierStatus);
            this.CarrierHeadPanel.Controls.Add(this.edCarrierName);
            this.CarrierHeadPanel.Controls.Add(this.ultraLabel1);
            this.CarrierHeadPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CarrierHeadPanel.Location = new System.Drawing.Point(0, 0);
            this.CarrierHeadPanel.Name = "CarrierHeadPanel";
            this.CarrierHeadPanel.Size = new System.Drawing.Size(649, 74);
            this.CarrierHeadPanel.TabIndex = 0;
            this.CarrierHeadPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.CarrierHeadPanel_Paint);
            this.CarrierHeadPanel.DoubleClick += new System.EventHandler(this.CarrierHeadPanel_DoubleClick);
            // 
            // lbRefNumber
            // 
            this.lbRefNumber.Location = new System.Drawing.Point(674, 42);
            this.lbRefNumber.Name = "lbRefNumber";
            this.lbRefNumber.Size = new System.Drawing.Size(69, 16);
            this.lbRefNumber.TabIndex = 4;
            this.lbRefNumber.Text = "Reference #";
            // 
            // edReferenceNum
            // 
            this.edReferenceNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edReferenceNum.Location = new System.Drawing.Point(765, 39);
            this.edReferenceNum.Name = "edReferenceNum";
            this.edReferenceNum.Size = new System.Drawing.Size(24, 21);
            this.edReferenceNum.TabIndex = 3;
            this.edReferenceNum.TextChanged += new System.EventHandler(this.edCarrierName_TextChanged);
            // 
            // chCarrierStatus
            // 
            this.chCarrierStatus.Location = new System.Drawing.Point(15, 41);
            this.chCarrierStatus.Name = "chCarrierStatus";
            this.chCarrierStatus.Size = new System.Drawing.Size(56, 20);
            this.chCarrierStatus.TabIndex = 2;
            this.chCarrierStatus.Text = "Active";
            this.chCarrierStatus.CheckedChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedChanged);
            // 
            // edCarrierName
            // 
            this.edCarrierName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edCarrierName.Location = new System.Drawing.Point(145, 12);
            this.edCarrierName.Name = "edCarrierName";
            this.edCarrierName.Size = new System.Drawing.Size(482, 21);
            this.edCarrierName.TabIndex = 1;
            this.edCarrierName.TextChanged += new System.EventHandler(this.edCarrierName_TextChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(15, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(133, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Carrier Name";
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.chActiveFilter);
            this.BottomPanel.Controls.Add(this.btOK);
            this.BottomPanel.Controls.Add(this.btCancel);
            this.BottomPanel.Controls.Add(this.btApply);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 524);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(975, 36);
            this.BottomPanel.TabIndex = 1;
            // 
            // chActiveFilter
            // 
            this.chActiveFilter.Checked = true;
            this.chActiveFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chActiveFilter.Location = new System.Drawing.Point(3, 3);
            this.chActiveFilter.Name = "chActiveFilter";
            this.chActiveFilter.Size = new System.Drawing.Size(353, 20);
            this.chActiveFilter.TabIndex = 3;
            this.chActiveFilter.Text = "Show Active Carriers only";
            this.chActiveFilter.AfterCheckStateChanged += new Infragistics.Win.CheckEditor.AfterCheckStateChangedHandler(this.chActiveFilter_AfterCheckStateChanged);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(633, 6);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(142, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "Save && Close";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(879, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(93, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btApply.Location = new System.Drawing.Point(780, 6);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(93, 23);
            this.btApply.TabIndex = 0;
            this.btApply.Text = "Save";
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Wireless.ico");
            this.imageList1.Images.SetKeyName(1, "Market.ico");
            this.imageList1.Images.SetKeyName(2, "Region.ico");
            this.imageList1.Images.SetKeyName(3, "Store.ico");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "mobilePhone16.gif");
            this.imageList2.Images.SetKeyName(1, "clear16.gif");
            // 
            // ultraControlContainerEditor1
            // 
            this.ultraControlContainerEditor1.ContainingControl = this;
            this.ultraControlContainerEditor1.Name = "ultraControlContainerEditor1";
            // 
            // CarriersForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 560);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.BottomPanel);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "CarriersForm";
            this.Text = "Carriers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CarriersForm_FormClosing);
            this.Controls.SetChildIndex(this.BottomPanel, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCodeMaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCodeMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPinCodeRequired)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneMaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPhoneRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnavailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSimFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSimMaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSimMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnMaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEsnRequired)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.tabPage_Accounting.ResumeLayout(false);
            this.tabPage_Accounting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierDepositAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrierIncomeAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQBCarrierName)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.CarrierHeadPanel.ResumeLayout(false);
            this.CarrierHeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edReferenceNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCarrierStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCarrierName)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chActiveFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraControlContainerEditor1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning disable 1591

namespace ValnoLia.Documents.UI.Components.Document.Invoicing
{
	partial class InvoicingViewer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl mainToolbarControl;
		private ValnoLia.Documents.UI.Components.Document.Control.SectionLabelControl sectionLabelControl;
		private ValnoLia.Documents.UI.Components.Document.Control.TotalLabelControl totalLabelControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlMain;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlGeneral;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlDetails;
		private System.Windows.Forms.Panel panelGeneralHeader;
		private ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl detailsGridControl;
		private Infragistics.Win.Misc.UltraGroupBox groupBoxGeneral;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlTitle;
		private Infragistics.Win.Misc.UltraLabel labelTitle;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlNotes;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxReceiver;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlSenderAddress;
		private Infragistics.Win.Misc.UltraGroupBox groupBoxShipping;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlShipTrackNum;
		private Infragistics.Win.Misc.UltraLabel labelShippingTrackNum;
		private ValnoLia.Documents.UI.Controls.EditorControl controlFOB;
		private Infragistics.Win.Misc.UltraLabel labelFOBPoint;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlFreight;
		private Infragistics.Win.Misc.UltraLabel labelFreight;
		private ValnoLia.Documents.UI.Controls.DictionaryComboControl dictionaryComboControlShipVia;
		private Infragistics.Win.Misc.UltraLabel labelShipVia;
		private Infragistics.Win.Misc.UltraGroupBox groupBoxMemo;
		private ValnoLia.Documents.UI.Controls.EditorControl editorControlMemo;
		private ValnoLia.Documents.UI.Controls.DocNumberEditor editorControlDocNum;
		private ValnoLia.Documents.UI.Controls.DateTimeControl dateTimeControlDocDate;
		private Infragistics.Win.Misc.UltraLabel labelDate;
		private ValnoLia.Documents.UI.Controls.DictionaryComboControlEx dictionaryComboControlSender;
		private Infragistics.Win.Misc.UltraLabel labelVendor;
		private ValnoLia.Documents.UI.Controls.CurrencyControl currencyControlShippingCost;
		private Infragistics.Win.Misc.UltraLabel labelShipCost;
		private Infragistics.Win.Misc.UltraGroupBox groupBoxNotes;
		private ValnoLia.Documents.UI.Controls.DocNumStaticControl docNumStaticControl;
		private ValnoLia.Documents.UI.Controls.EditorControl controlRefNum;
		private Infragistics.Win.Misc.UltraLabel labelRefNo;
		private ValnoLia.Documents.UI.Controls.DateTimeControl dateTimeControl1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor teCustomer;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraGroupBox gbBillToAddress;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceBillToAddress;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxSender;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceShipToAddress;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor editorControlBillToAddress;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor editorControlShipToAddress;
		private Infragistics.Win.Misc.UltraLabel lblCustomerAdd;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControlGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblCustomerAdd = new Infragistics.Win.Misc.UltraLabel();
            this.detailsGridControl = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl();
            this.panelGeneralHeader = new System.Windows.Forms.Panel();
            this.gbBillToAddress = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlBillToAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceBillToAddress = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBoxSender = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlShipToAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceShipToAddress = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.teCustomer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dateTimeControl1 = new ValnoLia.Documents.UI.Controls.DateTimeControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.controlRefNum = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelRefNo = new Infragistics.Win.Misc.UltraLabel();
            this.docNumStaticControl = new ValnoLia.Documents.UI.Controls.DocNumStaticControl();
            this.labelVendor = new Infragistics.Win.Misc.UltraLabel();
            this.currencyControlShippingCost = new ValnoLia.Documents.UI.Controls.CurrencyControl();
            this.labelShipCost = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlSender = new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx();
            this.dateTimeControlDocDate = new ValnoLia.Documents.UI.Controls.DateTimeControl();
            this.labelDate = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlDocNum = new ValnoLia.Documents.UI.Controls.DocNumberEditor();
            this.ultraTabPageControlDetails = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxNotes = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlNotes = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.groupBoxGeneral = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlTitle = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxReceiver = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlSenderAddress = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.groupBoxShipping = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlShipTrackNum = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelShippingTrackNum = new Infragistics.Win.Misc.UltraLabel();
            this.controlFOB = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelFOBPoint = new Infragistics.Win.Misc.UltraLabel();
            this.editorControlFreight = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.labelFreight = new Infragistics.Win.Misc.UltraLabel();
            this.dictionaryComboControlShipVia = new ValnoLia.Documents.UI.Controls.DictionaryComboControl();
            this.labelShipVia = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxMemo = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorControlMemo = new ValnoLia.Documents.UI.Controls.EditorControl();
            this.mainToolbarControl = new ValnoLia.Documents.UI.Components.Document.Control.MainToolbarControl();
            this.sectionLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.SectionLabelControl();
            this.totalLabelControl = new ValnoLia.Documents.UI.Components.Document.Control.TotalLabelControl();
            this.tabControlMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControlGeneral.SuspendLayout();
            this.panelGeneralHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBillToAddress)).BeginInit();
            this.gbBillToAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlBillToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceBillToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSender)).BeginInit();
            this.ultraGroupBoxSender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlShipToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceShipToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer)).BeginInit();
            this.ultraTabPageControlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNotes)).BeginInit();
            this.groupBoxNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGeneral)).BeginInit();
            this.groupBoxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxReceiver)).BeginInit();
            this.ultraGroupBoxReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxShipping)).BeginInit();
            this.groupBoxShipping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxMemo)).BeginInit();
            this.groupBoxMemo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControlGeneral
            // 
            this.ultraTabPageControlGeneral.Controls.Add(this.lblCustomerAdd);
            this.ultraTabPageControlGeneral.Controls.Add(this.detailsGridControl);
            this.ultraTabPageControlGeneral.Controls.Add(this.panelGeneralHeader);
            this.ultraTabPageControlGeneral.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControlGeneral.Name = "ultraTabPageControlGeneral";
            this.ultraTabPageControlGeneral.Size = new System.Drawing.Size(946, 394);
            // 
            // lblCustomerAdd
            // 
            this.lblCustomerAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCustomerAdd.Location = new System.Drawing.Point(24, 183);
            this.lblCustomerAdd.Name = "lblCustomerAdd";
            this.lblCustomerAdd.Size = new System.Drawing.Size(396, 18);
            this.lblCustomerAdd.TabIndex = 2;
            this.lblCustomerAdd.Text = "Select Customer Or Parent Documents To Enable Products Grid";
            this.lblCustomerAdd.Visible = false;
            // 
            // detailsGridControl
            // 
            this.detailsGridControl.BindingMember = "Details";
            this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.InvoicingGrid," +
    "ValnoLia.Documents.UI";
            this.detailsGridControl.Location = new System.Drawing.Point(0, 124);
            this.detailsGridControl.Name = "detailsGridControl";
            this.detailsGridControl.Size = new System.Drawing.Size(946, 270);
            this.detailsGridControl.TabIndex = 1;
            this.detailsGridControl.Value = null;
            // 
            // panelGeneralHeader
            // 
            this.panelGeneralHeader.Controls.Add(this.gbBillToAddress);
            this.panelGeneralHeader.Controls.Add(this.ultraGroupBoxSender);
            this.panelGeneralHeader.Controls.Add(this.ultraLabel2);
            this.panelGeneralHeader.Controls.Add(this.teCustomer);
            this.panelGeneralHeader.Controls.Add(this.dateTimeControl1);
            this.panelGeneralHeader.Controls.Add(this.ultraLabel1);
            this.panelGeneralHeader.Controls.Add(this.controlRefNum);
            this.panelGeneralHeader.Controls.Add(this.labelRefNo);
            this.panelGeneralHeader.Controls.Add(this.docNumStaticControl);
            this.panelGeneralHeader.Controls.Add(this.labelVendor);
            this.panelGeneralHeader.Controls.Add(this.currencyControlShippingCost);
            this.panelGeneralHeader.Controls.Add(this.labelShipCost);
            this.panelGeneralHeader.Controls.Add(this.dictionaryComboControlSender);
            this.panelGeneralHeader.Controls.Add(this.dateTimeControlDocDate);
            this.panelGeneralHeader.Controls.Add(this.labelDate);
            this.panelGeneralHeader.Controls.Add(this.editorControlDocNum);
            this.panelGeneralHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGeneralHeader.Location = new System.Drawing.Point(0, 0);
            this.panelGeneralHeader.Name = "panelGeneralHeader";
            this.panelGeneralHeader.Size = new System.Drawing.Size(946, 124);
            this.panelGeneralHeader.TabIndex = 0;
            // 
            // gbBillToAddress
            // 
            this.gbBillToAddress.Controls.Add(this.editorControlBillToAddress);
            this.gbBillToAddress.Controls.Add(this.uceBillToAddress);
            this.gbBillToAddress.Location = new System.Drawing.Point(504, 3);
            this.gbBillToAddress.Name = "gbBillToAddress";
            this.gbBillToAddress.Size = new System.Drawing.Size(204, 112);
            this.gbBillToAddress.SupportThemes = false;
            this.gbBillToAddress.TabIndex = 27;
            this.gbBillToAddress.Text = "Bill to Customer";
            // 
            // editorControlBillToAddress
            // 
            this.editorControlBillToAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editorControlBillToAddress.Location = new System.Drawing.Point(6, 46);
            this.editorControlBillToAddress.Multiline = true;
            this.editorControlBillToAddress.Name = "editorControlBillToAddress";
            this.editorControlBillToAddress.Size = new System.Drawing.Size(191, 60);
            this.editorControlBillToAddress.TabIndex = 3;
            // 
            // uceBillToAddress
            // 
            this.uceBillToAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uceBillToAddress.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceBillToAddress.Location = new System.Drawing.Point(6, 19);
            this.uceBillToAddress.Name = "uceBillToAddress";
            this.uceBillToAddress.Size = new System.Drawing.Size(191, 21);
            this.uceBillToAddress.TabIndex = 2;
            this.uceBillToAddress.ValueChanged += new System.EventHandler(this.uceBillToAddress_ValueChanged);
            // 
            // ultraGroupBoxSender
            // 
            this.ultraGroupBoxSender.Controls.Add(this.editorControlShipToAddress);
            this.ultraGroupBoxSender.Controls.Add(this.uceShipToAddress);
            this.ultraGroupBoxSender.Location = new System.Drawing.Point(714, 3);
            this.ultraGroupBoxSender.Name = "ultraGroupBoxSender";
            this.ultraGroupBoxSender.Size = new System.Drawing.Size(204, 112);
            this.ultraGroupBoxSender.SupportThemes = false;
            this.ultraGroupBoxSender.TabIndex = 26;
            this.ultraGroupBoxSender.Text = "Ship to Customer";
            // 
            // editorControlShipToAddress
            // 
            this.editorControlShipToAddress.Location = new System.Drawing.Point(9, 44);
            this.editorControlShipToAddress.Multiline = true;
            this.editorControlShipToAddress.Name = "editorControlShipToAddress";
            this.editorControlShipToAddress.Size = new System.Drawing.Size(187, 61);
            this.editorControlShipToAddress.TabIndex = 2;
            // 
            // uceShipToAddress
            // 
            this.uceShipToAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uceShipToAddress.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceShipToAddress.Location = new System.Drawing.Point(9, 17);
            this.uceShipToAddress.Name = "uceShipToAddress";
            this.uceShipToAddress.Size = new System.Drawing.Size(188, 21);
            this.uceShipToAddress.TabIndex = 1;
            this.uceShipToAddress.ValueChanged += new System.EventHandler(this.uceShipToAddress_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(197, 16);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel2.TabIndex = 25;
            this.ultraLabel2.Text = "&Customer";
            // 
            // teCustomer
            // 
            editorButton1.Text = "...";
            this.teCustomer.ButtonsRight.Add(editorButton1);
            this.teCustomer.Location = new System.Drawing.Point(282, 13);
            this.teCustomer.Name = "teCustomer";
            this.teCustomer.ReadOnly = true;
            this.teCustomer.Size = new System.Drawing.Size(216, 21);
            this.teCustomer.TabIndex = 24;
            this.teCustomer.StyleChanged += new System.EventHandler(this.teCustomer_StyleChanged);
            this.teCustomer.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.teCustomer_EditorButtonClick);
            // 
            // dateTimeControl1
            // 
            this.dateTimeControl1.BindingMember = "DueDate";
            this.dateTimeControl1.Location = new System.Drawing.Point(282, 67);
            this.dateTimeControl1.Name = "dateTimeControl1";
            this.dateTimeControl1.Size = new System.Drawing.Size(216, 21);
            this.dateTimeControl1.TabIndex = 23;
            this.dateTimeControl1.Value = null;
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(197, 71);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel1.TabIndex = 22;
            this.ultraLabel1.Text = "Due Date";
            // 
            // controlRefNum
            // 
            this.controlRefNum.BindingMember = "ReferenceNumber";
            this.controlRefNum.Location = new System.Drawing.Point(81, 67);
            this.controlRefNum.Name = "controlRefNum";
            this.controlRefNum.Size = new System.Drawing.Size(105, 21);
            this.controlRefNum.TabIndex = 21;
            this.controlRefNum.Value = null;
            // 
            // labelRefNo
            // 
            this.labelRefNo.Location = new System.Drawing.Point(3, 71);
            this.labelRefNo.Name = "labelRefNo";
            this.labelRefNo.Size = new System.Drawing.Size(66, 14);
            this.labelRefNo.TabIndex = 20;
            this.labelRefNo.Text = "&Reference #";
            // 
            // docNumStaticControl
            // 
            this.docNumStaticControl.BindingMember = "DocumentTypeID";
            this.docNumStaticControl.Location = new System.Drawing.Point(3, 13);
            this.docNumStaticControl.Name = "docNumStaticControl";
            this.docNumStaticControl.RightAligned = false;
            this.docNumStaticControl.Size = new System.Drawing.Size(72, 21);
            this.docNumStaticControl.TabIndex = 0;
            this.docNumStaticControl.Value = null;
            // 
            // labelVendor
            // 
            this.labelVendor.Location = new System.Drawing.Point(197, 43);
            this.labelVendor.Name = "labelVendor";
            this.labelVendor.Size = new System.Drawing.Size(41, 14);
            this.labelVendor.TabIndex = 6;
            this.labelVendor.Text = "&Store";
            // 
            // currencyControlShippingCost
            // 
            this.currencyControlShippingCost.BindingMember = "ShippingCost";
            this.currencyControlShippingCost.Location = new System.Drawing.Point(81, 94);
            this.currencyControlShippingCost.Name = "currencyControlShippingCost";
            this.currencyControlShippingCost.Size = new System.Drawing.Size(105, 21);
            this.currencyControlShippingCost.TabIndex = 19;
            this.currencyControlShippingCost.Value = null;
            // 
            // labelShipCost
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelShipCost.Appearance = appearance2;
            this.labelShipCost.Location = new System.Drawing.Point(3, 96);
            this.labelShipCost.Name = "labelShipCost";
            this.labelShipCost.Size = new System.Drawing.Size(75, 14);
            this.labelShipCost.TabIndex = 18;
            this.labelShipCost.Text = "S&hipping Cost";
            // 
            // dictionaryComboControlSender
            // 
            this.dictionaryComboControlSender.BindingMember = "SenderID";
            this.dictionaryComboControlSender.DataSource = null;
            this.dictionaryComboControlSender.DictionaryName = "Stores";
            this.dictionaryComboControlSender.DisplayMember = "Name";
            this.dictionaryComboControlSender.DropDownListWidth = 300;
            this.dictionaryComboControlSender.Location = new System.Drawing.Point(282, 40);
            this.dictionaryComboControlSender.Name = "dictionaryComboControlSender";
            this.dictionaryComboControlSender.SelectedIndex = -1;
            this.dictionaryComboControlSender.Size = new System.Drawing.Size(216, 21);
            this.dictionaryComboControlSender.TabIndex = 7;
            this.dictionaryComboControlSender.Value = null;
            this.dictionaryComboControlSender.ValueCodePropertyName = "SenderCode";
            this.dictionaryComboControlSender.ValueMember = "LastVersionID";
            this.dictionaryComboControlSender.ValuePropertyMemberName = "SenderName";
            this.dictionaryComboControlSender.BeforeValueChanged += new ValnoLia.Documents.UI.Controls.DictionaryComboControlEx.BeforeValueChangedDelegate(this.dictionaryComboControlSender_BeforeValueChanged);
            // 
            // dateTimeControlDocDate
            // 
            this.dateTimeControlDocDate.BindingMember = "CreatingDate";
            this.dateTimeControlDocDate.Location = new System.Drawing.Point(81, 40);
            this.dateTimeControlDocDate.Name = "dateTimeControlDocDate";
            this.dateTimeControlDocDate.Size = new System.Drawing.Size(105, 21);
            this.dateTimeControlDocDate.TabIndex = 3;
            this.dateTimeControlDocDate.Value = null;
            // 
            // labelDate
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
            this.labelDate.Appearance = appearance3;
            this.labelDate.Location = new System.Drawing.Point(7, 42);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(68, 14);
            this.labelDate.TabIndex = 2;
            this.labelDate.Text = "&Date";
            // 
            // editorControlDocNum
            // 
            this.editorControlDocNum.BindingMember = "DocumentNumber";
            this.editorControlDocNum.Location = new System.Drawing.Point(81, 13);
            this.editorControlDocNum.Name = "editorControlDocNum";
            this.editorControlDocNum.Size = new System.Drawing.Size(105, 21);
            this.editorControlDocNum.TabIndex = 1;
            this.editorControlDocNum.Value = null;
            // 
            // ultraTabPageControlDetails
            // 
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxNotes);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxGeneral);
            this.ultraTabPageControlDetails.Controls.Add(this.ultraGroupBoxReceiver);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxShipping);
            this.ultraTabPageControlDetails.Controls.Add(this.groupBoxMemo);
            this.ultraTabPageControlDetails.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlDetails.Name = "ultraTabPageControlDetails";
            this.ultraTabPageControlDetails.Size = new System.Drawing.Size(946, 394);
            // 
            // groupBoxNotes
            // 
            this.groupBoxNotes.Controls.Add(this.editorControlNotes);
            this.groupBoxNotes.Location = new System.Drawing.Point(599, 14);
            this.groupBoxNotes.Name = "groupBoxNotes";
            this.groupBoxNotes.Size = new System.Drawing.Size(292, 88);
            this.groupBoxNotes.SupportThemes = false;
            this.groupBoxNotes.TabIndex = 2;
            this.groupBoxNotes.Text = "&Notes";
            // 
            // editorControlNotes
            // 
            this.editorControlNotes.BindingMember = "Note";
            this.editorControlNotes.Location = new System.Drawing.Point(7, 19);
            this.editorControlNotes.Multiline = true;
            this.editorControlNotes.Name = "editorControlNotes";
            this.editorControlNotes.RightAligned = false;
            this.editorControlNotes.Size = new System.Drawing.Size(279, 57);
            this.editorControlNotes.TabIndex = 0;
            this.editorControlNotes.Value = null;
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.editorControlTitle);
            this.groupBoxGeneral.Controls.Add(this.labelTitle);
            this.groupBoxGeneral.Location = new System.Drawing.Point(3, 14);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(292, 88);
            this.groupBoxGeneral.SupportThemes = false;
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.Text = "Misc";
            // 
            // editorControlTitle
            // 
            this.editorControlTitle.BindingMember = "Title";
            this.editorControlTitle.Location = new System.Drawing.Point(84, 19);
            this.editorControlTitle.Name = "editorControlTitle";
            this.editorControlTitle.RightAligned = false;
            this.editorControlTitle.Size = new System.Drawing.Size(202, 21);
            this.editorControlTitle.TabIndex = 1;
            this.editorControlTitle.Value = null;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(6, 22);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(72, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "&Title";
            // 
            // ultraGroupBoxReceiver
            // 
            this.ultraGroupBoxReceiver.Controls.Add(this.editorControlSenderAddress);
            this.ultraGroupBoxReceiver.Location = new System.Drawing.Point(301, 108);
            this.ultraGroupBoxReceiver.Name = "ultraGroupBoxReceiver";
            this.ultraGroupBoxReceiver.Size = new System.Drawing.Size(292, 140);
            this.ultraGroupBoxReceiver.SupportThemes = false;
            this.ultraGroupBoxReceiver.TabIndex = 5;
            this.ultraGroupBoxReceiver.Text = "&Store Address";
            // 
            // editorControlSenderAddress
            // 
            this.editorControlSenderAddress.BindingMember = "SenderAddress";
            this.editorControlSenderAddress.Location = new System.Drawing.Point(7, 19);
            this.editorControlSenderAddress.Multiline = true;
            this.editorControlSenderAddress.Name = "editorControlSenderAddress";
            this.editorControlSenderAddress.RightAligned = false;
            this.editorControlSenderAddress.Size = new System.Drawing.Size(279, 106);
            this.editorControlSenderAddress.TabIndex = 0;
            this.editorControlSenderAddress.Value = null;
            // 
            // groupBoxShipping
            // 
            this.groupBoxShipping.Controls.Add(this.editorControlShipTrackNum);
            this.groupBoxShipping.Controls.Add(this.labelShippingTrackNum);
            this.groupBoxShipping.Controls.Add(this.controlFOB);
            this.groupBoxShipping.Controls.Add(this.labelFOBPoint);
            this.groupBoxShipping.Controls.Add(this.editorControlFreight);
            this.groupBoxShipping.Controls.Add(this.labelFreight);
            this.groupBoxShipping.Controls.Add(this.dictionaryComboControlShipVia);
            this.groupBoxShipping.Controls.Add(this.labelShipVia);
            this.groupBoxShipping.Location = new System.Drawing.Point(3, 108);
            this.groupBoxShipping.Name = "groupBoxShipping";
            this.groupBoxShipping.Size = new System.Drawing.Size(292, 140);
            this.groupBoxShipping.SupportThemes = false;
            this.groupBoxShipping.TabIndex = 3;
            this.groupBoxShipping.Text = "Shipping";
            // 
            // editorControlShipTrackNum
            // 
            this.editorControlShipTrackNum.BindingMember = "ShippingTrackingNumber";
            this.editorControlShipTrackNum.Location = new System.Drawing.Point(84, 100);
            this.editorControlShipTrackNum.Name = "editorControlShipTrackNum";
            this.editorControlShipTrackNum.Size = new System.Drawing.Size(201, 21);
            this.editorControlShipTrackNum.TabIndex = 7;
            this.editorControlShipTrackNum.Value = null;
            // 
            // labelShippingTrackNum
            // 
            this.labelShippingTrackNum.Location = new System.Drawing.Point(6, 104);
            this.labelShippingTrackNum.Name = "labelShippingTrackNum";
            this.labelShippingTrackNum.Size = new System.Drawing.Size(74, 14);
            this.labelShippingTrackNum.TabIndex = 6;
            this.labelShippingTrackNum.Text = "Trac&king #";
            // 
            // controlFOB
            // 
            this.controlFOB.BindingMember = "FOB";
            this.controlFOB.Location = new System.Drawing.Point(84, 73);
            this.controlFOB.Name = "controlFOB";
            this.controlFOB.Size = new System.Drawing.Size(201, 21);
            this.controlFOB.TabIndex = 5;
            this.controlFOB.Value = null;
            // 
            // labelFOBPoint
            // 
            this.labelFOBPoint.Location = new System.Drawing.Point(6, 77);
            this.labelFOBPoint.Name = "labelFOBPoint";
            this.labelFOBPoint.Size = new System.Drawing.Size(56, 14);
            this.labelFOBPoint.TabIndex = 4;
            this.labelFOBPoint.Text = "FO&B Point";
            // 
            // editorControlFreight
            // 
            this.editorControlFreight.BindingMember = "Freight";
            this.editorControlFreight.Location = new System.Drawing.Point(84, 46);
            this.editorControlFreight.Name = "editorControlFreight";
            this.editorControlFreight.Size = new System.Drawing.Size(201, 21);
            this.editorControlFreight.TabIndex = 3;
            this.editorControlFreight.Value = null;
            // 
            // labelFreight
            // 
            this.labelFreight.Location = new System.Drawing.Point(6, 50);
            this.labelFreight.Name = "labelFreight";
            this.labelFreight.Size = new System.Drawing.Size(63, 14);
            this.labelFreight.TabIndex = 2;
            this.labelFreight.Text = "&Freight";
            // 
            // dictionaryComboControlShipVia
            // 
            this.dictionaryComboControlShipVia.BindingMember = "ShipVia";
            this.dictionaryComboControlShipVia.DataSource = null;
            this.dictionaryComboControlShipVia.DictionaryName = "Shippers";
            this.dictionaryComboControlShipVia.DisplayMember = "Name";
            this.dictionaryComboControlShipVia.HasEmptyItem = true;
            this.dictionaryComboControlShipVia.Location = new System.Drawing.Point(84, 19);
            this.dictionaryComboControlShipVia.Name = "dictionaryComboControlShipVia";
            this.dictionaryComboControlShipVia.SelectedIndex = -1;
            this.dictionaryComboControlShipVia.Size = new System.Drawing.Size(201, 21);
            this.dictionaryComboControlShipVia.TabIndex = 1;
            this.dictionaryComboControlShipVia.Value = null;
            this.dictionaryComboControlShipVia.ValueMember = "LastVersionID";
            this.dictionaryComboControlShipVia.ValuePropertyMemberName = "ShipViaName";
            // 
            // labelShipVia
            // 
            this.labelShipVia.Location = new System.Drawing.Point(6, 22);
            this.labelShipVia.Name = "labelShipVia";
            this.labelShipVia.Size = new System.Drawing.Size(73, 14);
            this.labelShipVia.TabIndex = 0;
            this.labelShipVia.Text = "&Ship Via";
            // 
            // groupBoxMemo
            // 
            this.groupBoxMemo.Controls.Add(this.editorControlMemo);
            this.groupBoxMemo.Location = new System.Drawing.Point(301, 14);
            this.groupBoxMemo.Name = "groupBoxMemo";
            this.groupBoxMemo.Size = new System.Drawing.Size(292, 88);
            this.groupBoxMemo.SupportThemes = false;
            this.groupBoxMemo.TabIndex = 1;
            this.groupBoxMemo.Text = "&Memo";
            // 
            // editorControlMemo
            // 
            this.editorControlMemo.BindingMember = "Memo";
            this.editorControlMemo.Location = new System.Drawing.Point(7, 19);
            this.editorControlMemo.Multiline = true;
            this.editorControlMemo.Name = "editorControlMemo";
            this.editorControlMemo.RightAligned = false;
            this.editorControlMemo.Size = new System.Drawing.Size(279, 57);
            this.editorControlMemo.TabIndex = 0;
            this.editorControlMemo.Value = null;
            // 
            // mainToolbarControl
            // 
            this.mainToolbarControl.AllowChangeStatus = true;
            this.mainToolbarControl.BackTotalQuantity = 0;
            this.mainToolbarControl.Dirty = true;
            this.mainToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainToolbarControl.DocumentStatusID = 0;
            this.mainToolbarControl.Location = new System.Drawing.Point(0, 0);
            this.mainToolbarControl.Name = "mainToolbarControl";
            this.mainToolbarControl.Saveable = true;
            this.mainToolbarControl.SaveableDraft = true;
            this.mainToolbarControl.Size = new System.Drawing.Size(950, 30);
            this.mainToolbarControl.TabIndex = 0;
            this.mainToolbarControl.TabStop = false;
            this.mainToolbarControl.Value = null;
            this.mainToolbarControl.Voidable = true;
            // 
            // sectionLabelControl
            // 
            this.sectionLabelControl.CreatedTS = new System.DateTime(2006, 11, 3, 0, 0, 0, 0);
            this.sectionLabelControl.CreatedUser = -1;
            this.sectionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionLabelControl.DocumentStatus = ((short)(0));
            this.sectionLabelControl.Location = new System.Drawing.Point(0, 30);
            this.sectionLabelControl.Name = "sectionLabelControl";
            this.sectionLabelControl.ShowBottomBorder = false;
            this.sectionLabelControl.Size = new System.Drawing.Size(950, 30);
            this.sectionLabelControl.TabIndex = 1;
            this.sectionLabelControl.TabStop = false;
            this.sectionLabelControl.Value = null;
            // 
            // totalLabelControl
            // 
            this.totalLabelControl.AddionalAmountDataMember = "TermDiscount";
            this.totalLabelControl.AdditionalAmount = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.AdditionalAmountCaption = "Bill Due Amount";
            this.totalLabelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.totalLabelControl.Location = new System.Drawing.Point(0, 477);
            this.totalLabelControl.Name = "totalLabelControl";
            this.totalLabelControl.SalesTax = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.ShippingCost = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.ShowTopLine = false;
            this.totalLabelControl.ShowTotalRestockingFee = false;
            this.totalLabelControl.Size = new System.Drawing.Size(950, 63);
            this.totalLabelControl.SubTotal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.TabIndex = 3;
            this.totalLabelControl.TabStop = false;
            this.totalLabelControl.TotalAmount = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.TotalRestockingFee = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalLabelControl.Value = null;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlMain.Controls.Add(this.ultraTabPageControlGeneral);
            this.tabControlMain.Controls.Add(this.ultraTabPageControlDetails);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 60);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlMain.Size = new System.Drawing.Size(950, 417);
            this.tabControlMain.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tabControlMain.SupportThemes = false;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlMain.TabHeaderAreaAppearance = appearance4;
            this.tabControlMain.TabIndex = 2;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControlGeneral;
            ultraTab1.Text = "General";
            ultraTab2.Key = "Additional Info";
            ultraTab2.TabPage = this.ultraTabPageControlDetails;
            ultraTab2.Text = "Additional Info";
            this.tabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControlMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControlMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(946, 394);
            // 
            // InvoicingViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.totalLabelControl);
            this.Controls.Add(this.sectionLabelControl);
            this.Controls.Add(this.mainToolbarControl);
            this.MinimumSize = new System.Drawing.Size(950, 540);
            this.Name = "InvoicingViewer";
            this.Size = new System.Drawing.Size(950, 540);
            this.ultraTabPageControlGeneral.ResumeLayout(false);
            this.panelGeneralHeader.ResumeLayout(false);
            this.panelGeneralHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBillToAddress)).EndInit();
            this.gbBillToAddress.ResumeLayout(false);
            this.gbBillToAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlBillToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceBillToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSender)).EndInit();
            this.ultraGroupBoxSender.ResumeLayout(false);
            this.ultraGroupBoxSender.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorControlShipToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceShipToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer)).EndInit();
            this.ultraTabPageControlDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNotes)).EndInit();
            this.groupBoxNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGeneral)).EndInit();
            this.groupBoxGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxReceiver)).EndInit();
            this.ultraGroupBoxReceiver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxShipping)).EndInit();
            this.groupBoxShipping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxMemo)).EndInit();
            this.groupBoxMemo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}

#pragma warning restore 1591

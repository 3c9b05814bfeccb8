using System;
using System.Windows;
using System.Windows.Input;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;


#pragma warning disable CS0108
#pragma warning disable CS1591

namespace WirelessClient.Manage.Sales.New
{
    /// <summary>
    /// Summary description for CashRegisterTender.
    /// </summary>
    public partial class CashRegisterTender : WirelessBaseForm, MelreVex.Wireless.Documents.Sales.ICashRegisterTender
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the content of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashRegisterTender));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbxPayments = new System.Windows.Forms.GroupBox();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCash = new System.Windows.Forms.Panel();
            this.txtCash = new WW.Controls.CurrencyBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panelCard = new System.Windows.Forms.Panel();
            this.authMark0 = new System.Windows.Forms.PictureBox();
            this.creditNumberLabel0 = new System.Windows.Forms.Label();
            this.cbReturnCards = new System.Windows.Forms.ComboBox();
            this.buttonAuth0 = new System.Windows.Forms.Button();
            this.txtCredit = new WW.Controls.CurrencyBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panelCredit1 = new System.Windows.Forms.Panel();
            this.authMark1 = new System.Windows.Forms.PictureBox();
            this.creditNumberLabel1 = new System.Windows.Forms.Label();
            this.buttonAuth1 = new System.Windows.Forms.Button();
            this.txtCreditSplit1 = new WW.Controls.CurrencyBox();
            this.panelCredit2 = new System.Windows.Forms.Panel();
            this.authMark2 = new System.Windows.Forms.PictureBox();
            this.creditNumberLabel2 = new System.Windows.Forms.Label();
            this.buttonAuth2 = new System.Windows.Forms.Button();
            this.txtCreditSplit2 = new WW.Controls.CurrencyBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panelCredit3 = new System.Windows.Forms.Panel();
            this.authMark3 = new System.Windows.Forms.PictureBox();
            this.creditNumberLabel3 = new System.Windows.Forms.Label();
            this.buttonAuth3 = new System.Windows.Forms.Button();
            this.txtCreditSplit3 = new WW.Controls.CurrencyBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panelCredit4 = new System.Windows.Forms.Panel();
            this.authMark4 = new System.Windows.Forms.PictureBox();
            this.creditNumberLabel4 = new System.Windows.Forms.Label();
            this.buttonAuth4 = new System.Windows.Forms.Button();
            this.txtCreditSplit4 = new WW.Controls.CurrencyBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.txtCheck = new WW.Controls.CurrencyBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panelGiftCard = new System.Windows.Forms.Panel();
            this.txtGiftCard = new WW.Controls.CurrencyBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelStoreAccount = new System.Windows.Forms.Panel();
            this.txtStoreAccont = new WW.Controls.CurrencyBox();
            this.label18 = new System.Windows.Forms.Label();
            this.viewCalculateExchange = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.rbtRefunds = new System.Windows.Forms.RadioButton();
            this.rbtPayments = new System.Windows.Forms.RadioButton();
            this.lblPaymentRefund = new System.Windows.Forms.Label();
            this.gbxSummary = new System.Windows.Forms.GroupBox();
            this.lblChange = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblChangeAmount = new System.Windows.Forms.Label();
            this.lblTotalDue = new System.Windows.Forms.Label();
            this.lblTotalTendered = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtAddressZipCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtAddressCity = new System.Windows.Forms.TextBox();
            this.txtAddressTwo = new System.Windows.Forms.TextBox();
            this.txtAddressOne = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbAddressState = new System.Windows.Forms.ComboBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelRef = new System.Windows.Forms.Label();
            this.cbxReferrals = new System.Windows.Forms.ComboBox();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblHideOptionalInformation = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkStoreOnly = new System.Windows.Forms.CheckBox();
            this.salesPersonCommissionControl1 = new SalesPersonCommissionControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnDevices = new Infragistics.Win.Misc.UltraButton();
            this.btnTender = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.TabControlMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.gbxPayments.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.panelCash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash)).BeginInit();
            this.panelCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredit)).BeginInit();
            this.panelCredit1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit1)).BeginInit();
            this.panelCredit2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit2)).BeginInit();
            this.panelCredit3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit3)).BeginInit();
            this.panelCredit4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit4)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheck)).BeginInit();
            this.panelGiftCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftCard)).BeginInit();
            this.panelStoreAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreAccont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCalculateExchange)).BeginInit();
            this.gbxSummary.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbxButtons.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).BeginInit();
            this.TabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Size = new System.Drawing.Size(16, 32);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gbxPayments);
            this.ultraTabPageControl1.Controls.Add(this.gbxSummary);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1058, 446);
            // 
            // gbxPayments
            // 
            this.gbxPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxPayments.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(202)), ((System.Byte)(204)), ((System.Byte)(210)));
            this.gbxPayments.Controls.Add(this.layoutPanel);
            this.gbxPayments.Controls.Add(this.viewCalculateExchange);
            this.gbxPayments.Controls.Add(this.rbtRefunds);
            this.gbxPayments.Controls.Add(this.rbtPayments);
            this.gbxPayments.Controls.Add(this.lblPaymentRefund);
            this.gbxPayments.Location = new System.Drawing.Point(0, 0);
            this.gbxPayments.Name = "gbxPayments";
            this.gbxPayments.Size = new System.Drawing.Size(1043, 307);
            this.gbxPayments.TabIndex = 10;
            this.gbxPayments.TabStop = false;
            // 
            // layoutPanel
            // 
            this.layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutPanel.AutoScroll = true;
            this.layoutPanel.Controls.Add(this.panelCash);
            this.layoutPanel.Controls.Add(this.panelCard);
            this.layoutPanel.Controls.Add(this.panelCredit1);
            this.layoutPanel.Controls.Add(this.panelCredit2);
            this.layoutPanel.Controls.Add(this.panelCredit3);
            this.layoutPanel.Controls.Add(this.panelCredit4);
            this.layoutPanel.Controls.Add(this.panel1);
            this.layoutPanel.Controls.Add(this.panelCheck);
            this.layoutPanel.Controls.Add(this.panelGiftCard);
            this.layoutPanel.Controls.Add(this.panelStoreAccount);
            this.layoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutPanel.Location = new System.Drawing.Point(6, 44);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(1035, 263);
            this.layoutPanel.TabIndex = 20;
            // 
            // panelCash
            // 
            this.panelCash.Controls.Add(this.txtCash);
            this.panelCash.Controls.Add(this.label15);
            this.panelCash.Location = new System.Drawing.Point(3, 3);
            this.panelCash.Name = "panelCash";
            this.panelCash.Size = new System.Drawing.Size(485, 27);
            this.panelCash.TabIndex = 30;
            // 
            // txtCash
            // 
            this.txtCash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCash.Location = new System.Drawing.Point(221, 2);
            this.txtCash.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtCash.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtCash.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(176, 22);
            this.txtCash.TabIndex = 40;
            this.txtCash.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtCash.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtCash.Leave += new System.EventHandler(this.txtCash_Leave);
            this.txtCash.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.DimGray;
            this.label15.Location = new System.Drawing.Point(11, 3);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(205, 20);
            this.label15.TabIndex = 50;
            this.label15.Text = "CASH:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.Click += new System.EventHandler(this.label15_Click);
            // 
            // panelCard
            // 
            this.panelCard.Controls.Add(this.authMark0);
            this.panelCard.Controls.Add(this.creditNumberLabel0);
            this.panelCard.Controls.Add(this.cbReturnCards);
            this.panelCard.Controls.Add(this.buttonAuth0);
            this.panelCard.Controls.Add(this.txtCredit);
            this.panelCard.Controls.Add(this.label16);
            this.panelCard.Location = new System.Drawing.Point(3, 36);
            this.panelCard.Name = "panelCard";
            this.panelCard.Size = new System.Drawing.Size(485, 27);
            this.panelCard.TabIndex = 60;
            // 
            // authMark0
            // 
            this.authMark0.Image = ((System.Drawing.Image)(resources.GetObject("authMark0.Image")));
            this.authMark0.InitialImage = ((System.Drawing.Image)(resources.GetObject("authMark0.InitialImage")));
            this.authMark0.Location = new System.Drawing.Point(403, 6);
            this.authMark0.Name = "authMark0";
            this.authMark0.Size = new System.Drawing.Size(22, 19);
            this.authMark0.TabIndex = 70;
            this.authMark0.TabStop = false;
            this.authMark0.Visible = false;
            // 
            // creditNumberLabel0
            // 
            this.creditNumberLabel0.AutoSize = true;
            this.creditNumberLabel0.Location = new System.Drawing.Point(403, 7);
            this.creditNumberLabel0.Name = "creditNumberLabel0";
            this.creditNumberLabel0.Size = new System.Drawing.Size(0, 13);
            this.creditNumberLabel0.TabIndex = 80;
            // 
            // cbReturnCards
            // 
            this.cbReturnCards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReturnCards.FormattingEnabled = true;
            this.cbReturnCards.Location = new System.Drawing.Point(403, 4);
            this.cbReturnCards.Name = "cbReturnCards";
            this.cbReturnCards.Size = new System.Drawing.Size(54, 21);
            this.cbReturnCards.TabIndex = 81;
            this.cbReturnCards.Visible = false;
            // 
            // buttonAuth0
            // 
            this.buttonAuth0.BackColor = System.Drawing.Color.White;
            this.buttonAuth0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAuth0.Location = new System.Drawing.Point(403, 3);
            this.buttonAuth0.Name = "buttonAuth0";
            this.buttonAuth0.Size = new System.Drawing.Size(75, 23);
            this.buttonAuth0.TabIndex = 100;
            this.buttonAuth0.Text = "Authorize";
            this.buttonAuth0.UseVisualStyleBackColor = false;
            this.buttonAuth0.Visible = false;
            this.buttonAuth0.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(221, 3);
            this.txtCredit.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtCredit.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.txtCredit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Size = new System.Drawing.Size(176, 22);
            this.txtCredit.TabIndex = 90;
            this.txtCredit.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtCredit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtCredit.Leave += new System.EventHandler(this.txtCredit_Leave);
            this.txtCredit.Validating += new System.ComponentModel.CancelEventHandler(this.txtCreditSplit1_Validating);
            this.txtCredit.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.DimGray;
            this.label16.Location = new System.Drawing.Point(10, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(205, 20);
            this.label16.TabIndex = 110;
            this.label16.Text = "CREDIT/DEBIT CARD:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCredit1
            // 
            this.panelCredit1.Controls.Add(this.authMark1);
            this.panelCredit1.Controls.Add(this.creditNumberLabel1);
            this.panelCredit1.Controls.Add(this.buttonAuth1);
            this.panelCredit1.Controls.Add(this.txtCreditSplit1);
            this.panelCredit1.Location = new System.Drawing.Point(3, 69);
            this.panelCredit1.Name = "panelCredit1";
            this.panelCredit1.Size = new System.Drawing.Size(485, 27);
            this.panelCredit1.TabIndex = 120;
            // 
            // authMark1
            // 
            this.authMark1.Image = ((System.Drawing.Image)(resources.GetObject("authMark1.Image")));
            this.authMark1.InitialImage = ((System.Drawing.Image)(resources.GetObject("authMark1.InitialImage")));
            this.authMark1.Location = new System.Drawing.Point(403, 5);
            this.authMark1.Name = "authMark1";
            this.authMark1.Size = new System.Drawing.Size(22, 19);
            this.authMark1.TabIndex = 130;
            this.authMark1.TabStop = false;
            this.authMark1.Visible = false;
            // 
            // creditNumberLabel1
            // 
            this.creditNumberLabel1.AutoSize = true;
            this.creditNumberLabel1.Location = new System.Drawing.Point(403, 6);
            this.creditNumberLabel1.Name = "creditNumberLabel1";
            this.creditNumberLabel1.Size = new System.Drawing.Size(0, 13);
            this.creditNumberLabel1.TabIndex = 140;
            // 
            // buttonAuth1
            // 
            this.buttonAuth1.BackColor = System.Drawing.Color.White;
            this.buttonAuth1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAuth1.Location = new System.Drawing.Point(403, 2);
            this.buttonAuth1.Name = "buttonAuth1";
            this.buttonAuth1.Size = new System.Drawing.Size(75, 23);
            this.buttonAuth1.TabIndex = 160;
            this.buttonAuth1.Text = "Authorize";
            this.buttonAuth1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAuth1.UseVisualStyleBackColor = false;
            this.buttonAuth1.Visible = false;
            this.buttonAuth1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCreditSplit1
            // 
            this.txtCreditSplit1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCreditSplit1.Location = new System.Drawing.Point(221, 2);
            this.txtCreditSplit1.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtCreditSplit1.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtCreditSplit1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCreditSplit1.Name = "txtCreditSplit1";
            this.txtCreditSplit1.Size = new System.Drawing.Size(176, 22);
            this.txtCreditSplit1.TabIndex = 150;
            this.txtCreditSplit1.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtCreditSplit1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtCreditSplit1.Leave += new System.EventHandler(this.txtCredit_Leave);
            this.txtCreditSplit1.Validating += new System.ComponentModel.CancelEventHandler(this.txtCreditSplit1_Validating);
            this.txtCreditSplit1.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // panelCredit2
            // 
            this.panelCredit2.Controls.Add(this.authMark2);
            this.panelCredit2.Controls.Add(this.creditNumberLabel2);
            this.panelCredit2.Controls.Add(this.buttonAuth2);
            this.panelCredit2.Controls.Add(this.txtCreditSplit2);
            this.panelCredit2.Controls.Add(this.label10);
            this.panelCredit2.Location = new System.Drawing.Point(3, 102);
            this.panelCredit2.Name = "panelCredit2";
            this.panelCredit2.Size = new System.Drawing.Size(485, 27);
            this.panelCredit2.TabIndex = 170;
            // 
            // authMark2
            // 
            this.authMark2.Image = ((System.Drawing.Image)(resources.GetObject("authMark2.Image")));
            this.authMark2.InitialImage = ((System.Drawing.Image)(resources.GetObject("authMark2.InitialImage")));
            this.authMark2.Location = new System.Drawing.Point(403, 5);
            this.authMark2.Name = "authMark2";
            this.authMark2.Size = new System.Drawing.Size(22, 19);
            this.authMark2.TabIndex = 180;
            this.authMark2.TabStop = false;
            this.authMark2.Visible = false;
            // 
            // creditNumberLabel2
            // 
            this.creditNumberLabel2.AutoSize = true;
            this.creditNumberLabel2.Location = new System.Drawing.Point(403, 6);
            this.creditNumberLabel2.Name = "creditNumberLabel2";
            this.creditNumberLabel2.Size = new System.Drawing.Size(0, 13);
            this.creditNumberLabel2.TabIndex = 190;
            // 
            // buttonAuth2
            // 
            this.buttonAuth2.BackColor = System.Drawing.Color.White;
            this.buttonAuth2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAuth2.Location = new System.Drawing.Point(403, 2);
            this.buttonAuth2.Name = "buttonAuth2";
            this.buttonAuth2.Size = new System.Drawing.Size(75, 23);
            this.buttonAuth2.TabIndex = 210;
            this.buttonAuth2.Text = "Authorize";
            this.buttonAuth2.UseVisualStyleBackColor = false;
            this.buttonAuth2.Visible = false;
            this.buttonAuth2.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCreditSplit2
            // 
            this.txtCreditSplit2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCreditSplit2.Location = new System.Drawing.Point(221, 2);
            this.txtCreditSplit2.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtCreditSplit2.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtCreditSplit2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCreditSplit2.Name = "txtCreditSplit2";
            this.txtCreditSplit2.Size = new System.Drawing.Size(176, 22);
            this.txtCreditSplit2.TabIndex = 200;
            this.txtCreditSplit2.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtCreditSplit2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtCreditSplit2.Leave += new System.EventHandler(this.txtCredit_Leave);
            this.txtCreditSplit2.Validating += new System.ComponentModel.CancelEventHandler(this.txtCreditSplit1_Validating);
            this.txtCreditSplit2.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Location = new System.Drawing.Point(11, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(205, 20);
            this.label10.TabIndex = 220;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCredit3
            // 
            this.panelCredit3.Controls.Add(this.authMark3);
            this.panelCredit3.Controls.Add(this.creditNumberLabel3);
            this.panelCredit3.Controls.Add(this.buttonAuth3);
            this.panelCredit3.Controls.Add(this.txtCreditSplit3);
            this.panelCredit3.Controls.Add(this.label11);
            this.panelCredit3.Location = new System.Drawing.Point(3, 135);
            this.panelCredit3.Name = "panelCredit3";
            this.panelCredit3.Size = new System.Drawing.Size(485, 27);
            this.panelCredit3.TabIndex = 230;
            // 
            // authMark3
            // 
            this.authMark3.Image = ((System.Drawing.Image)(resources.GetObject("authMark3.Image")));
            this.authMark3.InitialImage = ((System.Drawing.Image)(resources.GetObject("authMark3.InitialImage")));
            this.authMark3.Location = new System.Drawing.Point(403, 5);
            this.authMark3.Name = "authMark3";
            this.authMark3.Size = new System.Drawing.Size(22, 19);
            this.authMark3.TabIndex = 240;
            this.authMark3.TabStop = false;
            this.authMark3.Visible = false;
            // 
            // creditNumberLabel3
            // 
            this.creditNumberLabel3.AutoSize = true;
            this.creditNumberLabel3.Location = new System.Drawing.Point(403, 6);
            this.creditNumberLabel3.Name = "creditNumberLabel3";
            this.creditNumberLabel3.Size = new System.Drawing.Size(0, 13);
            this.creditNumberLabel3.TabIndex = 250;
            // 
            // buttonAuth3
            // 
            this.buttonAuth3.BackColor = System.Drawing.Color.White;
            this.buttonAuth3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAuth3.Location = new System.Drawing.Point(403, 2);
            this.buttonAuth3.Name = "buttonAuth3";
            this.buttonAuth3.Size = new System.Drawing.Size(75, 23);
            this.buttonAuth3.TabIndex = 270;
            this.buttonAuth3.Text = "Authorize";
            this.buttonAuth3.UseVisualStyleBackColor = false;
            this.buttonAuth3.Visible = false;
            this.buttonAuth3.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCreditSplit3
            // 
            this.txtCreditSplit3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCreditSplit3.Location = new System.Drawing.Point(221, 2);
            this.txtCreditSplit3.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtCreditSplit3.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtCreditSplit3.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCreditSplit3.Name = "txtCreditSplit3";
            this.txtCreditSplit3.Size = new System.Drawing.Size(176, 22);
            this.txtCreditSplit3.TabIndex = 260;
            this.txtCreditSplit3.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtCreditSplit3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtCreditSplit3.Leave += new System.EventHandler(this.txtCredit_Leave);
            this.txtCreditSplit3.Validating += new System.ComponentModel.CancelEventHandler(this.txtCreditSplit1_Validating);
            this.txtCreditSplit3.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Location = new System.Drawing.Point(11, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(205, 20);
            this.label11.TabIndex = 280;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCredit4
            // 
            this.panelCredit4.Controls.Add(this.authMark4);
            this.panelCredit4.Controls.Add(this.creditNumberLabel4);
            this.panelCredit4.Controls.Add(this.buttonAuth4);
            this.panelCredit4.Controls.Add(this.txtCreditSplit4);
            this.panelCredit4.Controls.Add(this.label12);
            this.panelCredit4.Location = new System.Drawing.Point(3, 168);
            this.panelCredit4.Name = "panelCredit4";
            this.panelCredit4.Size = new System.Drawing.Size(485, 27);
            this.panelCredit4.TabIndex = 290;
            // 
            // authMark4
            // 
            this.authMark4.Image = ((System.Drawing.Image)(resources.GetObject("authMark4.Image")));
            this.authMark4.InitialImage = ((System.Drawing.Image)(resources.GetObject("authMark4.InitialImage")));
            this.authMark4.Location = new System.Drawing.Point(403, 5);
            this.authMark4.Name = "authMark4";
            this.authMark4.Size = new System.Drawing.Size(22, 19);
            this.authMark4.TabIndex = 300;
            this.authMark4.TabStop = false;
            this.authMark4.Visible = false;
            // 
            // creditNumberLabel4
            // 
            this.creditNumberLabel4.AutoSize = true;
            this.creditNumberLabel4.Location = new System.Drawing.Point(403, 6);
            this.creditNumberLabel4.Name = "creditNumberLabel4";
            this.creditNumberLabel4.Size = new System.Drawing.Size(0, 13);
            this.creditNumberLabel4.TabIndex = 310;
            // 
            // buttonAuth4
            // 
            this.buttonAuth4.BackColor = System.Drawing.Color.White;
            this.buttonAuth4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAuth4.Location = new System.Drawing.Point(403, 2);
            this.buttonAuth4.Name = "buttonAuth4";
            this.buttonAuth4.Size = new System.Drawing.Size(75, 23);
            this.buttonAuth4.TabIndex = 330;
            this.buttonAuth4.Text = "Authorize";
            this.buttonAuth4.UseVisualStyleBackColor = false;
            this.buttonAuth4.Visible = false;
            this.buttonAuth4.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCreditSplit4
            // 
            this.txtCreditSplit4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCreditSplit4.Location = new System.Drawing.Point(221, 2);
            this.txtCreditSplit4.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtCreditSplit4.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtCreditSplit4.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCreditSplit4.Name = "txtCreditSplit4";
            this.txtCreditSplit4.Size = new System.Drawing.Size(176, 22);
            this.txtCreditSplit4.TabIndex = 320;
            this.txtCreditSplit4.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtCreditSplit4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtCreditSplit4.Leave += new System.EventHandler(this.txtCredit_Leave);
            this.txtCreditSplit4.Validating += new System.ComponentModel.CancelEventHandler(this.txtCreditSplit1_Validating);
            this.txtCreditSplit4.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.DimGray;
            this.label12.Location = new System.Drawing.Point(11, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(205, 20);
            this.label12.TabIndex = 340;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(3, 198);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(485, 53);
            this.panel1.TabIndex = 350;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(272, -1);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(122, 13);
            this.linkLabel1.TabIndex = 360;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Split Credit Card Tender";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(89, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(308, 34);
            this.pictureBox1.TabIndex = 370;
            this.pictureBox1.TabStop = false;
            // 
            // panelCheck
            // 
            this.panelCheck.Controls.Add(this.txtCheck);
            this.panelCheck.Controls.Add(this.label17);
            this.panelCheck.Location = new System.Drawing.Point(494, 3);
            this.panelCheck.Name = "panelCheck";
            this.panelCheck.Size = new System.Drawing.Size(400, 27);
            this.panelCheck.TabIndex = 380;
            // 
            // txtCheck
            // 
            this.txtCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCheck.Location = new System.Drawing.Point(221, 2);
            this.txtCheck.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtCheck.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtCheck.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCheck.Name = "txtCheck";
            this.txtCheck.Size = new System.Drawing.Size(176, 22);
            this.txtCheck.TabIndex = 390;
            this.txtCheck.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtCheck.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtCheck.Leave += new System.EventHandler(this.txtCheck_Leave);
            this.txtCheck.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.DimGray;
            this.label17.Location = new System.Drawing.Point(11, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(205, 20);
            this.label17.TabIndex = 400;
            this.label17.Text = "CHECK:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelGiftCard
            // 
            this.panelGiftCard.Controls.Add(this.txtGiftCard);
            this.panelGiftCard.Controls.Add(this.label4);
            this.panelGiftCard.Location = new System.Drawing.Point(494, 36);
            this.panelGiftCard.Name = "panelGiftCard";
            this.panelGiftCard.Size = new System.Drawing.Size(400, 27);
            this.panelGiftCard.TabIndex = 410;
            // 
            // txtGiftCard
            // 
            this.txtGiftCard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtGiftCard.Location = new System.Drawing.Point(221, 2);
            this.txtGiftCard.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtGiftCard.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtGiftCard.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGiftCard.Name = "txtGiftCard";
            this.txtGiftCard.Size = new System.Drawing.Size(176, 22);
            this.txtGiftCard.TabIndex = 420;
            this.txtGiftCard.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtGiftCard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtGiftCard.Leave += new System.EventHandler(this.txtGiftCard_Leave);
            this.txtGiftCard.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(11, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(205, 20);
            this.label4.TabIndex = 430;
            this.label4.Text = "GIFT CARD:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelStoreAccount
            // 
            this.panelStoreAccount.Controls.Add(this.txtStoreAccont);
            this.panelStoreAccount.Controls.Add(this.label18);
            this.panelStoreAccount.Location = new System.Drawing.Point(494, 69);
            this.panelStoreAccount.Name = "panelStoreAccount";
            this.panelStoreAccount.Size = new System.Drawing.Size(400, 27);
            this.panelStoreAccount.TabIndex = 440;
            // 
            // txtStoreAccont
            // 
            this.txtStoreAccont.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtStoreAccont.Location = new System.Drawing.Point(221, 3);
            this.txtStoreAccont.MaskInput = "$ nnn,nnn,nnn.nn";
            this.txtStoreAccont.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtStoreAccont.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStoreAccont.Name = "txtStoreAccont";
            this.txtStoreAccont.Size = new System.Drawing.Size(176, 22);
            this.txtStoreAccont.TabIndex = 450;
            this.txtStoreAccont.ValueChanged += new System.EventHandler(this.txtCheck_ValueChanged);
            this.txtStoreAccont.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyUp);
            this.txtStoreAccont.Leave += new System.EventHandler(this.txtStoreAccont_Leave);
            this.txtStoreAccont.Validated += new System.EventHandler(this.txtCash_Validated);
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.DimGray;
            this.label18.Location = new System.Drawing.Point(11, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(205, 20);
            this.label18.TabIndex = 460;
            this.label18.Text = "STORE ACCOUNT:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // viewCalculateExchange
            // 
            this.viewCalculateExchange.Location = new System.Drawing.Point(9, 21);
            this.viewCalculateExchange.Name = "viewCalculateExchange";
            this.viewCalculateExchange.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.viewCalculateExchange.Size = new System.Drawing.Size(114, 14);
            this.viewCalculateExchange.TabIndex = 470;
            this.viewCalculateExchange.Text = "Calculate change";
            this.viewCalculateExchange.Visible = false;
            this.viewCalculateExchange.CheckedChanged += new System.EventHandler(this.viewCalculateExchange_CheckedChanged);
            // 
            // rbtRefunds
            // 
            this.rbtRefunds.Location = new System.Drawing.Point(280, 18);
            this.rbtRefunds.Name = "rbtRefunds";
            this.rbtRefunds.Size = new System.Drawing.Size(116, 20);
            this.rbtRefunds.TabIndex = 480;
            this.rbtRefunds.Text = "Enter Refunds";
            this.rbtRefunds.Visible = false;
            this.rbtRefunds.Click += new System.EventHandler(this.rbtRefunds_CheckedChanged);
            // 
            // rbtPayments
            // 
            this.rbtPayments.Checked = true;
            this.rbtPayments.Location = new System.Drawing.Point(170, 18);
            this.rbtPayments.Name = "rbtPayments";
            this.rbtPayments.Size = new System.Drawing.Size(110, 20);
            this.rbtPayments.TabIndex = 490;
            this.rbtPayments.TabStop = true;
            this.rbtPayments.Text = "Accept Payments";
            this.rbtPayments.Visible = false;
            this.rbtPayments.Click += new System.EventHandler(this.rbtRefunds_CheckedChanged);
            // 
            // lblPaymentRefund
            // 
            this.lblPaymentRefund.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPaymentRefund.ForeColor = System.Drawing.Color.SlateGray;
            this.lblPaymentRefund.Location = new System.Drawing.Point(166, 18);
            this.lblPaymentRefund.Name = "lblPaymentRefund";
            this.lblPaymentRefund.Size = new System.Drawing.Size(225, 20);
            this.lblPaymentRefund.TabIndex = 500;
            this.lblPaymentRefund.Text = "ACCEPT PAYMENTS";
            this.lblPaymentRefund.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxSummary
            // 
            this.gbxSummary.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(83)), ((System.Byte)(125)));
            this.gbxSummary.Controls.Add(this.lblChange);
            this.gbxSummary.Controls.Add(this.label1);
            this.gbxSummary.Controls.Add(this.label14);
            this.gbxSummary.Controls.Add(this.lblChangeAmount);
            this.gbxSummary.Controls.Add(this.lblTotalDue);
            this.gbxSummary.Controls.Add(this.lblTotalTendered);
            this.gbxSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxSummary.Location = new System.Drawing.Point(0, 310);
            this.gbxSummary.Name = "gbxSummary";
            this.gbxSummary.Size = new System.Drawing.Size(1058, 136);
            this.gbxSummary.TabIndex = 510;
            this.gbxSummary.TabStop = false;
            // 
            // lblChange
            // 
            this.lblChange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblChange.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblChange.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblChange.Location = new System.Drawing.Point(16, 97);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(152, 20);
            this.lblChange.TabIndex = 520;
            this.lblChange.Text = "CHANGE";
            this.lblChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(16, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 20);
            this.label1.TabIndex = 530;
            this.label1.Text = "TOTAL TENDERED";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label14.Location = new System.Drawing.Point(16, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(136, 20);
            this.label14.TabIndex = 540;
            this.label14.Text = "TOTAL DUE";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChangeAmount
            // 
            this.lblChangeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChangeAmount.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblChangeAmount.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblChangeAmount.Location = new System.Drawing.Point(835, 97);
            this.lblChangeAmount.Name = "lblChangeAmount";
            this.lblChangeAmount.Size = new System.Drawing.Size(198, 20);
            this.lblChangeAmount.TabIndex = 550;
            this.lblChangeAmount.Text = "$ 1,029.37";
            this.lblChangeAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalDue
            // 
            this.lblTotalDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalDue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTotalDue.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTotalDue.Location = new System.Drawing.Point(835, 33);
            this.lblTotalDue.Name = "lblTotalDue";
            this.lblTotalDue.Size = new System.Drawing.Size(198, 20);
            this.lblTotalDue.TabIndex = 560;
            this.lblTotalDue.Text = "$ 129.37";
            this.lblTotalDue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalTendered
            // 
            this.lblTotalTendered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalTendered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTotalTendered.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTotalTendered.Location = new System.Drawing.Point(845, 61);
            this.lblTotalTendered.Name = "lblTotalTendered";
            this.lblTotalTendered.Size = new System.Drawing.Size(188, 20);
            this.lblTotalTendered.TabIndex = 570;
            this.lblTotalTendered.Text = "$ 129.37";
            this.lblTotalTendered.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.txtAddressZipCode);
            this.ultraTabPageControl4.Controls.Add(this.txtAddressCity);
            this.ultraTabPageControl4.Controls.Add(this.txtAddressTwo);
            this.ultraTabPageControl4.Controls.Add(this.txtAddressOne);
            this.ultraTabPageControl4.Controls.Add(this.label5);
            this.ultraTabPageControl4.Controls.Add(this.label6);
            this.ultraTabPageControl4.Controls.Add(this.label7);
            this.ultraTabPageControl4.Controls.Add(this.label8);
            this.ultraTabPageControl4.Controls.Add(this.cbAddressState);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1058, 446);
            this.ultraTabPageControl3.TabIndex = 580;
            // 
            // txtAddressZipCode
            // 
            this.txtAddressZipCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
            this.txtAddressZipCode.Location = new System.Drawing.Point(205, 62);
            this.txtAddressZipCode.Name = "txtAddressZipCode";
            this.txtAddressZipCode.Size = new System.Drawing.Size(54, 21);
            this.txtAddressZipCode.TabIndex = 590;
            // 
            // txtAddressCity
            // 
            this.txtAddressCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtAddressCity.Location = new System.Drawing.Point(54, 62);
            this.txtAddressCity.MaxLength = 50;
            this.txtAddressCity.Name = "txtAddressCity";
            this.txtAddressCity.Size = new System.Drawing.Size(80, 20);
            this.txtAddressCity.TabIndex = 600;
            // 
            // txtAddressTwo
            // 
            this.txtAddressTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtAddressTwo.Location = new System.Drawing.Point(54, 39);
            this.txtAddressTwo.MaxLength = 256;
            this.txtAddressTwo.Name = "txtAddressTwo";
            this.txtAddressTwo.Size = new System.Drawing.Size(314, 20);
            this.txtAddressTwo.TabIndex = 610;
            // 
            // txtAddressOne
            // 
            this.txtAddressOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtAddressOne.Location = new System.Drawing.Point(54, 17);
            this.txtAddressOne.MaxLength = 256;
            this.txtAddressOne.Name = "txtAddressOne";
            this.txtAddressOne.Size = new System.Drawing.Size(314, 20);
            this.txtAddressOne.TabIndex = 620;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(136, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 630;
            this.label5.Text = "Zip";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(263, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 640;
            this.label6.Text = "State";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 650;
            this.label7.Text = "City";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 660;
            this.label8.Text = "Street";
            // 
            // cbAddressState
            // 
            this.cbAddressState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddressState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cbAddressState.Location = new System.Drawing.Point(312, 61);
            this.cbAddressState.Name = "cbAddressState";
            this.cbAddressState.Size = new System.Drawing.Size(56, 21);
            this.cbAddressState.TabIndex = 670;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBox1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1058, 446);
            this.ultraTabPageControl3.TabIndex = 680;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelRef);
            this.groupBox1.Controls.Add(this.cbxReferrals);
            this.groupBox1.Controls.Add(this.txtReference);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.lblHideOptionalInformation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1058, 446);
            this.groupBox1.TabIndex = 690;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reference && Note";
            // 
            // labelRef
            // 
            this.labelRef.AutoSize = true;
            this.labelRef.ForeColor = System.Drawing.Color.Black;
            this.labelRef.Location = new System.Drawing.Point(48, 32);
            this.labelRef.Name = "labelRef";
            this.labelRef.Size = new System.Drawing.Size(46, 13);
            this.labelRef.TabIndex = 700;
            this.labelRef.Text = "Referral";
            this.labelRef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxReferrals
            // 
            this.cbxReferrals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxReferrals.FormattingEnabled = true;
            this.cbxReferrals.Location = new System.Drawing.Point(104, 29);
            this.cbxReferrals.Name = "cbxReferrals";
            this.cbxReferrals.Size = new System.Drawing.Size(134, 21);
            this.cbxReferrals.TabIndex = 710;
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(104, 60);
            this.txtReference.MaxLength = 50;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(134, 21);
            this.txtReference.TabIndex = 720;
            this.txtReference.TabStop = false;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(16, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 16);
            this.label3.TabIndex = 730;
            this.label3.Text = "Reference #";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(104, 88);
            this.txtNote.MaxLength = 500;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(288, 40);
            this.txtNote.TabIndex = 740;
            this.txtNote.TabStop = false;
            // 
            // lblHideOptionalInformation
            // 
            this.lblHideOptionalInformation.ForeColor = System.Drawing.Color.Gray;
            this.lblHideOptionalInformation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHideOptionalInformation.Location = new System.Drawing.Point(26, 167);
            this.lblHideOptionalInformation.Name = "lblHideOptionalInformation";
            this.lblHideOptionalInformation.Size = new System.Drawing.Size(370, 16);
            this.lblHideOptionalInformation.TabIndex = 750;
            this.lblHideOptionalInformation.Text = "Hide Optional Information: Reference #, Note and Sales Person List";
            this.lblHideOptionalInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHideOptionalInformation.Visible = false;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(52, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 760;
            this.label2.Text = "Note";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.groupBox2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1058, 446);
            this.ultraTabPageControl2.TabIndex = 770;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkStoreOnly);
            this.groupBox2.Controls.Add(this.salesPersonCommissionControl1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1058, 446);
            this.groupBox2.TabIndex = 780;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sales Person List";
            // 
            // checkStoreOnly
            // 
            this.checkStoreOnly.Checked = true;
            this.checkStoreOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkStoreOnly.Location = new System.Drawing.Point(7, 13);
            this.checkStoreOnly.Name = "checkStoreOnly";
            this.checkStoreOnly.Size = new System.Drawing.Size(128, 24);
            this.checkStoreOnly.TabIndex = 790;
            this.checkStoreOnly.Text = "Current Store Only";
            this.checkStoreOnly.CheckedChanged += new System.EventHandler(this.checkStoreOnly_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.btnDevices);
            this.gbxButtons.Controls.Add(this.btnTender);
            this.gbxButtons.Controls.Add(this.btnCancel);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 477);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(1062, 48);
            this.gbxButtons.TabIndex = 800;
            this.gbxButtons.TabStop = false;
            // 
            // btnTender
            // 
            this.btnTender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnTender.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnTender.ForeColor = System.Drawing.Color.Black;
            this.btnTender.Location = new System.Drawing.Point(819, 16);
            this.btnTender.Name = "btnTender";
            this.btnTender.Size = new System.Drawing.Size(104, 23);
            this.btnTender.TabIndex = 810;
            this.btnTender.Text = "OK";
            this.btnTender.Click += new System.EventHandler(this.btnTender_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnCancel.Location = new System.Drawing.Point(931, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 820;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.Controls.Add(this.TabControlMain);
            this.pnlBottom.Controls.Add(this.gbxButtons);
            this.pnlBottom.Location = new System.Drawing.Point(10, 10);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlBottom.Size = new System.Drawing.Size(1062, 530);
            this.pnlBottom.TabIndex = 830;
            // 
            // TabControlMain
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            this.TabControlMain.ClientAreaAppearance = appearance1;
            this.TabControlMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl1);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl2);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl3);
            this.TabControlMain.Controls.Add(this.ultraTabPageControl4);
            this.TabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlMain.Location = new System.Drawing.Point(0, 5);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabControlMain.Size = new System.Drawing.Size(1062, 472);
            this.TabControlMain.TabIndex = 840;
            ultraTab3.Key = "Payment";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Payment";
            ultraTab5.Key = "ShipTo";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Ship to";
            ultraTab9.Key = "Reference";
            ultraTab9.TabPage = this.ultraTabPageControl3;
            ultraTab9.Text = "Misc";
            ultraTab10.Key = "Commissions";
            ultraTab10.TabPage = this.ultraTabPageControl2;
            ultraTab10.Text = "Employee Commissions";
            this.TabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab5,
            ultraTab9,
            ultraTab10});
            this.TabControlMain.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            this.TabControlMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControlMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1058, 446);
            this.ultraTabPageControl1.TabIndex = 850;
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnDevices
            // 
            this.btnDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnDevices.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnDevices.ForeColor = System.Drawing.Color.Black;
            this.btnDevices.Location = new System.Drawing.Point(584, 16);
            this.btnDevices.Name = "btnDevices";
            this.btnDevices.Size = new System.Drawing.Size(104, 23);
            this.btnDevices.TabIndex = 810;
            this.btnDevices.Text = "Devices";
            this.btnDevices.Click += new System.EventHandler(this.btnDevices_Click);
            this.btnDevices.Visible = MelreVex.Wireless.Client.Cryptography.OposConfig.ShowDeviceManager;
            // 
            // salesPersonCommissionControl1
            // 
            this.salesPersonCommissionControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.salesPersonCommissionControl1.AutoScroll = true;
            this.salesPersonCommissionControl1.AutoScrollMinSize = new System.Drawing.Size(350, 128);
            this.salesPersonCommissionControl1.DefaultSalesPerson = "";
            this.salesPersonCommissionControl1.Location = new System.Drawing.Point(3, 43);
            this.salesPersonCommissionControl1.Mode = SalesPersonCommissionControl.MODE.AT_POINT_OF_SALE;
            this.salesPersonCommissionControl1.Name = "salesPersonCommissionControl1";
            this.salesPersonCommissionControl1.Padding = new System.Windows.Forms.Padding(2);
            this.salesPersonCommissionControl1.SalesReceiptID = 0;
            this.salesPersonCommissionControl1.Size = new System.Drawing.Size(1052, 400);
            this.salesPersonCommissionControl1.TabIndex = 860;
            // 
            // CashRegisterTender
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1082, 550);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(432, 300);
            this.Name = "CashRegisterTender";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.Text = "Tender";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CashRegisterTender_Closing);
            this.Closed += new System.EventHandler(this.CashRegisterTender_Closed);
            this.Load += new System.EventHandler(this.CashRegisterTender_Load);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gbxPayments.ResumeLayout(false);
            this.layoutPanel.ResumeLayout(false);
            this.panelCash.ResumeLayout(false);
            this.panelCash.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash)).EndInit();
            this.panelCard.ResumeLayout(false);
            this.panelCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredit)).EndInit();
            this.panelCredit1.ResumeLayout(false);
            this.panelCredit1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit1)).EndInit();
            this.panelCredit2.ResumeLayout(false);
            this.panelCredit2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit2)).EndInit();
            this.panelCredit3.ResumeLayout(false);
            this.panelCredit3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit3)).EndInit();
            this.panelCredit4.ResumeLayout(false);
            this.panelCredit4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authMark4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditSplit4)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelCheck.ResumeLayout(false);
            this.panelCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheck)).EndInit();
            this.panelGiftCard.ResumeLayout(false);
            this.panelGiftCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftCard)).EndInit();
            this.panelStoreAccount.ResumeLayout(false);
            this.panelStoreAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoreAccont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCalculateExchange)).EndInit();
            this.gbxSummary.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.gbxButtons.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControlMain)).EndInit();
            this.TabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

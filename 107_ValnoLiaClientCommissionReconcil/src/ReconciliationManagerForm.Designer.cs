using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
// ReSharper disable RedundantCast

namespace ValnoLia.Client.CommissionReconciliationManager
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MelreVex.Wireless.UIP.Locations;
    using ValnoLia.Documents.UI.Core;

    internal partial class ReconciliationManagerForm
    {
        #region Component Designer generated code
        public IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public UltraTabControl tabControl;
        public UltraTabSharedControlsPage tabSharedControlsPage;

        public UltraTabPageControl tabPageControlRunReconcile;
        public TableLayoutPanel tableLayout;



        public Panel panelRequest;
        public Panel panelFilter;
        public UltraLabel labelPaymentState;
        public UltraComboEditor comboPaymentStatuses;
        public UltraLabel labelPaymentStatus;
        public UltraLabel labelCommissionItem;
        public UltraLabel ultraLabel1;
        public UltraDateTimeEditor dateTimeTo;
        public UltraDateTimeEditor dateTimeFrom;
        public UltraLabel labelServiceDataTo;
        public UltraLabel labelServiceDataFrom;
        public UltraLabel labelCompanyDataLine;
        public UltraLabel labelCompanyData;
        public Panel panelCarrierData;
        public UltraLabel labelANDOR;
        public UltraLabel labelUnclaimedFile;
        public UltraLabel labelTemplateName;
        public UltraLabel labelXlsFilePath;
        public UltraLabel labelCarrierDataLine;
        public UltraLabel labelCarrierData;
        public UltraTextEditor textUnclaimedFile;
        public UltraTextEditor textTemplateName;
        public UltraTextEditor textXlsFilePath;

        public UltraButton buttonStart;
        private ErrorLineControl errorCarrierFile;
        private ErrorLineControl errorDateFrom;
        private ErrorLineControl errorTemplate;

        private UltraLabel labelLine;
        private UltraTabPageControl tabPageLog;
        public UltraGrid gridLog;
        public UltraLabel labelStatus;
        private UltraTabControl tabControlMode;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        public TableLayoutPanel tableLayoutProgress;
        public Panel panel1;
        public UltraLabel ultraLabel2;
        public PictureBox pictureBox1;
        public Panel panelImageContainer;
        public UltraLabel labelLoading;
        public PictureBox pictureLoading;
        private Panel panelContainer;
        private UltraTabPageControl ultraTabPageControl4;
        public UltraButton buttonCancel;
        public UltraButton buttonView;
        private Infragistics.Win.Misc.UltraLabel labelNewComment;
        private Infragistics.Win.Misc.UltraLabel labelReadyViewReconcile;
        private Infragistics.Win.Misc.UltraLabel labelReadyCancel;
        private Infragistics.Win.Misc.UltraLabel labelProcessingCancel;
        public Infragistics.Win.Misc.UltraButton buttonCancelProcessing;
        public Infragistics.Win.Misc.UltraLabel labelReadyLine;
        public Infragistics.Win.Misc.UltraLabel labelStatusReady;
        public Infragistics.Win.Misc.UltraLabel labelProcessingLine;
        private System.Windows.Forms.PictureBox pictureProcessing;
        private System.Windows.Forms.PictureBox pictureReady;
        private PictureBox pictureLoadingProgress;
        private UltraLabel labelLoadingProgress;
        public LocationTreeControl multiLocations;
        public ComboGridControl multiPaymentStates;
        public ComboGridControl multiCommissions;
        public ComboGridControl multiDealerCodes;
        public TableLayoutPanel tablePanelLoadLog;
        public Panel panel2;
        public UltraLabel ultraLabel3;
        public PictureBox pictureBox2;
        public UltraLabel labelStatusStart;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconciliationManagerForm));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("btBrowse");
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("btChoose");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("btBrowse");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraCarrierName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierName");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraCreatedTS = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraCreatedUser = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraModifiedTS = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedTS");
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraModifiedUser = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedUser");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraState = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StateName");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraErrorMessage = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ErrorMessage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraStartTime = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StartTime");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraFinishTime = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FinishTime");
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelUserId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelUserName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraXlsFilePath = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XlsFilePath");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTemplateName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Template");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraUnclaimedFile = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnclaimedFilePath");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateStart");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateEnd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocationId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StartedTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraUserName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName");
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XlsData");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnclaimedData");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StateId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UltraTmpTable16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1114 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelStatusStart = new Infragistics.Win.Misc.UltraLabel();
            this.labelNewComment = new Infragistics.Win.Misc.UltraLabel();
            this.buttonStart = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelLoadingProgress = new Infragistics.Win.Misc.UltraLabel();
            this.pictureLoadingProgress = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureProcessing = new System.Windows.Forms.PictureBox();
            this.labelProcessingLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelProcessingCancel = new Infragistics.Win.Misc.UltraLabel();
            this.buttonCancelProcessing = new Infragistics.Win.Misc.UltraButton();
            this.labelStatus = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pictureReady = new System.Windows.Forms.PictureBox();
            this.labelReadyLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelStatusReady = new Infragistics.Win.Misc.UltraLabel();
            this.labelReadyCancel = new Infragistics.Win.Misc.UltraLabel();
            this.labelReadyViewReconcile = new Infragistics.Win.Misc.UltraLabel();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.buttonView = new Infragistics.Win.Misc.UltraButton();
            this.tabPageControlRunReconcile = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelRequest = new System.Windows.Forms.Panel();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControlMode = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.multiPaymentStates = new ValnoLia.Client.CommissionReconciliationManager.ComboGridControl();
            this.multiCommissions = new ValnoLia.Client.CommissionReconciliationManager.ComboGridControl();
            this.multiDealerCodes = new ValnoLia.Client.CommissionReconciliationManager.ComboGridControl();
            this.multiLocations = new MelreVex.Wireless.UIP.Locations.LocationTreeControl();
            this.errorDateFrom = new ValnoLia.Client.CommissionReconciliationManager.ErrorLineControl();
            this.labelPaymentState = new Infragistics.Win.Misc.UltraLabel();
            this.comboPaymentStatuses = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelPaymentStatus = new Infragistics.Win.Misc.UltraLabel();
            this.labelCommissionItem = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dateTimeFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelServiceDataTo = new Infragistics.Win.Misc.UltraLabel();
            this.labelServiceDataFrom = new Infragistics.Win.Misc.UltraLabel();
            this.labelCompanyDataLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelCompanyData = new Infragistics.Win.Misc.UltraLabel();
            this.panelCarrierData = new System.Windows.Forms.Panel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.errorTemplate = new ValnoLia.Client.CommissionReconciliationManager.ErrorLineControl();
            this.errorCarrierFile = new ValnoLia.Client.CommissionReconciliationManager.ErrorLineControl();
            this.labelANDOR = new Infragistics.Win.Misc.UltraLabel();
            this.textUnclaimedFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textTemplateName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelTemplateName = new Infragistics.Win.Misc.UltraLabel();
            this.labelUnclaimedFile = new Infragistics.Win.Misc.UltraLabel();
            this.textXlsFilePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelXlsFilePath = new Infragistics.Win.Misc.UltraLabel();
            this.labelCarrierDataLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelCarrierData = new Infragistics.Win.Misc.UltraLabel();
            this.tabPageLog = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tablePanelLoadLog = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gridLog = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelImageContainer = new System.Windows.Forms.Panel();
            this.labelLoading = new Infragistics.Win.Misc.UltraLabel();
            this.pictureLoading = new System.Windows.Forms.PictureBox();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoadingProgress)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureProcessing)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureReady)).BeginInit();
            this.tabPageControlRunReconcile.SuspendLayout();
            this.tableLayout.SuspendLayout();
            this.panelRequest.SuspendLayout();
            this.tableLayoutProgress.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMode)).BeginInit();
            this.tabControlMode.SuspendLayout();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPaymentStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeFrom)).BeginInit();
            this.panelCarrierData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textUnclaimedFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTemplateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textXlsFilePath)).BeginInit();
            this.tabPageLog.SuspendLayout();
            this.tablePanelLoadLog.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.panelImageContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading)).BeginInit();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.labelStatusStart);
            this.ultraTabPageControl1.Controls.Add(this.labelNewComment);
            this.ultraTabPageControl1.Controls.Add(this.buttonStart);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(238, 165);
            // 
            // labelStatusStart
            // 
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelStatusStart.Appearance = appearance1;
            this.labelStatusStart.Location = new System.Drawing.Point(14, 3);
            this.labelStatusStart.Name = "labelStatusStart";
            this.labelStatusStart.Size = new System.Drawing.Size(227, 50);
            this.labelStatusStart.TabIndex = 11;
            // 
            // labelNewComment
            // 
            this.labelNewComment.Location = new System.Drawing.Point(14, 84);
            this.labelNewComment.Name = "labelNewComment";
            this.labelNewComment.Size = new System.Drawing.Size(221, 44);
            this.labelNewComment.TabIndex = 3;
            this.labelNewComment.Text = "Set the neccessary parameters and press Start to initiate the reconciliation.";
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(13, 55);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(88, 23);
            this.buttonStart.TabIndex = 2;
            this.buttonStart.Text = "Start";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.labelLoadingProgress);
            this.ultraTabPageControl2.Controls.Add(this.pictureLoadingProgress);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(238, 165);
            // 
            // labelLoadingProgress
            // 
            this.labelLoadingProgress.Location = new System.Drawing.Point(30, 54);
            this.labelLoadingProgress.Name = "labelLoadingProgress";
            this.labelLoadingProgress.Size = new System.Drawing.Size(195, 42);
            this.labelLoadingProgress.TabIndex = 10;
            this.labelLoadingProgress.Text = "Loading file(s) and initiating reconcile.\r\n\r\nPlease wait for a moment...";
            // 
            // pictureLoadingProgress
            // 
            this.pictureLoadingProgress.Image = ((System.Drawing.Image)(resources.GetObject("pictureLoadingProgress.Image")));
            this.pictureLoadingProgress.Location = new System.Drawing.Point(8, 55);
            this.pictureLoadingProgress.Name = "pictureLoadingProgress";
            this.pictureLoadingProgress.Size = new System.Drawing.Size(16, 16);
            this.pictureLoadingProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureLoadingProgress.TabIndex = 9;
            this.pictureLoadingProgress.TabStop = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pictureProcessing);
            this.ultraTabPageControl3.Controls.Add(this.labelProcessingLine);
            this.ultraTabPageControl3.Controls.Add(this.labelProcessingCancel);
            this.ultraTabPageControl3.Controls.Add(this.buttonCancelProcessing);
            this.ultraTabPageControl3.Controls.Add(this.labelStatus);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(238, 165);
            // 
            // pictureProcessing
            // 
            this.pictureProcessing.Image = ((System.Drawing.Image)(resources.GetObject("pictureProcessing.Image")));
            this.pictureProcessing.Location = new System.Drawing.Point(6, 93);
            this.pictureProcessing.Name = "pictureProcessing";
            this.pictureProcessing.Size = new System.Drawing.Size(16, 16);
            this.pictureProcessing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureProcessing.TabIndex = 15;
            this.pictureProcessing.TabStop = false;
            // 
            // labelProcessingLine
            // 
            this.labelProcessingLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelProcessingLine.Location = new System.Drawing.Point(3, 56);
            this.labelProcessingLine.Name = "labelProcessingLine";
            this.labelProcessingLine.Size = new System.Drawing.Size(245, 2);
            this.labelProcessingLine.TabIndex = 14;
            // 
            // labelProcessingCancel
            // 
            this.labelProcessingCancel.Location = new System.Drawing.Point(94, 66);
            this.labelProcessingCancel.Name = "labelProcessingCancel";
            this.labelProcessingCancel.Size = new System.Drawing.Size(147, 39);
            this.labelProcessingCancel.TabIndex = 5;
            this.labelProcessingCancel.Text = "If you don\'t need the reconciled data, press Cancel.";
            // 
            // buttonCancelProcessing
            // 
            this.buttonCancelProcessing.Location = new System.Drawing.Point(3, 64);
            this.buttonCancelProcessing.Name = "buttonCancelProcessing";
            this.buttonCancelProcessing.Size = new System.Drawing.Size(85, 23);
            this.buttonCancelProcessing.TabIndex = 4;
            this.buttonCancelProcessing.Text = "Cancel";
            // 
            // labelStatus
            // 
            appearance4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelStatus.Appearance = appearance4;
            this.labelStatus.Location = new System.Drawing.Point(3, 21);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(228, 37);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "__ status__";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.pictureReady);
            this.ultraTabPageControl4.Controls.Add(this.labelReadyLine);
            this.ultraTabPageControl4.Controls.Add(this.labelStatusReady);
            this.ultraTabPageControl4.Controls.Add(this.labelReadyCancel);
            this.ultraTabPageControl4.Controls.Add(this.labelReadyViewReconcile);
            this.ultraTabPageControl4.Controls.Add(this.buttonCancel);
            this.ultraTabPageControl4.Controls.Add(this.buttonView);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(238, 165);
            // 
            // pictureReady
            // 
            this.pictureReady.Image = ((System.Drawing.Image)(resources.GetObject("pictureReady.Image")));
            this.pictureReady.Location = new System.Drawing.Point(3, 142);
            this.pictureReady.Name = "pictureReady";
            this.pictureReady.Size = new System.Drawing.Size(16, 16);
            this.pictureReady.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureReady.TabIndex = 16;
            this.pictureReady.TabStop = false;
            // 
            // labelReadyLine
            // 
            this.labelReadyLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelReadyLine.Location = new System.Drawing.Point(3, 56);
            this.labelReadyLine.Name = "labelReadyLine";
            this.labelReadyLine.Size = new System.Drawing.Size(245, 2);
            this.labelReadyLine.TabIndex = 13;
            // 
            // labelStatusReady
            // 
            this.labelStatusReady.Location = new System.Drawing.Point(3, 21);
            this.labelStatusReady.Name = "labelStatusReady";
            this.labelStatusReady.Size = new System.Drawing.Size(245, 37);
            this.labelStatusReady.TabIndex = 4;
            this.labelStatusReady.Text = "Reconciliation process has completed successfully:";
            // 
            // labelReadyCancel
            // 
            this.labelReadyCancel.Location = new System.Drawing.Point(94, 114);
            this.labelReadyCancel.Name = "labelReadyCancel";
            this.labelReadyCancel.Size = new System.Drawing.Size(147, 39);
            this.labelReadyCancel.TabIndex = 3;
            this.labelReadyCancel.Text = "Press Cancel if you don\'t need the reconciled data. ";
            // 
            // labelReadyViewReconcile
            // 
            this.labelReadyViewReconcile.Location = new System.Drawing.Point(94, 64);
            this.labelReadyViewReconcile.Name = "labelReadyViewReconcile";
            this.labelReadyViewReconcile.Size = new System.Drawing.Size(144, 39);
            this.labelReadyViewReconcile.TabIndex = 2;
            this.labelReadyViewReconcile.Text = "Press View to view and approve the reconciled data.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(3, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonView
            // 
            this.buttonView.Location = new System.Drawing.Point(3, 64);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(85, 23);
            this.buttonView.TabIndex = 0;
            this.buttonView.Text = "View ...";
            // 
            // tabPageControlRunReconcile
            // 
            this.tabPageControlRunReconcile.Controls.Add(this.tableLayout);
            this.tabPageControlRunReconcile.Location = new System.Drawing.Point(2, 21);
            this.tabPageControlRunReconcile.Name = "tabPageControlRunReconcile";
            this.tabPageControlRunReconcile.Size = new System.Drawing.Size(688, 358);
            // 
            // tableLayout
            // 
            this.tableLayout.ColumnCount = 3;
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayout.Controls.Add(this.panelRequest, 1, 1);
            this.tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout.Location = new System.Drawing.Point(0, 0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 3;
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 353F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout.Size = new System.Drawing.Size(688, 358);
            this.tableLayout.TabIndex = 0;
            // 
            // panelRequest
            // 
            this.panelRequest.Controls.Add(this.tableLayoutProgress);
            this.panelRequest.Controls.Add(this.tabControlMode);
            this.panelRequest.Controls.Add(this.panelFilter);
            this.panelRequest.Controls.Add(this.panelCarrierData);
            this.panelRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRequest.Location = new System.Drawing.Point(13, 5);
            this.panelRequest.Name = "panelRequest";
            this.panelRequest.Size = new System.Drawing.Size(652, 347);
            this.panelRequest.TabIndex = 3;
            // 
            // tableLayoutProgress
            // 
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutProgress.Location = new System.Drawing.Point(0, 312);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(652, 35);
            this.tableLayoutProgress.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(279, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 28);
            this.panel1.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            appearance24.FontData.Name = "Tahoma";
            appearance24.FontData.SizeInPoints = 8F;
            appearance24.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance24;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel2.Location = new System.Drawing.Point(24, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(70, 28);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Loading ...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tabControlMode
            // 
            this.tabControlMode.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlMode.Controls.Add(this.ultraTabPageControl1);
            this.tabControlMode.Controls.Add(this.ultraTabPageControl2);
            this.tabControlMode.Controls.Add(this.ultraTabPageControl3);
            this.tabControlMode.Controls.Add(this.ultraTabPageControl4);
            this.tabControlMode.Location = new System.Drawing.Point(411, 68);
            this.tabControlMode.Name = "tabControlMode";
            this.tabControlMode.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlMode.Size = new System.Drawing.Size(238, 165);
            this.tabControlMode.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabControlMode.SupportThemes = false;
            this.tabControlMode.TabIndex = 0;
            ultraTab1.Key = "New";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "New";
            ultraTab2.Key = "Loading";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Loading";
            ultraTab4.Key = "Running";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Running";
            ultraTab5.Key = "Ready";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Ready";
            this.tabControlMode.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(238, 165);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.multiPaymentStates);
            this.panelFilter.Controls.Add(this.multiCommissions);
            this.panelFilter.Controls.Add(this.multiDealerCodes);
            this.panelFilter.Controls.Add(this.multiLocations);
            this.panelFilter.Controls.Add(this.errorDateFrom);
            this.panelFilter.Controls.Add(this.labelPaymentState);
            this.panelFilter.Controls.Add(this.comboPaymentStatuses);
            this.panelFilter.Controls.Add(this.labelPaymentStatus);
            this.panelFilter.Controls.Add(this.labelCommissionItem);
            this.panelFilter.Controls.Add(this.ultraLabel1);
            this.panelFilter.Controls.Add(this.dateTimeTo);
            this.panelFilter.Controls.Add(this.dateTimeFrom);
            this.panelFilter.Controls.Add(this.labelServiceDataTo);
            this.panelFilter.Controls.Add(this.labelServiceDataFrom);
            this.panelFilter.Controls.Add(this.labelCompanyDataLine);
            this.panelFilter.Controls.Add(this.labelCompanyData);
            this.panelFilter.Location = new System.Drawing.Point(3, 148);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(383, 196);
            this.panelFilter.TabIndex = 1;
            // 
            // multiPaymentStates
            // 
            this.multiPaymentStates.AllButtonEnable = true;
            this.multiPaymentStates.AllButtonVisible = false;
            this.multiPaymentStates.BackColor = System.Drawing.SystemColors.Control;
            this.multiPaymentStates.Caption = "";
            this.multiPaymentStates.DataMember = "";
            this.multiPaymentStates.DataSource = null;
            this.multiPaymentStates.EnabledSelectAllButton = true;
            this.multiPaymentStates.Location = new System.Drawing.Point(109, 161);
            this.multiPaymentStates.MaxCheckedItems = 0;
            this.multiPaymentStates.Name = "multiPaymentStates";
            this.multiPaymentStates.SelectedRecords = "";
            this.multiPaymentStates.ShowToolTip = false;
            this.multiPaymentStates.Size = new System.Drawing.Size(271, 22);
            this.multiPaymentStates.TabIndex = 15;
            // 
            // multiCommissions
            // 
            this.multiCommissions.AllButtonEnable = true;
            this.multiCommissions.AllButtonVisible = false;
            this.multiCommissions.BackColor = System.Drawing.SystemColors.Control;
            this.multiCommissions.Caption = "";
            this.multiCommissions.DataMember = "";
            this.multiCommissions.DataSource = null;
            this.multiCommissions.EnabledSelectAllButton = true;
            this.multiCommissions.Location = new System.Drawing.Point(109, 105);
            this.multiCommissions.MaxCheckedItems = 0;
            this.multiCommissions.Name = "multiCommissions";
            this.multiCommissions.SelectedRecords = "";
            this.multiCommissions.ShowToolTip = false;
            this.multiCommissions.Size = new System.Drawing.Size(271, 22);
            this.multiCommissions.TabIndex = 11;
            // 
            // multiDealerCodes
            // 
            this.multiDealerCodes.AllButtonEnable = true;
            this.multiDealerCodes.AllButtonVisible = false;
            this.multiDealerCodes.BackColor = System.Drawing.SystemColors.Control;
            this.multiDealerCodes.Caption = "";
            this.multiDealerCodes.DataMember = "";
            this.multiDealerCodes.DataSource = null;
            this.multiDealerCodes.EnabledSelectAllButton = true;
            this.multiDealerCodes.Location = new System.Drawing.Point(109, 77);
            this.multiDealerCodes.MaxCheckedItems = 0;
            this.multiDealerCodes.Name = "multiDealerCodes";
            this.multiDealerCodes.SelectedRecords = "";
            this.multiDealerCodes.ShowToolTip = false;
            this.multiDealerCodes.Size = new System.Drawing.Size(271, 22);
            this.multiDealerCodes.TabIndex = 9;
            // 
            // multiLocations
            // 
            this.multiLocations.Caption = "&Store";
            this.multiLocations.Location = new System.Drawing.Point(33, 49);
            this.multiLocations.Name = "multiLocations";
            this.multiLocations.SelectedRecords = "";
            this.multiLocations.Signature = "M014A005";
            this.multiLocations.Splitter = ",";
            this.multiLocations.Size = new System.Drawing.Size(346, 22);
            this.multiLocations.TabIndex = 7;
            // 
            // errorDateFrom
            // 
            this.errorDateFrom.Location = new System.Drawing.Point(108, 42);
            this.errorDateFrom.Name = "errorDateFrom";
            this.errorDateFrom.Size = new System.Drawing.Size(91, 3);
            this.errorDateFrom.TabIndex = 16;
            this.errorDateFrom.Visible = false;
            // 
            // labelPaymentState
            // 
            appearance30.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelPaymentState.Appearance = appearance30;
            this.labelPaymentState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPaymentState.Location = new System.Drawing.Point(2, 164);
            this.labelPaymentState.Name = "labelPaymentState";
            this.labelPaymentState.Size = new System.Drawing.Size(101, 15);
            this.labelPaymentState.TabIndex = 14;
            this.labelPaymentState.Text = "Payment state:";
            // 
            // comboPaymentStatuses
            // 
            appearance104.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.comboPaymentStatuses.Appearance = appearance104;
            this.comboPaymentStatuses.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboPaymentStatuses.Location = new System.Drawing.Point(109, 133);
            this.comboPaymentStatuses.Name = "comboPaymentStatuses";
            this.comboPaymentStatuses.Size = new System.Drawing.Size(270, 22);
            this.comboPaymentStatuses.TabIndex = 13;
            // 
            // labelPaymentStatus
            // 
            appearance31.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelPaymentStatus.Appearance = appearance31;
            this.labelPaymentStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPaymentStatus.Location = new System.Drawing.Point(6, 137);
            this.labelPaymentStatus.Name = "labelPaymentStatus";
            this.labelPaymentStatus.Size = new System.Drawing.Size(101, 15);
            this.labelPaymentStatus.TabIndex = 12;
            this.labelPaymentStatus.Text = "Payment status:";
            // 
            // labelCommissionItem
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelCommissionItem.Appearance = appearance7;
            this.labelCommissionItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCommissionItem.Location = new System.Drawing.Point(6, 109);
            this.labelCommissionItem.Name = "labelCommissionItem";
            this.labelCommissionItem.Size = new System.Drawing.Size(101, 15);
            this.labelCommissionItem.TabIndex = 10;
            this.labelCommissionItem.Text = "Commission item:";
            // 
            // ultraLabel1
            // 
            appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance13;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new System.Drawing.Point(6, 81);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(101, 15);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Dealer code:";
            // 
            // dateTimeTo
            // 
            appearance84.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dateTimeTo.Appearance = appearance84;
            this.dateTimeTo.Location = new System.Drawing.Point(225, 20);
            this.dateTimeTo.Name = "dateTimeTo";
            this.dateTimeTo.Size = new System.Drawing.Size(90, 22);
            this.dateTimeTo.TabIndex = 5;
            // 
            // dateTimeFrom
            // 
            appearance151.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.dateTimeFrom.Appearance = appearance151;
            this.dateTimeFrom.Location = new System.Drawing.Point(109, 19);
            this.dateTimeFrom.Name = "dateTimeFrom";
            this.dateTimeFrom.Size = new System.Drawing.Size(90, 22);
            this.dateTimeFrom.TabIndex = 3;
            this.dateTimeFrom.Tag = "errorDateFrom";
            // 
            // labelServiceDataTo
            // 
            this.labelServiceDataTo.Location = new System.Drawing.Point(205, 24);
            this.labelServiceDataTo.Name = "labelServiceDataTo";
            this.labelServiceDataTo.Size = new System.Drawing.Size(14, 15);
            this.labelServiceDataTo.TabIndex = 4;
            this.labelServiceDataTo.Text = "to";
            // 
            // labelServiceDataFrom
            // 
            appearance32.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelServiceDataFrom.Appearance = appearance32;
            this.labelServiceDataFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelServiceDataFrom.Location = new System.Drawing.Point(11, 24);
            this.labelServiceDataFrom.Name = "labelServiceDataFrom";
            this.labelServiceDataFrom.Size = new System.Drawing.Size(96, 15);
            this.labelServiceDataFrom.TabIndex = 2;
            this.labelServiceDataFrom.Text = "Service date from:";
            // 
            // labelCompanyDataLine
            // 
            this.labelCompanyDataLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCompanyDataLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelCompanyDataLine.Location = new System.Drawing.Point(92, 11);
            this.labelCompanyDataLine.Name = "labelCompanyDataLine";
            this.labelCompanyDataLine.Size = new System.Drawing.Size(291, 2);
            this.labelCompanyDataLine.TabIndex = 1;
            // 
            // labelCompanyData
            // 
            this.labelCompanyData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCompanyData.Location = new System.Drawing.Point(2, 3);
            this.labelCompanyData.Name = "labelCompanyData";
            this.labelCompanyData.Size = new System.Drawing.Size(87, 15);
            this.labelCompanyData.TabIndex = 0;
            this.labelCompanyData.Text = "Company Data";
            // 
            // panelCarrierData
            // 
            this.panelCarrierData.Controls.Add(this.labelLine);
            this.panelCarrierData.Controls.Add(this.errorTemplate);
            this.panelCarrierData.Controls.Add(this.errorCarrierFile);
            this.panelCarrierData.Controls.Add(this.labelANDOR);
            this.panelCarrierData.Controls.Add(this.textUnclaimedFile);
            this.panelCarrierData.Controls.Add(this.textTemplateName);
            this.panelCarrierData.Controls.Add(this.labelTemplateName);
            this.panelCarrierData.Controls.Add(this.labelUnclaimedFile);
            this.panelCarrierData.Controls.Add(this.textXlsFilePath);
            this.panelCarrierData.Controls.Add(this.labelXlsFilePath);
            this.panelCarrierData.Controls.Add(this.labelCarrierDataLine);
            this.panelCarrierData.Controls.Add(this.labelCarrierData);
            this.panelCarrierData.Location = new System.Drawing.Point(2, 6);
            this.panelCarrierData.Name = "panelCarrierData";
            this.panelCarrierData.Size = new System.Drawing.Size(384, 140);
            this.panelCarrierData.TabIndex = 0;
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(26, 103);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(357, 2);
            this.labelLine.TabIndex = 9;
            // 
            // errorTemplate
            // 
            this.errorTemplate.Location = new System.Drawing.Point(110, 134);
            this.errorTemplate.Name = "errorTemplate";
            this.errorTemplate.Size = new System.Drawing.Size(274, 3);
            this.errorTemplate.TabIndex = 9;
            this.errorTemplate.Visible = false;
            // 
            // errorCarrierFile
            // 
            this.errorCarrierFile.Location = new System.Drawing.Point(110, 50);
            this.errorCarrierFile.Name = "errorCarrierFile";
            this.errorCarrierFile.Size = new System.Drawing.Size(274, 3);
            this.errorCarrierFile.TabIndex = 5;
            this.errorCarrierFile.Visible = false;
            // 
            // labelANDOR
            // 
            appearance3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelANDOR.Appearance = appearance3;
            this.labelANDOR.Location = new System.Drawing.Point(223, 53);
            this.labelANDOR.Name = "labelANDOR";
            this.labelANDOR.Size = new System.Drawing.Size(46, 15);
            this.labelANDOR.TabIndex = 6;
            this.labelANDOR.Text = "AND/OR";
            // 
            // textUnclaimedFile
            // 
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.textUnclaimedFile.Appearance = appearance113;
            appearance105.FontData.Name = "Tahoma";
            appearance105.FontData.SizeInPoints = 7.75F;
            editorButton1.Appearance = appearance105;
            editorButton1.Key = "btBrowse";
            editorButton1.Tag = 0;
            editorButton1.Text = "Browse ...";
            editorButton2.Tag = 1;
            editorButton2.Text = "X";
            this.textUnclaimedFile.ButtonsRight.Add(editorButton1);
            this.textUnclaimedFile.ButtonsRight.Add(editorButton2);
            this.textUnclaimedFile.Location = new System.Drawing.Point(110, 74);
            this.textUnclaimedFile.MaxLength = 128;
            this.textUnclaimedFile.Name = "textUnclaimedFile";
            this.textUnclaimedFile.ReadOnly = true;
            this.textUnclaimedFile.Size = new System.Drawing.Size(273, 22);
            this.textUnclaimedFile.TabIndex = 8;
            this.textUnclaimedFile.Tag = "";
            // 
            // textTemplateName
            // 
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.textTemplateName.Appearance = appearance106;
            appearance8.FontData.Name = "Tahoma";
            appearance8.FontData.SizeInPoints = 7.75F;
            editorButton3.Appearance = appearance8;
            editorButton3.Key = "btChoose";
            editorButton3.Text = "Choose ...";
            this.textTemplateName.ButtonsRight.Add(editorButton3);
            this.textTemplateName.Location = new System.Drawing.Point(110, 111);
            this.textTemplateName.MaxLength = 128;
            this.textTemplateName.Name = "textTemplateName";
            this.textTemplateName.ReadOnly = true;
            this.textTemplateName.Size = new System.Drawing.Size(273, 22);
            this.textTemplateName.TabIndex = 10;
            this.textTemplateName.Tag = "errorTemplate";
            // 
            // labelTemplateName
            // 
            appearance107.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelTemplateName.Appearance = appearance107;
            this.labelTemplateName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTemplateName.Location = new System.Drawing.Point(6, 113);
            this.labelTemplateName.Name = "labelTemplateName";
            this.labelTemplateName.Size = new System.Drawing.Size(101, 15);
            this.labelTemplateName.TabIndex = 11;
            this.labelTemplateName.Text = "Template:";
            // 
            // labelUnclaimedFile
            // 
            appearance34.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelUnclaimedFile.Appearance = appearance34;
            this.labelUnclaimedFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelUnclaimedFile.Location = new System.Drawing.Point(6, 78);
            this.labelUnclaimedFile.Name = "labelUnclaimedFile";
            this.labelUnclaimedFile.Size = new System.Drawing.Size(101, 15);
            this.labelUnclaimedFile.TabIndex = 7;
            this.labelUnclaimedFile.Text = "Unclaimed file:";
            // 
            // textXlsFilePath
            // 
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.textXlsFilePath.Appearance = appearance36;
            appearance37.FontData.Name = "Tahoma";
            appearance37.FontData.SizeInPoints = 7.75F;
            editorButton4.Appearance = appearance37;
            editorButton4.Key = "btBrowse";
            editorButton4.Tag = 0;
            editorButton4.Text = "Browse ...";
            editorButton5.Tag = 1;
            editorButton5.Text = "X";
            this.textXlsFilePath.ButtonsRight.Add(editorButton4);
            this.textXlsFilePath.ButtonsRight.Add(editorButton5);
            this.textXlsFilePath.Location = new System.Drawing.Point(110, 27);
            this.textXlsFilePath.MaxLength = 128;
            this.textXlsFilePath.Name = "textXlsFilePath";
            this.textXlsFilePath.ReadOnly = true;
            this.textXlsFilePath.Size = new System.Drawing.Size(273, 22);
            this.textXlsFilePath.TabIndex = 4;
            this.textXlsFilePath.Tag = "errorCarrierFile";
            // 
            // labelXlsFilePath
            // 
            appearance39.TextHAlign = Infragistics.Win.HAlign.Right;
            this.labelXlsFilePath.Appearance = appearance39;
            this.labelXlsFilePath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelXlsFilePath.Location = new System.Drawing.Point(6, 30);
            this.labelXlsFilePath.Name = "labelXlsFilePath";
            this.labelXlsFilePath.Size = new System.Drawing.Size(101, 15);
            this.labelXlsFilePath.TabIndex = 3;
            this.labelXlsFilePath.Text = "Carrier file:";
            // 
            // labelCarrierDataLine
            // 
            this.labelCarrierDataLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCarrierDataLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelCarrierDataLine.Location = new System.Drawing.Point(78, 11);
            this.labelCarrierDataLine.Name = "labelCarrierDataLine";
            this.labelCarrierDataLine.Size = new System.Drawing.Size(306, 2);
            this.labelCarrierDataLine.TabIndex = 2;
            // 
            // labelCarrierData
            // 
            this.labelCarrierData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCarrierData.Location = new System.Drawing.Point(3, 3);
            this.labelCarrierData.Name = "labelCarrierData";
            this.labelCarrierData.Size = new System.Drawing.Size(74, 15);
            this.labelCarrierData.TabIndex = 0;
            this.labelCarrierData.Text = "Carrier Data";
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.tablePanelLoadLog);
            this.tabPageLog.Controls.Add(this.gridLog);
            this.tabPageLog.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Size = new System.Drawing.Size(688, 358);
            // 
            // tablePanelLoadLog
            // 
            this.tablePanelLoadLog.ColumnCount = 3;
            this.tablePanelLoadLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelLoadLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tablePanelLoadLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelLoadLog.Controls.Add(this.panel2, 1, 1);
            this.tablePanelLoadLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelLoadLog.Location = new System.Drawing.Point(0, 0);
            this.tablePanelLoadLog.Name = "tablePanelLoadLog";
            this.tablePanelLoadLog.RowCount = 3;
            this.tablePanelLoadLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelLoadLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tablePanelLoadLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelLoadLog.Size = new System.Drawing.Size(688, 358);
            this.tablePanelLoadLog.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Location = new System.Drawing.Point(297, 165);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(94, 28);
            this.panel2.TabIndex = 1;
            // 
            // ultraLabel3
            // 
            appearance103.FontData.Name = "Tahoma";
            appearance103.FontData.SizeInPoints = 8F;
            appearance103.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance103;
            this.ultraLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel3.Location = new System.Drawing.Point(24, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(70, 28);
            this.ultraLabel3.TabIndex = 1;
            this.ultraLabel3.Text = "Loading ...";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // gridLog
            // 
            appearance42.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraCarrierName.CellAppearance = appearance42;
            UltraCarrierName.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            UltraCarrierName.Header.Caption = "Carrier Name";
            UltraCarrierName.Header.VisiblePosition = 1;
            UltraCarrierName.Hidden = true;
            UltraCarrierName.RowLayoutColumnInfo.OriginX = 0;
            UltraCarrierName.RowLayoutColumnInfo.OriginY = 0;
            UltraCarrierName.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(154, 0);
            UltraCarrierName.RowLayoutColumnInfo.SpanX = 2;
            UltraCarrierName.RowLayoutColumnInfo.SpanY = 2;
            appearance46.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraCreatedTS.CellAppearance = appearance46;
            UltraCreatedTS.Header.Caption = "Created Date";
            UltraCreatedTS.Header.VisiblePosition = 2;
            UltraCreatedTS.Hidden = true;
            UltraCreatedTS.RowLayoutColumnInfo.OriginX = 10;
            UltraCreatedTS.RowLayoutColumnInfo.OriginY = 0;
            UltraCreatedTS.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(85, 0);
            UltraCreatedTS.RowLayoutColumnInfo.SpanX = 2;
            UltraCreatedTS.RowLayoutColumnInfo.SpanY = 2;
            appearance47.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraCreatedUser.CellAppearance = appearance47;
            UltraCreatedUser.Header.Caption = "Created by";
            UltraCreatedUser.Header.VisiblePosition = 3;
            UltraCreatedUser.Hidden = true;
            UltraCreatedUser.RowLayoutColumnInfo.OriginX = 12;
            UltraCreatedUser.RowLayoutColumnInfo.OriginY = 0;
            UltraCreatedUser.RowLayoutColumnInfo.SpanX = 2;
            UltraCreatedUser.RowLayoutColumnInfo.SpanY = 2;
            appearance100.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraModifiedTS.CellAppearance = appearance100;
            UltraModifiedTS.Header.Caption = "Modified Date";
            UltraModifiedTS.Header.VisiblePosition = 4;
            UltraModifiedTS.Hidden = true;
            UltraModifiedTS.RowLayoutColumnInfo.OriginX = 14;
            UltraModifiedTS.RowLayoutColumnInfo.OriginY = 0;
            UltraModifiedTS.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(92, 0);
            UltraModifiedTS.RowLayoutColumnInfo.SpanX = 2;
            UltraModifiedTS.RowLayoutColumnInfo.SpanY = 2;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraModifiedUser.CellAppearance = appearance18;
            UltraModifiedUser.Header.Caption = "Modified by";
            UltraModifiedUser.Header.VisiblePosition = 5;
            UltraModifiedUser.Hidden = true;
            UltraModifiedUser.RowLayoutColumnInfo.OriginX = 16;
            UltraModifiedUser.RowLayoutColumnInfo.OriginY = 0;
            UltraModifiedUser.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
            UltraModifiedUser.RowLayoutColumnInfo.SpanX = 2;
            UltraModifiedUser.RowLayoutColumnInfo.SpanY = 2;
            appearance19.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraState.CellAppearance = appearance19;
            UltraState.Header.Caption = "State";
            UltraState.Header.VisiblePosition = 6;
            UltraState.RowLayoutColumnInfo.OriginX = 10;
            UltraState.RowLayoutColumnInfo.OriginY = 0;
            UltraState.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(128, 0);
            UltraState.RowLayoutColumnInfo.SpanX = 2;
            UltraState.RowLayoutColumnInfo.SpanY = 2;
            UltraErrorMessage.Header.Caption = "Error Message";
            UltraErrorMessage.Header.VisiblePosition = 7;
            UltraErrorMessage.Hidden = true;
            UltraErrorMessage.RowLayoutColumnInfo.OriginX = 12;
            UltraErrorMessage.RowLayoutColumnInfo.OriginY = 0;
            UltraErrorMessage.RowLayoutColumnInfo.SpanX = 2;
            UltraErrorMessage.RowLayoutColumnInfo.SpanY = 2;
            appearance50.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraStartTime.CellAppearance = appearance50;
            UltraStartTime.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            UltraStartTime.Header.Caption = "Started";
            UltraStartTime.Header.VisiblePosition = 8;
            UltraStartTime.RowLayoutColumnInfo.OriginX = 0;
            UltraStartTime.RowLayoutColumnInfo.OriginY = 0;
            UltraStartTime.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            UltraStartTime.RowLayoutColumnInfo.SpanX = 2;
            UltraStartTime.RowLayoutColumnInfo.SpanY = 2;
            UltraStartTime.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            appearance73.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraFinishTime.CellAppearance = appearance73;
            UltraFinishTime.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            UltraFinishTime.Header.Caption = "Finished";
            UltraFinishTime.Header.VisiblePosition = 9;
            UltraFinishTime.RowLayoutColumnInfo.OriginX = 2;
            UltraFinishTime.RowLayoutColumnInfo.OriginY = 0;
            UltraFinishTime.RowLayoutColumnInfo.SpanX = 2;
            UltraFinishTime.RowLayoutColumnInfo.SpanY = 2;
            UltraFinishTime.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            UltraTmpTable1.Header.VisiblePosition = 10;
            UltraTmpTable1.Hidden = true;
            UltraTmpTable1.RowLayoutColumnInfo.OriginX = 24;
            UltraTmpTable1.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable1.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable1.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable2.Header.VisiblePosition = 11;
            UltraTmpTable2.Hidden = true;
            UltraTmpTable2.RowLayoutColumnInfo.OriginX = 18;
            UltraTmpTable2.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable2.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable2.RowLayoutColumnInfo.SpanY = 2;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            UltraXlsFilePath.CellAppearance = appearance5;
            UltraXlsFilePath.Header.Caption = "Excel File";
            UltraXlsFilePath.Header.VisiblePosition = 12;
            UltraXlsFilePath.RowLayoutColumnInfo.OriginX = 6;
            UltraXlsFilePath.RowLayoutColumnInfo.OriginY = 0;
            UltraXlsFilePath.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(135, 0);
            UltraXlsFilePath.RowLayoutColumnInfo.SpanX = 2;
            UltraXlsFilePath.RowLayoutColumnInfo.SpanY = 2;
            UltraTemplateName.Header.VisiblePosition = 13;
            UltraTemplateName.Hidden = true;
            UltraTemplateName.RowLayoutColumnInfo.OriginX = 30;
            UltraTemplateName.RowLayoutColumnInfo.OriginY = 0;
            UltraTemplateName.RowLayoutColumnInfo.SpanX = 2;
            UltraTemplateName.RowLayoutColumnInfo.SpanY = 2;
            appearance48.TextHAlign = Infragistics.Win.HAlign.Right;
            UltraUnclaimedFile.CellAppearance = appearance48;
            UltraUnclaimedFile.Header.Caption = "Unclaimed File";
            UltraUnclaimedFile.Header.VisiblePosition = 14;
            UltraUnclaimedFile.RowLayoutColumnInfo.OriginX = 8;
            UltraUnclaimedFile.RowLayoutColumnInfo.OriginY = 0;
            UltraUnclaimedFile.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(150, 0);
            UltraUnclaimedFile.RowLayoutColumnInfo.SpanX = 2;
            UltraUnclaimedFile.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable3.Header.VisiblePosition = 15;
            UltraTmpTable3.Hidden = true;
            UltraTmpTable3.RowLayoutColumnInfo.OriginX = 34;
            UltraTmpTable3.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable3.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable3.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable4.Header.VisiblePosition = 16;
            UltraTmpTable4.Hidden = true;
            UltraTmpTable4.RowLayoutColumnInfo.OriginX = 36;
            UltraTmpTable4.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable4.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable4.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable5.Header.VisiblePosition = 17;
            UltraTmpTable5.Hidden = true;
            UltraTmpTable5.RowLayoutColumnInfo.OriginX = 38;
            UltraTmpTable5.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable5.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable5.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable6.Header.VisiblePosition = 18;
            UltraTmpTable6.Hidden = true;
            UltraTmpTable6.RowLayoutColumnInfo.OriginX = 40;
            UltraTmpTable6.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable6.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable6.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable7.Header.VisiblePosition = 19;
            UltraTmpTable7.Hidden = true;
            UltraTmpTable7.RowLayoutColumnInfo.OriginX = 42;
            UltraTmpTable7.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable7.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable7.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable8.Header.VisiblePosition = 20;
            UltraTmpTable8.Hidden = true;
            UltraTmpTable8.RowLayoutColumnInfo.OriginX = 44;
            UltraTmpTable8.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable8.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable8.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable9.Header.VisiblePosition = 21;
            UltraTmpTable9.Hidden = true;
            UltraTmpTable9.RowLayoutColumnInfo.OriginX = 46;
            UltraTmpTable9.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable9.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable9.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable10.Header.VisiblePosition = 22;
            UltraTmpTable10.Hidden = true;
            UltraTmpTable10.RowLayoutColumnInfo.OriginX = 48;
            UltraTmpTable10.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable10.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable10.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable11.Header.VisiblePosition = 23;
            UltraTmpTable11.Hidden = true;
            UltraTmpTable11.RowLayoutColumnInfo.OriginX = 50;
            UltraTmpTable11.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable11.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable11.RowLayoutColumnInfo.SpanY = 2;
            appearance99.TextHAlign = Infragistics.Win.HAlign.Center;
            UltraUserName.CellAppearance = appearance99;
            UltraUserName.Header.Caption = "Initiated by";
            UltraUserName.Header.VisiblePosition = 24;
            UltraUserName.RowLayoutColumnInfo.OriginX = 4;
            UltraUserName.RowLayoutColumnInfo.OriginY = 0;
            UltraUserName.RowLayoutColumnInfo.SpanX = 2;
            UltraUserName.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable12.Header.VisiblePosition = 25;
            UltraTmpTable12.Hidden = true;
            UltraTmpTable12.RowLayoutColumnInfo.OriginX = 54;
            UltraTmpTable12.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable12.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable12.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable13.Header.VisiblePosition = 26;
            UltraTmpTable13.Hidden = true;
            UltraTmpTable13.RowLayoutColumnInfo.OriginX = 56;
            UltraTmpTable13.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable13.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable13.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable14.Header.VisiblePosition = 27;
            UltraTmpTable14.Hidden = true;
            UltraTmpTable14.RowLayoutColumnInfo.OriginX = 8;
            UltraTmpTable14.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable14.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable14.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable15.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            UltraTmpTable15.Header.VisiblePosition = 0;
            UltraTmpTable15.Hidden = true;
            UltraTmpTable15.RowLayoutColumnInfo.OriginX = 0;
            UltraTmpTable15.RowLayoutColumnInfo.OriginY = 0;
            UltraTmpTable15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(41, 0);
            UltraTmpTable15.RowLayoutColumnInfo.SpanX = 2;
            UltraTmpTable15.RowLayoutColumnInfo.SpanY = 2;
            UltraTmpTable16.Header.VisiblePosition = 28;
            UltraTmpTable16.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            UltraCarrierName,
            UltraCreatedTS,
            UltraCreatedUser,
            UltraModifiedTS,
            UltraModifiedUser,
            UltraState,
            UltraErrorMessage,
            UltraStartTime,
            UltraFinishTime,
            UltraTmpTable1,
            UltraTmpTable2,
            UltraXlsFilePath,
            UltraTemplateName,
            UltraUnclaimedFile,
            UltraTmpTable3,
            UltraTmpTable4,
            UltraTmpTable5,
            UltraTmpTable6,
            UltraTmpTable7,
            UltraTmpTable8,
            UltraTmpTable9,
            UltraTmpTable10,
            UltraTmpTable11,
            UltraUserName,
            UltraTmpTable12,
            UltraTmpTable13,
            UltraTmpTable14,
            UltraTmpTable15,
            UltraTmpTable16});
            ultraGridBand1.UseRowLayout = true;
            this.gridLog.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridLog.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLog.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance95.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance95.BorderColor = System.Drawing.SystemColors.Window;
            this.gridLog.DisplayLayout.GroupByBox.Appearance = appearance95;
            appearance96.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridLog.DisplayLayout.GroupByBox.BandLabelAppearance = appearance96;
            this.gridLog.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance97.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance97.BackColor2 = System.Drawing.SystemColors.Control;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridLog.DisplayLayout.GroupByBox.PromptAppearance = appearance97;
            this.gridLog.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLog.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLog.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridLog.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridLog.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridLog.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance98.BackColor = System.Drawing.SystemColors.Window;
            this.gridLog.DisplayLayout.Override.RowAlternateAppearance = appearance98;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            this.gridLog.DisplayLayout.Override.RowAppearance = appearance114;
            this.gridLog.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLog.Location = new System.Drawing.Point(0, 0);
            this.gridLog.Name = "gridLog";
            this.gridLog.Size = new System.Drawing.Size(688, 358);
            this.gridLog.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSharedControlsPage);
            this.tabControl.Controls.Add(this.tabPageControlRunReconcile);
            this.tabControl.Controls.Add(this.tabPageLog);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.tabSharedControlsPage;
            this.tabControl.Size = new System.Drawing.Size(692, 381);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this.tabControl.TabIndex = 0;
            ultraTab6.Key = "tabNewReconcile";
            ultraTab6.TabPage = this.tabPageControlRunReconcile;
            ultraTab6.Text = "New Reconcile";
            ultraTab7.Key = "tabLog";
            ultraTab7.TabPage = this.tabPageLog;
            ultraTab7.Text = "Log";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab6,
            ultraTab7});
            // 
            // tabSharedControlsPage
            // 
            this.tabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.tabSharedControlsPage.Name = "tabSharedControlsPage";
            this.tabSharedControlsPage.Size = new System.Drawing.Size(688, 358);
            // 
            // panelImageContainer
            // 
            this.panelImageContainer.Controls.Add(this.labelLoading);
            this.panelImageContainer.Controls.Add(this.pictureLoading);
            this.panelImageContainer.Location = new System.Drawing.Point(340, 141);
            this.panelImageContainer.Name = "panelImageContainer";
            this.panelImageContainer.Size = new System.Drawing.Size(94, 28);
            this.panelImageContainer.TabIndex = 1;
            // 
            // labelLoading
            // 
            appearance1114.FontData.Name = "Tahoma";
            appearance1114.FontData.SizeInPoints = 8F;
            appearance1114.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelLoading.Appearance = appearance1114;
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLoading.Location = new System.Drawing.Point(24, 0);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(70, 28);
            this.labelLoading.TabIndex = 1;
            this.labelLoading.Text = "Loading ...";
            // 
            // pictureLoading
            // 
            this.pictureLoading.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureLoading.Image")));
            this.pictureLoading.Location = new System.Drawing.Point(0, 0);
            this.pictureLoading.Name = "pictureLoading";
            this.pictureLoading.Size = new System.Drawing.Size(24, 28);
            this.pictureLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureLoading.TabIndex = 0;
            this.pictureLoading.TabStop = false;
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.tabControl);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 2);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(692, 381);
            this.panelContainer.TabIndex = 3;
            // 
            // ReconciliationManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 383);
            this.Controls.Add(this.panelContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MinimumSize = new System.Drawing.Size(700, 410);
            this.Name = "ReconciliationManagerForm";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.Text = "Reconciliation Manager";
            this.Load += new System.EventHandler(this.ReconciliationManagerForm_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoadingProgress)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureProcessing)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureReady)).EndInit();
            this.tabPageControlRunReconcile.ResumeLayout(false);
            this.tableLayout.ResumeLayout(false);
            this.panelRequest.ResumeLayout(false);
            this.tableLayoutProgress.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMode)).EndInit();
            this.tabControlMode.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPaymentStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeFrom)).EndInit();
            this.panelCarrierData.ResumeLayout(false);
            this.panelCarrierData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textUnclaimedFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTemplateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textXlsFilePath)).EndInit();
            this.tabPageLog.ResumeLayout(false);
            this.tablePanelLoadLog.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.panelImageContainer.ResumeLayout(false);
            this.panelImageContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLoading)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

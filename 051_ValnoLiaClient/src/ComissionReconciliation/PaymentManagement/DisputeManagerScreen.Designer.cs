namespace ValnoLia.Client.ComissionReconciliation.PaymentManagement
{
    partial class DisputeManagerScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraExpandableGroupBox grpReport;
            System.Windows.Forms.Button btnClear;
            System.Windows.Forms.Button btnSearch;
            System.Windows.Forms.Label lblShowESNAs;
            System.Windows.Forms.Label lblPmntDateTo;
            System.Windows.Forms.Label lblPmntDateFrom;
            System.Windows.Forms.Label lblPmntStates;
            System.Windows.Forms.Label lblPmntStatus;
            System.Windows.Forms.Label lblActions;
            System.Windows.Forms.Label lblCommTypes;
            System.Windows.Forms.Label lblContractTerms;
            System.Windows.Forms.Label lblContractTypes;
            System.Windows.Forms.Label lblCommItems;
            System.Windows.Forms.Label lblDealerCode;
            System.Windows.Forms.Label lblCarrier;
            System.Windows.Forms.Label lblServiceDateTo;
            System.Windows.Forms.Label lblServiceDateFrom;
            System.Windows.Forms.Panel pnlToolbar;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("gridToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export to Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Payment Status");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Commision Payment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Activity Log");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export to Excel");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Payment Status");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Commision Payment");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Activity Log");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.Windows.Forms.Panel pnlGrid;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DisputeManagerResponse", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivationDetailsID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanOptionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PhoneNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerLastName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExpectedCommissionValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentCommissionValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionBalance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateNote");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierNote");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReactivationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceChangeDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ESN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyFee");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionStatus");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastActionDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmployeeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PhoneModelSKU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Market");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanNetwork");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivationCommissionHistoryID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillingCode", 0);
            this.grpPanelReport = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.dateServiceFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dateServiceTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cmbPmntStatus = new System.Windows.Forms.ComboBox();
            this.rbtnHex = new System.Windows.Forms.RadioButton();
            this.rbtnDec = new System.Windows.Forms.RadioButton();
            this.datePmntTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.datePmntFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cmbPmntStates = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbActions = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbCommTypes = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbContractTerms = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbContractTypes = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbCommItems = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbDealerCodes = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbStores = new MelreVex.Wireless.UIP.Locations.LocationTreeControl();
            this.cmbCarrier = new System.Windows.Forms.ComboBox();
            this.lblCount = new Infragistics.Win.Misc.UltraLabel();
            this._pnlToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dgDispute = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.responseDS = new ValnoLia.Contract.ComissionReconciliation.PaymentManagement.DisputeManagerResponseSchema();
            grpReport = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            btnClear = new System.Windows.Forms.Button();
            btnSearch = new System.Windows.Forms.Button();
            lblShowESNAs = new System.Windows.Forms.Label();
            lblPmntDateTo = new System.Windows.Forms.Label();
            lblPmntDateFrom = new System.Windows.Forms.Label();
            lblPmntStates = new System.Windows.Forms.Label();
            lblPmntStatus = new System.Windows.Forms.Label();
            lblActions = new System.Windows.Forms.Label();
            lblCommTypes = new System.Windows.Forms.Label();
            lblContractTerms = new System.Windows.Forms.Label();
            lblContractTypes = new System.Windows.Forms.Label();
            lblCommItems = new System.Windows.Forms.Label();
            lblDealerCode = new System.Windows.Forms.Label();
            lblCarrier = new System.Windows.Forms.Label();
            lblServiceDateTo = new System.Windows.Forms.Label();
            lblServiceDateFrom = new System.Windows.Forms.Label();
            pnlToolbar = new System.Windows.Forms.Panel();
            pnlGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(grpReport)).BeginInit();
            grpReport.SuspendLayout();
            this.grpPanelReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateServiceFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateServiceTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePmntTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePmntFrom)).BeginInit();
            pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDispute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.responseDS)).BeginInit();
            this.SuspendLayout();
            // 
            // grpReport
            // 
            grpReport.Controls.Add(this.grpPanelReport);
            grpReport.Dock = System.Windows.Forms.DockStyle.Top;
            grpReport.ExpandedSize = new System.Drawing.Size(0, 0);
            grpReport.Location = new System.Drawing.Point(0, 0);
            grpReport.Name = "grpReport";
            grpReport.Size = new System.Drawing.Size(954, 149);
            grpReport.SupportThemes = false;
            grpReport.TabIndex = 0;
            grpReport.TabStop = false;
            grpReport.Text = "Report Parameters";
            // 
            // grpPanelReport
            // 
            this.grpPanelReport.Controls.Add(this.dateServiceFrom);
            this.grpPanelReport.Controls.Add(this.dateServiceTo);
            this.grpPanelReport.Controls.Add(this.cmbPmntStatus);
            this.grpPanelReport.Controls.Add(btnClear);
            this.grpPanelReport.Controls.Add(btnSearch);
            this.grpPanelReport.Controls.Add(this.rbtnHex);
            this.grpPanelReport.Controls.Add(this.rbtnDec);
            this.grpPanelReport.Controls.Add(lblShowESNAs);
            this.grpPanelReport.Controls.Add(this.datePmntTo);
            this.grpPanelReport.Controls.Add(lblPmntDateTo);
            this.grpPanelReport.Controls.Add(this.datePmntFrom);
            this.grpPanelReport.Controls.Add(lblPmntDateFrom);
            this.grpPanelReport.Controls.Add(this.cmbPmntStates);
            this.grpPanelReport.Controls.Add(lblPmntStates);
            this.grpPanelReport.Controls.Add(lblPmntStatus);
            this.grpPanelReport.Controls.Add(this.cmbActions);
            this.grpPanelReport.Controls.Add(lblActions);
            this.grpPanelReport.Controls.Add(this.cmbCommTypes);
            this.grpPanelReport.Controls.Add(lblCommTypes);
            this.grpPanelReport.Controls.Add(this.cmbContractTerms);
            this.grpPanelReport.Controls.Add(lblContractTerms);
            this.grpPanelReport.Controls.Add(this.cmbContractTypes);
            this.grpPanelReport.Controls.Add(lblContractTypes);
            this.grpPanelReport.Controls.Add(this.cmbCommItems);
            this.grpPanelReport.Controls.Add(lblCommItems);
            this.grpPanelReport.Controls.Add(this.cmbDealerCodes);
            this.grpPanelReport.Controls.Add(lblDealerCode);
            this.grpPanelReport.Controls.Add(this.cmbStores);
            this.grpPanelReport.Controls.Add(this.cmbCarrier);
            this.grpPanelReport.Controls.Add(lblCarrier);
            this.grpPanelReport.Controls.Add(lblServiceDateTo);
            this.grpPanelReport.Controls.Add(lblServiceDateFrom);
            this.grpPanelReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPanelReport.Location = new System.Drawing.Point(3, 19);
            this.grpPanelReport.Name = "grpPanelReport";
            this.grpPanelReport.Size = new System.Drawing.Size(948, 127);
            this.grpPanelReport.TabIndex = 0;
            // 
            // dateServiceFrom
            // 
            this.dateServiceFrom.Location = new System.Drawing.Point(82, 16);
            this.dateServiceFrom.Name = "dateServiceFrom";
            this.dateServiceFrom.Nullable = false;
            this.dateServiceFrom.Size = new System.Drawing.Size(86, 21);
            this.dateServiceFrom.TabIndex = 35;
            // 
            // dateServiceTo
            // 
            this.dateServiceTo.Location = new System.Drawing.Point(196, 16);
            this.dateServiceTo.Name = "dateServiceTo";
            this.dateServiceTo.Nullable = false;
            this.dateServiceTo.Size = new System.Drawing.Size(86, 21);
            this.dateServiceTo.TabIndex = 34;
            // 
            // cmbPmntStatus
            // 
            this.cmbPmntStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPmntStatus.FormattingEnabled = true;
            this.cmbPmntStatus.Location = new System.Drawing.Point(661, 72);
            this.cmbPmntStatus.Name = "cmbPmntStatus";
            this.cmbPmntStatus.Size = new System.Drawing.Size(165, 21);
            this.cmbPmntStatus.TabIndex = 33;
            // 
            // btnClear
            // 
            btnClear.Location = new System.Drawing.Point(872, 44);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(75, 23);
            btnClear.TabIndex = 32;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            btnSearch.Location = new System.Drawing.Point(872, 14);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(75, 23);
            btnSearch.TabIndex = 31;
            btnSearch.Text = "Search";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // rbtnHex
            // 
            this.rbtnHex.AutoSize = true;
            this.rbtnHex.Location = new System.Drawing.Point(887, 102);
            this.rbtnHex.Name = "rbtnHex";
            this.rbtnHex.Size = new System.Drawing.Size(44, 17);
            this.rbtnHex.TabIndex = 30;
            this.rbtnHex.Text = "Hex";
            this.rbtnHex.UseVisualStyleBackColor = true;
            // 
            // rbtnDec
            // 
            this.rbtnDec.AutoSize = true;
            this.rbtnDec.Checked = true;
            this.rbtnDec.Location = new System.Drawing.Point(835, 102);
            this.rbtnDec.Name = "rbtnDec";
            this.rbtnDec.Size = new System.Drawing.Size(45, 17);
            this.rbtnDec.TabIndex = 29;
            this.rbtnDec.TabStop = true;
            this.rbtnDec.Text = "Dec";
            this.rbtnDec.UseVisualStyleBackColor = true;
            // 
            // lblShowESNAs
            // 
            lblShowESNAs.AutoSize = true;
            lblShowESNAs.Location = new System.Drawing.Point(832, 83);
            lblShowESNAs.Name = "lblShowESNAs";
            lblShowESNAs.Size = new System.Drawing.Size(146, 13);
            lblShowESNAs.TabIndex = 28;
            lblShowESNAs.Text = "Show Phone Serial# as:";
            // 
            // datePmntTo
            // 
            this.datePmntTo.Location = new System.Drawing.Point(196, 44);
            this.datePmntTo.Name = "datePmntTo";
            this.datePmntTo.Size = new System.Drawing.Size(86, 21);
            this.datePmntTo.TabIndex = 27;
            this.datePmntTo.Value = null;
            // 
            // lblPmntDateTo
            // 
            lblPmntDateTo.AutoSize = true;
            lblPmntDateTo.Location = new System.Drawing.Point(172, 49);
            lblPmntDateTo.Name = "lblPmntDateTo";
            lblPmntDateTo.Size = new System.Drawing.Size(23, 13);
            lblPmntDateTo.TabIndex = 26;
            lblPmntDateTo.Text = "To:";
            // 
            // datePmntFrom
            // 
            this.datePmntFrom.Location = new System.Drawing.Point(82, 44);
            this.datePmntFrom.Name = "datePmntFrom";
            this.datePmntFrom.Size = new System.Drawing.Size(86, 21);
            this.datePmntFrom.TabIndex = 25;
            this.datePmntFrom.Value = null;
            // 
            // lblPmntDateFrom
            // 
            lblPmntDateFrom.Location = new System.Drawing.Point(0, 49);
            lblPmntDateFrom.Name = "lblPmntDateFrom";
            lblPmntDateFrom.Size = new System.Drawing.Size(82, 13);
            lblPmntDateFrom.TabIndex = 24;
            lblPmntDateFrom.Text = "Payment Date:";
            lblPmntDateFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPmntStates
            // 
            this.cmbPmntStates.AllButtonEnable = true;
            this.cmbPmntStates.AllButtonVisible = false;
            this.cmbPmntStates.BackColor = System.Drawing.SystemColors.Control;
            this.cmbPmntStates.Caption = "Payment States";
            this.cmbPmntStates.DataMember = "";
            this.cmbPmntStates.DataSource = null;
            this.cmbPmntStates.EnabledSelectAllButton = true;
            this.cmbPmntStates.Location = new System.Drawing.Point(661, 100);
            this.cmbPmntStates.MaxCheckedItems = 0;
            this.cmbPmntStates.Name = "cmbPmntStates";
            this.cmbPmntStates.SelectedRecords = "";
            this.cmbPmntStates.ShowToolTip = false;
            this.cmbPmntStates.Size = new System.Drawing.Size(165, 21);
            this.cmbPmntStates.TabIndex = 23;
            // 
            // lblPmntStates
            // 
            lblPmntStates.Location = new System.Drawing.Point(561, 104);
            lblPmntStates.Name = "lblPmntStates";
            lblPmntStates.Size = new System.Drawing.Size(94, 13);
            lblPmntStates.TabIndex = 22;
            lblPmntStates.Text = "Payment State:";
            lblPmntStates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPmntStatus
            // 
            lblPmntStatus.Location = new System.Drawing.Point(561, 76);
            lblPmntStatus.Name = "lblPmntStatus";
            lblPmntStatus.Size = new System.Drawing.Size(94, 13);
            lblPmntStatus.TabIndex = 20;
            lblPmntStatus.Text = "Payment Status:";
            lblPmntStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbActions
            // 
            this.cmbActions.AllButtonEnable = true;
            this.cmbActions.AllButtonVisible = false;
            this.cmbActions.BackColor = System.Drawing.SystemColors.Control;
            this.cmbActions.Caption = "Actions";
            this.cmbActions.DataMember = "";
            this.cmbActions.DataSource = null;
            this.cmbActions.EnabledSelectAllButton = true;
            this.cmbActions.Location = new System.Drawing.Point(661, 44);
            this.cmbActions.MaxCheckedItems = 0;
            this.cmbActions.Name = "cmbActions";
            this.cmbActions.SelectedRecords = "";
            this.cmbActions.ShowToolTip = false;
            this.cmbActions.Size = new System.Drawing.Size(165, 21);
            this.cmbActions.TabIndex = 19;
            // 
            // lblActions
            // 
            lblActions.Location = new System.Drawing.Point(561, 48);
            lblActions.Name = "lblActions";
            lblActions.Size = new System.Drawing.Size(94, 13);
            lblActions.TabIndex = 18;
            lblActions.Text = "Actions:";
            lblActions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCommTypes
            // 
            this.cmbCommTypes.AllButtonEnable = true;
            this.cmbCommTypes.AllButtonVisible = false;
            this.cmbCommTypes.BackColor = System.Drawing.SystemColors.Control;
            this.cmbCommTypes.Caption = "Commision Types";
            this.cmbCommTypes.DataMember = "";
            this.cmbCommTypes.DataSource = null;
            this.cmbCommTypes.EnabledSelectAllButton = true;
            this.cmbCommTypes.Location = new System.Drawing.Point(661, 16);
            this.cmbCommTypes.MaxCheckedItems = 0;
            this.cmbCommTypes.Name = "cmbCommTypes";
            this.cmbCommTypes.SelectedRecords = "";
            this.cmbCommTypes.ShowToolTip = false;
            this.cmbCommTypes.Size = new System.Drawing.Size(165, 21);
            this.cmbCommTypes.TabIndex = 17;
            // 
            // lblCommTypes
            // 
            lblCommTypes.Location = new System.Drawing.Point(561, 20);
            lblCommTypes.Name = "lblCommTypes";
            lblCommTypes.Size = new System.Drawing.Size(94, 13);
            lblCommTypes.TabIndex = 16;
            lblCommTypes.Text = "Commision Type:";
            lblCommTypes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbContractTerms
            // 
            this.cmbContractTerms.AllButtonEnable = true;
            this.cmbContractTerms.AllButtonVisible = false;
            this.cmbContractTerms.BackColor = System.Drawing.SystemColors.Control;
            this.cmbContractTerms.Caption = "Contract Terms";
            this.cmbContractTerms.DataMember = "";
            this.cmbContractTerms.DataSource = null;
            this.cmbContractTerms.EnabledSelectAllButton = true;
            this.cmbContractTerms.Location = new System.Drawing.Point(390, 100);
            this.cmbContractTerms.MaxCheckedItems = 0;
            this.cmbContractTerms.Name = "cmbContractTerms";
            this.cmbContractTerms.SelectedRecords = "";
            this.cmbContractTerms.ShowToolTip = false;
            this.cmbContractTerms.Size = new System.Drawing.Size(165, 21);
            this.cmbContractTerms.TabIndex = 15;
            // 
            // lblContractTerms
            // 
            lblContractTerms.Location = new System.Drawing.Point(288, 104);
            lblContractTerms.Name = "lblContractTerms";
            lblContractTerms.Size = new System.Drawing.Size(101, 13);
            lblContractTerms.TabIndex = 14;
            lblContractTerms.Text = "Contract Term:";
            lblContractTerms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbContractTypes
            // 
            this.cmbContractTypes.AllButtonEnable = true;
            this.cmbContractTypes.AllButtonVisible = false;
            this.cmbContractTypes.BackColor = System.Drawing.SystemColors.Control;
            this.cmbContractTypes.Caption = "Contract Types";
            this.cmbContractTypes.DataMember = "";
            this.cmbContractTypes.DataSource = null;
            this.cmbContractTypes.EnabledSelectAllButton = true;
            this.cmbContractTypes.Location = new System.Drawing.Point(390, 72);
            this.cmbContractTypes.MaxCheckedItems = 0;
            this.cmbContractTypes.Name = "cmbContractTypes";
            this.cmbContractTypes.SelectedRecords = "";
            this.cmbContractTypes.ShowToolTip = false;
            this.cmbContractTypes.Size = new System.Drawing.Size(165, 21);
            this.cmbContractTypes.TabIndex = 13;
            // 
            // lblContractTypes
            // 
            lblContractTypes.Location = new System.Drawing.Point(288, 76);
            lblContractTypes.Name = "lblContractTypes";
            lblContractTypes.Size = new System.Drawing.Size(101, 13);
            lblContractTypes.TabIndex = 12;
            lblContractTypes.Text = "Contract Type:";
            lblContractTypes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCommItems
            // 
            this.cmbCommItems.AllButtonEnable = true;
            this.cmbCommItems.AllButtonVisible = false;
            this.cmbCommItems.BackColor = System.Drawing.SystemColors.Control;
            this.cmbCommItems.Caption = "Commission Items";
            this.cmbCommItems.DataMember = "";
            this.cmbCommItems.DataSource = null;
            this.cmbCommItems.EnabledSelectAllButton = true;
            this.cmbCommItems.Location = new System.Drawing.Point(390, 44);
            this.cmbCommItems.MaxCheckedItems = 0;
            this.cmbCommItems.Name = "cmbCommItems";
            this.cmbCommItems.SelectedRecords = "";
            this.cmbCommItems.ShowToolTip = false;
            this.cmbCommItems.Size = new System.Drawing.Size(165, 21);
            this.cmbCommItems.TabIndex = 11;
            // 
            // lblCommItems
            // 
            lblCommItems.Location = new System.Drawing.Point(288, 48);
            lblCommItems.Name = "lblCommItems";
            lblCommItems.Size = new System.Drawing.Size(101, 13);
            lblCommItems.TabIndex = 10;
            lblCommItems.Text = "Commission Item:";
            lblCommItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDealerCodes
            // 
            this.cmbDealerCodes.AllButtonEnable = true;
            this.cmbDealerCodes.AllButtonVisible = false;
            this.cmbDealerCodes.BackColor = System.Drawing.SystemColors.Control;
            this.cmbDealerCodes.Caption = "Dealer Codes";
            this.cmbDealerCodes.DataMember = "";
            this.cmbDealerCodes.DataSource = null;
            this.cmbDealerCodes.EnabledSelectAllButton = true;
            this.cmbDealerCodes.Location = new System.Drawing.Point(390, 16);
            this.cmbDealerCodes.MaxCheckedItems = 0;
            this.cmbDealerCodes.Name = "cmbDealerCodes";
            this.cmbDealerCodes.SelectedRecords = "";
            this.cmbDealerCodes.ShowToolTip = false;
            this.cmbDealerCodes.Size = new System.Drawing.Size(165, 21);
            this.cmbDealerCodes.TabIndex = 9;
            // 
            // lblDealerCode
            // 
            lblDealerCode.Location = new System.Drawing.Point(288, 20);
            lblDealerCode.Name = "lblDealerCode";
            lblDealerCode.Size = new System.Drawing.Size(101, 13);
            lblDealerCode.TabIndex = 8;
            lblDealerCode.Text = "Dealer Code:";
            lblDealerCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStores
            // 
            this.cmbStores.Caption = "Locations:";
            this.cmbStores.Location = new System.Drawing.Point(6, 100);
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.SelectedRecords = "";
            this.cmbStores.Signature = "M014A007";
            this.cmbStores.Size = new System.Drawing.Size(275, 21);
            this.cmbStores.Splitter = ",";
            this.cmbStores.TabIndex = 7;
            // 
            // cmbCarrier
            // 
            this.cmbCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCarrier.FormattingEnabled = true;
            this.cmbCarrier.Location = new System.Drawing.Point(82, 72);
            this.cmbCarrier.Name = "cmbCarrier";
            this.cmbCarrier.Size = new System.Drawing.Size(199, 21);
            this.cmbCarrier.TabIndex = 5;
            this.cmbCarrier.SelectedIndexChanged += new System.EventHandler(this.cmbCarrier_SelectedIndexChanged);
            // 
            // lblCarrier
            // 
            lblCarrier.Location = new System.Drawing.Point(0, 76);
            lblCarrier.Name = "lblCarrier";
            lblCarrier.Size = new System.Drawing.Size(82, 13);
            lblCarrier.TabIndex = 4;
            lblCarrier.Text = "Carrier:";
            lblCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblServiceDateTo
            // 
            lblServiceDateTo.AutoSize = true;
            lblServiceDateTo.Location = new System.Drawing.Point(172, 20);
            lblServiceDateTo.Name = "lblServiceDateTo";
            lblServiceDateTo.Size = new System.Drawing.Size(23, 13);
            lblServiceDateTo.TabIndex = 2;
            lblServiceDateTo.Text = "To:";
            // 
            // lblServiceDateFrom
            // 
            lblServiceDateFrom.Location = new System.Drawing.Point(0, 20);
            lblServiceDateFrom.Name = "lblServiceDateFrom";
            lblServiceDateFrom.Size = new System.Drawing.Size(82, 13);
            lblServiceDateFrom.TabIndex = 0;
            lblServiceDateFrom.Text = "Service Date:";
            lblServiceDateFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlToolbar
            // 
            pnlToolbar.Controls.Add(this.lblCount);
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Left);
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Right);
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Top);
            pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Bottom);
            pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            pnlToolbar.Location = new System.Drawing.Point(0, 149);
            pnlToolbar.Name = "pnlToolbar";
            pnlToolbar.Size = new System.Drawing.Size(954, 30);
            pnlToolbar.TabIndex = 1;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            appearance1.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.FontData.Name = "Tahoma";
            appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblCount.Appearance = appearance1;
            this.lblCount.Location = new System.Drawing.Point(780, 4);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(172, 23);
            this.lblCount.TabIndex = 4;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Left
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._pnlToolbar_Toolbars_Dock_Area_Left.Name = "_pnlToolbar_Toolbars_Dock_Area_Left";
            this._pnlToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 6);
            this._pnlToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.AlwaysShowFullMenus = true;
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = pnlToolbar;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            this.toolbarsManager.ShowShortcutsInToolTips = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "gridToolbar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance2.Image = global::ValnoLia.Client.ComissionReconciliation.Properties.Resources.icon_save_16;
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool6.SharedProps.Caption = "Save";
            buttonTool6.SharedProps.Enabled = false;
            appearance3.Image = global::ValnoLia.Client.ComissionReconciliation.Properties.Resources.icon_exportexcel_16;
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool7.SharedProps.Caption = "Export to Excel";
            buttonTool7.SharedProps.Enabled = false;
            appearance4.Image = global::ValnoLia.Client.ComissionReconciliation.Properties.Resources.gear;
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool8.SharedProps.Caption = "Update Pmnt. Status && State";
            buttonTool8.SharedProps.Enabled = false;
            appearance5.Image = global::ValnoLia.Client.ComissionReconciliation.Properties.Resources.gear1;
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool9.SharedProps.Caption = "Update Commission Payments";
            appearance6.Image = global::ValnoLia.Client.ComissionReconciliation.Properties.Resources.icon_report_16;
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool10.SharedProps.Caption = "View Activity Log";
            buttonTool10.SharedProps.Enabled = false;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Right
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(954, 24);
            this._pnlToolbar_Toolbars_Dock_Area_Right.Name = "_pnlToolbar_Toolbars_Dock_Area_Right";
            this._pnlToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 6);
            this._pnlToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Top
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Top.Name = "_pnlToolbar_Toolbars_Dock_Area_Top";
            this._pnlToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(954, 24);
            this._pnlToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Bottom
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 30);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbar_Toolbars_Dock_Area_Bottom";
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(954, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // pnlGrid
            // 
            pnlGrid.Controls.Add(this.dgDispute);
            pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlGrid.Location = new System.Drawing.Point(0, 179);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new System.Drawing.Size(954, 258);
            pnlGrid.TabIndex = 2;
            // 
            // dgDispute
            // 
            this.dgDispute.DataMember = "DisputeManagerResponse";
            this.dgDispute.DataSource = this.responseDS;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.Caption = "Store";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.Caption = "Mobile Phone #";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.Caption = "Customer Name";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.Caption = "Customer First Name";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.Caption = "Customer Last Name";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.Caption = "Comm. Item";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.Caption = "Comm. Type";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn15.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn15.Format = "$###,##0.00";
            ultraGridColumn15.Header.Caption = "Exp. Comm.";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn16.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn16.Format = "$###,##0.00";
            ultraGridColumn16.Header.Caption = "Paid Comm.";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn17.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn17.Format = "$###,##0.00";
            ultraGridColumn17.Header.Caption = "Balance";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.Caption = "Pmnt. Status";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.Caption = "Pmnt. State";
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.Caption = "Carrier Note";
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn24.AutoEdit = false;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.Caption = "Cancel Date";
            ultraGridColumn24.Header.VisiblePosition = 23;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn25.AutoEdit = false;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Header.Caption = "React.Date";
            ultraGridColumn25.Header.VisiblePosition = 24;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn26.AutoEdit = false;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "Srv. Change Date";
            ultraGridColumn26.Header.VisiblePosition = 25;
            ultraGridColumn26.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn27.Header.Caption = "Product Phone Serial#";
            ultraGridColumn27.Header.VisiblePosition = 26;
            ultraGridColumn28.Header.VisiblePosition = 27;
            ultraGridColumn29.Header.Caption = "Plan / Plan Option Name";
            ultraGridColumn29.Header.VisiblePosition = 28;
            ultraGridColumn30.Header.Caption = "Plan / Plan Option Code";
            ultraGridColumn30.Header.VisiblePosition = 29;
            ultraGridColumn31.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn31.Format = "$###,##0.00";
            ultraGridColumn31.Header.Caption = "MRC";
            ultraGridColumn31.Header.VisiblePosition = 30;
            ultraGridColumn32.Header.VisiblePosition = 31;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.Caption = "Contract Type";
            ultraGridColumn33.Header.VisiblePosition = 32;
            ultraGridColumn34.Header.VisiblePosition = 33;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.Caption = "Contract Term";
            ultraGridColumn35.Header.VisiblePosition = 34;
            ultraGridColumn36.AutoEdit = false;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn36.Header.Caption = "Srv. Date";
            ultraGridColumn36.Header.VisiblePosition = 35;
            ultraGridColumn37.Header.Caption = "Dealer Code";
            ultraGridColumn37.Header.VisiblePosition = 36;
            ultraGridColumn38.Header.Caption = "Account #";
            ultraGridColumn38.Header.VisiblePosition = 37;
            ultraGridColumn39.Header.Caption = "Action Status";
            ultraGridColumn39.Header.VisiblePosition = 38;
            ultraGridColumn40.Header.Caption = "Last Action Date";
            ultraGridColumn40.Header.VisiblePosition = 39;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn41.Header.Caption = "Product Type";
            ultraGridColumn41.Header.VisiblePosition = 40;
            ultraGridColumn42.Header.Caption = "Employee Name";
            ultraGridColumn42.Header.VisiblePosition = 41;
            ultraGridColumn43.Header.Caption = "Phone Model SKU";
            ultraGridColumn43.Header.VisiblePosition = 42;
            ultraGridColumn44.Header.VisiblePosition = 43;
            ultraGridColumn45.Header.Caption = "Plan Network";
            ultraGridColumn45.Header.VisiblePosition = 44;
            ultraGridColumn46.Header.VisiblePosition = 45;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.Header.Caption = "Billing Code";
            ultraGridColumn47.Header.VisiblePosition = 46;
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
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47});
            this.dgDispute.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgDispute.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgDispute.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgDispute.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgDispute.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgDispute.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgDispute.DisplayLayout.Override.FilterRowSpacingAfter = 7;
            this.dgDispute.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgDispute.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgDispute.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgDispute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDispute.Location = new System.Drawing.Point(0, 0);
            this.dgDispute.Name = "dgDispute";
            this.dgDispute.Size = new System.Drawing.Size(954, 258);
            this.dgDispute.TabIndex = 0;
            this.dgDispute.Text = "ultraGrid1";
            this.dgDispute.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgDispute_AfterSelectChange);
            // 
            // responseDS
            // 
            this.responseDS.DataSetName = "DisputeManagerResponseSchema";
            this.responseDS.Locale = new System.Globalization.CultureInfo("");
            this.responseDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DisputeManagerScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 437);
            this.Controls.Add(pnlGrid);
            this.Controls.Add(pnlToolbar);
            this.Controls.Add(grpReport);
            this.Name = "DisputeManagerScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commission Payment Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DisputeManagerScreen_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(grpReport)).EndInit();
            grpReport.ResumeLayout(false);
            this.grpPanelReport.ResumeLayout(false);
            this.grpPanelReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateServiceFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateServiceTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePmntTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePmntFrom)).EndInit();
            pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDispute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.responseDS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbCarrier;
        private MelreVex.Wireless.UIP.Locations.LocationTreeControl cmbStores;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbDealerCodes;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbCommItems;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbContractTypes;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbContractTerms;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbCommTypes;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbActions;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbPmntStates;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datePmntFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datePmntTo;
        private System.Windows.Forms.RadioButton rbtnHex;
        private System.Windows.Forms.RadioButton rbtnDec;
        private System.Windows.Forms.ComboBox cmbPmntStatus;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgDispute;
        private ValnoLia.Contract.ComissionReconciliation.PaymentManagement.DisputeManagerResponseSchema responseDS;
        private Infragistics.Win.Misc.UltraLabel lblCount;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel grpPanelReport;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateServiceFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateServiceTo;
    }
}

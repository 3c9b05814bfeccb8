namespace WirelessClient.Manage.Commissions
{
  using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
  using Infragistics.Win.Misc;
  using Infragistics.Win;
  using Infragistics.Win.UltraWinDataSource;
  using Infragistics.Win.UltraWinEditors;
  using Infragistics.Win.UltraWinGrid;
  using Infragistics.Win.UltraWinMaskedEdit;
  using Infragistics.Win.UltraWinSchedule;
  using Infragistics.Win.UltraWinTabControl;
  using Infragistics.Win.UltraWinToolbars;
  using System.Data.OleDb;
  using Excel = Microsoft.Office.Interop.Excel;
  using ExcelHelper;
  using System.Xml.Serialization;
  using DaldeNo.Api;

	
	partial class CommissionReconciliation
	{


    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
      Infragistics.Win.UltraWinToolbars.ButtonTool matchPosition = new Infragistics.Win.UltraWinToolbars.ButtonTool("matchPosition");
      Infragistics.Win.UltraWinToolbars.ButtonTool unmatchPosition = new Infragistics.Win.UltraWinToolbars.ButtonTool("unmatchPosition");
      Infragistics.Win.UltraWinToolbars.ButtonTool toolbarPermanentlySave = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarPermanentlySave");
      Infragistics.Win.UltraWinToolbars.ButtonTool toolbarPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarPrint");
      Infragistics.Win.UltraWinToolbars.ButtonTool toolbarExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExcel");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExcel");
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CommissionReconciliation));
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarPrint");
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarPermanentlySave");
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("matchPosition");
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("unmatchPosition");
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissionsUnmatched_appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand _ugCommissionsUnmatched_UltraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
      Infragistics.Win.Appearance _ugCommissionsUnmatched_appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissionsUnmatched_appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissionsUnmatched_appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissionsUnmatched_appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissions_appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand _ugCommissions_UltraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lineNumber", 0);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("carrierID", 1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("carrier", 2);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RecordType", 3);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceDate", 4);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerName", 5);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CellPhoneNumber", 6);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ESN", 7);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PhoneModel", 8);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIM", 9);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyFee", 10);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlan", 11);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelDate", 12);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReferenceID", 13);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreID", 14);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExpectedCommissions", 15);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionPayments", 16);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionReceived", 17);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RatePlan", 18);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PinCode", 19);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xlRecordType", 20);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xlCustomerName", 21);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xlPhoneNumber", 22);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xlESN", 23);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xlSIM", 24);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xlReferenceId", 25);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xlNote", 26);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oldReceivedStatus", 27);
      Infragistics.Win.UltraWinGrid.UltraGridColumn _ugCommissions_UltraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oldCommissionPayment", 28);
      Infragistics.Win.Appearance _ugCommissions_appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissions_appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissions_appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance _ugCommissions_appearance12 = new Infragistics.Win.Appearance();
      this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._CommissionReconciliation_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._CommissionReconciliation_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._CommissionReconciliation_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.gbxSearch = new System.Windows.Forms.GroupBox();
      this.panelAdditionalParameters = new System.Windows.Forms.Panel();
      this.viewDealerCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.viewStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.viewCommissionItem = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.viewCarriers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.viewStores = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.lblCarrier = new System.Windows.Forms.Label();
      this.lbl_AddParam = new System.Windows.Forms.Label();
      this.chk_ShowZero = new System.Windows.Forms.CheckBox();
      this.lbl_TemplateName = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.btn_GetTemplate = new System.Windows.Forms.Button();
      this.btn_GetFile = new System.Windows.Forms.Button();
      this.txt_FileName = new System.Windows.Forms.TextBox();
      this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.lblTo = new System.Windows.Forms.Label();
      this.lblActivationDate = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btn_Match = new System.Windows.Forms.Button();
      this._lblHideCustomer = new System.Windows.Forms.Label();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.excelHelper = new global::ExcelHelper.ExcelHelper();
      this.exportLineNumber = new global::ExcelHelper.ExportColumn();
      this.exportColumnCarrier = new global::ExcelHelper.ExportColumn();
      this.exportColumnStore = new global::ExcelHelper.ExportColumn();
      this.exportColumnActivationType = new global::ExcelHelper.ExportColumn();
      this.exportColumnDate = new global::ExcelHelper.ExportColumn();
      this.exportColumnName = new global::ExcelHelper.ExportColumn();
      this.exportColumnPhoneNumber = new global::ExcelHelper.ExportColumn();
      this.exportColumnPhoneModel = new global::ExcelHelper.ExportColumn();
      this.exportColumnesn_imei = new global::ExcelHelper.ExportColumn();
      this.exportColumnsim = new global::ExcelHelper.ExportColumn();
      this.exportColumnaccessFee = new global::ExcelHelper.ExportColumn();
      this.exportColumnservicePlan = new global::ExcelHelper.ExportColumn();
      this.exportColumncancelDate = new global::ExcelHelper.ExportColumn();
      this.exportColumnExpectedCommissions = new global::ExcelHelper.ExportColumn();
      this.exportColumnTotalPayment = new global::ExcelHelper.ExportColumn();
      this.exportColumncommissionreceived = new global::ExcelHelper.ExportColumn();
      this.excelHelper_UnMatched = new global::ExcelHelper.ExcelHelper();
      this.panel1 = new System.Windows.Forms.Panel();
      this._ugCommissionsUnmatched = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this._lblUnmatchedCount = new System.Windows.Forms.Label();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panel2 = new System.Windows.Forms.Panel();
      this._ugCommissions = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.cmnuDataGrid = new System.Windows.Forms.ContextMenu();
      this.cmnuItemActivationHistory = new System.Windows.Forms.MenuItem();
      this.cmnuItemActivation = new System.Windows.Forms.MenuItem();
      this.cmnuItemSearchInTable = new System.Windows.Forms.MenuItem();
      this.panel3 = new System.Windows.Forms.Panel();
      this.lbl_CHARGEBACK = new System.Windows.Forms.Label();
      this.lbl_OVERRECEVED = new System.Windows.Forms.Label();
      this.lbl_NOTRECEIVED = new System.Windows.Forms.Label();
      this.lbl_PARTIALLYRECEIVED = new System.Windows.Forms.Label();
      this.lbl_FullReceivedCount = new System.Windows.Forms.Label();
      this.lbl_MatchedCount = new System.Windows.Forms.Label();
      this.lbl_UnmatchedCount = new System.Windows.Forms.Label();
      this._rbtnShowOnlyUnmatched = new System.Windows.Forms.RadioButton();
      this._rbtnShowOnlyFull = new System.Windows.Forms.RadioButton();
      this._rbtnShowOnlyPartialy = new System.Windows.Forms.RadioButton();
      this._rbtnShowOnlyZero = new System.Windows.Forms.RadioButton();
      this._rbtnShowOnlyOver = new System.Windows.Forms.RadioButton();
      this._rbtnShowOnlyCharge = new System.Windows.Forms.RadioButton();
      this._rbtnShowAll = new System.Windows.Forms.RadioButton();
      this.lbl_TotalCount = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
      this.gbxSearch.SuspendLayout();
      this.panelAdditionalParameters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.viewDealerCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewStatus)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewCommissionItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewCarriers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewStores)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excelHelper.DataView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.excelHelper_UnMatched.DataView)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._ugCommissionsUnmatched)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._ugCommissions)).BeginInit();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnAccept
      // 

      this.btnAccept.Name = "btnAccept";
      // 
      // ultraToolbarsManager1
      // 
      appearance2.BackColor = System.Drawing.Color.Transparent;
      this.ultraToolbarsManager1.Appearance = appearance2;
      this.ultraToolbarsManager1.DockWithinContainer = this;
      this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
      this.ultraToolbarsManager1.LockToolbars = true;
      this.ultraToolbarsManager1.MdiMergeable = false;
      this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
      this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
      this.ultraToolbarsManager1.ShowShortcutsInToolTips = true;
      this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
      toolbar.DockedColumn = 0;
      toolbar.DockedRow = 0;
      toolbar.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
      toolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      toolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      toolbar.Text = "toolbar";
      toolbarPermanentlySave.InstanceProps.IsFirstInGroup = true;
      toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            matchPosition,
            unmatchPosition,
            toolbarPermanentlySave,
            toolbarPrint,
            toolbarExcel});
      this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbar});
      appearance1.Image = ((object)(resources.GetObject("appearance2.Image")));
      buttonTool86.SharedProps.AppearancesSmall.Appearance = appearance1;
      buttonTool86.SharedProps.Caption = "Export to Excel";
      buttonTool86.SharedProps.Category = "Other";
      buttonTool86.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
      appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
      buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance3;
      buttonTool1.SharedProps.Caption = "Print Preview";
      buttonTool1.SharedProps.Category = "Other";
      buttonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F3;
      appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
      buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance4;
      buttonTool3.SharedProps.Caption = "Permanently Save";
      buttonTool3.SharedProps.Category = "Other";
      buttonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F2;
      appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
      buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance5;
      buttonTool5.SharedProps.Caption = "Match Position";
      buttonTool5.SharedProps.Category = "MatchCommands";
      buttonTool5.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F7;
      appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
      buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance6;
      buttonTool7.SharedProps.Caption = "Unmatch Position";
      buttonTool7.SharedProps.Category = "MatchCommands";
      buttonTool7.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F8;
      this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool86,
            buttonTool1,
            buttonTool3,
            buttonTool5,
            buttonTool7});
      this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
      // 
      // _CommissionReconciliation_Toolbars_Dock_Area_Left
      // 
      this._CommissionReconciliation_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._CommissionReconciliation_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));

      this._CommissionReconciliation_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._CommissionReconciliation_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._CommissionReconciliation_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
      this._CommissionReconciliation_Toolbars_Dock_Area_Left.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Left";
      this._CommissionReconciliation_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 538);
      this._CommissionReconciliation_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _CommissionReconciliation_Toolbars_Dock_Area_Right
      // 
      this._CommissionReconciliation_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._CommissionReconciliation_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));

      this._CommissionReconciliation_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._CommissionReconciliation_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._CommissionReconciliation_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(960, 35);
      this._CommissionReconciliation_Toolbars_Dock_Area_Right.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Right";
      this._CommissionReconciliation_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 538);
      this._CommissionReconciliation_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _CommissionReconciliation_Toolbars_Dock_Area_Top
      // 
      this._CommissionReconciliation_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._CommissionReconciliation_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));

      this._CommissionReconciliation_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._CommissionReconciliation_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._CommissionReconciliation_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._CommissionReconciliation_Toolbars_Dock_Area_Top.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Top";
      this._CommissionReconciliation_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(960, 35);
      this._CommissionReconciliation_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _CommissionReconciliation_Toolbars_Dock_Area_Bottom
      // 
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));

      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 573);
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.Name = "_CommissionReconciliation_Toolbars_Dock_Area_Bottom";
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(960, 0);
      this._CommissionReconciliation_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // gbxSearch
      // 
      this.gbxSearch.Controls.Add(this.panelAdditionalParameters);
      this.gbxSearch.Controls.Add(this.lbl_AddParam);
      this.gbxSearch.Controls.Add(this.chk_ShowZero);
      this.gbxSearch.Controls.Add(this.lbl_TemplateName);
      this.gbxSearch.Controls.Add(this.label8);
      this.gbxSearch.Controls.Add(this.btn_GetTemplate);
      this.gbxSearch.Controls.Add(this.btn_GetFile);
      this.gbxSearch.Controls.Add(this.txt_FileName);
      this.gbxSearch.Controls.Add(this.txtDateTo);
      this.gbxSearch.Controls.Add(this.txtDateFrom);
      this.gbxSearch.Controls.Add(this.lblTo);
      this.gbxSearch.Controls.Add(this.lblActivationDate);
      this.gbxSearch.Controls.Add(this.label1);
      this.gbxSearch.Controls.Add(this.btn_Match);
      this.gbxSearch.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbxSearch.Location = new System.Drawing.Point(0, 35);
      this.gbxSearch.Name = "gbxSearch";
      this.gbxSearch.Size = new System.Drawing.Size(960, 149);
      this.gbxSearch.TabIndex = 0;
      this.gbxSearch.TabStop = false;
      this.gbxSearch.Text = "Report Parameters :";
      // 
      // panelAdditionalParameters
      // 
      this.panelAdditionalParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panelAdditionalParameters.Controls.Add(this.viewDealerCode);
      this.panelAdditionalParameters.Controls.Add(this.viewStatus);
      this.panelAdditionalParameters.Controls.Add(this.viewCommissionItem);
      this.panelAdditionalParameters.Controls.Add(this.viewCarriers);
      this.panelAdditionalParameters.Controls.Add(this.viewStores);
      this.panelAdditionalParameters.Controls.Add(this.label10);
      this.panelAdditionalParameters.Controls.Add(this.label9);
      this.panelAdditionalParameters.Controls.Add(this.label12);
      this.panelAdditionalParameters.Controls.Add(this.label3);
      this.panelAdditionalParameters.Controls.Add(this.lblCarrier);
      this.panelAdditionalParameters.Location = new System.Drawing.Point(4, 76);
      this.panelAdditionalParameters.Name = "panelAdditionalParameters";
      this.panelAdditionalParameters.Size = new System.Drawing.Size(952, 70);
      this.panelAdditionalParameters.TabIndex = 8;
      // 
      // viewDealerCode
      // 
      this.viewDealerCode.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
      this.viewDealerCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.viewDealerCode.Location = new System.Drawing.Point(354, 24);
      this.viewDealerCode.Name = "viewDealerCode";
      this.viewDealerCode.Size = new System.Drawing.Size(208, 21);
      this.viewDealerCode.TabIndex = 3;
      this.viewDealerCode.Text = null;
      // 
      // viewStatus
      // 
      this.viewStatus.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
      this.viewStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.viewStatus.Location = new System.Drawing.Point(354, 2);
      this.viewStatus.Name = "viewStatus";
      this.viewStatus.Size = new System.Drawing.Size(208, 21);
      this.viewStatus.TabIndex = 2;
      this.viewStatus.Text = null;
      // 
      // viewCommissionItem
      // 
      this.viewCommissionItem.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
      this.viewCommissionItem.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.viewCommissionItem.Location = new System.Drawing.Point(354, 46);
      this.viewCommissionItem.Name = "viewCommissionItem";
      this.viewCommissionItem.Size = new System.Drawing.Size(208, 21);
      this.viewCommissionItem.TabIndex = 4;
      this.viewCommissionItem.Text = null;
      // 
      // viewCarriers
      // 
      this.viewCarriers.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
      this.viewCarriers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.viewCarriers.Location = new System.Drawing.Point(58, 24);
      this.viewCarriers.Name = "viewCarriers";
      this.viewCarriers.Size = new System.Drawing.Size(192, 21);
      this.viewCarriers.TabIndex = 1;
      this.viewCarriers.Text = null;
      this.viewCarriers.SelectionChanged += new System.EventHandler(this.viewCarriers_SelectionChanged);
      // 
      // viewStores
      // 
      this.viewStores.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
      this.viewStores.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.viewStores.Location = new System.Drawing.Point(58, 2);
      this.viewStores.Name = "viewStores";
      this.viewStores.Size = new System.Drawing.Size(192, 21);
      this.viewStores.TabIndex = 0;
      this.viewStores.Text = null;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(254, 50);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(98, 16);
      this.label10.TabIndex = 57;
      this.label10.Text = "Commission Item :";
      this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(310, 4);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(42, 16);
      this.label9.TabIndex = 56;
      this.label9.Text = "Status :";
      this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(278, 28);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(74, 16);
      this.label12.TabIndex = 58;
      this.label12.Text = "Dealer Code :";
      this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(16, 4);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(37, 16);
      this.label3.TabIndex = 55;
      this.label3.Text = "Store :";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblCarrier
      // 
      this.lblCarrier.AutoSize = true;
      this.lblCarrier.Location = new System.Drawing.Point(8, 28);
      this.lblCarrier.Name = "lblCarrier";
      this.lblCarrier.Size = new System.Drawing.Size(45, 16);
      this.lblCarrier.TabIndex = 54;
      this.lblCarrier.Text = "Carrier :";
      this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_AddParam
      // 
      this.lbl_AddParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_AddParam.BackColor = System.Drawing.SystemColors.Control;
      this.lbl_AddParam.ForeColor = System.Drawing.Color.DimGray;
      this.lbl_AddParam.Image = ((System.Drawing.Image)(resources.GetObject("lbl_AddParam.Image")));
      this.lbl_AddParam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbl_AddParam.Location = new System.Drawing.Point(800, 52);
      this.lbl_AddParam.Name = "lbl_AddParam";
      this.lbl_AddParam.Size = new System.Drawing.Size(154, 13);
      this.lbl_AddParam.TabIndex = 7;
      this.lbl_AddParam.Text = "Hide additional parameters";
      this.lbl_AddParam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_AddParam.Click += new System.EventHandler(this.label2_Click);
      // 
      // chk_ShowZero
      // 
      this.chk_ShowZero.Checked = true;
      this.chk_ShowZero.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chk_ShowZero.Location = new System.Drawing.Point(640, 24);
      this.chk_ShowZero.Name = "chk_ShowZero";
      this.chk_ShowZero.Size = new System.Drawing.Size(192, 20);
      this.chk_ShowZero.TabIndex = 5;
      this.chk_ShowZero.Text = "Show 0 Expected Commissions";
      // 
      // lbl_TemplateName
      // 
      this.lbl_TemplateName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lbl_TemplateName.Location = new System.Drawing.Point(358, 22);
      this.lbl_TemplateName.Name = "lbl_TemplateName";
      this.lbl_TemplateName.Size = new System.Drawing.Size(208, 20);
      this.lbl_TemplateName.TabIndex = 5;
      this.lbl_TemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(224, 24);
      this.label8.Name = "label8";
      this.label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.label8.Size = new System.Drawing.Size(132, 16);
      this.label8.TabIndex = 4;
      this.label8.Text = "Master Dealer Template :";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btn_GetTemplate
      // 
      this.btn_GetTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_GetTemplate.Location = new System.Drawing.Point(574, 22);
      this.btn_GetTemplate.Name = "btn_GetTemplate";
      this.btn_GetTemplate.Size = new System.Drawing.Size(32, 20);
      this.btn_GetTemplate.TabIndex = 2;
      this.btn_GetTemplate.Text = "...";
      this.btn_GetTemplate.Click += new System.EventHandler(this.btn_GetTemplate_Click);
      // 
      // btn_GetFile
      // 
      this.btn_GetFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_GetFile.Image = ((System.Drawing.Image)(resources.GetObject("btn_GetFile.Image")));
      this.btn_GetFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btn_GetFile.Location = new System.Drawing.Point(574, 46);
      this.btn_GetFile.Name = "btn_GetFile";
      this.btn_GetFile.Size = new System.Drawing.Size(32, 20);
      this.btn_GetFile.TabIndex = 4;
      this.btn_GetFile.Click += new System.EventHandler(this.btn_GetFile_Click);
      // 
      // txt_FileName
      // 
      this.txt_FileName.BackColor = System.Drawing.Color.White;
      this.txt_FileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txt_FileName.Location = new System.Drawing.Point(358, 46);
      this.txt_FileName.Name = "txt_FileName";
      this.txt_FileName.ReadOnly = true;
      this.txt_FileName.Size = new System.Drawing.Size(208, 20);
      this.txt_FileName.TabIndex = 3;
      this.txt_FileName.Text = "";
      // 
      // txtDateTo
      // 
      this.txtDateTo.DateTime = new System.DateTime(2004, 5, 9, 0, 0, 0, 0);
      this.txtDateTo.FlatMode = true;
      this.txtDateTo.Location = new System.Drawing.Point(120, 47);
      this.txtDateTo.Name = "txtDateTo";
      this.txtDateTo.Size = new System.Drawing.Size(88, 19);
      this.txtDateTo.TabIndex = 1;
      this.txtDateTo.Value = new System.DateTime(2004, 5, 9, 0, 0, 0, 0);
      // 
      // txtDateFrom
      // 
      this.txtDateFrom.DateTime = new System.DateTime(2004, 5, 9, 0, 0, 0, 0);
      this.txtDateFrom.FlatMode = true;
      this.txtDateFrom.Location = new System.Drawing.Point(120, 23);
      this.txtDateFrom.Name = "txtDateFrom";
      this.txtDateFrom.Size = new System.Drawing.Size(88, 19);
      this.txtDateFrom.TabIndex = 0;
      this.txtDateFrom.Value = new System.DateTime(2004, 5, 9, 0, 0, 0, 0);
      // 
      // lblTo
      // 
      this.lblTo.AutoSize = true;
      this.lblTo.Location = new System.Drawing.Point(24, 50);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(91, 16);
      this.lblTo.TabIndex = 2;
      this.lblTo.Text = "Service Date To :";
      this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblActivationDate
      // 
      this.lblActivationDate.AutoSize = true;
      this.lblActivationDate.Location = new System.Drawing.Point(10, 26);
      this.lblActivationDate.Name = "lblActivationDate";
      this.lblActivationDate.Size = new System.Drawing.Size(105, 16);
      this.lblActivationDate.TabIndex = 0;
      this.lblActivationDate.Text = "Service Date From :";
      this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(294, 48);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(62, 16);
      this.label1.TabIndex = 7;
      this.label1.Text = "File Name :";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btn_Match
      // 
      this.btn_Match.Image = ((System.Drawing.Image)(resources.GetObject("btn_Match.Image")));
      this.btn_Match.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btn_Match.Location = new System.Drawing.Point(640, 47);
      this.btn_Match.Name = "btn_Match";
      this.btn_Match.Size = new System.Drawing.Size(113, 20);
      this.btn_Match.TabIndex = 6;
      this.btn_Match.Text = "&Match";
      this.btn_Match.Click += new System.EventHandler(this.btn_Match_Click);
      // 
      // _lblHideCustomer
      // 
      this._lblHideCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._lblHideCustomer.BackColor = System.Drawing.SystemColors.Control;
      this._lblHideCustomer.ForeColor = System.Drawing.Color.DimGray;
      this._lblHideCustomer.Image = ((System.Drawing.Image)(resources.GetObject("_lblHideCustomer.Image")));
      this._lblHideCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this._lblHideCustomer.Location = new System.Drawing.Point(791, 35);
      this._lblHideCustomer.Name = "_lblHideCustomer";
      this._lblHideCustomer.Size = new System.Drawing.Size(136, 13);
      this._lblHideCustomer.TabIndex = 0;
      this._lblHideCustomer.Text = "Hide report parameters";
      this._lblHideCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this._lblHideCustomer.Click += new System.EventHandler(this.lblHideCustomer_Click);
      // 
      // excelHelper
      // 
      this.excelHelper.DoAsyncronously = false;
      this.excelHelper.ExportColumns.AddRange(new global::ExcelHelper.ExportColumn[] {
            this.exportLineNumber,
            this.exportColumnCarrier,
            this.exportColumnStore,
            this.exportColumnActivationType,
            this.exportColumnDate,
            this.exportColumnName,
            this.exportColumnPhoneNumber,
            this.exportColumnPhoneModel,
            this.exportColumnesn_imei,
            this.exportColumnsim,
            this.exportColumnaccessFee,
            this.exportColumnservicePlan,
            this.exportColumncancelDate,
            this.exportColumnExpectedCommissions,
            this.exportColumnTotalPayment,
            this.exportColumncommissionreceived});
      this.excelHelper.HeaderCellFormat.BackColor = System.Drawing.Color.Transparent;
      this.excelHelper.ReportCaption = "Batch Control Report";
      this.excelHelper.ReportName = "BatchControlReport";
      this.excelHelper.FormatCell += new global::ExcelHelper.ExportCellValueEventHandler(this.excelHelper_FormatCell);
      // 
      // exportLineNumber
      // 
      this.exportLineNumber.Caption = "Line #";
      this.exportLineNumber.ColumnName = "LineNumber";
      // 
      // exportColumnCarrier
      // 
      this.exportColumnCarrier.Caption = "Carrier";
      this.exportColumnCarrier.ColumnName = "Carrier";
      // 
      // exportColumnStore
      // 
      this.exportColumnStore.Caption = "Store";
      this.exportColumnStore.ColumnName = "Store";
      this.exportColumnStore.Format = "@";
      this.exportColumnStore.Formula = "=\"Unnamed\"";
      // 
      // exportColumnActivationType
      // 
      this.exportColumnActivationType.Caption = "Commission Type";
      this.exportColumnActivationType.ColumnName = "RecordTypeName";
      // 
      // exportColumnDate
      // 
      this.exportColumnDate.Caption = "Service Date";
      this.exportColumnDate.ColumnName = "ServiceDate";
      this.exportColumnDate.Format = "MM/dd/yyyy";
      // 
      // exportColumnName
      // 
      this.exportColumnName.Caption = "Customer Name";
      this.exportColumnName.ColumnName = "CustomerName";
      this.exportColumnName.Format = "@";
      // 
      // exportColumnPhoneNumber
      // 
      this.exportColumnPhoneNumber.Caption = "Mobil Phone #";
      this.exportColumnPhoneNumber.ColumnName = "CellPhoneNumber";
      this.exportColumnPhoneNumber.Format = "[<=9999999]###-####;(###) ###-####";
      // 
      // exportColumnPhoneModel
      // 
      this.exportColumnPhoneModel.Caption = "Phone Model";
      this.exportColumnPhoneModel.ColumnName = "phoneModel";
      this.exportColumnPhoneModel.Format = "@";
      // 
      // exportColumnesn_imei
      // 
      this.exportColumnesn_imei.Caption = "ESN";
      this.exportColumnesn_imei.ColumnName = "ESN";
      this.exportColumnesn_imei.Format = "@";
      // 
      // exportColumnsim
      // 
      this.exportColumnsim.Caption = "SIM";
      this.exportColumnsim.ColumnName = "sim";
      this.exportColumnsim.Format = "@";
      // 
      // exportColumnaccessFee
      // 
      this.exportColumnaccessFee.Caption = "Monthly Fee";
      this.exportColumnaccessFee.ColumnName = "MonthlyFee";
      this.exportColumnaccessFee.Format = "$#,##0.00";
      // 
      // exportColumnservicePlan
      // 
      this.exportColumnservicePlan.Caption = "Service Plan";
      this.exportColumnservicePlan.ColumnName = "servicePlan";
      this.exportColumnservicePlan.Format = "@";
      // 
      // exportColumncancelDate
      // 
      this.exportColumncancelDate.Caption = "Canceled Date";
      this.exportColumncancelDate.ColumnName = "cancelDate";
      this.exportColumncancelDate.Format = "MM/dd/yyyy";
      // 
      // exportColumnExpectedCommissions
      // 
      this.exportColumnExpectedCommissions.Caption = "Expected Commissions";
      this.exportColumnExpectedCommissions.ColumnName = "ExpectedCommissions";
      this.exportColumnExpectedCommissions.Format = "$#,##0.00";
      // 
      // exportColumnTotalPayment
      // 
      this.exportColumnTotalPayment.Caption = "Commission Payment";
      this.exportColumnTotalPayment.ColumnName = "CommissionPayments";
      this.exportColumnTotalPayment.Format = "$#,##0.00";
      // 
      // exportColumncommissionreceived
      // 
      this.exportColumncommissionreceived.Caption = "Commission Received";
      this.exportColumncommissionreceived.ColumnName = "commissionreceived";
      this.exportColumncommissionreceived.Format = "$#,##0.00";
      // 
      // excelHelper_UnMatched
      // 
      this.excelHelper_UnMatched.DoAsyncronously = false;
      this.excelHelper_UnMatched.HeaderCellFormat.BackColor = System.Drawing.Color.Transparent;
      this.excelHelper_UnMatched.ReportCaption = "Activation Unmatch Commission";
      this.excelHelper_UnMatched.ReportName = "ActivationUnmatchCommission";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this._ugCommissionsUnmatched);
      this.panel1.Controls.Add(this._lblUnmatchedCount);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 349);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(960, 224);
      this.panel1.TabIndex = 3;
      // 
      // _ugCommissionsUnmatched
      // 
      _ugCommissionsUnmatched_appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this._ugCommissionsUnmatched.DisplayLayout.Appearance = _ugCommissionsUnmatched_appearance20;
      _ugCommissionsUnmatched_UltraGridBand1.SummaryFooterCaption = "Grand Summaries";
      this._ugCommissionsUnmatched.DisplayLayout.BandsSerializer.Add(_ugCommissionsUnmatched_UltraGridBand1);
      _ugCommissionsUnmatched_appearance3.BackColor = System.Drawing.Color.RoyalBlue;
      _ugCommissionsUnmatched_appearance3.BackColor2 = System.Drawing.Color.Transparent;
      _ugCommissionsUnmatched_appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      _ugCommissionsUnmatched_appearance3.BorderColor = System.Drawing.Color.Transparent;
      _ugCommissionsUnmatched_appearance3.BorderColor3DBase = System.Drawing.Color.Transparent;
      _ugCommissionsUnmatched_appearance3.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
      _ugCommissionsUnmatched_appearance3.FontData.SizeInPoints = 10F;
      _ugCommissionsUnmatched_appearance3.ForeColor = System.Drawing.Color.White;
      _ugCommissionsUnmatched_appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
      this._ugCommissionsUnmatched.DisplayLayout.CaptionAppearance = _ugCommissionsUnmatched_appearance3;
      _ugCommissionsUnmatched_appearance5.BackColor = System.Drawing.Color.Navy;
      _ugCommissionsUnmatched_appearance5.ForeColor = System.Drawing.Color.White;
      this._ugCommissionsUnmatched.DisplayLayout.Override.ActiveRowAppearance = _ugCommissionsUnmatched_appearance5;
      this._ugCommissionsUnmatched.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this._ugCommissionsUnmatched.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      this._ugCommissionsUnmatched.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this._ugCommissionsUnmatched.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
      this._ugCommissionsUnmatched.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      this._ugCommissionsUnmatched.DisplayLayout.Override.MaxSelectedCells = 1;
      this._ugCommissionsUnmatched.DisplayLayout.Override.MaxSelectedRows = 1;
      _ugCommissionsUnmatched_appearance6.BackColor = System.Drawing.Color.Ivory;
      _ugCommissionsUnmatched_appearance6.BorderColor = System.Drawing.Color.Gray;
      this._ugCommissionsUnmatched.DisplayLayout.Override.RowAlternateAppearance = _ugCommissionsUnmatched_appearance6;
      _ugCommissionsUnmatched_appearance7.BackColor = System.Drawing.Color.AliceBlue;
      _ugCommissionsUnmatched_appearance7.BorderColor = System.Drawing.Color.Gray;
      this._ugCommissionsUnmatched.DisplayLayout.Override.RowAppearance = _ugCommissionsUnmatched_appearance7;
      this._ugCommissionsUnmatched.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this._ugCommissionsUnmatched.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
      this._ugCommissionsUnmatched.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this._ugCommissionsUnmatched.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this._ugCommissionsUnmatched.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
      this._ugCommissionsUnmatched.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
      this._ugCommissionsUnmatched.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this._ugCommissionsUnmatched.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this._ugCommissionsUnmatched.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
      this._ugCommissionsUnmatched.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ugCommissionsUnmatched.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._ugCommissionsUnmatched.Location = new System.Drawing.Point(0, 0);
      this._ugCommissionsUnmatched.Name = "_ugCommissionsUnmatched";
      this._ugCommissionsUnmatched.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this._ugCommissionsUnmatched.Size = new System.Drawing.Size(960, 208);
      this._ugCommissionsUnmatched.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this._ugCommissionsUnmatched.TabIndex = 5;
      this._ugCommissionsUnmatched.Text = "Master dealer Unmatched records";
      this._ugCommissionsUnmatched.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this._ugCommissionsUnmatched_BeforeRowsDeleted);
      this._ugCommissionsUnmatched.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._ugCommissionsUnmatched_InitializeLayout);
      // 
      // _lblUnmatchedCount
      // 
      this._lblUnmatchedCount.BackColor = System.Drawing.SystemColors.Info;
      this._lblUnmatchedCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this._lblUnmatchedCount.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._lblUnmatchedCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._lblUnmatchedCount.Location = new System.Drawing.Point(0, 208);
      this._lblUnmatchedCount.Name = "_lblUnmatchedCount";
      this._lblUnmatchedCount.Size = new System.Drawing.Size(960, 16);
      this._lblUnmatchedCount.TabIndex = 4;
      this._lblUnmatchedCount.Text = "Unmatched Records (0)";
      // 
      // splitter1
      // 
      this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point(0, 342);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(960, 7);
      this.splitter1.TabIndex = 2;
      this.splitter1.TabStop = false;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this._ugCommissions);
      this.panel2.Controls.Add(this.panel3);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 184);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(960, 158);
      this.panel2.TabIndex = 1;
      // 
      // _ugCommissions
      // 
      this._ugCommissions.ContextMenu = this.cmnuDataGrid;

      _ugCommissions_appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this._ugCommissions.DisplayLayout.Appearance = _ugCommissions_appearance21;
      _ugCommissions_UltraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn1.Header.Caption = "Activation #";
      _ugCommissions_UltraGridColumn1.Width = 69;
      _ugCommissions_UltraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn3.Hidden = true;
      _ugCommissions_UltraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      _ugCommissions_UltraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn4.Header.Caption = "Carrier";
      _ugCommissions_UltraGridColumn4.Width = 81;
      _ugCommissions_UltraGridColumn5.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      _ugCommissions_UltraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn5.Header.Caption = "Commission Type";
      _ugCommissions_UltraGridColumn5.Width = 108;
      _ugCommissions_UltraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn6.Header.Caption = "Service Date";
      _ugCommissions_UltraGridColumn6.Header.VisiblePosition = 8;
      _ugCommissions_UltraGridColumn6.Width = 77;
      _ugCommissions_UltraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn7.Header.Caption = "Customer Name";
      _ugCommissions_UltraGridColumn7.Header.VisiblePosition = 9;
      _ugCommissions_UltraGridColumn7.Width = 109;
      _ugCommissions_UltraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn8.Format = "";
      _ugCommissions_UltraGridColumn8.Header.Caption = "CellPhone #";
      _ugCommissions_UltraGridColumn8.Header.VisiblePosition = 10;
      _ugCommissions_UltraGridColumn8.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
      _ugCommissions_UltraGridColumn8.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
      _ugCommissions_UltraGridColumn8.MaskInput = "(###) ###-####";
      _ugCommissions_UltraGridColumn8.Width = 92;
      _ugCommissions_UltraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn9.Header.Caption = "ESN or IMEI";
      _ugCommissions_UltraGridColumn9.Header.VisiblePosition = 11;
      _ugCommissions_UltraGridColumn9.Width = 77;
      _ugCommissions_UltraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn10.Header.Caption = "Phone Model";
      _ugCommissions_UltraGridColumn10.Header.VisiblePosition = 12;
      _ugCommissions_UltraGridColumn10.Width = 78;
      _ugCommissions_UltraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn11.Header.Caption = "SIM Card";
      _ugCommissions_UltraGridColumn11.Header.VisiblePosition = 13;
      _ugCommissions_UltraGridColumn11.Width = 85;
      _ugCommissions_UltraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn12.Format = "$##0.00";
      _ugCommissions_UltraGridColumn12.Header.Caption = "Monthly Fee";
      _ugCommissions_UltraGridColumn12.Header.VisiblePosition = 14;
      _ugCommissions_UltraGridColumn12.Width = 70;
      _ugCommissions_UltraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn13.Header.Caption = "Plan/Option Name";
      _ugCommissions_UltraGridColumn13.Header.VisiblePosition = 15;
      _ugCommissions_UltraGridColumn13.Width = 101;
      _ugCommissions_UltraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn14.Header.Caption = "Cancellation Date";
      _ugCommissions_UltraGridColumn14.Header.VisiblePosition = 16;
      _ugCommissions_UltraGridColumn14.Width = 95;
      _ugCommissions_UltraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn15.Header.VisiblePosition = 17;
      _ugCommissions_UltraGridColumn15.Hidden = true;
      _ugCommissions_UltraGridColumn16.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      _ugCommissions_UltraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn16.Header.Caption = "Store";
      _ugCommissions_UltraGridColumn16.Header.VisiblePosition = 6;
      _ugCommissions_UltraGridColumn16.Width = 74;
      _ugCommissions_UltraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn17.Format = "$##0.00";
      _ugCommissions_UltraGridColumn17.Header.Caption = "Exp. Commissions";
      _ugCommissions_UltraGridColumn17.Header.VisiblePosition = 4;
      _ugCommissions_UltraGridColumn17.Width = 96;
      _ugCommissions_UltraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn18.Format = "$##0.00";
      _ugCommissions_UltraGridColumn18.Header.Caption = "Payments";
      _ugCommissions_UltraGridColumn18.Header.VisiblePosition = 5;
      _ugCommissions_UltraGridColumn18.Width = 57;
      _ugCommissions_UltraGridColumn19.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      _ugCommissions_UltraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn19.Format = "";
      _ugCommissions_UltraGridColumn19.Header.Caption = "Received";
      _ugCommissions_UltraGridColumn19.Header.VisiblePosition = 7;
      _ugCommissions_UltraGridColumn19.Width = 73;
      _ugCommissions_UltraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn21.Header.Caption = "Plan/Opt. Code";
      _ugCommissions_UltraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn22.Header.Caption = "Pin Code";
      _ugCommissions_UltraGridColumn22.Width = 51;
      _ugCommissions_UltraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn23.Hidden = true;
      _ugCommissions_UltraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn24.Hidden = true;
      _ugCommissions_UltraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn25.Hidden = true;
      _ugCommissions_UltraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn26.Hidden = true;
      _ugCommissions_UltraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn27.Hidden = true;
      _ugCommissions_UltraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn28.Hidden = true;
      _ugCommissions_UltraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn32.Hidden = true;
      _ugCommissions_UltraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn34.Hidden = true;
      _ugCommissions_UltraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
      _ugCommissions_UltraGridColumn36.Hidden = true;
      _ugCommissions_UltraGridBand1.Columns.AddRange(new object[] {
            _ugCommissions_UltraGridColumn1,
            _ugCommissions_UltraGridColumn3,
            _ugCommissions_UltraGridColumn4,
            _ugCommissions_UltraGridColumn5,
            _ugCommissions_UltraGridColumn6,
            _ugCommissions_UltraGridColumn7,
            _ugCommissions_UltraGridColumn8,
            _ugCommissions_UltraGridColumn9,
            _ugCommissions_UltraGridColumn10,
            _ugCommissions_UltraGridColumn11,
            _ugCommissions_UltraGridColumn12,
            _ugCommissions_UltraGridColumn13,
            _ugCommissions_UltraGridColumn14,
            _ugCommissions_UltraGridColumn15,
            _ugCommissions_UltraGridColumn16,
            _ugCommissions_UltraGridColumn17,
            _ugCommissions_UltraGridColumn18,
            _ugCommissions_UltraGridColumn19,
            _ugCommissions_UltraGridColumn21,
            _ugCommissions_UltraGridColumn22,
            _ugCommissions_UltraGridColumn23,
            _ugCommissions_UltraGridColumn24,
            _ugCommissions_UltraGridColumn25,
            _ugCommissions_UltraGridColumn26,
            _ugCommissions_UltraGridColumn27,
            _ugCommissions_UltraGridColumn28,
            _ugCommissions_UltraGridColumn32,
            _ugCommissions_UltraGridColumn34,
            _ugCommissions_UltraGridColumn36});
      _ugCommissions_UltraGridBand1.SummaryFooterCaption = "Grand Summaries";
      this._ugCommissions.DisplayLayout.BandsSerializer.Add(_ugCommissions_UltraGridBand1);
      _ugCommissions_appearance9.BackColor = System.Drawing.Color.RoyalBlue;
      _ugCommissions_appearance9.BackColor2 = System.Drawing.Color.Transparent;
      _ugCommissions_appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      _ugCommissions_appearance9.BorderColor = System.Drawing.Color.Transparent;
      _ugCommissions_appearance9.BorderColor3DBase = System.Drawing.Color.Transparent;
      _ugCommissions_appearance9.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
      _ugCommissions_appearance9.FontData.SizeInPoints = 10F;
      _ugCommissions_appearance9.ForeColor = System.Drawing.Color.White;
      _ugCommissions_appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
      this._ugCommissions.DisplayLayout.CaptionAppearance = _ugCommissions_appearance9;
      _ugCommissions_appearance10.BackColor = System.Drawing.Color.Navy;
      _ugCommissions_appearance10.ForeColor = System.Drawing.Color.White;
      this._ugCommissions.DisplayLayout.Override.ActiveRowAppearance = _ugCommissions_appearance10;
      this._ugCommissions.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this._ugCommissions.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      this._ugCommissions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this._ugCommissions.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
      this._ugCommissions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      this._ugCommissions.DisplayLayout.Override.MaxSelectedCells = 1;
      this._ugCommissions.DisplayLayout.Override.MaxSelectedRows = 1;
      _ugCommissions_appearance11.BackColor = System.Drawing.Color.Ivory;
      _ugCommissions_appearance11.BorderColor = System.Drawing.Color.Gray;
      this._ugCommissions.DisplayLayout.Override.RowAlternateAppearance = _ugCommissions_appearance11;
      _ugCommissions_appearance12.BackColor = System.Drawing.Color.AliceBlue;
      _ugCommissions_appearance12.BorderColor = System.Drawing.Color.Gray;
      this._ugCommissions.DisplayLayout.Override.RowAppearance = _ugCommissions_appearance12;
      this._ugCommissions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this._ugCommissions.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
      this._ugCommissions.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this._ugCommissions.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this._ugCommissions.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this._ugCommissions.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this._ugCommissions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this._ugCommissions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this._ugCommissions.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
      this._ugCommissions.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ugCommissions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._ugCommissions.Location = new System.Drawing.Point(0, 0);
      this._ugCommissions.Name = "_ugCommissions";
      this._ugCommissions.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this._ugCommissions.Size = new System.Drawing.Size(960, 142);
      this._ugCommissions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this._ugCommissions.TabIndex = 0;
      this._ugCommissions.Text = "Activation and Plan Option Commissions ";
      this._ugCommissions.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this._ugCommissions_AfterRowFilterChanged);
      this._ugCommissions.MouseDown += new System.Windows.Forms.MouseEventHandler(this._ugCommissions_MouseDown);
      this._ugCommissions.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._ugCommissions_InitializeLayout);
      // 
      // cmnuDataGrid
      // 
      this.cmnuDataGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuItemActivationHistory,
            this.cmnuItemActivation,
            this.cmnuItemSearchInTable});
      // 
      // cmnuItemActivationHistory
      // 
      this.cmnuItemActivationHistory.Index = 0;
      this.cmnuItemActivationHistory.Text = "View Activation History";
      this.cmnuItemActivationHistory.Click += new System.EventHandler(this.cmnuItemActivationHistory_Click);
      // 
      // cmnuItemActivation
      // 
      this.cmnuItemActivation.Index = 1;
      this.cmnuItemActivation.Text = "View Activation";
      this.cmnuItemActivation.Click += new System.EventHandler(this.cmnuItemActivation_Click);
      // 
      // cmnuItemSearchInTable
      // 
      this.cmnuItemSearchInTable.Index = 2;
      this.cmnuItemSearchInTable.Text = "Search in Table";
      this.cmnuItemSearchInTable.Click += new System.EventHandler(this.cmnuItemSearchInTable_Click);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.lbl_CHARGEBACK);
      this.panel3.Controls.Add(this.lbl_OVERRECEVED);
      this.panel3.Controls.Add(this.lbl_NOTRECEIVED);
      this.panel3.Controls.Add(this.lbl_PARTIALLYRECEIVED);
      this.panel3.Controls.Add(this.lbl_FullReceivedCount);
      this.panel3.Controls.Add(this.lbl_MatchedCount);
      this.panel3.Controls.Add(this.lbl_UnmatchedCount);
      this.panel3.Controls.Add(this._rbtnShowOnlyUnmatched);
      this.panel3.Controls.Add(this._rbtnShowOnlyFull);
      this.panel3.Controls.Add(this._rbtnShowOnlyPartialy);
      this.panel3.Controls.Add(this._rbtnShowOnlyZero);
      this.panel3.Controls.Add(this._rbtnShowOnlyOver);
      this.panel3.Controls.Add(this._rbtnShowOnlyCharge);
      this.panel3.Controls.Add(this._rbtnShowAll);
      this.panel3.Controls.Add(this.lbl_TotalCount);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel3.Location = new System.Drawing.Point(0, 142);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(960, 16);
      this.panel3.TabIndex = 2;
      // 
      // lbl_CHARGEBACK
      //
      this.lbl_CHARGEBACK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_CHARGEBACK.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_CHARGEBACK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_CHARGEBACK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_CHARGEBACK.Location = new System.Drawing.Point(912, 0);
      this.lbl_CHARGEBACK.Name = "lbl_CHARGEBACK";
      this.lbl_CHARGEBACK.Size = new System.Drawing.Size(48, 16);
      this.lbl_CHARGEBACK.TabIndex = 13;
      this.lbl_CHARGEBACK.Text = "(0)";
      // 
      // lbl_OVERRECEVED
      // 
      this.lbl_OVERRECEVED.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_OVERRECEVED.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_OVERRECEVED.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_OVERRECEVED.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_OVERRECEVED.Location = new System.Drawing.Point(784, 0);
      this.lbl_OVERRECEVED.Name = "lbl_OVERRECEVED";
      this.lbl_OVERRECEVED.Size = new System.Drawing.Size(48, 16);
      this.lbl_OVERRECEVED.TabIndex = 11;
      this.lbl_OVERRECEVED.Text = "(0)";
      // 
      // lbl_NOTRECEIVED
      // 
      this.lbl_NOTRECEIVED.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_NOTRECEIVED.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_NOTRECEIVED.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_NOTRECEIVED.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_NOTRECEIVED.Location = new System.Drawing.Point(688, 0);
      this.lbl_NOTRECEIVED.Name = "lbl_NOTRECEIVED";
      this.lbl_NOTRECEIVED.Size = new System.Drawing.Size(48, 16);
      this.lbl_NOTRECEIVED.TabIndex = 9;
      this.lbl_NOTRECEIVED.Text = "(0)";
      // 
      // lbl_PARTIALLYRECEIVED
      // 
      this.lbl_PARTIALLYRECEIVED.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_PARTIALLYRECEIVED.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_PARTIALLYRECEIVED.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_PARTIALLYRECEIVED.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_PARTIALLYRECEIVED.Location = new System.Drawing.Point(592, 0);
      this.lbl_PARTIALLYRECEIVED.Name = "lbl_PARTIALLYRECEIVED";
      this.lbl_PARTIALLYRECEIVED.Size = new System.Drawing.Size(48, 16);
      this.lbl_PARTIALLYRECEIVED.TabIndex = 7;
      this.lbl_PARTIALLYRECEIVED.Text = "(0)";
      // 
      // lbl_FullReceivedCount
      // 
      this.lbl_FullReceivedCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_FullReceivedCount.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_FullReceivedCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_FullReceivedCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_FullReceivedCount.Location = new System.Drawing.Point(480, 0);
      this.lbl_FullReceivedCount.Name = "lbl_FullReceivedCount";
      this.lbl_FullReceivedCount.Size = new System.Drawing.Size(48, 16);
      this.lbl_FullReceivedCount.TabIndex = 5;
      this.lbl_FullReceivedCount.Text = "(0)";
      // 
      // lbl_MatchedCount
      // 
      this.lbl_MatchedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_MatchedCount.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_MatchedCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_MatchedCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_MatchedCount.Location = new System.Drawing.Point(144, 0);
      this.lbl_MatchedCount.Name = "lbl_MatchedCount";
      this.lbl_MatchedCount.Size = new System.Drawing.Size(160, 16);
      this.lbl_MatchedCount.TabIndex = 1;
      this.lbl_MatchedCount.Text = "Matched Records (0)";
      // 
      // lbl_UnmatchedCount
      // 
      this.lbl_UnmatchedCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_UnmatchedCount.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_UnmatchedCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_UnmatchedCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_UnmatchedCount.Location = new System.Drawing.Point(384, 0);
      this.lbl_UnmatchedCount.Name = "lbl_UnmatchedCount";
      this.lbl_UnmatchedCount.Size = new System.Drawing.Size(48, 16);
      this.lbl_UnmatchedCount.TabIndex = 3;
      this.lbl_UnmatchedCount.Text = "(0)";
      // 
      // _rbtnShowOnlyUnmatched
      // 
      this._rbtnShowOnlyUnmatched.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._rbtnShowOnlyUnmatched.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbtnShowOnlyUnmatched.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._rbtnShowOnlyUnmatched.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._rbtnShowOnlyUnmatched.Location = new System.Drawing.Point(304, 0);
      this._rbtnShowOnlyUnmatched.Name = "_rbtnShowOnlyUnmatched";
      this._rbtnShowOnlyUnmatched.Size = new System.Drawing.Size(80, 16);
      this._rbtnShowOnlyUnmatched.TabIndex = 2;
      this._rbtnShowOnlyUnmatched.Text = "unmatched";
      this._rbtnShowOnlyUnmatched.CheckedChanged += new System.EventHandler(this.ShowFilter_CheckedChanged);
      // 
      // _rbtnShowOnlyFull
      // 
      this._rbtnShowOnlyFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._rbtnShowOnlyFull.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbtnShowOnlyFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._rbtnShowOnlyFull.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._rbtnShowOnlyFull.Location = new System.Drawing.Point(432, 0);
      this._rbtnShowOnlyFull.Name = "_rbtnShowOnlyFull";
      this._rbtnShowOnlyFull.Size = new System.Drawing.Size(48, 16);
      this._rbtnShowOnlyFull.TabIndex = 4;
      this._rbtnShowOnlyFull.Text = "full";
      this._rbtnShowOnlyFull.CheckedChanged += new System.EventHandler(this.ShowFilter_CheckedChanged);
      // 
      // _rbtnShowOnlyPartialy
      // 
      this._rbtnShowOnlyPartialy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._rbtnShowOnlyPartialy.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbtnShowOnlyPartialy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._rbtnShowOnlyPartialy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._rbtnShowOnlyPartialy.Location = new System.Drawing.Point(528, 0);
      this._rbtnShowOnlyPartialy.Name = "_rbtnShowOnlyPartialy";
      this._rbtnShowOnlyPartialy.Size = new System.Drawing.Size(64, 16);
      this._rbtnShowOnlyPartialy.TabIndex = 6;
      this._rbtnShowOnlyPartialy.Text = "partially";
      this._rbtnShowOnlyPartialy.CheckedChanged += new System.EventHandler(this.ShowFilter_CheckedChanged);
      // 
      // _rbtnShowOnlyZero
      // 
      this._rbtnShowOnlyZero.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._rbtnShowOnlyZero.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbtnShowOnlyZero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._rbtnShowOnlyZero.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._rbtnShowOnlyZero.Location = new System.Drawing.Point(640, 0);
      this._rbtnShowOnlyZero.Name = "_rbtnShowOnlyZero";
      this._rbtnShowOnlyZero.Size = new System.Drawing.Size(48, 16);
      this._rbtnShowOnlyZero.TabIndex = 8;
      this._rbtnShowOnlyZero.Text = "zero";
      this._rbtnShowOnlyZero.CheckedChanged += new System.EventHandler(this.ShowFilter_CheckedChanged);
      // 
      // _rbtnShowOnlyOver
      // 
      this._rbtnShowOnlyOver.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._rbtnShowOnlyOver.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbtnShowOnlyOver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._rbtnShowOnlyOver.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._rbtnShowOnlyOver.Location = new System.Drawing.Point(736, 0);
      this._rbtnShowOnlyOver.Name = "_rbtnShowOnlyOver";
      this._rbtnShowOnlyOver.Size = new System.Drawing.Size(48, 16);
      this._rbtnShowOnlyOver.TabIndex = 10;
      this._rbtnShowOnlyOver.Text = "over";
      this._rbtnShowOnlyOver.CheckedChanged += new System.EventHandler(this.ShowFilter_CheckedChanged);
      // 
      // _rbtnShowOnlyCharge
      // 
      this._rbtnShowOnlyCharge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._rbtnShowOnlyCharge.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbtnShowOnlyCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._rbtnShowOnlyCharge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._rbtnShowOnlyCharge.Location = new System.Drawing.Point(832, 0);
      this._rbtnShowOnlyCharge.Name = "_rbtnShowOnlyCharge";
      this._rbtnShowOnlyCharge.Size = new System.Drawing.Size(82, 16);
      this._rbtnShowOnlyCharge.TabIndex = 12;
      this._rbtnShowOnlyCharge.Text = "charge back";
      this._rbtnShowOnlyCharge.CheckedChanged += new System.EventHandler(this.ShowFilter_CheckedChanged);
      // 
      // _rbtnShowAll
      // 
      this._rbtnShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this._rbtnShowAll.BackColor = System.Drawing.SystemColors.Info;
      this._rbtnShowAll.Checked = true;
      this._rbtnShowAll.Cursor = System.Windows.Forms.Cursors.Hand;
      this._rbtnShowAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._rbtnShowAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this._rbtnShowAll.Location = new System.Drawing.Point(1, 1);
      this._rbtnShowAll.Name = "_rbtnShowAll";
      this._rbtnShowAll.Size = new System.Drawing.Size(142, 15);
      this._rbtnShowAll.TabIndex = 0;
      this._rbtnShowAll.TabStop = true;
      this._rbtnShowAll.Text = "Total Records (0)";
      this._rbtnShowAll.CheckedChanged += new System.EventHandler(this.ShowFilter_CheckedChanged);
      // 
      // lbl_TotalCount
      // 
      this.lbl_TotalCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.lbl_TotalCount.BackColor = System.Drawing.SystemColors.Info;
      this.lbl_TotalCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_TotalCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lbl_TotalCount.Location = new System.Drawing.Point(0, 0);
      this.lbl_TotalCount.Name = "lbl_TotalCount";
      this.lbl_TotalCount.Size = new System.Drawing.Size(144, 16);
      this.lbl_TotalCount.TabIndex = 4;
      this.lbl_TotalCount.Text = "Total Records (0)";
      // 
      // CommissionReconciliation
      // 
      this.AcceptButton = null;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(960, 530);
      this.Controls.Add(this._lblHideCustomer);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.gbxSearch);
      this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Top);
      this.Controls.Add(this._CommissionReconciliation_Toolbars_Dock_Area_Bottom);
      this.MinimumSize = new System.Drawing.Size(960, 500);
      this.Name = "CommissionReconciliation";
      this.Text = "Commission Reconciliation";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.CommissionReconciliation_Closing);
      this.Load += new System.EventHandler(this.CommissionReconciliation_Load);
      this.Controls.SetChildIndex(this._CommissionReconciliation_Toolbars_Dock_Area_Bottom, 0);
      this.Controls.SetChildIndex(this._CommissionReconciliation_Toolbars_Dock_Area_Top, 0);
      this.Controls.SetChildIndex(this._CommissionReconciliation_Toolbars_Dock_Area_Right, 0);
      this.Controls.SetChildIndex(this._CommissionReconciliation_Toolbars_Dock_Area_Left, 0);
      this.Controls.SetChildIndex(this.gbxSearch, 0);
      this.Controls.SetChildIndex(this.btnAccept, 0);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this.splitter1, 0);
      this.Controls.SetChildIndex(this.panel2, 0);
      this.Controls.SetChildIndex(this._lblHideCustomer, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
      this.gbxSearch.ResumeLayout(false);
      this.panelAdditionalParameters.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.viewDealerCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewStatus)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewCommissionItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewCarriers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewStores)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excelHelper.DataView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.excelHelper_UnMatched.DataView)).EndInit();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._ugCommissionsUnmatched)).EndInit();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._ugCommissions)).EndInit();
      this.panel3.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

  }
}

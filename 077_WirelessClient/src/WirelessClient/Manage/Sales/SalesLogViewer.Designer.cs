using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using Excel = Microsoft.Office.Interop.Excel;
using ValnoLia.Documents.UI.Base;

using System.Linq.Expressions;
using Infragistics.Win.UltraWinGrid;



namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Summary description for SalesLogViewer.
    /// </summary>
    public partial class SalesLogViewer : WirelessBaseForm
    {
        /// <summary>
        /// Builds every control and wires the events. The SetChildIndex calls fix the docking
        /// order, so gbxPanels fills only what the search tabs and toolbars leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesLogViewer));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarVoid = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarVoid");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBarEditRef = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolBarEditRef");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditReference = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditReference");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCarrierOriginalData = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCarrierOriginalData");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarPrint1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarPrint");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarVoid1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarVoid");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarComplete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarComplete");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarComplete3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarComplete");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarExport1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExport");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBarEditRef1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolBarEditRef");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditReference1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditReference");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCarrierOriginalData1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btCarrierOriginalData");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblActivationDate = new System.Windows.Forms.Label();
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.dgHeaders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.sbrHeader = new System.Windows.Forms.Label();
            this.gbxPanels = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabDetails = new System.Windows.Forms.TabControl();
            this.Items = new System.Windows.Forms.TabPage();
            this.dgItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Payments = new System.Windows.Forms.TabPage();
            this.dgPayments = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Commissions = new System.Windows.Forms.TabPage();
            this.salesPersonCommissionControl1 = new WirelessClient.Manage.Sales.SalesPersonCommissionControl();
            this.sbrDetails = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAmountTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.txtAmountFrom = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lbSerial = new System.Windows.Forms.Label();
            this.tbCheckNumber = new System.Windows.Forms.TextBox();
            this.tbCreditDebitCard = new System.Windows.Forms.TextBox();
            this.tbSerial = new System.Windows.Forms.TextBox();
            this.lbCustomer = new System.Windows.Forms.Label();
            this._sbCustomer = new WW.Controls.SelectBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxTransactionsReference = new MelreVex.Wireless.UIP.Commissions.LocationSelectorControl();
            this.lblPaymentTypes = new System.Windows.Forms.Label();
            this.cbxPaymentTypes = new MelreVex.Wireless.UIP.Commissions.LocationSelectorControl();
            this.lbCheckNumber = new System.Windows.Forms.Label();
            this.lbCreditDebitCard = new System.Windows.Forms.Label();
            this.chkActOnly = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTtransactionID = new System.Windows.Forms.TextBox();
            this.excelHelper1 = new ExcelHelper.ExcelHelper();
            this.exportColumnReceiptType = new ExcelHelper.ExportColumn();
            this.exportColumnID = new ExcelHelper.ExportColumn();
            this.exportColumnTransactionID = new ExcelHelper.ExportColumn();
            this.exportColumnReference = new ExcelHelper.ExportColumn();
            this.exportColumnCustomerName = new ExcelHelper.ExportColumn();
            this.exportColumnStoreName = new ExcelHelper.ExportColumn();
            this.exportColumnVoided = new ExcelHelper.ExportColumn();
            this.exportColumnNotes = new ExcelHelper.ExportColumn();
            this.exportColumnTotalSale = new ExcelHelper.ExportColumn();
            this.exportColumnTotalPayment = new ExcelHelper.ExportColumn();
            this.exportColumnBalance = new ExcelHelper.ExportColumn();
            this.exportColumnBillingStreet = new ExcelHelper.ExportColumn();
            this.exportColumnBillingStreet2 = new ExcelHelper.ExportColumn();
            this.exportColumnBillingCity = new ExcelHelper.ExportColumn();
            this.exportColumnBillingState = new ExcelHelper.ExportColumn();
            this.exportColumnBillingZip = new ExcelHelper.ExportColumn();
            this.exportColumnShippingStreet = new ExcelHelper.ExportColumn();
            this.exportColumnShippingStreet2 = new ExcelHelper.ExportColumn();
            this.exportColumnShippingCity = new ExcelHelper.ExportColumn();
            this.exportColumnShippingState = new ExcelHelper.ExportColumn();
            this.exportColumnShippingZip = new ExcelHelper.ExportColumn();
            this.exportColumnCreatedDate = new ExcelHelper.ExportColumn();
            this.exportColumnCreatedBy = new ExcelHelper.ExportColumn();
            this.exportColumnModifiedDate = new ExcelHelper.ExportColumn();
            this.exportColumnModifiedBy = new ExcelHelper.ExportColumn();
            this.exportColumnCreditCardNumber = new ExcelHelper.ExportColumn();
            this.exportColumnCreditCardType = new ExcelHelper.ExportColumn();
            this.exportColumnStatus = new ExcelHelper.ExportColumn();
            this.exportColumnEmvPaymentStatusID = new ExcelHelper.ExportColumn();
            this.exportColumnCreditCardProcessor = new ExcelHelper.ExportColumn();
            this.exportColumnCreditCardExpDate = new ExcelHelper.ExportColumn();
            this.exportColumnCreditCardName = new ExcelHelper.ExportColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker4 = new System.ComponentModel.BackgroundWorker();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            this.pnlDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHeaders)).BeginInit();
            this.gbxPanels.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.Items.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.Payments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPayments)).BeginInit();
            this.Commissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountFrom)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelper1.DataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.inboxControlStyler1.SetStyleSettings(this.btnAccept, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 11);
            this.label1.Name = "label1";
            this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Store";
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Location = new System.Drawing.Point(68, 8);
            this.cbxUserStores.Name = "cbxUserStores";
            this.inboxControlStyler1.SetStyleSettings(this.cbxUserStores, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.cbxUserStores.Size = new System.Drawing.Size(227, 21);
            this.cbxUserStores.TabIndex = 0;
            // 
            // txtDateTo
            // 
            this.txtDateTo.DateTime = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            this.txtDateTo.Location = new System.Drawing.Point(524, 8);
            this.txtDateTo.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(88, 21);
            this.txtDateTo.TabIndex = 2;
            this.txtDateTo.Value = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.DateTime = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            this.txtDateFrom.Location = new System.Drawing.Point(404, 7);
            this.txtDateFrom.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(88, 21);
            this.txtDateFrom.TabIndex = 1;
            this.txtDateFrom.Value = new System.DateTime(2003, 9, 6, 0, 0, 0, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(889, 8);
            this.btnSearch.Name = "btnSearch";
            this.inboxControlStyler1.SetStyleSettings(this.btnSearch, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.btnSearch.Size = new System.Drawing.Size(104, 30);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(498, 11);
            this.lblTo.Name = "lblTo";
            this.inboxControlStyler1.SetStyleSettings(this.lblTo, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 20;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivationDate
            // 
            this.lblActivationDate.AutoSize = true;
            this.lblActivationDate.Location = new System.Drawing.Point(342, 11);
            this.lblActivationDate.Name = "lblActivationDate";
            this.inboxControlStyler1.SetStyleSettings(this.lblActivationDate, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.lblActivationDate.Size = new System.Drawing.Size(56, 13);
            this.lblActivationDate.TabIndex = 19;
            this.lblActivationDate.Text = "Date From";
            this.lblActivationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDataGrid.Controls.Add(this.dgHeaders);
            this.pnlDataGrid.Controls.Add(this.sbrHeader);
            this.pnlDataGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataGrid.Location = new System.Drawing.Point(3, 16);
            this.pnlDataGrid.Name = "pnlDataGrid";
            this.inboxControlStyler1.SetStyleSettings(this.pnlDataGrid, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.pnlDataGrid.Size = new System.Drawing.Size(1000, 216);
            this.pnlDataGrid.TabIndex = 13;
            // 
            // dgHeaders
            // 
            this.dgHeaders.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BorderColor = System.Drawing.Color.LightGray;
            appearance17.FontData.SizeInPoints = 8F;
            this.dgHeaders.DisplayLayout.Appearance = appearance17;
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Left";
            this.dgHeaders.DisplayLayout.CaptionAppearance = appearance2;
            this.dgHeaders.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgHeaders.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgHeaders.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgHeaders.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance4.BackColor = System.Drawing.Color.Gainsboro;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance4.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.dgHeaders.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.dgHeaders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgHeaders.DisplayLayout.Override.NullText = "";
            appearance5.BackColor = System.Drawing.Color.AliceBlue;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgHeaders.DisplayLayout.Override.RowAlternateAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.Ivory;
            appearance6.FontData.SizeInPoints = 8F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgHeaders.DisplayLayout.Override.RowAppearance = appearance6;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgHeaders.DisplayLayout.Override.RowSelectorAppearance = appearance7;
            this.dgHeaders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgHeaders.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance8.BackColor = System.Drawing.Color.LightSlateGray;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.dgHeaders.DisplayLayout.Override.SelectedRowAppearance = appearance8;
            this.dgHeaders.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgHeaders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgHeaders.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance10;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance12.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance12;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance11;
            this.dgHeaders.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgHeaders.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList3.Appearance = appearance1;
            valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance13.Image = resources.GetObject("appearance13.Image");
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance13;
            valueListItem1.DataValue = "Y";
            valueListItem1.DisplayText = "Voided";
            valueListItem5.DataValue = "N";
            valueListItem5.DisplayText = "";
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem5});
            this.dgHeaders.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList3});
            this.dgHeaders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHeaders.Location = new System.Drawing.Point(0, 0);
            this.dgHeaders.Name = "dgHeaders";
            this.dgHeaders.Size = new System.Drawing.Size(996, 196);
            this.dgHeaders.TabIndex = 7;
            this.dgHeaders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgHeaders_InitializeLayout);
            this.dgHeaders.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.dgHeaders_InitializeRow);
            this.dgHeaders.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgHeaders_AfterSelectChange);
            this.dgHeaders.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgHeaders_MouseClick);
            // 
            // sbrHeader
            // 
            this.sbrHeader.BackColor = System.Drawing.Color.Ivory;
            this.sbrHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sbrHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sbrHeader.Location = new System.Drawing.Point(0, 196);
            this.sbrHeader.Name = "sbrHeader";
            this.inboxControlStyler1.SetStyleSettings(this.sbrHeader, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.sbrHeader.Size = new System.Drawing.Size(996, 16);
            this.sbrHeader.TabIndex = 6;
            // 
            // gbxPanels
            // 
            this.gbxPanels.BackColor = System.Drawing.SystemColors.Control;
            this.gbxPanels.Controls.Add(this.panel1);
            this.gbxPanels.Controls.Add(this.splitter1);
            this.gbxPanels.Controls.Add(this.pnlDataGrid);
            this.gbxPanels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxPanels.Location = new System.Drawing.Point(0, 156);
            this.gbxPanels.Name = "gbxPanels";
            this.inboxControlStyler1.SetStyleSettings(this.gbxPanels, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.gbxPanels.Size = new System.Drawing.Size(1006, 378);
            this.gbxPanels.TabIndex = 14;
            this.gbxPanels.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.tabDetails);
            this.panel1.Controls.Add(this.sbrDetails);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 242);
            this.panel1.Name = "panel1";
            this.inboxControlStyler1.SetStyleSettings(this.panel1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.panel1.Size = new System.Drawing.Size(1000, 133);
            this.panel1.TabIndex = 15;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.Items);
            this.tabDetails.Controls.Add(this.Payments);
            this.tabDetails.Controls.Add(this.Commissions);
            this.tabDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetails.Location = new System.Drawing.Point(0, 0);
            this.tabDetails.Name = "tabDetails";
            this.inboxControlStyler1.SetStyleSettings(this.tabDetails, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.tabDetails.SelectedIndex = 0;
            this.tabDetails.Size = new System.Drawing.Size(996, 113);
            this.tabDetails.TabIndex = 6;
            this.tabDetails.SelectedIndexChanged += new System.EventHandler(this.tabDetails_SelectedIndexChanged);
            // 
            // Items
            // 
            this.Items.Controls.Add(this.dgItems);
            this.Items.Location = new System.Drawing.Point(4, 22);
            this.Items.Name = "Items";
            this.inboxControlStyler1.SetStyleSettings(this.Items, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.Items.Size = new System.Drawing.Size(988, 87);
            this.Items.TabIndex = 0;
            this.Items.Text = "Items";
            // 
            // dgItems
            // 
            this.dgItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BorderColor = System.Drawing.Color.LightGray;
            appearance36.FontData.SizeInPoints = 8F;
            this.dgItems.DisplayLayout.Appearance = appearance36;
            appearance37.BackColor = System.Drawing.Color.SlateGray;
            appearance37.BackColor2 = System.Drawing.Color.Silver;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.Color.SlateGray;
            appearance37.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance37.FontData.BoldAsString = "False";
            appearance37.FontData.SizeInPoints = 9.25F;
            appearance37.ForeColor = System.Drawing.Color.White;
            appearance37.TextHAlignAsString = "Left";
            this.dgItems.DisplayLayout.CaptionAppearance = appearance37;
            this.dgItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance38.BackColor = System.Drawing.Color.Gainsboro;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance38.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance38.ForeColor = System.Drawing.Color.Black;
            this.dgItems.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.dgItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgItems.DisplayLayout.Override.NullText = "";
            appearance40.BackColor = System.Drawing.Color.AliceBlue;
            appearance40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgItems.DisplayLayout.Override.RowAlternateAppearance = appearance40;
            appearance45.BackColor = System.Drawing.Color.Ivory;
            appearance45.FontData.SizeInPoints = 8F;
            appearance45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgItems.DisplayLayout.Override.RowAppearance = appearance45;
            appearance46.ForeColor = System.Drawing.Color.White;
            this.dgItems.DisplayLayout.Override.RowSelectorAppearance = appearance46;
            this.dgItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance47.BackColor = System.Drawing.Color.LightSlateGray;
            appearance47.ForeColor = System.Drawing.Color.White;
            this.dgItems.DisplayLayout.Override.SelectedRowAppearance = appearance47;
            this.dgItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook2.Appearance = appearance48;
            appearance49.BackColor = System.Drawing.SystemColors.Control;
            appearance49.ForeColor = System.Drawing.Color.Black;
            scrollBarLook2.ButtonAppearance = appearance49;
            appearance50.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance50.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.ThumbAppearance = appearance50;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.TrackAppearance = appearance51;
            this.dgItems.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.dgItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance52.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance52.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList5.Appearance = appearance52;
            valueList5.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance41.Image = resources.GetObject("appearance26.Image");
            appearance41.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance41.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem12.Appearance = appearance41;
            valueListItem12.DataValue = "Voided";
            valueList5.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12});
            this.dgItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList5});
            this.dgItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgItems.Location = new System.Drawing.Point(0, 0);
            this.dgItems.Name = "dgItems";
            this.dgItems.Size = new System.Drawing.Size(988, 87);
            this.dgItems.TabIndex = 10;
            this.dgItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgItems_InitializeLayout);
            this.dgItems.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.dgItems_InitializeRow);
            this.dgItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgItems_MouseClick);
            // 
            // Payments
            // 
            this.Payments.Controls.Add(this.dgPayments);
            this.Payments.Location = new System.Drawing.Point(4, 22);
            this.Payments.Name = "Payments";
            this.inboxControlStyler1.SetStyleSettings(this.Payments, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.Payments.Size = new System.Drawing.Size(988, 87);
            this.Payments.TabIndex = 1;
            this.Payments.Text = "Payments";
            // 
            // dgPayments
            // 
            this.dgPayments.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.BorderColor = System.Drawing.Color.LightGray;
            appearance59.FontData.SizeInPoints = 8F;
            this.dgPayments.DisplayLayout.Appearance = appearance59;
            appearance60.BackColor = System.Drawing.Color.SlateGray;
            appearance60.BackColor2 = System.Drawing.Color.Silver;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance60.BorderColor = System.Drawing.Color.SlateGray;
            appearance60.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance60.FontData.BoldAsString = "False";
            appearance60.FontData.SizeInPoints = 9.25F;
            appearance60.ForeColor = System.Drawing.Color.White;
            appearance60.TextHAlignAsString = "Left";
            this.dgPayments.DisplayLayout.CaptionAppearance = appearance60;
            this.dgPayments.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgPayments.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgPayments.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgPayments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgPayments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance61.BackColor = System.Drawing.Color.Gainsboro;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance61.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance61.ForeColor = System.Drawing.Color.Black;
            this.dgPayments.DisplayLayout.Override.HeaderAppearance = appearance61;
            this.dgPayments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgPayments.DisplayLayout.Override.NullText = "";
            appearance62.BackColor = System.Drawing.Color.AliceBlue;
            appearance62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgPayments.DisplayLayout.Override.RowAlternateAppearance = appearance62;
            appearance63.BackColor = System.Drawing.Color.Ivory;
            appearance63.FontData.SizeInPoints = 8F;
            appearance63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgPayments.DisplayLayout.Override.RowAppearance = appearance63;
            appearance64.ForeColor = System.Drawing.Color.White;
            this.dgPayments.DisplayLayout.Override.RowSelectorAppearance = appearance64;
            this.dgPayments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgPayments.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance65.BackColor = System.Drawing.Color.LightSlateGray;
            appearance65.ForeColor = System.Drawing.Color.White;
            this.dgPayments.DisplayLayout.Override.SelectedRowAppearance = appearance65;
            this.dgPayments.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgPayments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgPayments.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance66.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook3.Appearance = appearance66;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.ForeColor = System.Drawing.Color.Black;
            scrollBarLook3.ButtonAppearance = appearance67;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance76.ForeColor = System.Drawing.Color.White;
            scrollBarLook3.ThumbAppearance = appearance76;
            appearance77.BackColor = System.Drawing.SystemColors.Control;
            appearance77.ForeColor = System.Drawing.Color.White;
            scrollBarLook3.TrackAppearance = appearance77;
            this.dgPayments.DisplayLayout.ScrollBarLook = scrollBarLook3;
            this.dgPayments.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance68.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance68.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList4.Appearance = appearance68;
            valueList4.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList4.Key = "PaymentType";
            appearance3.Image = resources.GetObject("appearance39.Image");
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem13.Appearance = appearance3;
            valueListItem13.DataValue = "Y";
            valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13});
            this.dgPayments.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList4});
            this.dgPayments.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPayments.Location = new System.Drawing.Point(0, 0);
            this.dgPayments.Name = "dgPayments";
            this.dgPayments.Size = new System.Drawing.Size(988, 87);
            this.dgPayments.TabIndex = 11;
            this.dgPayments.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgPayments_InitializeLayout);
            // 
            // Commissions
            // 
            this.Commissions.Controls.Add(this.salesPersonCommissionControl1);
            this.Commissions.Location = new System.Drawing.Point(4, 22);
            this.Commissions.Name = "Commissions";
            this.inboxControlStyler1.SetStyleSettings(this.Commissions, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.Commissions.Size = new System.Drawing.Size(988, 87);
            this.Commissions.TabIndex = 2;
            this.Commissions.Text = "Sales Person Commissions";
            // 
            // salesPersonCommissionControl1
            // 
            this.salesPersonCommissionControl1.AutoScroll = true;
            this.salesPersonCommissionControl1.AutoScrollMinSize = new System.Drawing.Size(300, 128);
            this.salesPersonCommissionControl1.DefaultSalesPerson = "";
            this.salesPersonCommissionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salesPersonCommissionControl1.Location = new System.Drawing.Point(0, 0);
            this.salesPersonCommissionControl1.Mode = WirelessClient.Manage.Sales.SalesPersonCommissionControl.MODE.AFTER_SALE_COMPLETED;
            this.salesPersonCommissionControl1.Name = "salesPersonCommissionControl1";
            this.salesPersonCommissionControl1.SalesReceiptID = 0;
            this.salesPersonCommissionControl1.Size = new System.Drawing.Size(955, 87);
            this.salesPersonCommissionControl1.TabIndex = 0;
            this.salesPersonCommissionControl1.OnSaveChangesEvent += new WirelessClient.Manage.Sales.SalesPersonCommissionControl.OnSaveChangesDelegate(this.salesPersonCommissionControl1_OnSaveChangesEvent);
            // 
            // sbrDetails
            // 
            this.sbrDetails.BackColor = System.Drawing.Color.Ivory;
            this.sbrDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sbrDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sbrDetails.Location = new System.Drawing.Point(0, 113);
            this.sbrDetails.Name = "sbrDetails";
            this.inboxControlStyler1.SetStyleSettings(this.sbrDetails, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.sbrDetails.Size = new System.Drawing.Size(996, 16);
            this.sbrDetails.TabIndex = 5;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(3, 232);
            this.splitter1.Name = "splitter1";
            this.inboxControlStyler1.SetStyleSettings(this.splitter1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.splitter1.Size = new System.Drawing.Size(1000, 10);
            this.splitter1.TabIndex = 14;
            this.splitter1.TabStop = false;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1006, 35);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            appearance42.Image = global::WirelessClient.Properties.Resources.icon_modify_blue;
            this.ultraToolbarsManager1.Appearance = appearance42;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(WirelessBaseForm);
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolbarPrint,
            toolbarVoid,
            toolbarComplete3,
            toolBarEditRef,
            EditReference,
            toolbarExport,
            btCarrierOriginalData});
            appearance53.BackColor = System.Drawing.Color.WhiteSmoke;
            ultraToolbar1.Settings.Appearance = appearance53;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "toolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance18.Image = resources.GetObject("appearance41.Image");
            toolbarPrint1.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            toolbarPrint1.SharedPropsInternal.Caption = "Print Preview";
            appearance14.Image = resources.GetObject("appearance42.Image");
            toolbarVoid1.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            toolbarVoid1.SharedPropsInternal.Caption = "Void Sale Receipt";
            toolbarComplete2.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            toolbarComplete2.SharedPropsInternal.Caption = "Complete Transaction";
            appearance22.Image = resources.GetObject("appearance43.Image");
            toolbarExport1.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            toolbarExport1.SharedPropsInternal.Caption = "Export to Excel";
            toolBarEditRef1.SharedPropsInternal.Caption = "Edit reference#";
            toolBarEditRef1.SharedPropsInternal.Visible = false;
            EditReference1.SharedPropsInternal.Caption = "Edit reference#";
            EditReference1.SharedPropsInternal.Visible = false;
            appearance16.Image = global::WirelessClient.Properties.Resources.ReceiveAll;
            btCarrierOriginalData1.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            btCarrierOriginalData1.SharedPropsInternal.Caption = "Carrier Original Data";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolbarPrint1,
            toolbarVoid1,
            toolbarComplete2,
            toolbarExport1,
            toolBarEditRef1,
            EditReference1,
            btCarrierOriginalData1});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 534);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1006, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 499);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1006, 35);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 499);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 35);
            this.tabControl1.Name = "tabControl1";
            this.inboxControlStyler1.SetStyleSettings(this.tabControl1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1006, 121);
            this.tabControl1.TabIndex = 19;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtAmountTo);
            this.tabPage1.Controls.Add(this.txtAmountFrom);
            this.tabPage1.Controls.Add(this.lbSerial);
            this.tabPage1.Controls.Add(this.tbCheckNumber);
            this.tabPage1.Controls.Add(this.tbCreditDebitCard);
            this.tabPage1.Controls.Add(this.tbSerial);
            this.tabPage1.Controls.Add(this.lbCustomer);
            this.tabPage1.Controls.Add(this._sbCustomer);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.cbxTransactionsReference);
            this.tabPage1.Controls.Add(this.lblPaymentTypes);
            this.tabPage1.Controls.Add(this.cbxPaymentTypes);
            this.tabPage1.Controls.Add(this.txtDateFrom);
            this.tabPage1.Controls.Add(this.lblTo);
            this.tabPage1.Controls.Add(this.lblActivationDate);
            this.tabPage1.Controls.Add(this.lbCheckNumber);
            this.tabPage1.Controls.Add(this.lbCreditDebitCard);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbxUserStores);
            this.tabPage1.Controls.Add(this.txtDateTo);
            this.tabPage1.Controls.Add(this.chkActOnly);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.inboxControlStyler1.SetStyleSettings(this.tabPage1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.tabPage1.Size = new System.Drawing.Size(998, 95);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Search Parameters";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(498, 38);
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "To";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(329, 38);
            this.label4.Name = "label4";
            this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 36;
            this.label4.Text = "Amount From";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAmountTo
            // 
            this.txtAmountTo.Location = new System.Drawing.Point(524, 34);
            this.txtAmountTo.MaskInput = "$-nnn,nnn.nn";
            this.txtAmountTo.Name = "txtAmountTo";
            this.txtAmountTo.Size = new System.Drawing.Size(88, 21);
            this.txtAmountTo.TabIndex = 35;
            // 
            // txtAmountFrom
            // 
            this.txtAmountFrom.Location = new System.Drawing.Point(404, 34);
            this.txtAmountFrom.MaskInput = "$-nnn,nnn.nn";
            this.txtAmountFrom.Name = "txtAmountFrom";
            this.txtAmountFrom.Size = new System.Drawing.Size(88, 21);
            this.txtAmountFrom.TabIndex = 34;
            // 
            // lbSerial
            // 
            this.lbSerial.AutoSize = true;
            this.lbSerial.Location = new System.Drawing.Point(29, 64);
            this.lbSerial.Name = "lbSerial";
            this.inboxControlStyler1.SetStyleSettings(this.lbSerial, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.lbSerial.Size = new System.Drawing.Size(33, 13);
            this.lbSerial.TabIndex = 32;
            this.lbSerial.Text = "Serial";
            // 
            // tbCheckNumber
            // 
            this.tbCheckNumber.Location = new System.Drawing.Point(765, 34);
            this.tbCheckNumber.MaxLength = 50;
            this.tbCheckNumber.Name = "tbCheckNumber";
            this.inboxControlStyler1.SetStyleSettings(this.tbCheckNumber, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.tbCheckNumber.Size = new System.Drawing.Size(98, 20);
            this.tbCheckNumber.TabIndex = 31;
            // 
            // tbCreditDebitCard
            // 
            this.tbCreditDebitCard.ForeColor = System.Drawing.Color.DimGray;
            this.tbCreditDebitCard.Location = new System.Drawing.Point(765, 9);
            this.tbCreditDebitCard.MaxLength = 4;
            this.tbCreditDebitCard.Name = "tbCreditDebitCard";
            this.inboxControlStyler1.SetStyleSettings(this.tbCreditDebitCard, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.tbCreditDebitCard.Size = new System.Drawing.Size(98, 20);
            this.tbCreditDebitCard.TabIndex = 31;
            this.tbCreditDebitCard.Text = " last 4 digits";
            this.tbCreditDebitCard.Enter += new System.EventHandler(this.tbCreditDebitCard_Enter);
            this.tbCreditDebitCard.Leave += new System.EventHandler(this.tbCreditDebitCard_Leave);
            // 
            // tbSerial
            // 
            this.tbSerial.Location = new System.Drawing.Point(68, 61);
            this.tbSerial.Name = "tbSerial";
            this.inboxControlStyler1.SetStyleSettings(this.tbSerial, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.tbSerial.Size = new System.Drawing.Size(227, 20);
            this.tbSerial.TabIndex = 31;
            // 
            // lbCustomer
            // 
            this.lbCustomer.AutoSize = true;
            this.lbCustomer.Location = new System.Drawing.Point(11, 38);
            this.lbCustomer.Name = "lbCustomer";
            this.inboxControlStyler1.SetStyleSettings(this.lbCustomer, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.lbCustomer.Size = new System.Drawing.Size(51, 13);
            this.lbCustomer.TabIndex = 30;
            this.lbCustomer.Text = "Customer";
            // 
            // _sbCustomer
            // 
            this._sbCustomer.BackColor = System.Drawing.SystemColors.ControlLight;
            this._sbCustomer.CausesValidation = false;
            this._sbCustomer.DefaultText = " < None >";
            this._sbCustomer.DefaultValue = 0;
            this._sbCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sbCustomer.Location = new System.Drawing.Point(68, 35);
            this._sbCustomer.Name = "_sbCustomer";
            this._sbCustomer.ReadOnly = true;
            this.inboxControlStyler1.SetStyleSettings(this._sbCustomer, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this._sbCustomer.Size = new System.Drawing.Size(227, 20);
            this._sbCustomer.TabIndex = 29;
            this._sbCustomer.Text = "< Any >";
            this._sbCustomer.Value = 0;
            this._sbCustomer.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this._sbCustomer_SelectButtonClickedEvent);
            this._sbCustomer.ResetValueEvent += new WW.Controls.SelectBox.OnResetValueHandler(this._sbCustomer_ResetValueEvent);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(688, 68);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.label3.Name = "label3";
            this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Show reference#:";
            this.label3.Visible = false;
            // 
            // cbxTransactionsReference
            // 
            this.cbxTransactionsReference.AllButtonEnable = true;
            this.cbxTransactionsReference.AllButtonVisible = false;
            this.cbxTransactionsReference.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cbxTransactionsReference.BackColor = System.Drawing.SystemColors.Window;
            this.cbxTransactionsReference.Caption = "";
            this.cbxTransactionsReference.DataMember = "";
            this.cbxTransactionsReference.DataSource = null;
            this.cbxTransactionsReference.Enabled = false;
            this.cbxTransactionsReference.EnabledSelectAllButton = true;
            this.cbxTransactionsReference.Location = new System.Drawing.Point(786, 65);
            this.cbxTransactionsReference.MaxCheckedItems = 0;
            this.cbxTransactionsReference.Name = "cbxTransactionsReference";
            this.cbxTransactionsReference.SelectedRecords = "";
            this.cbxTransactionsReference.ShowToolTip = false;
            this.cbxTransactionsReference.Size = new System.Drawing.Size(89, 21);
            this.cbxTransactionsReference.TabIndex = 27;
            this.cbxTransactionsReference.Visible = false;
            // 
            // lblPaymentTypes
            // 
            this.lblPaymentTypes.AutoSize = true;
            this.lblPaymentTypes.Enabled = false;
            this.lblPaymentTypes.Location = new System.Drawing.Point(529, 68);
            this.lblPaymentTypes.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblPaymentTypes.Name = "lblPaymentTypes";
            this.inboxControlStyler1.SetStyleSettings(this.lblPaymentTypes, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.lblPaymentTypes.Size = new System.Drawing.Size(83, 13);
            this.lblPaymentTypes.TabIndex = 26;
            this.lblPaymentTypes.Text = "Payment Types:";
            this.lblPaymentTypes.Visible = false;
            // 
            // cbxPaymentTypes
            // 
            this.cbxPaymentTypes.AllButtonEnable = true;
            this.cbxPaymentTypes.AllButtonVisible = false;
            this.cbxPaymentTypes.BackColor = System.Drawing.SystemColors.Window;
            this.cbxPaymentTypes.Caption = "";
            this.cbxPaymentTypes.DataMember = "";
            this.cbxPaymentTypes.DataSource = null;
            this.cbxPaymentTypes.Enabled = false;
            this.cbxPaymentTypes.EnabledSelectAllButton = true;
            this.cbxPaymentTypes.Location = new System.Drawing.Point(618, 65);
            this.cbxPaymentTypes.MaxCheckedItems = 0;
            this.cbxPaymentTypes.Name = "cbxPaymentTypes";
            this.cbxPaymentTypes.SelectedRecords = "";
            this.cbxPaymentTypes.ShowToolTip = false;
            this.cbxPaymentTypes.Size = new System.Drawing.Size(64, 21);
            this.cbxPaymentTypes.TabIndex = 25;
            this.cbxPaymentTypes.Visible = false;
            // 
            // lbCheckNumber
            // 
            this.lbCheckNumber.AutoSize = true;
            this.lbCheckNumber.Location = new System.Drawing.Point(681, 38);
            this.lbCheckNumber.Name = "lbCheckNumber";
            this.inboxControlStyler1.SetStyleSettings(this.lbCheckNumber, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.lbCheckNumber.Size = new System.Drawing.Size(76, 13);
            this.lbCheckNumber.TabIndex = 23;
            this.lbCheckNumber.Text = "Check number";
            // 
            // lbCreditDebitCard
            // 
            this.lbCreditDebitCard.AutoSize = true;
            this.lbCreditDebitCard.Location = new System.Drawing.Point(632, 11);
            this.lbCreditDebitCard.Name = "lbCreditDebitCard";
            this.inboxControlStyler1.SetStyleSettings(this.lbCreditDebitCard, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.lbCreditDebitCard.Size = new System.Drawing.Size(126, 13);
            this.lbCreditDebitCard.TabIndex = 23;
            this.lbCreditDebitCard.Text = "Credit/Debit card number";
            // 
            // chkActOnly
            // 
            this.chkActOnly.AutoSize = true;
            this.chkActOnly.Location = new System.Drawing.Point(332, 64);
            this.chkActOnly.Name = "chkActOnly";
            this.inboxControlStyler1.SetStyleSettings(this.chkActOnly, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.chkActOnly.Size = new System.Drawing.Size(150, 17);
            this.chkActOnly.TabIndex = 24;
            this.chkActOnly.Text = "Activation transaction only";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.txtTtransactionID);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.inboxControlStyler1.SetStyleSettings(this.tabPage2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.tabPage2.Size = new System.Drawing.Size(998, 95);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Select by Transaction #";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Transaction #:";
            // 
            // txtTtransactionID
            // 
            this.txtTtransactionID.Location = new System.Drawing.Point(104, 12);
            this.txtTtransactionID.Name = "txtTtransactionID";
            this.inboxControlStyler1.SetStyleSettings(this.txtTtransactionID, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.txtTtransactionID.Size = new System.Drawing.Size(144, 20);
            this.txtTtransactionID.TabIndex = 4;
            // 
            // excelHelper1
            // 
            this.excelHelper1.DoAsyncronously = false;
            this.excelHelper1.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] {
            this.exportColumnReceiptType,
            this.exportColumnID,
            this.exportColumnTransactionID,
            this.exportColumnReference,
            this.exportColumnCustomerName,
            this.exportColumnStoreName,
            this.exportColumnVoided,
            this.exportColumnNotes,
            this.exportColumnTotalSale,
            this.exportColumnTotalPayment,
            this.exportColumnBalance,
            this.exportColumnBillingStreet,
            this.exportColumnBillingStreet2,
            this.exportColumnBillingCity,
            this.exportColumnBillingState,
            this.exportColumnBillingZip,
            this.exportColumnShippingStreet,
            this.exportColumnShippingStreet2,
            this.exportColumnShippingCity,
            this.exportColumnShippingState,
            this.exportColumnShippingZip,
            this.exportColumnCreatedDate,
            this.exportColumnCreatedBy,
            this.exportColumnModifiedDate,
            this.exportColumnModifiedBy,
            this.exportColumnCreditCardNumber,
            this.exportColumnCreditCardType,
            this.exportColumnStatus,
            this.exportColumnEmvPaymentStatusID,
            this.exportColumnCreditCardProcessor});
            this.excelHelper1.HeaderCellFormat.BackColor = System.Drawing.Color.Transparent;
            this.excelHelper1.ReportCaption = "";
            // 
            // exportColumnReceiptType
            // 
            this.exportColumnReceiptType.Caption = "ReceiptType";
            this.exportColumnReceiptType.ColumnName = "ReceiptType";
            this.exportColumnReceiptType.Format = "@";
            // 
            // exportColumnID
            // 
            this.exportColumnID.Caption = "ID";
            this.exportColumnID.ColumnName = "ID";
            // 
            // exportColumnTransactionID
            // 
            this.exportColumnTransactionID.Caption = "Transaction #";
            this.exportColumnTransactionID.ColumnName = "ExternalPOSReceiptID";
            this.exportColumnTransactionID.Format = "@";
            // 
            // exportColumnReference
            // 
            this.exportColumnReference.Caption = "Reference #";
            this.exportColumnReference.ColumnName = "ReferenceNumber";
            this.exportColumnReference.Format = "@";
            // 
            // exportColumnCustomerName
            // 
            this.exportColumnCustomerName.Caption = "Customer Name";
            this.exportColumnCustomerName.ColumnName = "CustomerName";
            this.exportColumnCustomerName.Format = "@";
            // 
            // exportColumnStoreName
            // 
            this.exportColumnStoreName.Caption = "Store Name";
            this.exportColumnStoreName.ColumnName = "StoreName";
            this.exportColumnStoreName.Format = "@";
            // 
            // exportColumnVoided
            // 
            this.exportColumnVoided.Caption = "Voided";
            this.exportColumnVoided.ColumnName = "Voided";
            // 
            // exportColumnNotes
            // 
            this.exportColumnNotes.Caption = "Notes";
            this.exportColumnNotes.ColumnName = "Notes";
            this.exportColumnNotes.Format = "@";
            // 
            // exportColumnTotalSale
            // 
            this.exportColumnTotalSale.Caption = "Total Sale";
            this.exportColumnTotalSale.ColumnName = "TotalSale";
            this.exportColumnTotalSale.Format = "$##,##0.00";
            // 
            // exportColumnTotalPayment
            // 
            this.exportColumnTotalPayment.Caption = "Total Payment";
            this.exportColumnTotalPayment.ColumnName = "TotalPayment";
            this.exportColumnTotalPayment.Format = "$##,##0.00";
            // 
            // exportColumnBalance
            // 
            this.exportColumnBalance.Caption = "Balance";
            this.exportColumnBalance.ColumnName = "Balance";
            this.exportColumnBalance.Format = "$##,##0.00";
            // 
            // exportColumnBillingStreet
            // 
            this.exportColumnBillingStreet.Caption = "Billing Address Street";
            this.exportColumnBillingStreet.ColumnName = "BillingAddressStreetOne";
            this.exportColumnBillingStreet.Format = "@";
            // 
            // exportColumnBillingStreet2
            // 
            this.exportColumnBillingStreet2.Caption = "Billing Address Street 2";
            this.exportColumnBillingStreet2.ColumnName = "BillingAddressStreetTwo";
            this.exportColumnBillingStreet2.Format = "@";
            // 
            // exportColumnBillingCity
            // 
            this.exportColumnBillingCity.Caption = "Billing City";
            this.exportColumnBillingCity.ColumnName = "BillingAddressCity";
            this.exportColumnBillingCity.Format = "@";
            // 
            // exportColumnBillingState
            // 
            this.exportColumnBillingState.Caption = "Billing State";
            this.exportColumnBillingState.ColumnName = "BillingAddressState";
            this.exportColumnBillingState.Format = "@";
            // 
            // exportColumnBillingZip
            // 
            this.exportColumnBillingZip.Caption = "Billing Zip";
            this.exportColumnBillingZip.ColumnName = "BillingAddressZip";
            this.exportColumnBillingZip.Format = "@";
            // 
            // exportColumnShippingStreet
            // 
            this.exportColumnShippingStreet.Caption = "Shipping Address Street";
            this.exportColumnShippingStreet.ColumnName = "ShippingAddressStreetOne";
            this.exportColumnShippingStreet.Format = "@";
            // 
            // exportColumnShippingStreet2
            // 
            this.exportColumnShippingStreet2.Caption = "Shipping Address Street 2";
            this.exportColumnShippingStreet2.ColumnName = "ShippingAddressStreetTwo";
            this.exportColumnShippingStreet2.Format = "@";
            // 
            // exportColumnShippingCity
            // 
            this.exportColumnShippingCity.Caption = "Shipping City";
            this.exportColumnShippingCity.ColumnName = "ShippingAddressCity";
            this.exportColumnShippingCity.Format = "@";
            // 
            // exportColumnShippingState
            // 
            this.exportColumnShippingState.Caption = "Shipping State";
            this.exportColumnShippingState.ColumnName = "ShippingAddressState";
            this.exportColumnShippingState.Format = "@";
            // 
            // exportColumnShippingZip
            // 
            this.exportColumnShippingZip.Caption = "Shipping Zip";
            this.exportColumnShippingZip.ColumnName = "ShippingAddressZip";
            this.exportColumnShippingZip.Format = "@";
            // 
            // exportColumnCreatedDate
            // 
            this.exportColumnCreatedDate.Caption = "Created Date";
            this.exportColumnCreatedDate.ColumnName = "CreatedTS";
            this.exportColumnCreatedDate.Format = "MM/dd/yyyy hh:mm:ss";
            // 
            // exportColumnCreatedBy
            // 
            this.exportColumnCreatedBy.Caption = "Created By";
            this.exportColumnCreatedBy.ColumnName = "CreatedUser";
            this.exportColumnCreatedBy.Format = "@";
            // 
            // exportColumnModifiedDate
            // 
            this.exportColumnModifiedDate.Caption = "Modified Date";
            this.exportColumnModifiedDate.ColumnName = "ModifiedTS";
            this.exportColumnModifiedDate.Format = "MM/dd/yyyy hh:mm:ss";
            // 
            // exportColumnModifiedBy
            // 
            this.exportColumnModifiedBy.Caption = "Modified By";
            this.exportColumnModifiedBy.ColumnName = "ModifiedUser";
            this.exportColumnModifiedBy.Format = "@";
            // 
            // exportColumnCreditCardNumber
            // 
            this.exportColumnCreditCardNumber.Caption = "Credit Card Number";
            this.exportColumnCreditCardNumber.ColumnName = "CreditCardNumber";
            // 
            // exportColumnCreditCardType
            // 
            this.exportColumnCreditCardType.Caption = "Credit Card Type";
            this.exportColumnCreditCardType.ColumnName = "CreditCardType";
            // 
            // exportColumnStatus
            // 
            this.exportColumnStatus.Caption = "Status";
            this.exportColumnStatus.ColumnName = "Status";
            // 
            // exportColumnEmvPaymentStatusID
            // 
            this.exportColumnEmvPaymentStatusID.Caption = "Emv Payment Status";
            this.exportColumnEmvPaymentStatusID.ColumnName = "EmvPaymentStatusID";
            // 
            // exportColumnCreditCardProcessor
            // 
            this.exportColumnCreditCardProcessor.Caption = "Credit Card Processor";
            this.exportColumnCreditCardProcessor.ColumnName = "CreditCardProcessor";
            // 
            // exportColumnCreditCardExpDate
            // 
            this.exportColumnCreditCardExpDate.Caption = "Credit Card Exp Date";
            this.exportColumnCreditCardExpDate.ColumnName = "CreditCardExpDate";
            // 
            // exportColumnCreditCardName
            // 
            this.exportColumnCreditCardName.Caption = "Credit Card Name";
            this.exportColumnCreditCardName.ColumnName = "CreditCardName";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SalesLogViewer
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1006, 534);
            this.Controls.Add(this.gbxPanels);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.Name = "SalesLogViewer";
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
            this.Text = "Sale Log Viewer";
            this.Load += new System.EventHandler(this.SalesLogViewer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SalesLogViewer_KeyDown);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.gbxPanels, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            this.pnlDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHeaders)).EndInit();
            this.gbxPanels.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.Items.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.Payments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPayments)).EndInit();
            this.Commissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountFrom)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelper1.DataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

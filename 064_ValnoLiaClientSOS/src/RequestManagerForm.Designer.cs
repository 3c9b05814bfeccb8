namespace ValnoLia.Client.SOS
{
    partial class RequestManagerForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestManagerForm));
            Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool PostButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDraftButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Draft");
            Infragistics.Win.UltraWinToolbars.ButtonTool PostBtnTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveDraftBtnTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Draft");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand gridBand52 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProductResult", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn Code = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Name = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SuggQty = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SuggQty");
            Infragistics.Win.UltraWinGrid.UltraGridColumn OrderQty = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderQty");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Cost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ExtendedCost = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtendedCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn OrderFor = new Infragistics.Win.UltraWinGrid.UltraGridColumn(RequestTypeValueListKey);
            Infragistics.Win.UltraWinGrid.UltraGridColumn SupplierId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SupplierId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SupplierName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SupplierName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn LocationId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderForId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn LocationName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderForName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DealerCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Scheduled_OrderDate = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sugg_DateOrder");
            Infragistics.Win.UltraWinGrid.UltraGridColumn UPC = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn VendorSKU = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VendorSKU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn OnHand = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OnHand");
            Infragistics.Win.UltraWinGrid.UltraGridColumn OnOrder = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OnOrder");
            Infragistics.Win.UltraWinGrid.UltraGridColumn InTransit = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InTransit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReorderPoint = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReorderPoint");
            Infragistics.Win.UltraWinGrid.UltraGridColumn RestockLevel = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RestockLevel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn MinimumQty = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinQty");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Quantityindrafts = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QtyDrafts");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Sales_Trend_Daily_Average = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SalesTrendAverage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SupplierType = new Infragistics.Win.UltraWinGrid.UltraGridColumn(SupplierTypeValueListKey);
            Infragistics.Win.UltraWinGrid.UltraGridColumn SalesTrend = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SalesTrend");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Category = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn InventoryType = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SystemCategory = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn WHStock = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WHStock");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Requested = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Requested");
            Infragistics.Win.UltraWinGrid.UltraGridColumn TotalRequested = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TotalRequested");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NESStore = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NESStore");
            Infragistics.Win.UltraWinGrid.UltraGridColumn NESAllStore = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NESAllStore");
            Infragistics.Win.UltraWinGrid.UltraGridColumn QuantityLast7d = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QuantityLast7d");
            Infragistics.Win.UltraWinGrid.UltraGridColumn QuantityLast14d = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QuantityLast14d");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Select = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar gridToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("gridToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool ProdDetailsButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Product Details");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool GridContextPopupBtn = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Grid Context Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool RefreshButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool ExportToExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool ProdDetailsBtnTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Product Details");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool GridContextPopup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Grid Context Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool ContextPopupProdDetails = new Infragistics.Win.UltraWinToolbars.ButtonTool("View Product Details");
            Infragistics.Win.UltraWinToolbars.ButtonTool ContextPopupGridSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.ButtonTool Refresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ContextPopupRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.ButtonTool ContextPopupGridExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Excel");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.toolsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.WirelessBaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.dgProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.productResultSchema = new ValnoLia.Contract.SOS.ProductResultSchema();
            this.grpLegends = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.pnlLegend = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.lblLegendTrailingText = new System.Windows.Forms.Label();
            this.lblLegendTrailing = new System.Windows.Forms.Label();
            this.lblLegendNESAllText = new System.Windows.Forms.Label();
            this.lblLegendNESAll = new System.Windows.Forms.Label();
            this.lblLegendNESText = new System.Windows.Forms.Label();
            this.lblLegendNES = new System.Windows.Forms.Label();
            this.lblLegendTotalText = new System.Windows.Forms.Label();
            this.lblLegendTotal = new System.Windows.Forms.Label();
            this.pnlGridToolbars = new System.Windows.Forms.Panel();
            this.lblCounter = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolsGrid = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlMain_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlMain_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlMain_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlMain_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlAmounts = new System.Windows.Forms.Panel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSubTotal = new System.Windows.Forms.Panel();
            this.lblSubTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblSubTotalAmount = new Infragistics.Win.Misc.UltraLabel();
            this.lblTopLine = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalAmount = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblVerical = new Infragistics.Win.Misc.UltraLabel();
            this.lblLine = new Infragistics.Win.Misc.UltraLabel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.grpHeader = new Infragistics.Win.Misc.UltraGroupBox();
            this.grpScheduledDate = new Infragistics.Win.Misc.UltraGroupBox();
            this.dateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDateTo = new Infragistics.Win.Misc.UltraLabel();
            this.dateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDateFrom = new Infragistics.Win.Misc.UltraLabel();
            this.lblOrderType = new Infragistics.Win.Misc.UltraLabel();
            this.cbxOrderType = new System.Windows.Forms.ComboBox();
            this.cbxSupplayer = new System.Windows.Forms.ComboBox();
            this.lblSupplayer = new Infragistics.Win.Misc.UltraLabel();
            this.cgcLocations = new MelreVex.Wireless.UIP.Locations.LocationTreeControl();
            this.btnClear = new Infragistics.Win.Misc.UltraButton();
            this.btnSearch = new Infragistics.Win.Misc.UltraButton();
            this.chkShowZeroQty = new System.Windows.Forms.CheckBox();
            this.cbxSystemCategory = new System.Windows.Forms.ComboBox();
            this.lblSystemCategory = new Infragistics.Win.Misc.UltraLabel();
            this.cbxIntentoryType = new System.Windows.Forms.ComboBox();
            this.sbxCategory = new WW.Controls.SelectBox();
            this.lblInventoryType = new Infragistics.Win.Misc.UltraLabel();
            this.lblCategories = new Infragistics.Win.Misc.UltraLabel();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolsManager)).BeginInit();
            this.WirelessBaseForm_Fill_Panel.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productResultSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLegends)).BeginInit();
            this.grpLegends.SuspendLayout();
            this.pnlLegend.SuspendLayout();
            this.pnlGridToolbars.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolsGrid)).BeginInit();
            this.pnlAmounts.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.pnlSubTotal.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpHeader)).BeginInit();
            this.grpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpScheduledDate)).BeginInit();
            this.grpScheduledDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(3, 353);
            this.btnAccept.TabIndex = 1;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            // 
            // toolsManager
            // 
            this.toolsManager.DesignerFlags = 1;
            this.toolsManager.DockWithinContainer = this;
            this.toolsManager.DockWithinContainerBaseType = typeof(WirelessClient.WirelessBaseForm);
            this.toolsManager.ShowFullMenusDelay = 500;
            this.toolsManager.ShowQuickCustomizeButton = false;
            this.toolsManager.ShowShortcutsInToolTips = true;
            this.toolsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            mainToolbar.DockedColumn = 0;
            mainToolbar.DockedRow = 0;
            mainToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PostButton,
            SaveDraftButton});
            mainToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            mainToolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            mainToolbar.Text = "mainToolbar";
            this.toolsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainToolbar});
            this.toolsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Hidden;
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            PostBtnTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            PostBtnTool.SharedPropsInternal.Caption = "Post";
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            SaveDraftBtnTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            SaveDraftBtnTool.SharedPropsInternal.Caption = "Save Draft";
            this.toolsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PostBtnTool,
            SaveDraftBtnTool});
            this.toolsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.FormToolClick);
            // 
            // WirelessBaseForm_Fill_Panel
            // 
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.pnlMain);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.pnlAmounts);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.pnlTop);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnAccept);
            this.WirelessBaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WirelessBaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WirelessBaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 28);
            this.WirelessBaseForm_Fill_Panel.Name = "WirelessBaseForm_Fill_Panel";
            this.WirelessBaseForm_Fill_Panel.Size = new System.Drawing.Size(867, 544);
            this.WirelessBaseForm_Fill_Panel.TabIndex = 0;
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnAccept, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.pnlTop, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.pnlAmounts, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.pnlMain, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlGrid);
            this.pnlMain.Controls.Add(this.pnlGridToolbars);
            this.pnlMain.Controls.Add(this._pnlMain_Toolbars_Dock_Area_Left);
            this.pnlMain.Controls.Add(this._pnlMain_Toolbars_Dock_Area_Right);
            this.pnlMain.Controls.Add(this._pnlMain_Toolbars_Dock_Area_Top);
            this.pnlMain.Controls.Add(this._pnlMain_Toolbars_Dock_Area_Bottom);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 159);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(867, 322);
            this.pnlMain.TabIndex = 8;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.dgProducts);
            this.pnlGrid.Controls.Add(this.grpLegends);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 32);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(867, 290);
            this.pnlGrid.TabIndex = 11;
            // 
            // dgProducts
            // 
            this.toolsGrid.SetContextMenuUltra(this.dgProducts, "Grid Context Popup");
            this.dgProducts.DataMember = "ProductResult";
            this.dgProducts.DataSource = this.productResultSchema;
            Code.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            Code.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Code.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            Code.Header.Caption = "Product #";
            Code.Header.Fixed = true;
            Code.Header.VisiblePosition = 1;
            Code.Width = 118;
            Name.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            Name.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Name.Header.VisiblePosition = 4;
            SuggQty.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            SuggQty.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            SuggQty.Header.Caption = "Suggested Q-ty";
            SuggQty.Header.VisiblePosition = 6;
            OrderQty.DefaultCellValue = "0";
            OrderQty.Header.Caption = "Order Q-ty";
            OrderQty.Header.VisiblePosition = 5;
            OrderQty.MaxLength = 2147483647;
            OrderQty.MinValue = 0;
            Cost.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            Cost.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Cost.Format = "C";
            Cost.Header.VisiblePosition = 7;
            ExtendedCost.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ExtendedCost.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ExtendedCost.Format = "C";
            ExtendedCost.Header.Caption = "Extended Cost";
            ExtendedCost.Header.VisiblePosition = 8;
            OrderFor.Header.Caption = "Order Type";
            OrderFor.Header.VisiblePosition = 15;
            OrderFor.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            OrderFor.Width = 95;
            SupplierId.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            SupplierId.Header.Caption = "Supplier";
            SupplierId.Header.VisiblePosition = 17;
            SupplierId.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            SupplierId.Width = 88;
            SupplierName.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            SupplierName.Header.VisiblePosition = 18;
            SupplierName.Hidden = true;
            LocationId.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            LocationId.Header.VisiblePosition = 19;
            LocationId.Hidden = true;
            LocationName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            LocationName.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            LocationName.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            LocationName.Header.Caption = "Ordering For";
            LocationName.Header.VisiblePosition = 20;
            DealerCode.Header.Caption = "Dealer Code";
            DealerCode.Header.VisiblePosition = 21;
            DealerCode.Hidden = true;
            Scheduled_OrderDate.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            Scheduled_OrderDate.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Scheduled_OrderDate.Header.Caption = "Scheduled Order Date";
            Scheduled_OrderDate.Header.VisiblePosition = 23;
            Scheduled_OrderDate.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            Scheduled_OrderDate.NullText = "(none)";
            Scheduled_OrderDate.Width = 157;
            UPC.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            UPC.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            UPC.Header.VisiblePosition = 2;
            UPC.Hidden = true;
            VendorSKU.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            VendorSKU.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            VendorSKU.Header.Caption = "Vendor SKU";
            VendorSKU.Header.VisiblePosition = 3;
            VendorSKU.Hidden = true;
            OnHand.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            OnHand.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            OnHand.Header.Caption = "On-Hand";
            OnHand.Header.VisiblePosition = 9;
            OnHand.Hidden = true;
            OnOrder.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            OnOrder.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            OnOrder.Header.Caption = "On-Order";
            OnOrder.Header.VisiblePosition = 10;
            OnOrder.Hidden = true;
            InTransit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            InTransit.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            InTransit.Header.Caption = "In-Transit";
            InTransit.Header.VisiblePosition = 11;
            InTransit.Hidden = true;
            ReorderPoint.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ReorderPoint.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ReorderPoint.Header.Caption = "Reorder Point";
            ReorderPoint.Header.VisiblePosition = 12;
            ReorderPoint.Hidden = true;
            RestockLevel.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            RestockLevel.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            RestockLevel.Header.Caption = "Restock Level";
            RestockLevel.Header.VisiblePosition = 13;
            RestockLevel.Hidden = true;
            MinimumQty.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            MinimumQty.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            MinimumQty.Header.Caption = "Minimum Q-ty";
            MinimumQty.Header.VisiblePosition = 14;
            MinimumQty.Hidden = true;
            Quantityindrafts.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            Quantityindrafts.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Quantityindrafts.Header.Caption = "Q-ty in Drafts";
            Quantityindrafts.Header.VisiblePosition = 22;
            Quantityindrafts.Hidden = true;
            Sales_Trend_Daily_Average.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            Sales_Trend_Daily_Average.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            Sales_Trend_Daily_Average.Format = "F";
            Sales_Trend_Daily_Average.Header.Caption = "Sales Trend Daily Average";
            Sales_Trend_Daily_Average.Header.VisiblePosition = 24;
            Sales_Trend_Daily_Average.Hidden = true;
            SupplierType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            SupplierType.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            SupplierType.Header.Caption = "Supplier Type";
            SupplierType.Header.VisiblePosition = 16;
            SupplierType.Hidden = true;
            SalesTrend.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            SalesTrend.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            SalesTrend.Format = "F";
            SalesTrend.Header.Caption = "Trailing Period % Change";
            SalesTrend.Header.VisiblePosition = 27;
            SalesTrend.Hidden = true;
            Category.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            Category.Header.VisiblePosition = 28;
            Category.Hidden = true;
            InventoryType.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            InventoryType.Header.VisiblePosition = 29;
            InventoryType.Hidden = true;
            SystemCategory.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            SystemCategory.Header.VisiblePosition = 30;
            SystemCategory.Hidden = true;
            WHStock.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            WHStock.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            WHStock.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            WHStock.Header.Caption = "W-house Stock";
            WHStock.Header.VisiblePosition = 31;
            WHStock.Width = 101;
            Requested.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            Requested.Header.VisiblePosition = 32;
            Requested.Hidden = true;
            TotalRequested.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            TotalRequested.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            TotalRequested.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            TotalRequested.Header.Caption = "Total Req.";
            TotalRequested.Header.VisiblePosition = 33;
            TotalRequested.Width = 103;
            NESStore.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            NESStore.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            NESStore.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            NESStore.Header.Caption = "NES Store";
            NESStore.Header.VisiblePosition = 34;
            NESStore.Width = 132;
            NESAllStore.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            NESAllStore.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            NESAllStore.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            NESAllStore.Header.Caption = "NES All Stores";
            NESAllStore.Header.VisiblePosition = 35;
            NESAllStore.Width = 142;
            QuantityLast7d.Header.Caption = "Sales 7D";
            QuantityLast7d.Header.VisiblePosition = 25;
            QuantityLast7d.Hidden = true;
            QuantityLast14d.Header.Caption = "Sales 14D";
            QuantityLast14d.Header.VisiblePosition = 26;
            QuantityLast14d.Hidden = true;
            Select.DataType = typeof(bool);
            Select.DefaultCellValue = false;
            Select.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            Select.FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            Select.FilterOperatorDropDownItems = Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.None;
            Select.Header.VisiblePosition = 0;
            Select.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            Select.Width = 81;
            gridBand52.Columns.AddRange(new object[] {
            Code,
            Name,
            SuggQty,
            OrderQty,
            Cost,
            ExtendedCost,
            OrderFor,
            SupplierId,
            SupplierName,
            LocationId,
            LocationName,
            DealerCode,
            Scheduled_OrderDate,
            UPC,
            VendorSKU,
            OnHand,
            OnOrder,
            InTransit,
            ReorderPoint,
            RestockLevel,
            MinimumQty,
            Quantityindrafts,
            Sales_Trend_Daily_Average,
            SupplierType,
            SalesTrend,
            Category,
            InventoryType,
            SystemCategory,
            WHStock,
            Requested,
            TotalRequested,
            NESStore,
            NESAllStore,
            QuantityLast7d,
            QuantityLast14d,
            Select});
            this.dgProducts.DisplayLayout.BandsSerializer.Add(gridBand52);
            this.dgProducts.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
            this.dgProducts.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgProducts.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgProducts.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.dgProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgProducts.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dgProducts.DisplayLayout.Override.FilterRowSpacingAfter = 3;
            this.dgProducts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.dgProducts.DisplayLayout.Override.NullText = "";
            this.dgProducts.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.Hidden;
            this.dgProducts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgProducts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.dgProducts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgProducts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgProducts.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextRow;
            this.dgProducts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgProducts.ImageList = this.imgList;
            this.dgProducts.Location = new System.Drawing.Point(0, 0);
            this.dgProducts.Name = "dgProducts";
            this.dgProducts.Size = new System.Drawing.Size(867, 269);
            this.dgProducts.TabIndex = 0;
            this.dgProducts.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.dgProducts_InitializeRow);
            this.dgProducts.AfterExitEditMode += new System.EventHandler(this.dgProducts_AfterExitEditMode);
            this.dgProducts.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgProducts_CellChange);
            this.dgProducts.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.dgProducts_BeforeCellActivate);
            this.dgProducts.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.dgProducts_DoubleClickRow);
            this.dgProducts.FilterCellValueChanged += new Infragistics.Win.UltraWinGrid.FilterCellValueChangedEventHandler(this.dgProducts_FilterCellValueChanged);
            this.dgProducts.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.dgProducts_BeforeColumnChooserDisplayed);
            this.dgProducts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgProducts_MouseDown);
            // 
            // productResultSchema
            // 
            this.productResultSchema.DataSetName = "ProductResultSchema";
            this.productResultSchema.Locale = new System.Globalization.CultureInfo("");
            this.productResultSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grpLegends
            // 
            this.grpLegends.BackColorInternal = System.Drawing.SystemColors.Info;
            this.grpLegends.Controls.Add(this.pnlLegend);
            this.grpLegends.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpLegends.Expanded = false;
            this.grpLegends.ExpandedSize = new System.Drawing.Size(867, 216);
            this.grpLegends.ExpansionIndicatorCollapsed = ((System.Drawing.Image)(resources.GetObject("grpLegends.ExpansionIndicatorCollapsed")));
            this.grpLegends.ExpansionIndicatorExpanded = ((System.Drawing.Image)(resources.GetObject("grpLegends.ExpansionIndicatorExpanded")));
            this.grpLegends.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.grpLegends.Location = new System.Drawing.Point(0, 269);
            this.grpLegends.Name = "grpLegends";
            this.grpLegends.ShowFocus = false;
            this.grpLegends.Size = new System.Drawing.Size(867, 21);
            this.grpLegends.TabIndex = 1;
            this.grpLegends.Text = "Show Legend";
            this.grpLegends.ExpandedStateChanged += new System.EventHandler(this.grpLegends_ExpandedStateChanged);
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(this.lblLegendTrailingText);
            this.pnlLegend.Controls.Add(this.lblLegendTrailing);
            this.pnlLegend.Controls.Add(this.lblLegendNESAllText);
            this.pnlLegend.Controls.Add(this.lblLegendNESAll);
            this.pnlLegend.Controls.Add(this.lblLegendNESText);
            this.pnlLegend.Controls.Add(this.lblLegendNES);
            this.pnlLegend.Controls.Add(this.lblLegendTotalText);
            this.pnlLegend.Controls.Add(this.lblLegendTotal);
            this.pnlLegend.Location = new System.Drawing.Point(-10000, -10000);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(786, 185);
            this.pnlLegend.TabIndex = 0;
            this.pnlLegend.Visible = false;
            // 
            // lblLegendTrailingText
            // 
            this.lblLegendTrailingText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLegendTrailingText.Location = new System.Drawing.Point(50, 153);
            this.lblLegendTrailingText.Name = "lblLegendTrailingText";
            this.lblLegendTrailingText.Size = new System.Drawing.Size(669, 39);
            this.lblLegendTrailingText.TabIndex = 7;
            // 
            // lblLegendTrailing
            // 
            this.lblLegendTrailing.AutoSize = true;
            this.lblLegendTrailing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLegendTrailing.Location = new System.Drawing.Point(10, 136);
            this.lblLegendTrailing.Name = "lblLegendTrailing";
            this.lblLegendTrailing.Size = new System.Drawing.Size(157, 13);
            this.lblLegendTrailing.TabIndex = 6;
            this.lblLegendTrailing.Text = "Trailing Period % Change :";
            // 
            // lblLegendNESAllText
            // 
            this.lblLegendNESAllText.Location = new System.Drawing.Point(50, 112);
            this.lblLegendNESAllText.Name = "lblLegendNESAllText";
            this.lblLegendNESAllText.Size = new System.Drawing.Size(669, 15);
            this.lblLegendNESAllText.TabIndex = 5;
            // 
            // lblLegendNESAll
            // 
            this.lblLegendNESAll.AutoSize = true;
            this.lblLegendNESAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLegendNESAll.Location = new System.Drawing.Point(10, 97);
            this.lblLegendNESAll.Name = "lblLegendNESAll";
            this.lblLegendNESAll.Size = new System.Drawing.Size(98, 13);
            this.lblLegendNESAll.TabIndex = 4;
            this.lblLegendNESAll.Text = "NES All Stores :";
            // 
            // lblLegendNESText
            // 
            this.lblLegendNESText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLegendNESText.Location = new System.Drawing.Point(50, 72);
            this.lblLegendNESText.Name = "lblLegendNESText";
            this.lblLegendNESText.Size = new System.Drawing.Size(669, 18);
            this.lblLegendNESText.TabIndex = 3;
            // 
            // lblLegendNES
            // 
            this.lblLegendNES.AutoSize = true;
            this.lblLegendNES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLegendNES.Location = new System.Drawing.Point(10, 56);
            this.lblLegendNES.Name = "lblLegendNES";
            this.lblLegendNES.Size = new System.Drawing.Size(74, 13);
            this.lblLegendNES.TabIndex = 2;
            this.lblLegendNES.Text = "NES Store :";
            // 
            // lblLegendTotalText
            // 
            this.lblLegendTotalText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLegendTotalText.Location = new System.Drawing.Point(50, 23);
            this.lblLegendTotalText.Name = "lblLegendTotalText";
            this.lblLegendTotalText.Size = new System.Drawing.Size(669, 31);
            this.lblLegendTotalText.TabIndex = 1;
            // 
            // lblLegendTotal
            // 
            this.lblLegendTotal.AutoSize = true;
            this.lblLegendTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLegendTotal.Location = new System.Drawing.Point(10, 6);
            this.lblLegendTotal.Name = "lblLegendTotal";
            this.lblLegendTotal.Size = new System.Drawing.Size(70, 13);
            this.lblLegendTotal.TabIndex = 0;
            this.lblLegendTotal.Text = "Total req. :";
            // 
            // pnlGridToolbars
            // 
            this.pnlGridToolbars.Controls.Add(this.lblCounter);
            this.pnlGridToolbars.Controls.Add(this.panel1);
            this.pnlGridToolbars.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGridToolbars.Location = new System.Drawing.Point(0, 0);
            this.pnlGridToolbars.Name = "pnlGridToolbars";
            this.pnlGridToolbars.Size = new System.Drawing.Size(867, 32);
            this.pnlGridToolbars.TabIndex = 5;
            // 
            // lblCounter
            // 
            this.lblCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.FontData.Name = "Tahoma";
            appearance25.ForeColor = System.Drawing.Color.RoyalBlue;
            appearance25.TextHAlignAsString = "Right";
            appearance25.TextVAlignAsString = "Middle";
            this.lblCounter.Appearance = appearance25;
            this.lblCounter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounter.Location = new System.Drawing.Point(698, 10);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(162, 13);
            this.lblCounter.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Left);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Right);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Bottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(867, 32);
            this.panel1.TabIndex = 0;
            // 
            // _panel1_Toolbars_Dock_Area_Left
            // 
            this._panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._panel1_Toolbars_Dock_Area_Left.Name = "_panel1_Toolbars_Dock_Area_Left";
            this._panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 4);
            this._panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolsGrid;
            // 
            // toolsGrid
            // 
            appearance48.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.toolsGrid.Appearance = appearance48;
            this.toolsGrid.DesignerFlags = 1;
            this.toolsGrid.DockWithinContainer = this.panel1;
            this.toolsGrid.ShowFullMenusDelay = 500;
            this.toolsGrid.ShowQuickCustomizeButton = false;
            this.toolsGrid.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            gridToolbar.DockedColumn = 0;
            gridToolbar.DockedRow = 0;
            gridToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ProdDetailsButton,
            GridContextPopupBtn,
            RefreshButton,
            ExportToExcel});
            gridToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            gridToolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Hidden;
            gridToolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            gridToolbar.Text = "gridToolbar";
            this.toolsGrid.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            gridToolbar});
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            ProdDetailsBtnTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            ProdDetailsBtnTool.SharedPropsInternal.Caption = "View Product Details";
            GridContextPopup.SharedPropsInternal.Caption = "Grid Context Popup";
            GridContextPopup.SharedPropsInternal.Visible = false;
            GridContextPopup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ContextPopupProdDetails,
            ContextPopupGridSelectAll});
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            Refresh.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            Refresh.SharedPropsInternal.Caption = "Refresh";
            ContextPopupRefresh.SharedPropsInternal.Caption = "Select All";
            ContextPopupRefresh.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ContextPopupGridExport.SharedPropsInternal.Caption = "Excel";
            this.toolsGrid.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ProdDetailsBtnTool,
            GridContextPopup,
            Refresh,
            ContextPopupRefresh,
            ContextPopupGridExport});
            this.toolsGrid.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.GridToolClickHandler);
            // 
            // _panel1_Toolbars_Dock_Area_Right
            // 
            this._panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(867, 28);
            this._panel1_Toolbars_Dock_Area_Right.Name = "_panel1_Toolbars_Dock_Area_Right";
            this._panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 4);
            this._panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolsGrid;
            // 
            // _panel1_Toolbars_Dock_Area_Top
            // 
            this._panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel1_Toolbars_Dock_Area_Top.Name = "_panel1_Toolbars_Dock_Area_Top";
            this._panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(867, 28);
            this._panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolsGrid;
            // 
            // _panel1_Toolbars_Dock_Area_Bottom
            // 
            this._panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 32);
            this._panel1_Toolbars_Dock_Area_Bottom.Name = "_panel1_Toolbars_Dock_Area_Bottom";
            this._panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(867, 0);
            this._panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolsGrid;
            // 
            // _pnlMain_Toolbars_Dock_Area_Left
            // 
            this._pnlMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlMain_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._pnlMain_Toolbars_Dock_Area_Left.Name = "_pnlMain_Toolbars_Dock_Area_Left";
            this._pnlMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 322);
            // 
            // _pnlMain_Toolbars_Dock_Area_Right
            // 
            this._pnlMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlMain_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(867, 0);
            this._pnlMain_Toolbars_Dock_Area_Right.Name = "_pnlMain_Toolbars_Dock_Area_Right";
            this._pnlMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 322);
            // 
            // _pnlMain_Toolbars_Dock_Area_Top
            // 
            this._pnlMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlMain_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlMain_Toolbars_Dock_Area_Top.Name = "_pnlMain_Toolbars_Dock_Area_Top";
            this._pnlMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(867, 0);
            // 
            // _pnlMain_Toolbars_Dock_Area_Bottom
            // 
            this._pnlMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlMain_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 322);
            this._pnlMain_Toolbars_Dock_Area_Bottom.Name = "_pnlMain_Toolbars_Dock_Area_Bottom";
            this._pnlMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(867, 0);
            // 
            // pnlAmounts
            // 
            this.pnlAmounts.Controls.Add(this.flowLayoutPanel);
            this.pnlAmounts.Controls.Add(this.lblTopLine);
            this.pnlAmounts.Controls.Add(this.lblTotalAmount);
            this.pnlAmounts.Controls.Add(this.lblTotal);
            this.pnlAmounts.Controls.Add(this.lblVerical);
            this.pnlAmounts.Controls.Add(this.lblLine);
            this.pnlAmounts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAmounts.Location = new System.Drawing.Point(0, 481);
            this.pnlAmounts.Name = "pnlAmounts";
            this.pnlAmounts.Size = new System.Drawing.Size(867, 63);
            this.pnlAmounts.TabIndex = 7;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Controls.Add(this.pnlSubTotal);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel.Location = new System.Drawing.Point(-6, 1);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(672, 61);
            this.flowLayoutPanel.TabIndex = 0;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // pnlSubTotal
            // 
            this.pnlSubTotal.Controls.Add(this.lblSubTotal);
            this.pnlSubTotal.Controls.Add(this.lblSubTotalAmount);
            this.pnlSubTotal.Location = new System.Drawing.Point(525, 3);
            this.pnlSubTotal.Name = "pnlSubTotal";
            this.pnlSubTotal.Size = new System.Drawing.Size(144, 49);
            this.pnlSubTotal.TabIndex = 1;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTotal.Location = new System.Drawing.Point(0, 3);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(140, 14);
            this.lblSubTotal.TabIndex = 0;
            this.lblSubTotal.Text = "Sub Total";
            // 
            // lblSubTotalAmount
            // 
            this.lblSubTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance26.FontData.BoldAsString = "True";
            appearance26.FontData.Name = "Tahoma";
            appearance26.FontData.SizeInPoints = 10F;
            appearance26.TextHAlignAsString = "Right";
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance26.TextVAlignAsString = "Middle";
            this.lblSubTotalAmount.Appearance = appearance26;
            this.lblSubTotalAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblSubTotalAmount.Location = new System.Drawing.Point(2, 17);
            this.lblSubTotalAmount.Name = "lblSubTotalAmount";
            this.lblSubTotalAmount.Padding = new System.Drawing.Size(5, 5);
            this.lblSubTotalAmount.Size = new System.Drawing.Size(140, 28);
            this.lblSubTotalAmount.TabIndex = 2;
            this.lblSubTotalAmount.Text = "$0.00";
            // 
            // lblTopLine
            // 
            this.lblTopLine.BackColorInternal = System.Drawing.SystemColors.ControlDark;
            this.lblTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopLine.Location = new System.Drawing.Point(0, 0);
            this.lblTopLine.Name = "lblTopLine";
            this.lblTopLine.Size = new System.Drawing.Size(867, 1);
            this.lblTopLine.TabIndex = 2;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance38.BackColor = System.Drawing.SystemColors.Control;
            appearance38.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance38.FontData.BoldAsString = "True";
            appearance38.FontData.Name = "Tahoma";
            appearance38.FontData.SizeInPoints = 10F;
            appearance38.FontData.UnderlineAsString = "True";
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance38.TextHAlignAsString = "Right";
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance38.TextVAlignAsString = "Middle";
            this.lblTotalAmount.Appearance = appearance38;
            this.lblTotalAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblTotalAmount.Location = new System.Drawing.Point(672, 21);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Padding = new System.Drawing.Size(5, 5);
            this.lblTotalAmount.Size = new System.Drawing.Size(190, 28);
            this.lblTotalAmount.TabIndex = 9;
            this.lblTotalAmount.Text = "$0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotal.Location = new System.Drawing.Point(672, 7);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(190, 14);
            this.lblTotal.TabIndex = 8;
            this.lblTotal.Text = "Total Amount";
            // 
            // lblVerical
            // 
            this.lblVerical.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerical.BackColorInternal = System.Drawing.SystemColors.ControlDark;
            this.lblVerical.Location = new System.Drawing.Point(665, 0);
            this.lblVerical.Name = "lblVerical";
            this.lblVerical.Size = new System.Drawing.Size(1, 62);
            this.lblVerical.TabIndex = 7;
            // 
            // lblLine
            // 
            this.lblLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine.BackColorInternal = System.Drawing.SystemColors.ControlDark;
            this.lblLine.Location = new System.Drawing.Point(666, -1);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(1, 65);
            this.lblLine.TabIndex = 11;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.grpHeader);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(867, 159);
            this.pnlTop.TabIndex = 0;
            // 
            // grpHeader
            // 
            this.grpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHeader.Controls.Add(this.grpScheduledDate);
            this.grpHeader.Controls.Add(this.lblOrderType);
            this.grpHeader.Controls.Add(this.cbxOrderType);
            this.grpHeader.Controls.Add(this.cbxSupplayer);
            this.grpHeader.Controls.Add(this.lblSupplayer);
            this.grpHeader.Controls.Add(this.cgcLocations);
            this.grpHeader.Controls.Add(this.btnClear);
            this.grpHeader.Controls.Add(this.btnSearch);
            this.grpHeader.Controls.Add(this.chkShowZeroQty);
            this.grpHeader.Controls.Add(this.cbxSystemCategory);
            this.grpHeader.Controls.Add(this.lblSystemCategory);
            this.grpHeader.Controls.Add(this.cbxIntentoryType);
            this.grpHeader.Controls.Add(this.sbxCategory);
            this.grpHeader.Controls.Add(this.lblInventoryType);
            this.grpHeader.Controls.Add(this.lblCategories);
            this.grpHeader.Location = new System.Drawing.Point(6, 5);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(855, 147);
            this.grpHeader.TabIndex = 0;
            // 
            // grpScheduledDate
            // 
            this.grpScheduledDate.Controls.Add(this.dateTo);
            this.grpScheduledDate.Controls.Add(this.lblDateTo);
            this.grpScheduledDate.Controls.Add(this.dateFrom);
            this.grpScheduledDate.Controls.Add(this.lblDateFrom);
            this.grpScheduledDate.Location = new System.Drawing.Point(428, 66);
            this.grpScheduledDate.Name = "grpScheduledDate";
            this.grpScheduledDate.Size = new System.Drawing.Size(229, 76);
            this.grpScheduledDate.TabIndex = 11;
            this.grpScheduledDate.Text = "Scheduled Order Date";
            // 
            // dateTo
            // 
            this.dateTo.Location = new System.Drawing.Point(83, 46);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(129, 21);
            this.dateTo.TabIndex = 3;
            this.dateTo.Value = null;
            this.dateTo.ValueChanged += new System.EventHandler(this.OrderDateChanged);
            this.dateTo.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.OrderDateBeforeDropDown);
            // 
            // lblDateTo
            // 
            this.lblDateTo.Location = new System.Drawing.Point(9, 53);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(68, 14);
            this.lblDateTo.TabIndex = 2;
            this.lblDateTo.Text = "To";
            // 
            // dateFrom
            // 
            this.dateFrom.Location = new System.Drawing.Point(83, 19);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(129, 21);
            this.dateFrom.TabIndex = 1;
            this.dateFrom.Value = null;
            this.dateFrom.ValueChanged += new System.EventHandler(this.OrderDateChanged);
            this.dateFrom.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.OrderDateBeforeDropDown);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Location = new System.Drawing.Point(9, 24);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(68, 14);
            this.lblDateFrom.TabIndex = 0;
            this.lblDateFrom.Text = "From";
            // 
            // lblOrderType
            // 
            appearance40.TextHAlignAsString = "Right";
            this.lblOrderType.Appearance = appearance40;
            this.lblOrderType.Location = new System.Drawing.Point(8, 91);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(111, 14);
            this.lblOrderType.TabIndex = 4;
            this.lblOrderType.Text = "Order Type";
            // 
            // cbxOrderType
            // 
            this.cbxOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOrderType.FormattingEnabled = true;
            this.cbxOrderType.Location = new System.Drawing.Point(125, 85);
            this.cbxOrderType.Name = "cbxOrderType";
            this.cbxOrderType.Size = new System.Drawing.Size(182, 21);
            this.cbxOrderType.TabIndex = 5;
            this.cbxOrderType.SelectedIndexChanged += new System.EventHandler(this.cbxOrderType_SelectedIndexChanged);
            // 
            // cbxSupplayer
            // 
            this.cbxSupplayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSupplayer.FormattingEnabled = true;
            this.cbxSupplayer.Location = new System.Drawing.Point(125, 112);
            this.cbxSupplayer.Name = "cbxSupplayer";
            this.cbxSupplayer.Size = new System.Drawing.Size(182, 21);
            this.cbxSupplayer.TabIndex = 7;
            this.cbxSupplayer.MouseEnter += new System.EventHandler(this.cbxSupplayer_MouseEnter);
            // 
            // lblSupplayer
            // 
            appearance41.TextHAlignAsString = "Right";
            this.lblSupplayer.Appearance = appearance41;
            this.lblSupplayer.Location = new System.Drawing.Point(6, 116);
            this.lblSupplayer.Name = "lblSupplayer";
            this.lblSupplayer.Size = new System.Drawing.Size(111, 14);
            this.lblSupplayer.TabIndex = 6;
            this.lblSupplayer.Text = "Supplier*";
            this.lblSupplayer.MouseEnter += new System.EventHandler(this.lblSupplayer_MouseEnter);
            // 
            // cgcLocations
            // 
            this.cgcLocations.Caption = "&Store";
            this.cgcLocations.IsManager = false;
            this.cgcLocations.Location = new System.Drawing.Point(369, 11);
            this.cgcLocations.Name = "cgcLocations";
            this.cgcLocations.SelectedRecords = "";
            this.cgcLocations.ShowGeographicalSelector = false;
            this.cgcLocations.ShowStoresOnly = false;
            this.cgcLocations.Signature = "M033A005";
            this.cgcLocations.Size = new System.Drawing.Size(275, 21);
            this.cgcLocations.Splitter = "|";
            this.cgcLocations.StoreFilter = "";
            this.cgcLocations.TabIndex = 8;
            this.cgcLocations.Value = "";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(742, 37);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "&Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            appearance42.FontData.BoldAsString = "True";
            this.btnSearch.Appearance = appearance42;
            this.btnSearch.Location = new System.Drawing.Point(652, 37);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "&Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // chkShowZeroQty
            // 
            this.chkShowZeroQty.AutoSize = true;
            this.chkShowZeroQty.Location = new System.Drawing.Point(647, 14);
            this.chkShowZeroQty.Name = "chkShowZeroQty";
            this.chkShowZeroQty.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShowZeroQty.Size = new System.Drawing.Size(112, 17);
            this.chkShowZeroQty.TabIndex = 12;
            this.chkShowZeroQty.Text = "Show 0 Q-ty Items";
            this.chkShowZeroQty.UseVisualStyleBackColor = true;
            // 
            // cbxSystemCategory
            // 
            this.cbxSystemCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSystemCategory.FormattingEnabled = true;
            this.cbxSystemCategory.Location = new System.Drawing.Point(445, 37);
            this.cbxSystemCategory.Name = "cbxSystemCategory";
            this.cbxSystemCategory.Size = new System.Drawing.Size(199, 21);
            this.cbxSystemCategory.TabIndex = 10;
            // 
            // lblSystemCategory
            // 
            appearance49.TextHAlignAsString = "Right";
            this.lblSystemCategory.Appearance = appearance49;
            this.lblSystemCategory.Location = new System.Drawing.Point(338, 41);
            this.lblSystemCategory.Name = "lblSystemCategory";
            this.lblSystemCategory.Size = new System.Drawing.Size(103, 14);
            this.lblSystemCategory.TabIndex = 9;
            this.lblSystemCategory.Text = "System Category";
            // 
            // cbxIntentoryType
            // 
            this.cbxIntentoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntentoryType.FormattingEnabled = true;
            this.cbxIntentoryType.Location = new System.Drawing.Point(125, 37);
            this.cbxIntentoryType.Name = "cbxIntentoryType";
            this.cbxIntentoryType.Size = new System.Drawing.Size(182, 21);
            this.cbxIntentoryType.TabIndex = 3;
            // 
            // sbxCategory
            // 
            this.sbxCategory.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxCategory.CausesValidation = false;
            this.sbxCategory.DefaultText = "< Any >";
            this.sbxCategory.DefaultValue = 0;
            this.sbxCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbxCategory.Location = new System.Drawing.Point(125, 11);
            this.sbxCategory.Name = "sbxCategory";
            this.sbxCategory.ReadOnly = true;
            this.sbxCategory.Size = new System.Drawing.Size(182, 21);
            this.sbxCategory.TabIndex = 1;
            this.sbxCategory.Text = "< Any >";
            this.sbxCategory.Value = 0;
            this.sbxCategory.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxCategory_SelectButtonClickedEvent);
            // 
            // lblInventoryType
            // 
            appearance50.TextHAlignAsString = "Right";
            this.lblInventoryType.Appearance = appearance50;
            this.lblInventoryType.Location = new System.Drawing.Point(8, 41);
            this.lblInventoryType.Name = "lblInventoryType";
            this.lblInventoryType.Size = new System.Drawing.Size(111, 14);
            this.lblInventoryType.TabIndex = 2;
            this.lblInventoryType.Text = "Inventory Type";
            // 
            // lblCategories
            // 
            appearance51.TextHAlignAsString = "Right";
            this.lblCategories.Appearance = appearance51;
            this.lblCategories.Location = new System.Drawing.Point(8, 15);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(111, 14);
            this.lblCategories.TabIndex = 0;
            this.lblCategories.Text = "Categories";
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 544);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(867, 28);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 544);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(867, 28);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 572);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(867, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolsManager;
            // 
            // RequestManagerForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 572);
            this.Controls.Add(this.WirelessBaseForm_Fill_Panel);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(800, 562);
            this.Name = "RequestManagerForm";
            this.Text = "Suggested Order Request Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RequestManagerForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RequestManagerForm_FormClosed);
            this.Load += new System.EventHandler(this.RequestManagerForm_Load);
            this.Shown += new System.EventHandler(this.RequestManagerForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolsManager)).EndInit();
            this.WirelessBaseForm_Fill_Panel.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productResultSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLegends)).EndInit();
            this.grpLegends.ResumeLayout(false);
            this.pnlLegend.ResumeLayout(false);
            this.pnlLegend.PerformLayout();
            this.pnlGridToolbars.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolsGrid)).EndInit();
            this.pnlAmounts.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.pnlSubTotal.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpHeader)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpScheduledDate)).EndInit();
            this.grpScheduledDate.ResumeLayout(false);
            this.grpScheduledDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

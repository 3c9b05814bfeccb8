namespace MelreVex.Manage.Product
{
    public partial class ProductManager : global::MelreVex.Wireless.Client.Common.Forms.ModalForm, MelreVex.Wireless.Client.ISearchPage
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProductBand", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsSelectedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsSelected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn UPCColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ShortDescriptionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DepartmentNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DepartmentName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CategoryNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn InventoryTypeNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn InventoryTypeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryType", -1, 37092126);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Manufacturer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailSalePrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn MinSalePriceColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinSalePrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn TaxableColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Taxable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TaxShortName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn FullDescriptionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FullDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsEOLColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsEOL", -1, 27274127);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Active", -1, 27274126);
            Infragistics.Win.UltraWinGrid.UltraGridColumn CategoryCodeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ManufacturerCodeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ManufacturerCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn TaxCodeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TaxCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SystemProductColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemProduct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsPlanCommissionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsPlanCommission");
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsPlanOptionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsPlanOption");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsEquipmentRebate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsNegativePriceColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsNegativePrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsManual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn AllowPriceChangeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AllowPriceChange");
            Infragistics.Win.UltraWinGrid.UltraGridColumn StoreIdColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn TaxRateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TaxRate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn LinkedSIMColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkedSIM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn LinkSimFreeReceiveColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkSimFreeReceive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn LinkSimFreeSellColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkSimFreeSell");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ManagerModeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ManagerMode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReferenceNumColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReferenceNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn LastVersionIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastVersionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DocumentTypeIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostOnDocumentColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostOnDocument");
            Infragistics.Win.UltraWinGrid.UltraGridColumn VendorIdColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vendorId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CostEvaluationMethodColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostEvaluationMethod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn BinIdColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BinId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsProfitProductColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsProfitProduct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsBlueToothColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsBlueTooth");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReorderPointColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReorderPoint");
            Infragistics.Win.UltraWinGrid.UltraGridColumn RestockLevelColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RestockLevel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn IsActiveColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SOSCalcTypeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SOSCalcType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn SupplierColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Supplier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ScheduledColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheduleOrderingType", -1, 27274129);
            Infragistics.Win.UltraWinGrid.UltraGridColumn MinQuantityColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinQuantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyQty");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReturnPolicyActiveColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsReturnPolicyActive", -1, 27274127);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ReturnPolicyPeriodColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReturnPolicyPeriod");
            Infragistics.Win.ValueList valueListScheduled = new Infragistics.Win.ValueList(27274129);
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueListActive = new Infragistics.Win.ValueList(27274126);
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueListIsEOL = new Infragistics.Win.ValueList(27274127);
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueListInventoryType = new Infragistics.Win.ValueList(37092126);
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Search by Product Name / ID / UPC / UPC Alias / SKU", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo22 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("If you check checkbox - all products will be checked, otherwise - unchecked.", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinToolbars.UltraToolbar pmToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("pmToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPmSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool pmSelect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select");
            Infragistics.Win.UltraWinToolbars.ButtonTool pmSetValue = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPmClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPmNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPmEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPmDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPmStock = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stock");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnStock = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stock");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSelect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSetValue = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPopupSelect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPopupSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPopupNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPopupEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPopupDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPopupSetValue = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetValue");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPopupStock = new Infragistics.Win.UltraWinToolbars.ButtonTool("Stock");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnUnSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnSelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSelectAll2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnUnSelectAll2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnSelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.LabelTool lblMode = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelMode");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ctrlMode = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SelectedMode");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cbModes = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Mode");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ctrlMode2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SelectedMode");
            Infragistics.Win.UltraWinToolbars.LabelTool lblMode2 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelMode");
            this.uceMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dgProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbxSearch = new System.Windows.Forms.GroupBox();
            this.cbxShowActiveRetPolicyOnly = new System.Windows.Forms.CheckBox();
            this.uceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblType = new Infragistics.Win.Misc.UltraLabel();
            this.btnClear = new Infragistics.Win.Misc.UltraButton();
            this.lblHide = new Infragistics.Win.Misc.UltraLabel();
            this.lblShow = new Infragistics.Win.Misc.UltraLabel();
            this.panelFull = new System.Windows.Forms.Panel();
            this.lblSuggProduct = new System.Windows.Forms.Label();
            this.sbxSuggItem = new WW.Controls.SelectBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.dictionaryStores = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxIntentoryType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sbxVendors = new WW.Controls.SelectBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxSystemCategory = new System.Windows.Forms.ComboBox();
            this.btnSearch = new Infragistics.Win.Misc.UltraButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.sbxCategory = new WW.Controls.SelectBox();
            this.cbxShowActiveOnly = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnExtendedSave = new Infragistics.Win.Misc.UltraButton();
            this.btnViewSerail = new Infragistics.Win.Misc.UltraButton();
            this.btnSelect = new Infragistics.Win.Misc.UltraButton();
            this.btnCreate = new Infragistics.Win.Misc.UltraButton();
            this.btnEdit = new Infragistics.Win.Misc.UltraButton();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.btnDelete = new Infragistics.Win.Misc.UltraButton();
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.lblCount = new Infragistics.Win.Misc.UltraLabel();
            this.uceSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._pnlDataGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlDataGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlDataGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.MainToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProducts)).BeginInit();
            this.gbxSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceType)).BeginInit();
            this.panelFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dictionaryStores)).BeginInit();
            this.gbxButtons.SuspendLayout();
            this.pnlDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Size = new System.Drawing.Size(14, 16);
            this.btnAccept.TabIndex = 4;
            // 
            // uceMode
            // 
            this.uceMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceMode.Location = new System.Drawing.Point(563, 0);
            this.uceMode.Name = "uceMode";
            this.uceMode.Size = new System.Drawing.Size(229, 21);
            this.uceMode.TabIndex = 0;
            this.uceMode.Visible = false;
            this.uceMode.ValueChanged += new System.EventHandler(this.uceMode_ValueChanged);
            // 
            // dgProducts
            // 
            this.toolbarManager.SetContextMenuUltra(this.dgProducts, "Popup");
            IsSelectedColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            IsSelectedColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            IsSelectedColumn.Header.Caption = "";
            IsSelectedColumn.Header.Fixed = true;
            IsSelectedColumn.Header.ToolTipText = "Click to select all or unselect all.";
            IsSelectedColumn.Header.VisiblePosition = 0;
            IsSelectedColumn.Hidden = true;
            IsSelectedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.Width = 55;
            UPCColumn.Header.VisiblePosition = 2;
            ShortDescriptionColumn.Header.Caption = "Short Description";
            ShortDescriptionColumn.Header.VisiblePosition = 3;
            DepartmentNameColumn.Header.Caption = "Department";
            DepartmentNameColumn.Header.VisiblePosition = 4;
            CategoryNameColumn.Header.Caption = "Category";
            CategoryNameColumn.Header.VisiblePosition = 5;
            InventoryTypeNameColumn.Header.Caption = "Inventory Type";
            InventoryTypeNameColumn.Header.VisiblePosition = 6;
            InventoryTypeColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            InventoryTypeColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            InventoryTypeColumn.Header.Caption = "Inventory Type";
            InventoryTypeColumn.Header.VisiblePosition = 7;
            InventoryTypeColumn.Hidden = true;
            InventoryTypeColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn23.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            ultraGridColumn23.Header.Caption = "System Category";
            ultraGridColumn23.Header.VisiblePosition = 8;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn19.Header.VisiblePosition = 9;
            CostColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            CostColumn.Format = "$#####0.00";
            CostColumn.Header.VisiblePosition = 14;
            CostColumn.Hidden = true;
            CostColumn.MaskInput = "nnnnnn.nn";
            ultraGridColumn10.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn10.Format = "$#####0.00";
            ultraGridColumn10.Header.Caption = "Retail Price";
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.MaskInput = "-nnnnnn.nn";
            ultraGridColumn10.Width = 73;
            MinSalePriceColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            MinSalePriceColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            MinSalePriceColumn.Format = "$#####0.00";
            MinSalePriceColumn.Header.Caption = "Min Price";
            MinSalePriceColumn.Header.VisiblePosition = 16;
            MinSalePriceColumn.MaskInput = "-nnnnnnnn.nn";
            TaxableColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            TaxableColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            TaxableColumn.Header.Caption = "Taxable";
            TaxableColumn.Header.VisiblePosition = 11;
            TaxableColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            TaxableColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            TaxableColumn.Width = 49;
            ultraGridColumn7.Header.Caption = "Tax Name";
            ultraGridColumn7.Header.VisiblePosition = 12;
            ultraGridColumn7.Width = 86;
            ultraGridColumn21.Header.Caption = "Store Qty";
            ultraGridColumn21.Header.VisiblePosition = 13;
            ultraGridColumn21.Width = 58;
            FullDescriptionColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            FullDescriptionColumn.Header.Caption = "Full Description";
            FullDescriptionColumn.Header.VisiblePosition = 17;
            FullDescriptionColumn.Hidden = true;
            IsEOLColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            IsEOLColumn.Header.Caption = "EOL";
            IsEOLColumn.Header.VisiblePosition = 18;
            IsEOLColumn.Hidden = true;
            IsEOLColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            IsEOLColumn.Width = 49;
            ultraGridColumn13.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            ultraGridColumn13.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn13.Header.VisiblePosition = 19;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn13.Width = 49;
            CategoryCodeColumn.Header.VisiblePosition = 20;
            CategoryCodeColumn.Hidden = true;
            ManufacturerCodeColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ManufacturerCodeColumn.Header.VisiblePosition = 21;
            ManufacturerCodeColumn.Hidden = true;
            TaxCodeColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            TaxCodeColumn.Header.VisiblePosition = 22;
            TaxCodeColumn.Hidden = true;
            SystemProductColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            SystemProductColumn.Header.VisiblePosition = 23;
            SystemProductColumn.Hidden = true;
            IsPlanCommissionColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            IsPlanCommissionColumn.Header.VisiblePosition = 24;
            IsPlanCommissionColumn.Hidden = true;
            IsPlanOptionColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            IsPlanOptionColumn.Header.VisiblePosition = 25;
            IsPlanOptionColumn.Hidden = true;
            ultraGridColumn6.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn6.Header.VisiblePosition = 26;
            ultraGridColumn6.Hidden = true;
            IsNegativePriceColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            IsNegativePriceColumn.Header.VisiblePosition = 27;
            IsNegativePriceColumn.Hidden = true;
            ultraGridColumn2.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ultraGridColumn2.Header.VisiblePosition = 28;
            ultraGridColumn2.Hidden = true;
            AllowPriceChangeColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            AllowPriceChangeColumn.Header.VisiblePosition = 29;
            AllowPriceChangeColumn.Hidden = true;
            StoreIdColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            StoreIdColumn.Header.VisiblePosition = 30;
            StoreIdColumn.Hidden = true;
            TaxRateColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            TaxRateColumn.Header.VisiblePosition = 31;
            TaxRateColumn.Hidden = true;
            LinkedSIMColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            LinkedSIMColumn.Header.VisiblePosition = 32;
            LinkedSIMColumn.Hidden = true;
            LinkSimFreeReceiveColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            LinkSimFreeReceiveColumn.Header.VisiblePosition = 33;
            LinkSimFreeReceiveColumn.Hidden = true;
            LinkSimFreeSellColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            LinkSimFreeSellColumn.Header.VisiblePosition = 34;
            LinkSimFreeSellColumn.Hidden = true;
            ManagerModeColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ManagerModeColumn.Header.VisiblePosition = 35;
            ManagerModeColumn.Hidden = true;
            ReferenceNumColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            ReferenceNumColumn.Header.VisiblePosition = 36;
            ReferenceNumColumn.Hidden = true;
            LastVersionIDColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            LastVersionIDColumn.Header.VisiblePosition = 37;
            LastVersionIDColumn.Hidden = true;
            DocumentTypeIDColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            DocumentTypeIDColumn.Header.VisiblePosition = 38;
            DocumentTypeIDColumn.Hidden = true;
            CostOnDocumentColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            CostOnDocumentColumn.Header.VisiblePosition = 39;
            CostOnDocumentColumn.Hidden = true;
            VendorIdColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            VendorIdColumn.Header.VisiblePosition = 40;
            VendorIdColumn.Hidden = true;
            CostEvaluationMethodColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            CostEvaluationMethodColumn.Header.VisiblePosition = 41;
            CostEvaluationMethodColumn.Hidden = true;
            BinIdColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            BinIdColumn.Header.VisiblePosition = 42;
            BinIdColumn.Hidden = true;
            IsProfitProductColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            IsProfitProductColumn.Header.VisiblePosition = 43;
            IsProfitProductColumn.Hidden = true;
            IsBlueToothColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            IsBlueToothColumn.Header.VisiblePosition = 44;
            IsBlueToothColumn.Hidden = true;
            ReorderPointColumn.Header.Caption = "Reorder Point";
            ReorderPointColumn.Header.VisiblePosition = 45;
            ReorderPointColumn.Hidden = true;
            RestockLevelColumn.Header.Caption = "Restock Level";
            RestockLevelColumn.Header.VisiblePosition = 46;
            RestockLevelColumn.Hidden = true;
            IsActiveColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            IsActiveColumn.Header.VisiblePosition = 47;
            IsActiveColumn.Hidden = true;
            SOSCalcTypeColumn.Header.Caption = "Type";
            SOSCalcTypeColumn.Header.VisiblePosition = 48;
            SupplierColumn.Header.VisiblePosition = 49;
            SupplierColumn.Width = 97;
            ScheduledColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            ScheduledColumn.Header.Caption = "Scheduled";
            ScheduledColumn.Header.VisiblePosition = 50;
            ScheduledColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ScheduledColumn.Width = 62;
            MinQuantityColumn.Header.Caption = "Min Qty";
            MinQuantityColumn.Header.VisiblePosition = 51;
            ultraGridColumn1.Header.Caption = "Company Qty";
            ultraGridColumn1.Header.VisiblePosition = 15;
            ultraGridColumn1.Hidden = true;
            ReturnPolicyActiveColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            ReturnPolicyActiveColumn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            ReturnPolicyActiveColumn.Header.Caption = "Policy Active";
            ReturnPolicyActiveColumn.Header.VisiblePosition = 52;
            ReturnPolicyPeriodColumn.Header.Caption = "Policy Period";
            ReturnPolicyPeriodColumn.Header.VisiblePosition = 53;
            ultraGridBand1.Columns.AddRange(new object[] {
            IsSelectedColumn,
            ultraGridColumn20,
            UPCColumn,
            ShortDescriptionColumn,
            DepartmentNameColumn,
            CategoryNameColumn,
            InventoryTypeNameColumn,
            InventoryTypeColumn,
            ultraGridColumn23,
            ultraGridColumn19,
            CostColumn,
            ultraGridColumn10,
            MinSalePriceColumn,
            TaxableColumn,
            ultraGridColumn7,
            ultraGridColumn21,
            FullDescriptionColumn,
            IsEOLColumn,
            ultraGridColumn13,
            CategoryCodeColumn,
            ManufacturerCodeColumn,
            TaxCodeColumn,
            SystemProductColumn,
            IsPlanCommissionColumn,
            IsPlanOptionColumn,
            ultraGridColumn6,
            IsNegativePriceColumn,
            ultraGridColumn2,
            AllowPriceChangeColumn,
            StoreIdColumn,
            TaxRateColumn,
            LinkedSIMColumn,
            LinkSimFreeReceiveColumn,
            LinkSimFreeSellColumn,
            ManagerModeColumn,
            ReferenceNumColumn,
            LastVersionIDColumn,
            DocumentTypeIDColumn,
            CostOnDocumentColumn,
            VendorIdColumn,
            CostEvaluationMethodColumn,
            BinIdColumn,
            IsProfitProductColumn,
            IsBlueToothColumn,
            ReorderPointColumn,
            RestockLevelColumn,
            IsActiveColumn,
            SOSCalcTypeColumn,
            SupplierColumn,
            ScheduledColumn,
            MinQuantityColumn,
            ultraGridColumn1,
            ReturnPolicyActiveColumn,
            ReturnPolicyPeriodColumn});
            ultraGridBand1.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            this.dgProducts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgProducts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.dgProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgProducts.DisplayLayout.Override.FilterRowSpacingAfter = 2;
            this.dgProducts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.dgProducts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgProducts.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.dgProducts.DisplayLayout.UseFixedHeaders = true;
            valueListScheduled.Key = "Scheduled";
            valueListItem13.DataValue = false;
            valueListItem13.DisplayText = "No";
            valueListItem14.DataValue = true;
            valueListItem14.DisplayText = "Yes";
            valueListScheduled.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            valueListActive.Key = "Active";
            valueListItem15.DataValue = "Y";
            valueListItem15.DisplayText = "Yes";
            valueListItem16.DataValue = "N";
            valueListItem16.DisplayText = "No";
            valueListActive.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            valueListIsEOL.Key = "IsEOL";
            valueListItem17.DataValue = false;
            valueListItem17.DisplayText = "No";
            valueListItem18.DataValue = true;
            valueListItem18.DisplayText = "Yes";
            valueListIsEOL.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18});
            valueListInventoryType.Key = "InventoryType";
            valueListItem19.DataValue = 1;
            valueListItem19.DisplayText = GetLocalizedString("vallst_InventoryType_Standard");
            valueListItem20.DataValue = 2;
            valueListItem20.DisplayText = GetLocalizedString("vallst_InventoryType_Serial");
            valueListItem21.DataValue = 3;
            valueListItem21.DisplayText = GetLocalizedString("vallst_InventoryType_NonInventory");
            valueListInventoryType.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem19,
            valueListItem20,
            valueListItem21});
            this.dgProducts.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueListScheduled,
            valueListActive,
            valueListIsEOL,
            valueListInventoryType});
            this.dgProducts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgProducts.Location = new System.Drawing.Point(0, 25);
            this.dgProducts.Name = "dgProducts";
            this.dgProducts.Size = new System.Drawing.Size(858, 178);
            this.dgProducts.TabIndex = 14;
            this.dgProducts.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgProducts_AfterCellUpdate);
            this.dgProducts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgProducts_InitializeLayout);
            this.dgProducts.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgProducts_CellDataError);
            this.dgProducts.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.dgProducts_BeforeColumnChooserDisplayed);
            this.dgProducts.Click += new System.EventHandler(this.dgProducts_Click);
            this.dgProducts.DoubleClick += new System.EventHandler(this.dgProducts_DoubleClick);
            this.dgProducts.AfterRowFilterChanged += DgProducts_AfterRowFilterChanged;
            // 
            // gbxSearch
            // 
            this.gbxSearch.Controls.Add(this.cbxShowActiveRetPolicyOnly);
            this.gbxSearch.Controls.Add(this.uceType);
            this.gbxSearch.Controls.Add(this.lblType);
            this.gbxSearch.Controls.Add(this.btnClear);
            this.gbxSearch.Controls.Add(this.lblHide);
            this.gbxSearch.Controls.Add(this.lblShow);
            this.gbxSearch.Controls.Add(this.panelFull);
            this.gbxSearch.Controls.Add(this.label5);
            this.gbxSearch.Controls.Add(this.cbxSystemCategory);
            this.gbxSearch.Controls.Add(this.btnSearch);
            this.gbxSearch.Controls.Add(this.txtSearch);
            this.gbxSearch.Controls.Add(this.sbxCategory);
            this.gbxSearch.Controls.Add(this.cbxShowActiveOnly);
            this.gbxSearch.Controls.Add(this.label2);
            this.gbxSearch.Controls.Add(this.label1);
            this.gbxSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSearch.Location = new System.Drawing.Point(0, 23);
            this.gbxSearch.Name = "gbxSearch";
            this.gbxSearch.Size = new System.Drawing.Size(858, 150);
            this.gbxSearch.TabIndex = 0;
            this.gbxSearch.TabStop = false;
            // 
            // cbxShowActiveRetPolicyOnly
            // 
            this.cbxShowActiveRetPolicyOnly.AutoSize = true;
            this.cbxShowActiveRetPolicyOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowActiveRetPolicyOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxShowActiveRetPolicyOnly.Location = new System.Drawing.Point(578, 67);
            this.cbxShowActiveRetPolicyOnly.Name = "cbxShowActiveRetPolicyOnly";
            this.cbxShowActiveRetPolicyOnly.Size = new System.Drawing.Size(176, 17);
            this.cbxShowActiveRetPolicyOnly.TabIndex = 25;
            this.cbxShowActiveRetPolicyOnly.Text = "Show Return &Policy Active Only";
            this.cbxShowActiveRetPolicyOnly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowActiveRetPolicyOnly.Visible = false;
            // 
            // uceType
            // 
            this.uceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "Manually";
            valueListItem1.DisplayText = "Manually";
            valueListItem2.DataValue = "Trend";
            valueListItem2.DisplayText = "Trend";
            this.uceType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceType.Location = new System.Drawing.Point(748, 43);
            this.uceType.Name = "uceType";
            this.uceType.Size = new System.Drawing.Size(100, 21);
            this.uceType.TabIndex = 7;
            this.uceType.Visible = false;
            // 
            // lblType
            // 
            appearance36.TextHAlignAsString = "Right";
            appearance36.TextVAlignAsString = "Middle";
            this.lblType.Appearance = appearance36;
            this.lblType.Location = new System.Drawing.Point(707, 45);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 16);
            this.lblType.TabIndex = 24;
            this.lblType.Text = "Type";
            this.lblType.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnClear.Location = new System.Drawing.Point(607, 13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(112, 24);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblHide
            // 
            this.lblHide.Location = new System.Drawing.Point(6, 45);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(18, 19);
            this.lblHide.TabIndex = 21;
            this.lblHide.Click += new System.EventHandler(this.lblHide_Click);
            // 
            // lblShow
            // 
            this.lblShow.Location = new System.Drawing.Point(9, 45);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(15, 19);
            this.lblShow.TabIndex = 22;
            this.lblShow.Visible = false;
            this.lblShow.Click += new System.EventHandler(this.lblShow_Click);
            // 
            // panelFull
            // 
            this.panelFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFull.Controls.Add(this.lblSuggProduct);
            this.panelFull.Controls.Add(this.sbxSuggItem);
            this.panelFull.Controls.Add(this.lblLocation);
            this.panelFull.Controls.Add(this.dictionaryStores);
            this.panelFull.Controls.Add(this.label6);
            this.panelFull.Controls.Add(this.cbxIntentoryType);
            this.panelFull.Controls.Add(this.label4);
            this.panelFull.Controls.Add(this.sbxVendors);
            this.panelFull.Location = new System.Drawing.Point(3, 84);
            this.panelFull.Name = "panelFull";
            this.panelFull.Size = new System.Drawing.Size(850, 61);
            this.panelFull.TabIndex = 20;
            // 
            // lblSuggProduct
            // 
            this.lblSuggProduct.Location = new System.Drawing.Point(510, 36);
            this.lblSuggProduct.Name = "lblSuggProduct";
            this.lblSuggProduct.Size = new System.Drawing.Size(135, 16);
            this.lblSuggProduct.TabIndex = 33;
            this.lblSuggProduct.Text = "Suggested Items Product";
            this.lblSuggProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sbxSuggItem
            // 
            this.sbxSuggItem.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxSuggItem.CausesValidation = false;
            this.sbxSuggItem.DefaultText = " < Any >";
            this.sbxSuggItem.DefaultValue = 0;
            this.sbxSuggItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbxSuggItem.Location = new System.Drawing.Point(651, 33);
            this.sbxSuggItem.Name = "sbxSuggItem";
            this.sbxSuggItem.ReadOnly = true;
            this.sbxSuggItem.Size = new System.Drawing.Size(179, 20);
            this.sbxSuggItem.TabIndex = 13;
            this.sbxSuggItem.Text = " < Any >";
            this.sbxSuggItem.Value = 0;
            this.sbxSuggItem.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxSuggItem_SelectButtonClickedEvent);
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(6, 8);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(108, 16);
            this.lblLocation.TabIndex = 31;
            this.lblLocation.Text = "Locations";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dictionaryStores
            // 
            this.dictionaryStores.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dictionaryStores.Location = new System.Drawing.Point(116, 6);
            this.dictionaryStores.Name = "dictionaryStores";
            this.dictionaryStores.Size = new System.Drawing.Size(164, 21);
            this.dictionaryStores.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(287, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 16);
            this.label6.TabIndex = 29;
            this.label6.Text = "Inventory Type";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxIntentoryType
            // 
            this.cbxIntentoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntentoryType.Items.AddRange(new object[] {
            "< Any >",
            "Standard",
            "Serial",
            "Non-Inventory (Service)"});
            this.cbxIntentoryType.Location = new System.Drawing.Point(400, 6);
            this.cbxIntentoryType.Name = "cbxIntentoryType";
            this.cbxIntentoryType.Size = new System.Drawing.Size(151, 21);
            this.cbxIntentoryType.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(562, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "Manufacturer";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sbxVendors
            // 
            this.sbxVendors.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxVendors.CausesValidation = false;
            this.sbxVendors.DefaultText = " < Any >";
            this.sbxVendors.DefaultValue = 0;
            this.sbxVendors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbxVendors.Location = new System.Drawing.Point(651, 6);
            this.sbxVendors.Name = "sbxVendors";
            this.sbxVendors.ReadOnly = true;
            this.sbxVendors.Size = new System.Drawing.Size(179, 20);
            this.sbxVendors.TabIndex = 10;
            this.sbxVendors.Text = " < Any >";
            this.sbxVendors.Value = 0;
            this.sbxVendors.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxVendors_SelectButtonClickedEvent);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(287, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "System Category";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxSystemCategory
            // 
            this.cbxSystemCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSystemCategory.Location = new System.Drawing.Point(403, 50);
            this.cbxSystemCategory.Name = "cbxSystemCategory";
            this.cbxSystemCategory.Size = new System.Drawing.Size(151, 21);
            this.cbxSystemCategory.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSearch.Location = new System.Drawing.Point(736, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(112, 24);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnSearch_KeyUp);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(119, 16);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(435, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.Text = "*";
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // sbxCategory
            // 
            this.sbxCategory.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxCategory.CausesValidation = false;
            this.sbxCategory.DefaultText = " < Any >";
            this.sbxCategory.DefaultValue = 0;
            this.sbxCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbxCategory.Location = new System.Drawing.Point(119, 51);
            this.sbxCategory.Name = "sbxCategory";
            this.sbxCategory.ReadOnly = true;
            this.sbxCategory.Size = new System.Drawing.Size(163, 20);
            this.sbxCategory.TabIndex = 4;
            this.sbxCategory.Text = " < Any >";
            this.sbxCategory.Value = 0;
            this.sbxCategory.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxCategory_SelectButtonClickedEvent);
            this.sbxCategory.ResetValueEvent += new WW.Controls.SelectBox.OnResetValueHandler(this.SbxCategoryOnResetValueEvent);
            // 
            // cbxShowActiveOnly
            // 
            this.cbxShowActiveOnly.AutoSize = true;
            this.cbxShowActiveOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowActiveOnly.Checked = true;
            this.cbxShowActiveOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowActiveOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxShowActiveOnly.Location = new System.Drawing.Point(578, 45);
            this.cbxShowActiveOnly.Name = "cbxShowActiveOnly";
            this.cbxShowActiveOnly.Size = new System.Drawing.Size(110, 17);
            this.cbxShowActiveOnly.TabIndex = 6;
            this.cbxShowActiveOnly.Text = "Show Active Only";
            this.cbxShowActiveOnly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(27, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Categories";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ultraToolTipInfo16.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo16.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo16.ToolTipText = "Search by Product Name / ID / UPC / UPC Alias / SKU";
            this.toolTipManager.SetUltraToolTip(this.label1, ultraToolTipInfo16);
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.btnExtendedSave);
            this.gbxButtons.Controls.Add(this.btnViewSerail);
            this.gbxButtons.Controls.Add(this.btnSelect);
            this.gbxButtons.Controls.Add(this.btnCreate);
            this.gbxButtons.Controls.Add(this.btnEdit);
            this.gbxButtons.Controls.Add(this.btnClose);
            this.gbxButtons.Controls.Add(this.btnDelete);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 392);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(858, 48);
            this.gbxButtons.TabIndex = 3;
            this.gbxButtons.TabStop = false;
            this.gbxButtons.Visible = false;
            // 
            // btnExtendedSave
            // 
            this.btnExtendedSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtendedSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnExtendedSave.Location = new System.Drawing.Point(154, 17);
            this.btnExtendedSave.Name = "btnExtendedSave";
            this.btnExtendedSave.Size = new System.Drawing.Size(112, 23);
            this.btnExtendedSave.TabIndex = 6;
            this.btnExtendedSave.Text = "Save";
            this.btnExtendedSave.Visible = false;
            this.btnExtendedSave.Click += new System.EventHandler(this.btnExtendedSave_Click);
            // 
            // btnViewSerail
            // 
            this.btnViewSerail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnViewSerail.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnViewSerail.Location = new System.Drawing.Point(618, 16);
            this.btnViewSerail.Name = "btnViewSerail";
            this.btnViewSerail.Size = new System.Drawing.Size(120, 24);
            this.btnViewSerail.TabIndex = 5;
            this.btnViewSerail.TabStop = false;
            this.btnViewSerail.Text = "View Stock";
            this.btnViewSerail.Click += new System.EventHandler(this.btnViewSerail_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Enabled = false;
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnSelect.Location = new System.Drawing.Point(154, 16);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 24);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "Select ";
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCreate.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnCreate.Location = new System.Drawing.Point(274, 16);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(112, 24);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.TabStop = false;
            this.btnCreate.Text = "Create New";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnEdit.Location = new System.Drawing.Point(394, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(104, 24);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "View/Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(744, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 24);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDelete.BackColorInternal = System.Drawing.SystemColors.Control;
            this.btnDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(506, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 24);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.Controls.Add(this.lblCount);
            this.pnlDataGrid.Controls.Add(this.uceSelectAll);
            this.pnlDataGrid.Controls.Add(this.dgProducts);
            this.pnlDataGrid.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Left);
            this.pnlDataGrid.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Right);
            this.pnlDataGrid.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Top);
            this.pnlDataGrid.Controls.Add(this._pnlDataGrid_Toolbars_Dock_Area_Bottom);
            this.pnlDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataGrid.Location = new System.Drawing.Point(0, 173);
            this.pnlDataGrid.Name = "pnlDataGrid";
            this.pnlDataGrid.Size = new System.Drawing.Size(858, 219);
            this.pnlDataGrid.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.TextHAlignAsString = "Right";
            appearance41.TextVAlignAsString = "Middle";
            this.lblCount.Appearance = appearance41;
            this.lblCount.Location = new System.Drawing.Point(716, 5);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(137, 15);
            this.lblCount.TabIndex = 19;
            this.lblCount.Text = "No products";
            // 
            // uceSelectAll
            // 
            this.uceSelectAll.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceSelectAll.Location = new System.Drawing.Point(28, 36);
            this.uceSelectAll.Name = "uceSelectAll";
            this.uceSelectAll.Size = new System.Drawing.Size(18, 14);
            this.uceSelectAll.TabIndex = 14;
            this.uceSelectAll.TabStop = false;
            ultraToolTipInfo22.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo22.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo22.ToolTipText = "If you check checkbox - all products will be checked, otherwise - unchecked.";
            this.toolTipManager.SetUltraToolTip(this.uceSelectAll, ultraToolTipInfo22);
            this.uceSelectAll.Visible = false;
            this.uceSelectAll.CheckedChanged += new System.EventHandler(this.uceSelectAll_CheckedChanged);
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Left
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._pnlDataGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlDataGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDataGrid_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._pnlDataGrid_Toolbars_Dock_Area_Left.Name = "_pnlDataGrid_Toolbars_Dock_Area_Left";
            this._pnlDataGrid_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 178);
            this._pnlDataGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarManager;
            // 
            // toolbarManager
            // 
            this.toolbarManager.DesignerFlags = 1;
            this.toolbarManager.DockWithinContainer = this.pnlDataGrid;
            this.toolbarManager.ShowFullMenusDelay = 500;
            pmToolbar.DockedColumn = 0;
            pmToolbar.DockedRow = 0;
            pmToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnPmSave,
            pmSelect,
            pmSetValue,
            btnPmClear,
            btnPmNew,
            btnPmEdit,
            btnPmDelete,
            btnPmStock});
            pmToolbar.Text = "pmToolbar";
            this.toolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            pmToolbar});
            btnNew.SharedPropsInternal.Caption = "New";
            btnNew.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnEdit.SharedPropsInternal.Caption = "View/Edit";
            btnEdit.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnDelete.SharedPropsInternal.Caption = "Delete";
            btnDelete.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnStock.SharedPropsInternal.Caption = "View Stock";
            btnStock.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnSelect.SharedPropsInternal.Caption = "Select";
            btnSelect.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnSelect.SharedPropsInternal.Visible = false;
            btnSetValue.SharedPropsInternal.Caption = "Set Value";
            btnSetValue.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnSave.SharedPropsInternal.Caption = "Save Changes";
            btnSave.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            popupMenu.SharedPropsInternal.Caption = "Popup";
            popupMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnPopupSelect,
            btnPopupSave,
            btnPopupNew,
            btnPopupEdit,
            btnPopupDelete,
            btnPopupSetValue,
            btnPopupStock,
            btnSelectAll,
            btnUnSelectAll});
            btnSelectAll2.SharedPropsInternal.Caption = "SelectAll";
            btnSelectAll2.SharedPropsInternal.CustomizerCaption = "Select All";
            btnUnSelectAll2.SharedPropsInternal.Caption = "UnSelectAll";
            btnUnSelectAll2.SharedPropsInternal.CustomizerCaption = "UnSelect All";
            btnClear.SharedPropsInternal.Caption = "Clear";
            btnClear.SharedPropsInternal.CustomizerCaption = "Clear";
            btnClear.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.toolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnNew,
            btnEdit,
            btnDelete,
            btnStock,
            btnSelect,
            btnSetValue,
            btnSave,
            popupMenu,
            btnSelectAll2,
            btnUnSelectAll2,
            btnClear});
            this.toolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarManager_ToolClick);
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Right
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._pnlDataGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlDataGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDataGrid_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(858, 25);
            this._pnlDataGrid_Toolbars_Dock_Area_Right.Name = "_pnlDataGrid_Toolbars_Dock_Area_Right";
            this._pnlDataGrid_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 178);
            this._pnlDataGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarManager;
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Top
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._pnlDataGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlDataGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDataGrid_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlDataGrid_Toolbars_Dock_Area_Top.Name = "_pnlDataGrid_Toolbars_Dock_Area_Top";
            this._pnlDataGrid_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(858, 25);
            this._pnlDataGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarManager;
            // 
            // _pnlDataGrid_Toolbars_Dock_Area_Bottom
            // 
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 203);
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.Name = "_pnlDataGrid_Toolbars_Dock_Area_Bottom";
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(858, 0);
            this._pnlDataGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 23);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 417);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.MainToolbarsManager;
            // 
            // MainToolbarsManager
            // 
            this.MainToolbarsManager.DesignerFlags = 1;
            this.MainToolbarsManager.DockWithinContainer = this;
            this.MainToolbarsManager.DockWithinContainerBaseType = typeof(WirelessClient.WirelessBaseForm);
            this.MainToolbarsManager.ShowFullMenusDelay = 500;
            MainToolbar.DockedColumn = 0;
            MainToolbar.DockedRow = 0;
            ctrlMode.ControlName = "uceMode";
            ctrlMode.InstanceProps.Width = 229;
            MainToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            lblMode,
            ctrlMode});
            MainToolbar.Text = "MainToolbar";
            this.MainToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainToolbar});
            cbModes.SharedPropsInternal.Caption = "Mode";
            cbModes.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            cbModes.ValueList = valueList1;
            ctrlMode2.ControlName = "uceMode";
            ctrlMode2.SharedPropsInternal.Caption = "Mode";
            ctrlMode2.SharedPropsInternal.Width = 229;
            lblMode2.SharedPropsInternal.Caption = "Mode";
            lblMode2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.MainToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            cbModes,
            ctrlMode2,
            lblMode2});
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(858, 23);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 417);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(858, 23);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 440);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(858, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.MainToolbarsManager;
            // 
            // toolTipManager
            // 
            this.toolTipManager.ContainingControl = this;
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            this.toolTipManager.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // ProductManager
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(858, 440);
            this.Controls.Add(this.uceMode);
            this.Controls.Add(this.pnlDataGrid);
            this.Controls.Add(this.gbxButtons);
            this.Controls.Add(this.gbxSearch);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(853, 448);
            this.Name = "ProductManager";
            this.Text = "Products & Services Manager";
            this.Closed += new System.EventHandler(this.ProductManager_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductManager_FormClosing);
            this.Load += new System.EventHandler(this.ProductManager_Load);
            this.Shown += new System.EventHandler(this.ProductManager_Shown);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.gbxSearch, 0);
            this.Controls.SetChildIndex(this.gbxButtons, 0);
            this.Controls.SetChildIndex(this.pnlDataGrid, 0);
            this.Controls.SetChildIndex(this.uceMode, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProducts)).EndInit();
            this.gbxSearch.ResumeLayout(false);
            this.gbxSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceType)).EndInit();
            this.panelFull.ResumeLayout(false);
            this.panelFull.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dictionaryStores)).EndInit();
            this.gbxButtons.ResumeLayout(false);
            this.pnlDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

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

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceMode;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgProducts;
        private System.Windows.Forms.GroupBox gbxSearch;
        private System.Windows.Forms.CheckBox cbxShowActiveRetPolicyOnly;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceType;
        private Infragistics.Win.Misc.UltraLabel lblType;
        private Infragistics.Win.Misc.UltraButton btnClear;
        private Infragistics.Win.Misc.UltraLabel lblHide;
        private Infragistics.Win.Misc.UltraLabel lblShow;
        private System.Windows.Forms.Panel panelFull;
        private System.Windows.Forms.Label lblSuggProduct;
        private WW.Controls.SelectBox sbxSuggItem;
        private System.Windows.Forms.Label lblLocation;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor dictionaryStores;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbxIntentoryType;
        private System.Windows.Forms.Label label4;
        private WW.Controls.SelectBox sbxVendors;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbxSystemCategory;
        private Infragistics.Win.Misc.UltraButton btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private WW.Controls.SelectBox sbxCategory;
        private System.Windows.Forms.CheckBox cbxShowActiveOnly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbxButtons;
        private Infragistics.Win.Misc.UltraButton btnExtendedSave;
        private Infragistics.Win.Misc.UltraButton btnViewSerail;
        private Infragistics.Win.Misc.UltraButton btnSelect;
        private Infragistics.Win.Misc.UltraButton btnCreate;
        private Infragistics.Win.Misc.UltraButton btnEdit;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton btnDelete;
        private System.Windows.Forms.Panel pnlDataGrid;
        private Infragistics.Win.Misc.UltraLabel lblCount;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSelectAll;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDataGrid_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager MainToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
    }
}

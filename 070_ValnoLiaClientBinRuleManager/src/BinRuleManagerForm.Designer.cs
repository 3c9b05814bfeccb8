namespace ValnoLia.Client.BinRuleManager
{
    partial class BinRuleManagerForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonCodeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BinID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GradeCodeID");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IsActive");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ReasonCodeName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DocumentTypeID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BinID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GradeCodeID");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AdjustmentCode", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeID");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar5 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar6 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonCodeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BinID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GradeCodeID");
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AdjustmentCode", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentTypeID");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinRuleManagerForm));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override @override1 = new Infragistics.Win.UltraWinTree.Override();
            this.tabPageRules = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdBinRulesManager2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this._panel2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabPageCodes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel3_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdCodes2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.adjustmentCodeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._panel3_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel3_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel3_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel3_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabPageReturn = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPageSale = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPageTradeIn = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdTradeIn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._tabPageTradeIn_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._tabPageTradeIn_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabPageTradeIn_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabPageFru = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdFryReturn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._tabPageFru_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager5 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._tabPageFru_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabPageFru_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabPageFru_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabPageFruSale = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdFruSale = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._tabPageFruSale_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager6 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._tabPageFruSale_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabPageFruSale_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdBinRulesManager = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.WirelessBaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.button_SaveClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.tabPageRules.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinRulesManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).BeginInit();
            this.tabPageCodes.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel3_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCodes2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustmentCodeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager3)).BeginInit();
            this.tabPageTradeIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTradeIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager4)).BeginInit();
            this.tabPageFru.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFryReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager5)).BeginInit();
            this.tabPageFruSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFruSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel1_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBinRulesManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCodes)).BeginInit();
            this.WirelessBaseForm_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(3, 227);
            // 
            // tabPageRules
            // 
            this.tabPageRules.Controls.Add(this.panel2);
            this.tabPageRules.Location = new System.Drawing.Point(2, 24);
            this.tabPageRules.Name = "tabPageRules";
            this.tabPageRules.Size = new System.Drawing.Size(558, 200);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel2_Fill_Panel);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Left);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Right);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Top);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Bottom);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(558, 200);
            this.panel2.TabIndex = 0;
            // 
            // panel2_Fill_Panel
            // 
            this.panel2_Fill_Panel.Controls.Add(this.grdBinRulesManager2);
            this.panel2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.panel2_Fill_Panel.Name = "panel2_Fill_Panel";
            this.panel2_Fill_Panel.Size = new System.Drawing.Size(558, 176);
            this.panel2_Fill_Panel.TabIndex = 0;
            // 
            // grdBinRulesManager2
            // 
            this.grdBinRulesManager2.DataSource = this.ultraDataSource1;
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BorderColor = System.Drawing.Color.LightGray;
            appearance31.FontData.SizeInPoints = 8F;
            this.grdBinRulesManager2.DisplayLayout.Appearance = appearance31;
            this.grdBinRulesManager2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn22.Width = 199;
            ultraGridColumn23.Header.Caption = "Active";
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Width = 99;
            ultraGridColumn24.DefaultCellValue = "";
            ultraGridColumn24.Header.Caption = "Reason Code Name";
            ultraGridColumn24.Header.VisiblePosition = 2;
            ultraGridColumn24.Width = 190;
            ultraGridColumn25.Header.VisiblePosition = 3;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 84;
            ultraGridColumn26.AutoEdit = false;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn26.Header.Caption = "Bin";
            ultraGridColumn26.Header.VisiblePosition = 4;
            ultraGridColumn26.Width = 103;
            ultraGridColumn27.AutoEdit = false;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn27.Header.Caption = "Grade Code";
            ultraGridColumn27.Header.VisiblePosition = 5;
            ultraGridColumn27.Width = 145;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            this.grdBinRulesManager2.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            appearance5.BackColor = System.Drawing.Color.SlateGray;
            appearance5.BackColor2 = System.Drawing.Color.Silver;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.Color.SlateGray;
            appearance5.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance5.FontData.BoldAsString = "False";
            appearance5.FontData.SizeInPoints = 9.25F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grdBinRulesManager2.DisplayLayout.CaptionAppearance = appearance5;
            this.grdBinRulesManager2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.grdBinRulesManager2.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdBinRulesManager2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.grdBinRulesManager2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdBinRulesManager2.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.grdBinRulesManager2.DisplayLayout.MaxColScrollRegions = 1;
            this.grdBinRulesManager2.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdBinRulesManager2.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdBinRulesManager2.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdBinRulesManager2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance12.BackColor = System.Drawing.Color.Gainsboro;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance12.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance12.ForeColor = System.Drawing.Color.Black;
            this.grdBinRulesManager2.DisplayLayout.Override.HeaderAppearance = appearance12;
            appearance13.BackColor = System.Drawing.Color.AliceBlue;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdBinRulesManager2.DisplayLayout.Override.RowAlternateAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.Ivory;
            appearance14.FontData.SizeInPoints = 8F;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdBinRulesManager2.DisplayLayout.Override.RowAppearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdBinRulesManager2.DisplayLayout.Override.RowSelectorAppearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.LightSlateGray;
            appearance16.ForeColor = System.Drawing.Color.White;
            this.grdBinRulesManager2.DisplayLayout.Override.SelectedRowAppearance = appearance16;
            this.grdBinRulesManager2.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdBinRulesManager2.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.grdBinRulesManager2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdBinRulesManager2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdBinRulesManager2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdBinRulesManager2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBinRulesManager2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdBinRulesManager2.Location = new System.Drawing.Point(0, 0);
            this.grdBinRulesManager2.Name = "grdBinRulesManager2";
            this.grdBinRulesManager2.Size = new System.Drawing.Size(558, 176);
            this.grdBinRulesManager2.TabIndex = 0;
            this.grdBinRulesManager2.Text = "ultraGrid1";
            this.grdBinRulesManager2.AfterRowResize += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdBinRulesManager_AfterRowResize);
            this.grdBinRulesManager2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdBinRulesManager_InitializeLayout);
            this.grdBinRulesManager2.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.grdBinRulesManager_AfterColRegionSize);
            this.grdBinRulesManager2.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdBinRulesManager_BeforeRowsDeleted);
            this.grdBinRulesManager2.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.grdBinRulesManager_AfterColPosChanged);
            this.grdBinRulesManager2.Enter += new System.EventHandler(this.grdBinRulesManager_Enter);
            this.grdBinRulesManager2.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.grdBinRulesManager_BeforeExitEditMode);
            this.grdBinRulesManager2.AfterRowActivate += new System.EventHandler(this.grdBinRulesManager_AfterRowActivate);
            this.grdBinRulesManager2.SizeChanged += new System.EventHandler(this.grdBinRulesManager_SizeChanged);
            this.grdBinRulesManager2.AfterRowRegionSize += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.grdBinRulesManager_AfterRowRegionSize);
            this.grdBinRulesManager2.BeforeRowResize += new Infragistics.Win.UltraWinGrid.BeforeRowResizeEventHandler(this.grdBinRulesManager_BeforeRowResize);
            this.grdBinRulesManager2.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.grdBinRulesManager_AfterRowRegionScroll);
            this.grdBinRulesManager2.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.grdBinRulesManager_AfterColRegionScroll);
            this.grdBinRulesManager2.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.grdBinRulesManager_BeforeCellActivate);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn27.DataType = typeof(System.Guid);
            ultraDataColumn28.DataType = typeof(bool);
            ultraDataColumn29.DefaultValue = "";
            ultraDataColumn30.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn30.DataType = typeof(int);
            ultraDataColumn31.DataType = typeof(uint);
            ultraDataColumn32.DataType = typeof(int);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32});
            // 
            // _panel2_Toolbars_Dock_Area_Left
            // 
            this._panel2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._panel2_Toolbars_Dock_Area_Left.Name = "_panel2_Toolbars_Dock_Area_Left";
            this._panel2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 176);
            this._panel2_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // ultraToolbarsManager2
            // 
            this.ultraToolbarsManager2.DesignerFlags = 1;
            this.ultraToolbarsManager2.DockWithinContainer = this.panel2;
            this.ultraToolbarsManager2.ShowFullMenusDelay = 500;
            ultraToolbar4.DockedColumn = 0;
            ultraToolbar4.DockedRow = 0;
            ultraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar4.Text = "UltraToolbar1";
            ultraToolbar4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool31});
            this.ultraToolbarsManager2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar4});
            buttonTool36.SharedProps.Caption = "Add Bin";
            buttonTool36.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool37.SharedProps.Caption = "Delete Bin";
            buttonTool37.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool36,
            buttonTool37});
            this.ultraToolbarsManager2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager2_ToolClick);
            // 
            // _panel2_Toolbars_Dock_Area_Right
            // 
            this._panel2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(558, 24);
            this._panel2_Toolbars_Dock_Area_Right.Name = "_panel2_Toolbars_Dock_Area_Right";
            this._panel2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 176);
            this._panel2_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _panel2_Toolbars_Dock_Area_Top
            // 
            this._panel2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel2_Toolbars_Dock_Area_Top.Name = "_panel2_Toolbars_Dock_Area_Top";
            this._panel2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(558, 24);
            this._panel2_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _panel2_Toolbars_Dock_Area_Bottom
            // 
            this._panel2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 200);
            this._panel2_Toolbars_Dock_Area_Bottom.Name = "_panel2_Toolbars_Dock_Area_Bottom";
            this._panel2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(558, 0);
            this._panel2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // tabPageCodes
            // 
            this.tabPageCodes.Controls.Add(this.panel3);
            this.tabPageCodes.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageCodes.Name = "tabPageCodes";
            this.tabPageCodes.Size = new System.Drawing.Size(558, 200);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel3_Fill_Panel);
            this.panel3.Controls.Add(this._panel3_Toolbars_Dock_Area_Left);
            this.panel3.Controls.Add(this._panel3_Toolbars_Dock_Area_Right);
            this.panel3.Controls.Add(this._panel3_Toolbars_Dock_Area_Top);
            this.panel3.Controls.Add(this._panel3_Toolbars_Dock_Area_Bottom);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(558, 200);
            this.panel3.TabIndex = 0;
            // 
            // panel3_Fill_Panel
            // 
            this.panel3_Fill_Panel.Controls.Add(this.grdCodes2);
            this.panel3_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel3_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.panel3_Fill_Panel.Name = "panel3_Fill_Panel";
            this.panel3_Fill_Panel.Size = new System.Drawing.Size(558, 176);
            this.panel3_Fill_Panel.TabIndex = 0;
            // 
            // grdCodes2
            // 
            this.grdCodes2.DataSource = this.adjustmentCodeBindingSource;
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.BorderColor = System.Drawing.Color.LightGray;
            appearance44.FontData.SizeInPoints = 8F;
            this.grdCodes2.DisplayLayout.Appearance = appearance44;
            this.grdCodes2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn28.Header.VisiblePosition = 0;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.Caption = "Code Name";
            ultraGridColumn29.Header.VisiblePosition = 1;
            ultraGridColumn30.Header.VisiblePosition = 2;
            ultraGridColumn31.Header.Caption = "Active";
            ultraGridColumn31.Header.VisiblePosition = 3;
            ultraGridColumn32.Header.VisiblePosition = 4;
            ultraGridColumn32.Hidden = true;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32});
            this.grdCodes2.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            appearance46.BackColor = System.Drawing.Color.SlateGray;
            appearance46.BackColor2 = System.Drawing.Color.Silver;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.Color.SlateGray;
            appearance46.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance46.FontData.BoldAsString = "False";
            appearance46.FontData.SizeInPoints = 9.25F;
            appearance46.ForeColor = System.Drawing.Color.White;
            appearance46.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grdCodes2.DisplayLayout.CaptionAppearance = appearance46;
            this.grdCodes2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.grdCodes2.DisplayLayout.GroupByBox.Appearance = appearance32;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdCodes2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.grdCodes2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance65.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance65.BackColor2 = System.Drawing.SystemColors.Control;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdCodes2.DisplayLayout.GroupByBox.PromptAppearance = appearance65;
            this.grdCodes2.DisplayLayout.MaxColScrollRegions = 1;
            this.grdCodes2.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdCodes2.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdCodes2.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdCodes2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance90.BackColor = System.Drawing.Color.Gainsboro;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance90.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance90.ForeColor = System.Drawing.Color.Black;
            this.grdCodes2.DisplayLayout.Override.HeaderAppearance = appearance90;
            appearance104.BackColor = System.Drawing.Color.AliceBlue;
            appearance104.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance104.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdCodes2.DisplayLayout.Override.RowAlternateAppearance = appearance104;
            appearance105.BackColor = System.Drawing.Color.Ivory;
            appearance105.FontData.SizeInPoints = 8F;
            appearance105.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance105.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance105.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdCodes2.DisplayLayout.Override.RowAppearance = appearance105;
            appearance109.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdCodes2.DisplayLayout.Override.RowSelectorAppearance = appearance109;
            appearance114.BackColor = System.Drawing.Color.LightSlateGray;
            appearance114.ForeColor = System.Drawing.Color.White;
            this.grdCodes2.DisplayLayout.Override.SelectedRowAppearance = appearance114;
            this.grdCodes2.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdCodes2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdCodes2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdCodes2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdCodes2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCodes2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdCodes2.Location = new System.Drawing.Point(0, 0);
            this.grdCodes2.Name = "grdCodes2";
            this.grdCodes2.Size = new System.Drawing.Size(558, 176);
            this.grdCodes2.TabIndex = 0;
            this.grdCodes2.Text = "ultraGrid2";
            this.grdCodes2.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdCodes_BeforeRowsDeleted);
            this.grdCodes2.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.grdCodes2_BeforeExitEditMode);
            // 
            // adjustmentCodeBindingSource
            // 
            this.adjustmentCodeBindingSource.DataMember = "AdjustmentCode";
            this.adjustmentCodeBindingSource.DataSource = typeof(ValnoLia.BinRuleManager.Contract.AdjustmentCodeSchema);
            // 
            // _panel3_Toolbars_Dock_Area_Left
            // 
            this._panel3_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel3_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panel3_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel3_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel3_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._panel3_Toolbars_Dock_Area_Left.Name = "_panel3_Toolbars_Dock_Area_Left";
            this._panel3_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 176);
            this._panel3_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // ultraToolbarsManager3
            // 
            this.ultraToolbarsManager3.DesignerFlags = 1;
            this.ultraToolbarsManager3.DockWithinContainer = this.panel3;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Text = "UltraToolbar1";
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool33,
            buttonTool34});
            this.ultraToolbarsManager3.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            buttonTool41.SharedProps.Caption = "Add Adjustment Code";
            buttonTool41.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool42.SharedProps.Caption = "Delete Adjustment Code";
            buttonTool42.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool41,
            buttonTool42});
            this.ultraToolbarsManager3.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager3_ToolClick);
            // 
            // _panel3_Toolbars_Dock_Area_Right
            // 
            this._panel3_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel3_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panel3_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel3_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel3_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(558, 24);
            this._panel3_Toolbars_Dock_Area_Right.Name = "_panel3_Toolbars_Dock_Area_Right";
            this._panel3_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 176);
            this._panel3_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // _panel3_Toolbars_Dock_Area_Top
            // 
            this._panel3_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel3_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panel3_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel3_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel3_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel3_Toolbars_Dock_Area_Top.Name = "_panel3_Toolbars_Dock_Area_Top";
            this._panel3_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(558, 24);
            this._panel3_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // _panel3_Toolbars_Dock_Area_Bottom
            // 
            this._panel3_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel3_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panel3_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel3_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel3_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 200);
            this._panel3_Toolbars_Dock_Area_Bottom.Name = "_panel3_Toolbars_Dock_Area_Bottom";
            this._panel3_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(558, 0);
            this._panel3_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager3;
            // 
            // tabPageReturn
            // 
            this.tabPageReturn.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageReturn.Name = "tabPageReturn";
            this.tabPageReturn.Size = new System.Drawing.Size(558, 200);
            // 
            // tabPageSale
            // 
            this.tabPageSale.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageSale.Name = "tabPageSale";
            this.tabPageSale.Size = new System.Drawing.Size(558, 200);
            // 
            // tabPageTradeIn
            // 
            this.tabPageTradeIn.Controls.Add(this.grdTradeIn);
            this.tabPageTradeIn.Controls.Add(this._tabPageTradeIn_Toolbars_Dock_Area_Left);
            this.tabPageTradeIn.Controls.Add(this._tabPageTradeIn_Toolbars_Dock_Area_Right);
            this.tabPageTradeIn.Controls.Add(this._tabPageTradeIn_Toolbars_Dock_Area_Top);
            this.tabPageTradeIn.Controls.Add(this._tabPageTradeIn_Toolbars_Dock_Area_Bottom);
            this.tabPageTradeIn.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageTradeIn.Name = "tabPageTradeIn";
            this.tabPageTradeIn.Size = new System.Drawing.Size(558, 200);
            // 
            // grdTradeIn
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BorderColor = System.Drawing.Color.LightGray;
            appearance9.FontData.SizeInPoints = 8F;
            this.grdTradeIn.DisplayLayout.Appearance = appearance9;
            this.grdTradeIn.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance29.BackColor = System.Drawing.Color.SlateGray;
            appearance29.BackColor2 = System.Drawing.Color.Silver;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.Color.SlateGray;
            appearance29.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance29.FontData.BoldAsString = "False";
            appearance29.FontData.SizeInPoints = 9.25F;
            appearance29.ForeColor = System.Drawing.Color.White;
            appearance29.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grdTradeIn.DisplayLayout.CaptionAppearance = appearance29;
            this.grdTradeIn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.grdTradeIn.DisplayLayout.GroupByBox.Appearance = appearance33;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdTradeIn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.grdTradeIn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdTradeIn.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            this.grdTradeIn.DisplayLayout.MaxColScrollRegions = 1;
            this.grdTradeIn.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdTradeIn.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdTradeIn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdTradeIn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance36.BackColor = System.Drawing.Color.Gainsboro;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance36.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance36.ForeColor = System.Drawing.Color.Black;
            this.grdTradeIn.DisplayLayout.Override.HeaderAppearance = appearance36;
            appearance37.BackColor = System.Drawing.Color.AliceBlue;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance37.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdTradeIn.DisplayLayout.Override.RowAlternateAppearance = appearance37;
            appearance38.BackColor = System.Drawing.Color.Ivory;
            appearance38.FontData.SizeInPoints = 8F;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance38.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance38.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdTradeIn.DisplayLayout.Override.RowAppearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdTradeIn.DisplayLayout.Override.RowSelectorAppearance = appearance39;
            appearance40.BackColor = System.Drawing.Color.LightSlateGray;
            appearance40.ForeColor = System.Drawing.Color.White;
            this.grdTradeIn.DisplayLayout.Override.SelectedRowAppearance = appearance40;
            this.grdTradeIn.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdTradeIn.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.grdTradeIn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdTradeIn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdTradeIn.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdTradeIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTradeIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdTradeIn.Location = new System.Drawing.Point(0, 24);
            this.grdTradeIn.Name = "grdTradeIn";
            this.grdTradeIn.Size = new System.Drawing.Size(558, 176);
            this.grdTradeIn.TabIndex = 1;
            this.grdTradeIn.Text = "ultraGrid1";
            this.grdTradeIn.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdTradeIn_BeforeCellUpdate);
            this.grdTradeIn.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdTradeIn_AfterCellListCloseUp);
            this.grdTradeIn.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdTradeIn_AfterCellUpdate);
            // 
            // _tabPageTradeIn_Toolbars_Dock_Area_Left
            // 
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.Name = "_tabPageTradeIn_Toolbars_Dock_Area_Left";
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 176);
            this._tabPageTradeIn_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager4;
            // 
            // ultraToolbarsManager4
            // 
            this.ultraToolbarsManager4.DesignerFlags = 1;
            this.ultraToolbarsManager4.DockWithinContainer = this.tabPageTradeIn;
            this.ultraToolbarsManager4.ShowFullMenusDelay = 500;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Text = "UltraToolbar1";
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool35,
            buttonTool38});
            this.ultraToolbarsManager4.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            buttonTool43.SharedProps.Caption = "Add New Reason Code";
            buttonTool43.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool44.SharedProps.Caption = "Delete Reason Code";
            buttonTool44.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool43,
            buttonTool44});
            this.ultraToolbarsManager4.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager4_ToolClick);
            // 
            // _tabPageTradeIn_Toolbars_Dock_Area_Right
            // 
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(558, 24);
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.Name = "_tabPageTradeIn_Toolbars_Dock_Area_Right";
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 176);
            this._tabPageTradeIn_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager4;
            // 
            // _tabPageTradeIn_Toolbars_Dock_Area_Top
            // 
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.Name = "_tabPageTradeIn_Toolbars_Dock_Area_Top";
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(558, 24);
            this._tabPageTradeIn_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager4;
            // 
            // _tabPageTradeIn_Toolbars_Dock_Area_Bottom
            // 
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 200);
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.Name = "_tabPageTradeIn_Toolbars_Dock_Area_Bottom";
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(558, 0);
            this._tabPageTradeIn_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager4;
            // 
            // tabPageFru
            // 
            this.tabPageFru.Controls.Add(this.grdFryReturn);
            this.tabPageFru.Controls.Add(this._tabPageFru_Toolbars_Dock_Area_Left);
            this.tabPageFru.Controls.Add(this._tabPageFru_Toolbars_Dock_Area_Right);
            this.tabPageFru.Controls.Add(this._tabPageFru_Toolbars_Dock_Area_Top);
            this.tabPageFru.Controls.Add(this._tabPageFru_Toolbars_Dock_Area_Bottom);
            this.tabPageFru.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageFru.Name = "tabPageFru";
            this.tabPageFru.Size = new System.Drawing.Size(558, 200);
            // 
            // grdFryReturn
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            appearance51.BorderColor = System.Drawing.Color.LightGray;
            appearance51.FontData.SizeInPoints = 8F;
            this.grdFryReturn.DisplayLayout.Appearance = appearance51;
            this.grdFryReturn.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance52.BackColor = System.Drawing.Color.SlateGray;
            appearance52.BackColor2 = System.Drawing.Color.Silver;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance52.BorderColor = System.Drawing.Color.SlateGray;
            appearance52.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance52.FontData.BoldAsString = "False";
            appearance52.FontData.SizeInPoints = 9.25F;
            appearance52.ForeColor = System.Drawing.Color.White;
            appearance52.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grdFryReturn.DisplayLayout.CaptionAppearance = appearance52;
            this.grdFryReturn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.grdFryReturn.DisplayLayout.GroupByBox.Appearance = appearance53;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFryReturn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance54;
            this.grdFryReturn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance55.BackColor2 = System.Drawing.SystemColors.Control;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFryReturn.DisplayLayout.GroupByBox.PromptAppearance = appearance55;
            this.grdFryReturn.DisplayLayout.MaxColScrollRegions = 1;
            this.grdFryReturn.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdFryReturn.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdFryReturn.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdFryReturn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance56.BackColor = System.Drawing.Color.Gainsboro;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance56.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance56.ForeColor = System.Drawing.Color.Black;
            this.grdFryReturn.DisplayLayout.Override.HeaderAppearance = appearance56;
            appearance57.BackColor = System.Drawing.Color.AliceBlue;
            appearance57.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance57.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdFryReturn.DisplayLayout.Override.RowAlternateAppearance = appearance57;
            appearance58.BackColor = System.Drawing.Color.Ivory;
            appearance58.FontData.SizeInPoints = 8F;
            appearance58.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance58.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance58.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdFryReturn.DisplayLayout.Override.RowAppearance = appearance58;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdFryReturn.DisplayLayout.Override.RowSelectorAppearance = appearance59;
            appearance60.BackColor = System.Drawing.Color.LightSlateGray;
            appearance60.ForeColor = System.Drawing.Color.White;
            this.grdFryReturn.DisplayLayout.Override.SelectedRowAppearance = appearance60;
            this.grdFryReturn.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdFryReturn.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.grdFryReturn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdFryReturn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdFryReturn.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdFryReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFryReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdFryReturn.Location = new System.Drawing.Point(0, 24);
            this.grdFryReturn.Name = "grdFryReturn";
            this.grdFryReturn.Size = new System.Drawing.Size(558, 176);
            this.grdFryReturn.TabIndex = 2;
            this.grdFryReturn.Text = "ultraGrid1";
            this.grdFryReturn.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdFryReturn_AfterCellListCloseUp);
            this.grdFryReturn.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdFryReturn_AfterCellUpdate);
            // 
            // _tabPageFru_Toolbars_Dock_Area_Left
            // 
            this._tabPageFru_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFru_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFru_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._tabPageFru_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFru_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._tabPageFru_Toolbars_Dock_Area_Left.Name = "_tabPageFru_Toolbars_Dock_Area_Left";
            this._tabPageFru_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 176);
            this._tabPageFru_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager5;
            // 
            // ultraToolbarsManager5
            // 
            this.ultraToolbarsManager5.DesignerFlags = 1;
            this.ultraToolbarsManager5.DockWithinContainer = this.tabPageFru;
            this.ultraToolbarsManager5.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            buttonTool32});
            this.ultraToolbarsManager5.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool39.SharedProps.Caption = "Add New Reason Code";
            buttonTool39.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool40.SharedProps.Caption = "Delete Reason Code";
            buttonTool40.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool39,
            buttonTool40});
            this.ultraToolbarsManager5.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager5_ToolClick);
            // 
            // _tabPageFru_Toolbars_Dock_Area_Right
            // 
            this._tabPageFru_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFru_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFru_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._tabPageFru_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFru_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(558, 24);
            this._tabPageFru_Toolbars_Dock_Area_Right.Name = "_tabPageFru_Toolbars_Dock_Area_Right";
            this._tabPageFru_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 176);
            this._tabPageFru_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager5;
            // 
            // _tabPageFru_Toolbars_Dock_Area_Top
            // 
            this._tabPageFru_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFru_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFru_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._tabPageFru_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFru_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._tabPageFru_Toolbars_Dock_Area_Top.Name = "_tabPageFru_Toolbars_Dock_Area_Top";
            this._tabPageFru_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(558, 24);
            this._tabPageFru_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager5;
            // 
            // _tabPageFru_Toolbars_Dock_Area_Bottom
            // 
            this._tabPageFru_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFru_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFru_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._tabPageFru_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFru_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 200);
            this._tabPageFru_Toolbars_Dock_Area_Bottom.Name = "_tabPageFru_Toolbars_Dock_Area_Bottom";
            this._tabPageFru_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(558, 0);
            this._tabPageFru_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager5;
            // 
            // tabPageFruSale
            // 
            this.tabPageFruSale.Controls.Add(this.grdFruSale);
            this.tabPageFruSale.Controls.Add(this._tabPageFruSale_Toolbars_Dock_Area_Left);
            this.tabPageFruSale.Controls.Add(this._tabPageFruSale_Toolbars_Dock_Area_Right);
            this.tabPageFruSale.Controls.Add(this._tabPageFruSale_Toolbars_Dock_Area_Top);
            this.tabPageFruSale.Controls.Add(this._tabPageFruSale_Toolbars_Dock_Area_Bottom);
            this.tabPageFruSale.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageFruSale.Name = "tabPageFruSale";
            this.tabPageFruSale.Size = new System.Drawing.Size(558, 200);
            // 
            // grdFruSale
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.BorderColor = System.Drawing.Color.LightGray;
            appearance61.FontData.SizeInPoints = 8F;
            this.grdFruSale.DisplayLayout.Appearance = appearance61;
            this.grdFruSale.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance62.BackColor = System.Drawing.Color.SlateGray;
            appearance62.BackColor2 = System.Drawing.Color.Silver;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.Color.SlateGray;
            appearance62.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance62.FontData.BoldAsString = "False";
            appearance62.FontData.SizeInPoints = 9.25F;
            appearance62.ForeColor = System.Drawing.Color.White;
            appearance62.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grdFruSale.DisplayLayout.CaptionAppearance = appearance62;
            this.grdFruSale.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance63.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.grdFruSale.DisplayLayout.GroupByBox.Appearance = appearance63;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFruSale.DisplayLayout.GroupByBox.BandLabelAppearance = appearance64;
            this.grdFruSale.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance66.BackColor2 = System.Drawing.SystemColors.Control;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFruSale.DisplayLayout.GroupByBox.PromptAppearance = appearance66;
            this.grdFruSale.DisplayLayout.MaxColScrollRegions = 1;
            this.grdFruSale.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdFruSale.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdFruSale.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdFruSale.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance67.BackColor = System.Drawing.Color.Gainsboro;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance67.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance67.ForeColor = System.Drawing.Color.Black;
            this.grdFruSale.DisplayLayout.Override.HeaderAppearance = appearance67;
            appearance68.BackColor = System.Drawing.Color.AliceBlue;
            appearance68.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance68.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdFruSale.DisplayLayout.Override.RowAlternateAppearance = appearance68;
            appearance69.BackColor = System.Drawing.Color.Ivory;
            appearance69.FontData.SizeInPoints = 8F;
            appearance69.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance69.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance69.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdFruSale.DisplayLayout.Override.RowAppearance = appearance69;
            appearance70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdFruSale.DisplayLayout.Override.RowSelectorAppearance = appearance70;
            appearance71.BackColor = System.Drawing.Color.LightSlateGray;
            appearance71.ForeColor = System.Drawing.Color.White;
            this.grdFruSale.DisplayLayout.Override.SelectedRowAppearance = appearance71;
            this.grdFruSale.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdFruSale.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.grdFruSale.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdFruSale.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdFruSale.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdFruSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFruSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdFruSale.Location = new System.Drawing.Point(0, 24);
            this.grdFruSale.Name = "grdFruSale";
            this.grdFruSale.Size = new System.Drawing.Size(558, 176);
            this.grdFruSale.TabIndex = 3;
            this.grdFruSale.Text = "ultraGrid1";
            this.grdFruSale.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdFruSale_AfterCellListCloseUp);
            this.grdFruSale.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdFruSale_AfterCellUpdate);
            // 
            // _tabPageFruSale_Toolbars_Dock_Area_Left
            // 
            this._tabPageFruSale_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFruSale_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFruSale_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._tabPageFruSale_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFruSale_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._tabPageFruSale_Toolbars_Dock_Area_Left.Name = "_tabPageFruSale_Toolbars_Dock_Area_Left";
            this._tabPageFruSale_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 176);
            this._tabPageFruSale_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager6;
            // 
            // ultraToolbarsManager6
            // 
            this.ultraToolbarsManager6.DesignerFlags = 1;
            this.ultraToolbarsManager6.DockWithinContainer = this.tabPageFruSale;
            this.ultraToolbarsManager6.ShowFullMenusDelay = 500;
            ultraToolbar6.DockedColumn = 0;
            ultraToolbar6.DockedRow = 0;
            ultraToolbar6.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar6.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar6.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar6.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar6.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar6.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar6.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar6.Text = "UltraToolbar1";
            ultraToolbar6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool19});
            this.ultraToolbarsManager6.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar6});
            buttonTool20.SharedProps.Caption = "Add Bin";
            buttonTool20.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool21.SharedProps.Caption = "Delete Bin";
            buttonTool21.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool20,
            buttonTool21});
            this.ultraToolbarsManager6.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager6_ToolClick);
            // 
            // _tabPageFruSale_Toolbars_Dock_Area_Right
            // 
            this._tabPageFruSale_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFruSale_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFruSale_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._tabPageFruSale_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFruSale_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(558, 24);
            this._tabPageFruSale_Toolbars_Dock_Area_Right.Name = "_tabPageFruSale_Toolbars_Dock_Area_Right";
            this._tabPageFruSale_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 176);
            this._tabPageFruSale_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager6;
            // 
            // _tabPageFruSale_Toolbars_Dock_Area_Top
            // 
            this._tabPageFruSale_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFruSale_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFruSale_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._tabPageFruSale_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFruSale_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._tabPageFruSale_Toolbars_Dock_Area_Top.Name = "_tabPageFruSale_Toolbars_Dock_Area_Top";
            this._tabPageFruSale_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(558, 24);
            this._tabPageFruSale_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager6;
            // 
            // _tabPageFruSale_Toolbars_Dock_Area_Bottom
            // 
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 200);
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.Name = "_tabPageFruSale_Toolbars_Dock_Area_Bottom";
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(558, 0);
            this._tabPageFruSale_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager6;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.panel1;
            ultraToolbar5.DockedColumn = 0;
            ultraToolbar5.DockedRow = 0;
            ultraToolbar5.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar5.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar5.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar5.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar5.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar5.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar5.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar5.Text = "UltraToolbar1";
            ultraToolbar5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar5});
            buttonTool7.SharedProps.Caption = "AddRecord";
            buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool8.SharedProps.Caption = "DeleteRecord";
            buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel1_Fill_Panel);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Left);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Right);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Bottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(555, 221);
            this.panel1.TabIndex = 3;
            // 
            // panel1_Fill_Panel
            // 
            this.panel1_Fill_Panel.Controls.Add(this.grdBinRulesManager);
            this.panel1_Fill_Panel.Controls.Add(this.grdCodes);
            this.panel1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.panel1_Fill_Panel.Name = "panel1_Fill_Panel";
            this.panel1_Fill_Panel.Size = new System.Drawing.Size(555, 197);
            this.panel1_Fill_Panel.TabIndex = 0;
            // 
            // grdBinRulesManager
            // 
            this.grdBinRulesManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBinRulesManager.DataSource = this.ultraDataSource1;
            appearance72.BackColor = System.Drawing.Color.White;
            appearance72.BorderColor = System.Drawing.Color.LightGray;
            appearance72.FontData.SizeInPoints = 8F;
            this.grdBinRulesManager.DisplayLayout.Appearance = appearance72;
            this.grdBinRulesManager.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn33.Header.VisiblePosition = 0;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 198;
            ultraGridColumn34.Header.Caption = "Active";
            ultraGridColumn34.Header.VisiblePosition = 1;
            ultraGridColumn34.Width = 97;
            ultraGridColumn35.DefaultCellValue = "";
            ultraGridColumn35.Header.Caption = "Reason Code Name";
            ultraGridColumn35.Header.VisiblePosition = 2;
            ultraGridColumn35.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn35.Width = 189;
            ultraGridColumn36.Header.VisiblePosition = 3;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 83;
            ultraGridColumn37.AutoEdit = false;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn37.Header.Caption = "Bin";
            ultraGridColumn37.Header.VisiblePosition = 4;
            ultraGridColumn37.Width = 101;
            ultraGridColumn38.AutoEdit = false;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn38.Header.Caption = "Grade Code";
            ultraGridColumn38.Header.VisiblePosition = 5;
            ultraGridColumn38.Width = 144;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            this.grdBinRulesManager.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            appearance73.BackColor = System.Drawing.Color.SlateGray;
            appearance73.BackColor2 = System.Drawing.Color.Silver;
            appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance73.BorderColor = System.Drawing.Color.SlateGray;
            appearance73.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance73.FontData.BoldAsString = "False";
            appearance73.FontData.SizeInPoints = 9.25F;
            appearance73.ForeColor = System.Drawing.Color.White;
            appearance73.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grdBinRulesManager.DisplayLayout.CaptionAppearance = appearance73;
            this.grdBinRulesManager.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            this.grdBinRulesManager.DisplayLayout.GroupByBox.Appearance = appearance74;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdBinRulesManager.DisplayLayout.GroupByBox.BandLabelAppearance = appearance75;
            this.grdBinRulesManager.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance76.BackColor2 = System.Drawing.SystemColors.Control;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdBinRulesManager.DisplayLayout.GroupByBox.PromptAppearance = appearance76;
            this.grdBinRulesManager.DisplayLayout.MaxColScrollRegions = 1;
            this.grdBinRulesManager.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdBinRulesManager.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdBinRulesManager.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdBinRulesManager.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance77.BackColor = System.Drawing.Color.Gainsboro;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance77.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance77.ForeColor = System.Drawing.Color.Black;
            this.grdBinRulesManager.DisplayLayout.Override.HeaderAppearance = appearance77;
            appearance78.BackColor = System.Drawing.Color.AliceBlue;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance78.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdBinRulesManager.DisplayLayout.Override.RowAlternateAppearance = appearance78;
            appearance79.BackColor = System.Drawing.Color.Ivory;
            appearance79.FontData.SizeInPoints = 8F;
            appearance79.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance79.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance79.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdBinRulesManager.DisplayLayout.Override.RowAppearance = appearance79;
            appearance80.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdBinRulesManager.DisplayLayout.Override.RowSelectorAppearance = appearance80;
            appearance81.BackColor = System.Drawing.Color.LightSlateGray;
            appearance81.ForeColor = System.Drawing.Color.White;
            this.grdBinRulesManager.DisplayLayout.Override.SelectedRowAppearance = appearance81;
            this.grdBinRulesManager.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdBinRulesManager.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.grdBinRulesManager.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdBinRulesManager.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdBinRulesManager.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdBinRulesManager.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdBinRulesManager.Location = new System.Drawing.Point(3, 0);
            this.grdBinRulesManager.Name = "grdBinRulesManager";
            this.grdBinRulesManager.Size = new System.Drawing.Size(552, 199);
            this.grdBinRulesManager.TabIndex = 0;
            this.grdBinRulesManager.AfterRowResize += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdBinRulesManager_AfterRowResize);
            this.grdBinRulesManager.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdBinRulesManager_InitializeLayout);
            this.grdBinRulesManager.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.grdBinRulesManager_AfterColRegionSize);
            this.grdBinRulesManager.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdBinRulesManager_BeforeRowsDeleted);
            this.grdBinRulesManager.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.grdBinRulesManager_AfterColPosChanged);
            this.grdBinRulesManager.Enter += new System.EventHandler(this.grdBinRulesManager_Enter);
            this.grdBinRulesManager.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.grdBinRulesManager_BeforeExitEditMode);
            this.grdBinRulesManager.AfterRowActivate += new System.EventHandler(this.grdBinRulesManager_AfterRowActivate);
            this.grdBinRulesManager.SizeChanged += new System.EventHandler(this.grdBinRulesManager_SizeChanged);
            this.grdBinRulesManager.AfterRowRegionSize += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.grdBinRulesManager_AfterRowRegionSize);
            this.grdBinRulesManager.BeforeRowResize += new Infragistics.Win.UltraWinGrid.BeforeRowResizeEventHandler(this.grdBinRulesManager_BeforeRowResize);
            this.grdBinRulesManager.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.grdBinRulesManager_AfterRowRegionScroll);
            this.grdBinRulesManager.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.grdBinRulesManager_AfterColRegionScroll);
            this.grdBinRulesManager.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.grdBinRulesManager_BeforeCellActivate);
            // 
            // grdCodes
            // 
            this.grdCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCodes.DataSource = this.adjustmentCodeBindingSource;
            appearance82.BackColor = System.Drawing.Color.White;
            appearance82.BorderColor = System.Drawing.Color.LightGray;
            appearance82.FontData.SizeInPoints = 8F;
            this.grdCodes.DisplayLayout.Appearance = appearance82;
            this.grdCodes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.Width = 216;
            ultraGridColumn40.Header.Caption = "Code Name";
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn40.Width = 209;
            ultraGridColumn41.Header.VisiblePosition = 2;
            ultraGridColumn41.Width = 207;
            ultraGridColumn42.Header.Caption = "Active";
            ultraGridColumn42.Header.VisiblePosition = 3;
            ultraGridColumn42.Width = 115;
            ultraGridColumn43.Header.VisiblePosition = 4;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.Width = 90;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43});
            this.grdCodes.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            appearance83.BackColor = System.Drawing.Color.SlateGray;
            appearance83.BackColor2 = System.Drawing.Color.Silver;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance83.BorderColor = System.Drawing.Color.SlateGray;
            appearance83.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance83.FontData.BoldAsString = "False";
            appearance83.FontData.SizeInPoints = 9.25F;
            appearance83.ForeColor = System.Drawing.Color.White;
            appearance83.TextHAlign = Infragistics.Win.HAlign.Left;
            this.grdCodes.DisplayLayout.CaptionAppearance = appearance83;
            this.grdCodes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance84.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.grdCodes.DisplayLayout.GroupByBox.Appearance = appearance84;
            appearance85.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdCodes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance85;
            this.grdCodes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance86.BackColor2 = System.Drawing.SystemColors.Control;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdCodes.DisplayLayout.GroupByBox.PromptAppearance = appearance86;
            this.grdCodes.DisplayLayout.MaxColScrollRegions = 1;
            this.grdCodes.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdCodes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdCodes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance87.BackColor = System.Drawing.Color.Gainsboro;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance87.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance87.ForeColor = System.Drawing.Color.Black;
            this.grdCodes.DisplayLayout.Override.HeaderAppearance = appearance87;
            appearance88.BackColor = System.Drawing.Color.AliceBlue;
            appearance88.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance88.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdCodes.DisplayLayout.Override.RowAlternateAppearance = appearance88;
            appearance89.BackColor = System.Drawing.Color.Ivory;
            appearance89.FontData.SizeInPoints = 8F;
            appearance89.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance89.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance89.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grdCodes.DisplayLayout.Override.RowAppearance = appearance89;
            appearance91.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdCodes.DisplayLayout.Override.RowSelectorAppearance = appearance91;
            appearance92.BackColor = System.Drawing.Color.LightSlateGray;
            appearance92.ForeColor = System.Drawing.Color.White;
            this.grdCodes.DisplayLayout.Override.SelectedRowAppearance = appearance92;
            this.grdCodes.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.grdCodes.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.grdCodes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdCodes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdCodes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grdCodes.Location = new System.Drawing.Point(3, 0);
            this.grdCodes.Name = "grdCodes";
            this.grdCodes.Size = new System.Drawing.Size(552, 199);
            this.grdCodes.TabIndex = 1;
            this.grdCodes.Visible = false;
            this.grdCodes.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdCodes_BeforeRowsDeleted);
            this.grdCodes.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.grdCodes2_BeforeExitEditMode);
            // 
            // _panel1_Toolbars_Dock_Area_Left
            // 
            this._panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._panel1_Toolbars_Dock_Area_Left.Name = "_panel1_Toolbars_Dock_Area_Left";
            this._panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 197);
            this._panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _panel1_Toolbars_Dock_Area_Right
            // 
            this._panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(555, 24);
            this._panel1_Toolbars_Dock_Area_Right.Name = "_panel1_Toolbars_Dock_Area_Right";
            this._panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 197);
            this._panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _panel1_Toolbars_Dock_Area_Top
            // 
            this._panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel1_Toolbars_Dock_Area_Top.Name = "_panel1_Toolbars_Dock_Area_Top";
            this._panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(555, 24);
            this._panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _panel1_Toolbars_Dock_Area_Bottom
            // 
            this._panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 221);
            this._panel1_Toolbars_Dock_Area_Bottom.Name = "_panel1_Toolbars_Dock_Area_Bottom";
            this._panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(555, 0);
            this._panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(685, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(461, 234);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 24);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // WirelessBaseForm_Fill_Panel
            // 
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.panel4);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.button_SaveClose);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnCancel);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnSave);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.btnAccept);
            this.WirelessBaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WirelessBaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WirelessBaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.WirelessBaseForm_Fill_Panel.Name = "WirelessBaseForm_Fill_Panel";
            this.WirelessBaseForm_Fill_Panel.Size = new System.Drawing.Size(783, 261);
            this.WirelessBaseForm_Fill_Panel.TabIndex = 0;
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnAccept, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnSave, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.btnCancel, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.button_SaveClose, 0);
            this.WirelessBaseForm_Fill_Panel.Controls.SetChildIndex(this.panel4, 0);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.tabControl);
            this.panel4.Controls.Add(this.ultraGroupBox1);
            this.panel4.Controls.Add(this.splitter1);
            this.panel4.Controls.Add(this.ultraTree1);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(778, 226);
            this.panel4.TabIndex = 13;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.tabPageRules);
            this.tabControl.Controls.Add(this.tabPageCodes);
            this.tabControl.Controls.Add(this.tabPageReturn);
            this.tabControl.Controls.Add(this.tabPageSale);
            this.tabControl.Controls.Add(this.tabPageTradeIn);
            this.tabControl.Controls.Add(this.tabPageFru);
            this.tabControl.Controls.Add(this.tabPageFruSale);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(216, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(562, 226);
            this.tabControl.TabIndex = 16;
            ultraTab4.Key = "Rules";
            ultraTab4.TabPage = this.tabPageRules;
            ultraTab4.Text = "Rules";
            ultraTab5.Key = "Adjustment Codes";
            ultraTab5.TabPage = this.tabPageCodes;
            ultraTab5.Text = "Adjustment Codes";
            ultraTab6.Key = "tabReturn";
            ultraTab6.TabPage = this.tabPageReturn;
            ultraTab6.Text = "Return";
            ultraTab7.Key = "tabSale";
            ultraTab7.TabPage = this.tabPageSale;
            ultraTab7.Text = "Sale";
            ultraTab8.Key = "tabTradeIn";
            ultraTab8.TabPage = this.tabPageTradeIn;
            ultraTab8.Text = "Trade In";
            ultraTab9.Key = "tabFruReturn";
            ultraTab9.TabPage = this.tabPageFru;
            ultraTab9.Text = "FRU";
            ultraTab10.Key = "tabFruSale";
            ultraTab10.TabPage = this.tabPageFruSale;
            ultraTab10.Text = "FRU";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10});
            this.tabControl.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.tabControl_ActiveTabChanging);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(558, 200);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedRaised;
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(216, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(562, 226);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 15;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(213, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 226);
            this.splitter1.TabIndex = 14;
            this.splitter1.TabStop = false;
            // 
            // ultraTree1
            // 
            this.ultraTree1.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraTree1.HideSelection = false;
            this.ultraTree1.Location = new System.Drawing.Point(0, 0);
            this.ultraTree1.Name = "ultraTree1";
            ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.ReadOnly;
            ultraTreeNode1.Key = "0";
            @override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.ExtendedAutoDrag;
            ultraTreeNode1.Override = @override1;
            ultraTreeNode1.Text = "Document types";
            this.ultraTree1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            this.ultraTree1.Size = new System.Drawing.Size(213, 226);
            this.ultraTree1.TabIndex = 13;
            this.ultraTree1.BeforeActivate += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTree1_BeforeActivate);
            // 
            // button_SaveClose
            // 
            this.button_SaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveClose.BackColor = System.Drawing.SystemColors.Control;
            this.button_SaveClose.Image = ((System.Drawing.Image)(resources.GetObject("button_SaveClose.Image")));
            this.button_SaveClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SaveClose.Location = new System.Drawing.Point(563, 235);
            this.button_SaveClose.Name = "button_SaveClose";
            this.button_SaveClose.Size = new System.Drawing.Size(116, 24);
            this.button_SaveClose.TabIndex = 11;
            this.button_SaveClose.Text = "    Save && Close";
            this.button_SaveClose.UseVisualStyleBackColor = false;
            this.button_SaveClose.Click += new System.EventHandler(this.button_SaveClose_Click);
            // 
            // BinRuleManagerForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 261);
            this.Controls.Add(this.WirelessBaseForm_Fill_Panel);
            this.MinimumSize = new System.Drawing.Size(791, 288);
            this.Name = "BinRuleManagerForm";
            this.Text = "Bin Rule Manager";
            this.Deactivate += new System.EventHandler(this.BinRuleManagerForm_Deactivate);
            this.Shown += new System.EventHandler(this.BinRuleManagerForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinRuleManagerForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.tabPageRules.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBinRulesManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).EndInit();
            this.tabPageCodes.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCodes2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustmentCodeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager3)).EndInit();
            this.tabPageTradeIn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTradeIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager4)).EndInit();
            this.tabPageFru.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFryReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager5)).EndInit();
            this.tabPageFruSale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFruSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBinRulesManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCodes)).EndInit();
            this.WirelessBaseForm_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

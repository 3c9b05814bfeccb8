namespace MelreVex.Wireless.Client.Sales
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using MelreVex.Wireless.Business.Sales;
    using MelreVex.Wireless.Business;
    using System.Collections.Generic;
    using System.IO;
    using MelreVex.Wireless.Client.Common.Forms;

    partial class CashRegisterForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar actionToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("actionToolBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool miOpenRegister1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miOpenRegister");
            Infragistics.Win.UltraWinToolbars.ButtonTool miCloseRegister1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miCloseRegister");
            Infragistics.Win.UltraWinToolbars.ButtonTool miNewSale1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miNewSale");
            Infragistics.Win.UltraWinToolbars.ButtonTool miNewReturn1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miNewReturn");
            Infragistics.Win.UltraWinToolbars.ButtonTool miDropCash1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miDropCash");
            Infragistics.Win.UltraWinToolbars.ButtonTool miPickupCash1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miPickupCash");
            Infragistics.Win.UltraWinToolbars.ButtonTool miPayment1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miPayment");
            Infragistics.Win.UltraWinToolbars.ButtonTool miRefund1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miRefund");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miOpenRegister");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miCloseRegister");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miNewSale");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miNewReturn");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miDropCash");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miPickupCash");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miPayment");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("miRefund");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MelreVex.Wireless.Business.Sales.SaleItem", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WithSuggestItems");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkSimFreeReceive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsTaxInclude");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCompleted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AllowRemoveFromBundle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsTaxUsed");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MasterProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TradeInGradeCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsValid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BundleID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SI_BundleID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtendedPrice");
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TransactionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MasterProductSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valueTaxOption");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SuggestItemMasterProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitPrice");
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Discount");
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LookUp");
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductCost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BundleIDInternal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FruBundle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TaxValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tax");
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkedSIM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkedSIMSerial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaleItemID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RealID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valueMethodOfTaxCalculation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkSimFreeSell");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaleItemImage", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Discounts");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DepartmentId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCarrierCompensated");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FinancedAmount");
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2116 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance3116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6116 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList7 = new Infragistics.Win.ValueList(6007238);
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(352885122);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashRegisterForm));
            this.cashRegisterProcessComponent = new CashRegisterProcessComponent(this.components);
            this.toolBarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CashRegisterForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxCustomer = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gbxButtons = new System.Windows.Forms.Panel();
            this.btnTaxIncluded = new System.Windows.Forms.Button();
            this.btnAlreren = new System.Windows.Forms.Button();
            this.btnAddActivation = new System.Windows.Forms.Button();
            this.btnDeleteSaleItem = new System.Windows.Forms.Button();
            this.btnTender = new System.Windows.Forms.Button();
            this.panel_Totals = new MelreVex.Wireless.Client.Sales.TotalControlProxy();
            this.grTotal = new System.Windows.Forms.GroupBox();
            this.lb_TotalAmount = new System.Windows.Forms.Label();
            this.grTax = new System.Windows.Forms.GroupBox();
            this.lb_TaxAmount = new System.Windows.Forms.Label();
            this.grSaving = new System.Windows.Forms.GroupBox();
            this.lb_DiscontAmount = new System.Windows.Forms.Label();
            this.grSubTotal = new System.Windows.Forms.GroupBox();
            this.lb_CostAmount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnEddEPin = new System.Windows.Forms.Button();
            this.groupBox_SaleItems = new System.Windows.Forms.GroupBox();
            this.dgSaleItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.miOpenCloseRegister = new System.Windows.Forms.MenuItem();
            this.miNewSale = new System.Windows.Forms.MenuItem();
            this.miNewReturn = new System.Windows.Forms.MenuItem();
            this.miDropCash = new System.Windows.Forms.MenuItem();
            this.miPickUpCash = new System.Windows.Forms.MenuItem();
            this.miAddActivation = new System.Windows.Forms.MenuItem();
            this.miDeleteProduct = new System.Windows.Forms.MenuItem();
            this.miIncludeTax = new System.Windows.Forms.MenuItem();
            this.miStartEdit = new System.Windows.Forms.MenuItem();
            this.miTender = new System.Windows.Forms.MenuItem();
            this.miShowHideCustomer = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBlue = new System.Windows.Forms.Panel();
            this.customerPanel = new MelreVex.Wireless.Client.Sales.CashRegisterInfoControl();
            ((System.ComponentModel.ISupportInitialize)(this.toolBarManager)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbxCustomer.SuspendLayout();
            this.gbxButtons.SuspendLayout();
            this.panel_Totals.SuspendLayout();
            this.grTotal.SuspendLayout();
            this.grTax.SuspendLayout();
            this.grSaving.SuspendLayout();
            this.grSubTotal.SuspendLayout();
            this.groupBox_SaleItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSaleItems)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBarManager
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            this.toolBarManager.Appearance = appearance1;
            this.toolBarManager.DesignerFlags = 1;
            this.toolBarManager.DockWithinContainer = this;
            this.toolBarManager.ShowFullMenusDelay = 500;
            actionToolBar.DockedColumn = 0;
            actionToolBar.DockedRow = 0;
            actionToolBar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            actionToolBar.Settings.PaddingBottom = 0;
            actionToolBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            actionToolBar.Text = "actionToolBar";
            actionToolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            miOpenRegister1,
            miCloseRegister1,
            miNewSale1,
            miNewReturn1,
            miDropCash1,
            miPickupCash1,
            miPayment1,
            miRefund1});
            this.toolBarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            actionToolBar});
            this.toolBarManager.ToolbarSettings.PaddingBottom = 0;
            appearance13.Image = ((object)(resources.GetObject("appearance27.Image")));
            buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool1.SharedProps.Caption = "Open Register (F5)";
            buttonTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool1.SharedProps.ToolTipText = "Open Register (F5)";
            appearance16.Image = ((object)(resources.GetObject("appearance28.Image")));
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Left;
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance16;
            buttonTool7.SharedProps.Caption = "Close Register (F5)";
            buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool7.SharedProps.ToolTipText = "Close Register (F5)";
            appearance24.Image = ((object)(resources.GetObject("appearance29.Image")));
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance24;
            buttonTool8.SharedProps.Caption = "New Sale (F10)";
            buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool8.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F10;
            buttonTool8.SharedProps.ToolTipText = "New Sale (F10)";
            appearance46.Image = ((object)(resources.GetObject("appearance30.Image")));
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance46;
            buttonTool10.SharedProps.Caption = "New Return";
            buttonTool10.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool10.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F11;
            buttonTool10.SharedProps.ToolTipText = "New Return (F11)";
            appearance50.Image = ((object)(resources.GetObject("appearance31.Image")));
            buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance50;
            buttonTool15.SharedProps.Caption = "Drop Cash";
            buttonTool15.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool15.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F8;
            buttonTool15.SharedProps.ToolTipText = "Drop Cash";
            appearance54.Image = ((object)(resources.GetObject("appearance32.Image")));
            buttonTool16.SharedProps.AppearancesSmall.Appearance = appearance54;
            buttonTool16.SharedProps.Caption = "Pickup Cash";
            buttonTool16.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool16.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F9;
            buttonTool16.SharedProps.ToolTipText = "Pickup Cash";
            appearance58.Image = ((object)(resources.GetObject("appearance33.Image")));
            buttonTool17.SharedProps.AppearancesSmall.Appearance = appearance58;
            buttonTool17.SharedProps.Caption = "Accept Payment";
            buttonTool17.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool17.SharedProps.ToolTipText = "Accept Payment";
            appearance61.Image = ((object)(resources.GetObject("appearance34.Image")));
            buttonTool18.SharedProps.AppearancesSmall.Appearance = appearance61;
            buttonTool18.SharedProps.Caption = "Issue Refund";
            buttonTool18.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool18.SharedProps.ToolTipText = "Issue Refund";
            this.toolBarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool7,
            buttonTool8,
            buttonTool10,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            this.toolBarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolBarManager_ToolClick);
            // 
            // _CashRegisterForm_Toolbars_Dock_Area_Left
            // 
            this._CashRegisterForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CashRegisterForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._CashRegisterForm_Toolbars_Dock_Area_Left.Name = "_CashRegisterForm_Toolbars_Dock_Area_Left";
            this._CashRegisterForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 496);
            this._CashRegisterForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolBarManager;
            // 
            // _CashRegisterForm_Toolbars_Dock_Area_Right
            // 
            this._CashRegisterForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CashRegisterForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1015, 24);
            this._CashRegisterForm_Toolbars_Dock_Area_Right.Name = "_CashRegisterForm_Toolbars_Dock_Area_Right";
            this._CashRegisterForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 496);
            this._CashRegisterForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolBarManager;
            // 
            // _CashRegisterForm_Toolbars_Dock_Area_Top
            // 
            this._CashRegisterForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CashRegisterForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CashRegisterForm_Toolbars_Dock_Area_Top.Name = "_CashRegisterForm_Toolbars_Dock_Area_Top";
            this._CashRegisterForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1015, 24);
            this._CashRegisterForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolBarManager;
            // 
            // _CashRegisterForm_Toolbars_Dock_Area_Bottom
            // 
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 520);
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.Name = "_CashRegisterForm_Toolbars_Dock_Area_Bottom";
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1015, 0);
            this._CashRegisterForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolBarManager;
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(0, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 3);
            this.splitter3.TabIndex = 0;
            this.splitter3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbxCustomer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(313, 113);
            this.panel1.TabIndex = 0;
            // 
            // gbxCustomer
            // 
            this.gbxCustomer.BackColor = System.Drawing.SystemColors.Control;
            this.gbxCustomer.Controls.Add(this.label11);
            this.gbxCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxCustomer.ForeColor = System.Drawing.Color.DimGray;
            this.gbxCustomer.Location = new System.Drawing.Point(0, 0);
            this.gbxCustomer.Name = "gbxCustomer";
            this.gbxCustomer.Size = new System.Drawing.Size(313, 113);
            this.gbxCustomer.TabIndex = 5;
            this.gbxCustomer.TabStop = false;
            this.gbxCustomer.Text = "Customer";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(202)), ((int)(204)), ((int)(210)));
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Location = new System.Drawing.Point(40, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "Account Balance";
            // 
            // gbxButtons
            // 
            this.gbxButtons.BackColor = System.Drawing.SystemColors.Control;
            this.gbxButtons.Controls.Add(this.btnTaxIncluded);
            this.gbxButtons.Controls.Add(this.btnAlreren);
            this.gbxButtons.Controls.Add(this.btnAddActivation);
            this.gbxButtons.Controls.Add(this.btnDeleteSaleItem);
            this.gbxButtons.Controls.Add(this.btnTender);
            this.gbxButtons.Controls.Add(this.panel_Totals);
            this.gbxButtons.Controls.Add(this.btnClose);
            this.gbxButtons.Controls.Add(this.btnEddEPin);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 476);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(1015, 44);
            this.gbxButtons.TabIndex = 2;
            // 
            // btnTaxIncluded
            // 
            this.btnTaxIncluded.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTaxIncluded.Image = ((System.Drawing.Image)(resources.GetObject("btnTaxIncluded.Image")));
            this.btnTaxIncluded.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaxIncluded.Location = new System.Drawing.Point(340, 16);
            this.btnTaxIncluded.Name = "btnTaxIncluded";
            this.btnTaxIncluded.Size = new System.Drawing.Size(128, 24);
            this.btnTaxIncluded.TabIndex = 2;
            this.btnTaxIncluded.Text = "Include Tax (F6)";
            this.toolTip1.SetToolTip(this.btnTaxIncluded, "Include Tax (F6)");
            this.btnTaxIncluded.UseVisualStyleBackColor = true;
            this.btnTaxIncluded.Click += new System.EventHandler(this.btnTaxIncluded_Click);
            // 
            // btnAlreren
            // 
            this.btnAlreren.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAlreren.Image = ((System.Drawing.Image)(resources.GetObject("btnAlreren.Image")));
            this.btnAlreren.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlreren.Location = new System.Drawing.Point(474, 16);
            this.btnAlreren.Name = "btnAlreren";
            this.btnAlreren.Size = new System.Drawing.Size(85, 24);
            this.btnAlreren.TabIndex = 0;
            this.btnAlreren.Text = "Alreren";
            this.toolTip1.SetToolTip(this.btnAlreren, "Add Alreren (CTRL+Q)");
            this.btnAlreren.UseVisualStyleBackColor = true;
            this.btnAlreren.Click += new System.EventHandler(this.btnAlreren_Click);
            // 
            // btnAddActivation
            // 
            this.btnAddActivation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddActivation.Image = ((System.Drawing.Image)(resources.GetObject("btnAddActivation.Image")));
            this.btnAddActivation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddActivation.Location = new System.Drawing.Point(4, 16);
            this.btnAddActivation.Name = "btnAddActivation";
            this.btnAddActivation.Size = new System.Drawing.Size(105, 24);
            this.btnAddActivation.TabIndex = 0;
            this.btnAddActivation.Text = "    Activation (F3)";
            this.toolTip1.SetToolTip(this.btnAddActivation, "Add Activation (F3)");
            this.btnAddActivation.UseVisualStyleBackColor = true;
            this.btnAddActivation.Click += new System.EventHandler(this.btnAddActivation_Click);
            // 
            // btnDeleteSaleItem
            // 
            this.btnDeleteSaleItem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteSaleItem.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSaleItem.Image")));
            this.btnDeleteSaleItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSaleItem.Location = new System.Drawing.Point(206, 16);
            this.btnDeleteSaleItem.Name = "btnDeleteSaleItem";
            this.btnDeleteSaleItem.Size = new System.Drawing.Size(128, 24);
            this.btnDeleteSaleItem.TabIndex = 1;
            this.btnDeleteSaleItem.Text = "   Delete Product (F4)";
            this.toolTip1.SetToolTip(this.btnDeleteSaleItem, "Delete Product (F4)");
            this.btnDeleteSaleItem.UseVisualStyleBackColor = true;
            this.btnDeleteSaleItem.Click += new System.EventHandler(this.btnDeleteSaleItem_Click);
            // 
            // btnTender
            // 
            this.btnTender.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTender.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTender.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnTender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTender.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnTender.Image = ((System.Drawing.Image)(resources.GetObject("btnTender.Image")));
            this.btnTender.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTender.Location = new System.Drawing.Point(737, 4);
            this.btnTender.Name = "btnTender";
            this.btnTender.Size = new System.Drawing.Size(150, 36);
            this.btnTender.TabIndex = 3;
            this.btnTender.Text = "Tender (F12)";
            this.toolTip1.SetToolTip(this.btnTender, "Tender (F12)");
            this.btnTender.UseVisualStyleBackColor = true;
            this.btnTender.Click += new System.EventHandler(this.btnTender_Click);
            // 
            // panel_Totals
            // 
            this.panel_Totals.Controls.Add(this.grTotal);
            this.panel_Totals.Controls.Add(this.grTax);
            this.panel_Totals.Controls.Add(this.grSaving);
            this.panel_Totals.Controls.Add(this.grSubTotal);
            this.panel_Totals.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Totals.Location = new System.Drawing.Point(0, 0);
            this.panel_Totals.Name = "panel_Totals";
            this.panel_Totals.Size = new System.Drawing.Size(656, 44);
            this.panel_Totals.TabIndex = 12;
            this.panel_Totals.Resize += new System.EventHandler(this.panel_Totals_Resize);
            // 
            // grTotal
            // 
            this.grTotal.BackColor = System.Drawing.Color.Gray;
            this.grTotal.Controls.Add(this.lb_TotalAmount);
            this.grTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grTotal.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grTotal.ForeColor = System.Drawing.Color.Honeydew;
            this.grTotal.Location = new System.Drawing.Point(512, 0);
            this.grTotal.Name = "grTotal";
            this.grTotal.Size = new System.Drawing.Size(144, 44);
            this.grTotal.TabIndex = 5;
            this.grTotal.TabStop = false;
            this.grTotal.Text = "TOTAL";
            // 
            // lb_TotalAmount
            // 
            this.lb_TotalAmount.BackColor = System.Drawing.Color.Black;
            this.lb_TotalAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_TotalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_TotalAmount.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TotalAmount.ForeColor = System.Drawing.Color.Lime;
            this.lb_TotalAmount.Location = new System.Drawing.Point(3, 18);
            this.lb_TotalAmount.Name = "lb_TotalAmount";
            this.lb_TotalAmount.Size = new System.Drawing.Size(138, 23);
            this.lb_TotalAmount.TabIndex = 39;
            this.lb_TotalAmount.Text = "$ 0.00";
            this.lb_TotalAmount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grTax
            // 
            this.grTax.BackColor = System.Drawing.Color.Gray;
            this.grTax.Controls.Add(this.lb_TaxAmount);
            this.grTax.Dock = System.Windows.Forms.DockStyle.Left;
            this.grTax.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grTax.ForeColor = System.Drawing.Color.Honeydew;
            this.grTax.Location = new System.Drawing.Point(352, 0);
            this.grTax.Name = "grTax";
            this.grTax.Size = new System.Drawing.Size(160, 44);
            this.grTax.TabIndex = 4;
            this.grTax.TabStop = false;
            this.grTax.Text = "TAX";
            // 
            // lb_TaxAmount
            // 
            this.lb_TaxAmount.BackColor = System.Drawing.Color.Black;
            this.lb_TaxAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_TaxAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_TaxAmount.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_TaxAmount.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lb_TaxAmount.Location = new System.Drawing.Point(3, 18);
            this.lb_TaxAmount.Name = "lb_TaxAmount";
            this.lb_TaxAmount.Size = new System.Drawing.Size(154, 23);
            this.lb_TaxAmount.TabIndex = 37;
            this.lb_TaxAmount.Text = "$ 0.00";
            this.lb_TaxAmount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grSaving
            // 
            this.grSaving.BackColor = System.Drawing.Color.Gray;
            this.grSaving.Controls.Add(this.lb_DiscontAmount);
            this.grSaving.Dock = System.Windows.Forms.DockStyle.Left;
            this.grSaving.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grSaving.ForeColor = System.Drawing.Color.Honeydew;
            this.grSaving.Location = new System.Drawing.Point(160, 0);
            this.grSaving.Name = "grSaving";
            this.grSaving.Size = new System.Drawing.Size(192, 44);
            this.grSaving.TabIndex = 3;
            this.grSaving.TabStop = false;
            this.grSaving.Text = "SAVINGS";
            // 
            // lb_DiscontAmount
            // 
            this.lb_DiscontAmount.BackColor = System.Drawing.Color.Black;
            this.lb_DiscontAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_DiscontAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_DiscontAmount.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_DiscontAmount.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lb_DiscontAmount.Location = new System.Drawing.Point(3, 18);
            this.lb_DiscontAmount.Name = "lb_DiscontAmount";
            this.lb_DiscontAmount.Size = new System.Drawing.Size(186, 23);
            this.lb_DiscontAmount.TabIndex = 35;
            this.lb_DiscontAmount.Text = "$ 0.00";
            this.lb_DiscontAmount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grSubTotal
            // 
            this.grSubTotal.BackColor = System.Drawing.Color.Gray;
            this.grSubTotal.Controls.Add(this.lb_CostAmount);
            this.grSubTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.grSubTotal.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grSubTotal.ForeColor = System.Drawing.Color.Honeydew;
            this.grSubTotal.Location = new System.Drawing.Point(0, 0);
            this.grSubTotal.Name = "grSubTotal";
            this.grSubTotal.Size = new System.Drawing.Size(160, 44);
            this.grSubTotal.TabIndex = 2;
            this.grSubTotal.TabStop = false;
            this.grSubTotal.Text = "SUB TOTAL";
            // 
            // lb_CostAmount
            // 
            this.lb_CostAmount.BackColor = System.Drawing.Color.Black;
            this.lb_CostAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_CostAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_CostAmount.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_CostAmount.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lb_CostAmount.Location = new System.Drawing.Point(3, 18);
            this.lb_CostAmount.Name = "lb_CostAmount";
            this.lb_CostAmount.Size = new System.Drawing.Size(154, 23);
            this.lb_CostAmount.TabIndex = 32;
            this.lb_CostAmount.Text = "$ 0.00";
            this.lb_CostAmount.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(888, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnEddEPin
            // 
            this.btnEddEPin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEddEPin.Image = ((System.Drawing.Image)(resources.GetObject("btnEddEPin.Image")));
            this.btnEddEPin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEddEPin.Location = new System.Drawing.Point(115, 16);
            this.btnEddEPin.Name = "btnEddEPin";
            this.btnEddEPin.Size = new System.Drawing.Size(85, 24);
            this.btnEddEPin.TabIndex = 0;
            this.btnEddEPin.Text = "Add ePin";
            this.toolTip1.SetToolTip(this.btnEddEPin, "Add Activation (CTRL+F3)");
            this.btnEddEPin.UseVisualStyleBackColor = true;
            this.btnEddEPin.Click += new System.EventHandler(this.btnEddEPin_Click);
            // 
            // groupBox_SaleItems
            // 
            this.groupBox_SaleItems.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_SaleItems.Controls.Add(this.dgSaleItems);
            this.groupBox_SaleItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_SaleItems.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_SaleItems.Location = new System.Drawing.Point(0, 140);
            this.groupBox_SaleItems.Name = "groupBox_SaleItems";
            this.groupBox_SaleItems.Size = new System.Drawing.Size(1015, 336);
            this.groupBox_SaleItems.TabIndex = 1;
            this.groupBox_SaleItems.TabStop = false;
            // 
            // dgSaleItems
            // 
            this.dgSaleItems.DataMember = "Receipt.SaleItems";
            this.dgSaleItems.DataSource = this.cashRegisterProcessComponent;
            this.dgSaleItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance110.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance110.BackColor2 = System.Drawing.Color.White;
            appearance110.BackColorDisabled = System.Drawing.SystemColors.ButtonFace;
            appearance110.BackColorDisabled2 = System.Drawing.SystemColors.ButtonFace;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance110.BorderColor = System.Drawing.Color.LightGray;
            appearance110.FontData.SizeInPoints = 8F;
            this.dgSaleItems.DisplayLayout.Appearance = appearance110;
            ultraGridBand10.AddButtonCaption = "SaleReceiptItem";
            ultraGridColumn71.Header.VisiblePosition = 7;
            ultraGridColumn71.Hidden = true;
            ultraGridColumn73.Header.VisiblePosition = 27;
            ultraGridColumn73.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 6;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn74.Header.VisiblePosition = 28;
            ultraGridColumn74.Hidden = true;
            ultraGridColumn75.Header.VisiblePosition = 14;
            ultraGridColumn75.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 13;
            ultraGridColumn22.Hidden = true;
            appearance116.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn76.CellAppearance = appearance116;
            ultraGridColumn76.Format = "##0";
            ultraGridColumn76.Header.VisiblePosition = 10;
            ultraGridColumn76.MaskInput = "-nnnnnn";
            ultraGridColumn76.NullText = "0";
            ultraGridColumn76.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn76.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn76.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn76.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn76.Width = 53;
            ultraGridColumn77.Header.VisiblePosition = 23;
            ultraGridColumn77.Hidden = true;
            ultraGridColumn77.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn77.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn77.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn77.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn78.Header.VisiblePosition = 8;
            ultraGridColumn79.Header.VisiblePosition = 9;
            ultraGridColumn79.Hidden = true;
            ultraGridColumn80.Header.VisiblePosition = 31;
            ultraGridColumn80.Hidden = true;
            ultraGridColumn81.Header.VisiblePosition = 11;
            ultraGridColumn82.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn82.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance117.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn82.CellAppearance = appearance117;
            ultraGridColumn82.Format = "$####0.00";
            ultraGridColumn82.Header.Caption = "Extended Price";
            ultraGridColumn82.Header.VisiblePosition = 29;
            ultraGridColumn82.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn82.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn82.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn82.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn82.TabStop = false;
            ultraGridColumn82.Width = 83;
            ultraGridColumn83.Header.VisiblePosition = 34;
            ultraGridColumn83.Hidden = true;
            ultraGridColumn84.Header.VisiblePosition = 32;
            ultraGridColumn84.Hidden = true;
            ultraGridColumn85.Header.VisiblePosition = 38;
            ultraGridColumn85.Hidden = true;
            ultraGridColumn86.Header.VisiblePosition = 20;
            ultraGridColumn86.Hidden = true;
            ultraGridColumn87.Header.VisiblePosition = 21;
            ultraGridColumn87.Hidden = true;
            appearance118.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn88.CellAppearance = appearance118;
            ultraGridColumn88.Format = "$###0.00";
            ultraGridColumn88.Header.Caption = "Unit Price";
            ultraGridColumn88.Header.VisiblePosition = 16;
            ultraGridColumn88.MaskInput = "nnnnnnn.nn";
            ultraGridColumn88.NullText = "0";
            ultraGridColumn88.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn88.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn88.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn88.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn88.Width = 55;
            appearance119.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn89.CellAppearance = appearance119;
            ultraGridColumn89.Format = "$#####0.00";
            ultraGridColumn89.Header.VisiblePosition = 17;
            ultraGridColumn89.MaskInput = "nnnnnn.nn";
            ultraGridColumn89.NullText = "";
            ultraGridColumn89.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn89.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn89.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn89.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn89.UseEditorMaskSettings = true;
            ultraGridColumn89.Width = 59;
            ultraGridColumn90.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            appearance120.Image = ((object)(resources.GetObject("appearance7.Image")));
            ultraGridColumn90.CellButtonAppearance = appearance120;
            ultraGridColumn90.Header.VisiblePosition = 2;
            ultraGridColumn90.MaxLength = 30;
            ultraGridColumn90.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn90.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn90.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn90.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn91.Header.VisiblePosition = 19;
            ultraGridColumn91.Hidden = true;
            ultraGridColumn92.Header.VisiblePosition = 15;
            ultraGridColumn93.Header.VisiblePosition = 24;
            ultraGridColumn94.Header.VisiblePosition = 25;
            ultraGridColumn95.Format = "$#0.000";
            ultraGridColumn95.Header.VisiblePosition = 12;
            ultraGridColumn95.Hidden = true;
            ultraGridColumn96.Header.VisiblePosition = 30;
            ultraGridColumn97.Header.VisiblePosition = 36;
            ultraGridColumn97.Hidden = true;
            appearance125.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn98.CellAppearance = appearance125;
            ultraGridColumn98.Format = "0.000\\%";
            ultraGridColumn98.Header.VisiblePosition = 18;
            ultraGridColumn98.MaskInput = "nn.nnn\\%";
            ultraGridColumn98.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn98.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn98.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn98.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn98.Width = 66;
            ultraGridColumn98.Hidden = true;
            ultraGridColumn99.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            appearance126.Image = ((object)(resources.GetObject("appearance9.Image")));
            appearance126.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance126.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn99.CellButtonAppearance = appearance126;
            ultraGridColumn99.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn99.Header.Caption = "LookUp";
            ultraGridColumn99.Header.VisiblePosition = 1;
            ultraGridColumn99.Hidden = true;
            ultraGridColumn99.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn99.Width = 117;
            ultraGridColumn100.Header.VisiblePosition = 37;
            ultraGridColumn100.Hidden = true;
            ultraGridColumn101.Header.VisiblePosition = 4;
            ultraGridColumn101.Hidden = true;
            ultraGridColumn102.Header.VisiblePosition = 22;
            ultraGridColumn102.Hidden = true;
            ultraGridColumn103.Header.VisiblePosition = 26;
            ultraGridColumn104.Header.VisiblePosition = 35;
            ultraGridColumn104.Hidden = true;
            ultraGridColumn105.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn105.DefaultCellValue = "";
            ultraGridColumn105.Header.VisiblePosition = 3;
            ultraGridColumn105.ProportionalResize = true;
            ultraGridColumn105.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn105.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn105.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn105.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn105.Width = 212;
            ultraGridColumn106.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn106.Format = "";
            ultraGridColumn106.Header.VisiblePosition = 5;
            ultraGridColumn106.MaskInput = "";
            ultraGridColumn106.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn106.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn106.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn106.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn106.Width = 118;
            ultraGridColumn107.Header.VisiblePosition = 33;
            ultraGridColumn107.Hidden = true;
            ultraGridColumn108.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn108.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn108.Header.Caption = "";
            ultraGridColumn108.Header.Fixed = true;
            ultraGridColumn108.Header.VisiblePosition = 0;
            ultraGridColumn108.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn108.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn108.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn108.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn108.TabStop = false;
            ultraGridColumn108.Width = 52;
            ultraGridColumn109.Hidden = true;
            ultraGridColumn110.Hidden = true;
            ultraGridColumn111.Hidden = true;
            ultraGridColumn112.Hidden = true;
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn71,
            ultraGridColumn73,
            ultraGridColumn21,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn22,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97,
            ultraGridColumn98,
            ultraGridColumn99,
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn102,
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107,
            ultraGridColumn108,
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111,
            ultraGridColumn112});
            ultraGridBand10.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand10.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            appearance46166.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraGridBand10.Override.CellAppearance = appearance46166;
            ultraGridBand10.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.dgSaleItems.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            appearance1116.BackColor = System.Drawing.Color.SlateGray;
            appearance1116.BackColor2 = System.Drawing.Color.Silver;
            appearance1116.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1116.BorderColor = System.Drawing.Color.SlateGray;
            appearance1116.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance1116.FontData.BoldAsString = "False";
            appearance1116.FontData.SizeInPoints = 9.25F;
            appearance1116.ForeColor = System.Drawing.Color.White;
            appearance1116.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgSaleItems.DisplayLayout.CaptionAppearance = appearance1116;
            this.dgSaleItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgSaleItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgSaleItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgSaleItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgSaleItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance2116.BorderColor = System.Drawing.Color.Magenta;
            this.dgSaleItems.DisplayLayout.Override.EditCellAppearance = appearance2116;
            appearance3116.BackColor = System.Drawing.Color.Gainsboro;
            appearance3116.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance3116.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance3116.ForeColor = System.Drawing.Color.Black;
            this.dgSaleItems.DisplayLayout.Override.HeaderAppearance = appearance3116;
            this.dgSaleItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.dgSaleItems.DisplayLayout.Override.NullText = "";
            appearance42116.BackColor = System.Drawing.Color.AliceBlue;
            appearance42116.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgSaleItems.DisplayLayout.Override.RowAlternateAppearance = appearance42116;
            appearance5116.BackColor = System.Drawing.Color.Ivory;
            appearance5116.FontData.SizeInPoints = 8F;
            appearance5116.ForeColor = System.Drawing.Color.DarkBlue;
            this.dgSaleItems.DisplayLayout.Override.RowAppearance = appearance5116;
            appearance6116.ForeColor = System.Drawing.Color.White;
            this.dgSaleItems.DisplayLayout.Override.RowSelectorAppearance = appearance6116;
            this.dgSaleItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgSaleItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance111.BackColor = System.Drawing.Color.LightSlateGray;
            appearance111.ForeColor = System.Drawing.Color.White;
            this.dgSaleItems.DisplayLayout.Override.SelectedRowAppearance = appearance111;
            this.dgSaleItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance112.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance112;
            appearance113.BackColor = System.Drawing.SystemColors.Control;
            appearance113.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance113;
            appearance114.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance114.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance114;
            appearance115.BackColor = System.Drawing.SystemColors.Control;
            appearance115.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance115;
            this.dgSaleItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
            valueList7.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueListItem7.DataValue = "P";
            valueListItem7.DisplayText = "Personal";
            valueListItem8.DataValue = "B";
            valueListItem8.DisplayText = "Business";
            valueList7.ValueListItems.Add(valueListItem7);
            valueList7.ValueListItems.Add(valueListItem8);
            valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DataValueAndPicture;
            appearance6.Image = ((object)(4));
            valueListItem1.Appearance = appearance6;
            valueListItem1.DataValue = ((short)(-1));
            appearance7.Image = ((object)(0));
            valueListItem2.Appearance = appearance7;
            valueListItem2.DataValue = ((short)(0));
            appearance8.Image = ((object)(1));
            valueListItem3.Appearance = appearance8;
            valueListItem3.DataValue = ((short)(1));
            appearance10.Image = ((object)(2));
            valueListItem4.Appearance = appearance10;
            valueListItem4.DataValue = ((short)(2));
            appearance9.Image = ((object)(3));
            valueListItem5.Appearance = appearance9;
            valueListItem5.DataValue = ((short)(3));
            valueList3.ValueListItems.Add(valueListItem1);
            valueList3.ValueListItems.Add(valueListItem2);
            valueList3.ValueListItems.Add(valueListItem3);
            valueList3.ValueListItems.Add(valueListItem4);
            valueList3.ValueListItems.Add(valueListItem5);
            this.dgSaleItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList7,
            valueList3});
            this.dgSaleItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgSaleItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSaleItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgSaleItems.ImageList = this.imageList1;
            this.dgSaleItems.Location = new System.Drawing.Point(3, 23);
            this.dgSaleItems.Name = "dgSaleItems";
            this.dgSaleItems.Size = new System.Drawing.Size(1009, 310);
            this.dgSaleItems.TabIndex = 0;
            this.dgSaleItems.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgSaleItems_CellDataError);
            this.dgSaleItems.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.dgSaleItems_Error);
            this.dgSaleItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSaleItems_ClickCellButton_1);
            this.dgSaleItems.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgSaleItems_BeforeCellUpdate_1);
            this.dgSaleItems.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSaleItems_CellListSelect);
            this.dgSaleItems.BeforeRowCancelUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.dgSaleItems_BeforeRowCancelUpdate);
            this.dgSaleItems.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSaleItems_CellChange_1);
            this.dgSaleItems.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dgSaleItems_AfterRowUpdate);
            this.dgSaleItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSaleItems_AfterCellUpdate);
            if (GetAllowShowProductCost())
            {
                this.dgSaleItems.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.dgSaleItems_OnMouseEnterElement);
            }
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miOpenCloseRegister,
            this.miNewSale,
            this.miNewReturn,
            this.miDropCash,
            this.miPickUpCash,
            this.miAddActivation,
            this.miDeleteProduct,
            this.miIncludeTax,
            this.miStartEdit,
            this.miTender,
            this.miShowHideCustomer});
            // 
            // miOpenCloseRegister
            // 
            this.miOpenCloseRegister.Index = 0;
            this.miOpenCloseRegister.Text = "CloseOpen Register";
            this.miOpenCloseRegister.Click += new System.EventHandler(this.miOpenCloseRegister_Click);
            // 
            // miNewSale
            // 
            this.miNewSale.Index = 1;
            this.miNewSale.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.miNewSale.Text = "New Sale";
            this.miNewSale.Click += new System.EventHandler(this.miNewSale_Click);
            // 
            // miNewReturn
            // 
            this.miNewReturn.Index = 2;
            this.miNewReturn.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.miNewReturn.Text = "New Return";
            this.miNewReturn.Click += new System.EventHandler(this.miNewReturn_Click);
            // 
            // miDropCash
            // 
            this.miDropCash.Index = 3;
            this.miDropCash.Shortcut = System.Windows.Forms.Shortcut.F8;
            this.miDropCash.Text = "Drop Cash";
            this.miDropCash.Click += new System.EventHandler(this.miDropCash_Click);
            // 
            // miPickUpCash
            // 
            this.miPickUpCash.Index = 4;
            this.miPickUpCash.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.miPickUpCash.Text = "Pick Up Cash";
            this.miPickUpCash.Click += new System.EventHandler(this.miPickUpCash_Click);
            // 
            // miAddActivation
            // 
            this.miAddActivation.Index = 5;
            this.miAddActivation.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.miAddActivation.Text = "Add Activation";
            this.miAddActivation.Click += new System.EventHandler(this.miAddActivation_Click);
            // 
            // miDeleteProduct
            // 
            this.miDeleteProduct.Index = 6;
            this.miDeleteProduct.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.miDeleteProduct.Text = "Delete Product";
            this.miDeleteProduct.Click += new System.EventHandler(this.miDeleteProduct_Click);
            // 
            // miIncludeTax
            // 
            this.miIncludeTax.Index = 7;
            this.miIncludeTax.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.miIncludeTax.Text = "Include Tax";
            this.miIncludeTax.Click += new System.EventHandler(this.miIncludeTax_Click);
            // 
            // miStartEdit
            // 
            this.miStartEdit.Index = 8;
            this.miStartEdit.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.miStartEdit.Text = "StartEditGrid";
            this.miStartEdit.Click += new System.EventHandler(this.miStartEdit_Click);
            // 
            // miTender
            // 
            this.miTender.Index = 9;
            this.miTender.Text = "Tender";
            this.miTender.Click += new System.EventHandler(this.miTender_Click);
            // 
            // miShowHideCustomer
            // 
            this.miShowHideCustomer.Index = 10;
            this.miShowHideCustomer.Shortcut = System.Windows.Forms.Shortcut.F7;
            this.miShowHideCustomer.Text = "ShowHideCustomer";
            this.miShowHideCustomer.Click += new System.EventHandler(this.miShowHideCustomer_Click);
            // 
            // panelBlue
            // 
            this.panelBlue.BackColor = System.Drawing.SystemColors.Highlight;
            this.panelBlue.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBlue.Location = new System.Drawing.Point(0, 24);
            this.panelBlue.Margin = new System.Windows.Forms.Padding(0);
            this.panelBlue.Name = "panelBlue";
            this.panelBlue.Size = new System.Drawing.Size(1015, 3);
            this.panelBlue.TabIndex = 4;
            // 
            // customerPanel
            // 
            this.customerPanel.BackColor = System.Drawing.Color.Transparent;
            this.customerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.customerPanel.Location = new System.Drawing.Point(0, 27);
            this.customerPanel.Name = "customerPanel";
            this.customerPanel.Size = new System.Drawing.Size(1015, 113);
            this.customerPanel.TabIndex = 3;
            // 
            // midpanel
            // 
            this.midpanel = new MainPage();
            this.midpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midpanel.Location = new System.Drawing.Point(0, 24);
            this.midpanel.Margin = new System.Windows.Forms.Padding(0);
            this.midpanel.Name = "midpanel";
            this.midpanel.Size = new System.Drawing.Size(1015, 3);
            this.midpanel.TabIndex = 0;
            this.midpanel.Controls.Add(this.groupBox_SaleItems);
            this.midpanel.Controls.Add(this.gbxButtons);
            this.midpanel.Controls.Add(this.customerPanel);
            this.midpanel.Controls.Add(this.panelBlue);
            this.midpanel.Controls.Add(this._CashRegisterForm_Toolbars_Dock_Area_Left);
            this.midpanel.Controls.Add(this._CashRegisterForm_Toolbars_Dock_Area_Right);
            this.midpanel.Controls.Add(this._CashRegisterForm_Toolbars_Dock_Area_Top);
            this.midpanel.Controls.Add(this._CashRegisterForm_Toolbars_Dock_Area_Bottom);
            // 
            // CashRegisterForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 570);
            this.ContextMenu = this.contextMenu1;
            this.Controls.Add(this.midpanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "CashRegisterForm";
            this.Text = "Cash Register";
            this.Deactivate += new System.EventHandler(this.CashRegisterForm_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CashRegisterForm_FormClosed);
            this.Activated += new System.EventHandler(this.CashRegisterForm_Activated_1);
            this.VisibleChanged += new System.EventHandler(this.CashRegisterForm_VisibleChanged);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CashRegisterForm_Closing);
            this.Leave += new System.EventHandler(this.CashRegisterForm_Leave);
            this.Load += new System.EventHandler(this.CashRegisterForm_Load);

            ((System.ComponentModel.ISupportInitialize)(this.toolBarManager)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gbxCustomer.ResumeLayout(false);
            this.gbxButtons.ResumeLayout(false);
            this.panel_Totals.ResumeLayout(false);
            this.grTotal.ResumeLayout(false);
            this.grTax.ResumeLayout(false);
            this.grSaving.ResumeLayout(false);
            this.grSubTotal.ResumeLayout(false);
            this.groupBox_SaleItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSaleItems)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

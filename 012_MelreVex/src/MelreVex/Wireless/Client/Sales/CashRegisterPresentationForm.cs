/*
 * A Windows Forms cash-register screen for one receipt. A grid of sale items, the bill-to and
 * ship-to address panels and the customer picker all bind by dotted paths to properties under
 * Receipt on cashRegisterProcessComponent. That component is the form's only data source. The
 * totals labels, toolbar and buttons sit around the grid, and Tender and Close end a modal dialog
 * with OK and Cancel. Disposal takes these bindings apart in a set order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

using MelreVex.Wireless.Windows.Controls;



namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Summary description for CashRegisterPresentationForm.
    /// </summary>
    public class CashRegisterPresentationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the receipt that every binding on the form reads, and performs the Add Activation
        /// action. It is created inside components, so components.Dispose also disposes it.
        /// </summary>
        private MelreVex.Wireless.Client.Sales.CashRegisterProcessComponent cashRegisterProcessComponent;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CashRegisterPresentationForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CashRegisterPresentationForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CashRegisterPresentationForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel_Totals;
        private System.Windows.Forms.GroupBox grTotal;
        private System.Windows.Forms.Label lb_TotalAmount;
        private System.Windows.Forms.GroupBox grTax;
        /// <summary>
        /// Public, unlike the other total labels, so code outside the form can set the tax text
        /// directly.
        /// </summary>
        public System.Windows.Forms.Label lb_TaxAmount;
        private System.Windows.Forms.GroupBox grSaving;
        private System.Windows.Forms.Label lb_DiscontAmount;
        private System.Windows.Forms.GroupBox grSubTotal;
        /// <summary>
        /// Public for the same reason as lb_TaxAmount; it shows the sub total.
        /// </summary>
        public System.Windows.Forms.Label lb_CostAmount;
        private System.Windows.Forms.GroupBox gbxButtons;
        private System.Windows.Forms.Button btnTaxIncluded;
        private System.Windows.Forms.Button btnAddActivation;
        private System.Windows.Forms.Button btnDeleteSaleItem;
        private System.Windows.Forms.Button btnTender;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox_CustomerInformation;
        private System.Windows.Forms.Panel panel3;
        private MelreVex.Wireless.Client.Sales.BillShipToControl shipToInfo;
        private System.Windows.Forms.Splitter splitter2;
        private MelreVex.Wireless.Client.Sales.BillShipToControl billToInfo;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbxCustomer;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label label11;
        private MelreVex.Wireless.Windows.Controls.EntityTextBox etb_Customer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label btnHideCustomer;
        private System.Windows.Forms.Panel panel_ShowCustomer;
        private System.Windows.Forms.Label btnShowCustomer;
        private System.Windows.Forms.GroupBox groupBox_SaleItems;
        /// <summary>
        /// Bound to Receipt.SaleItems. Dispose sets this field to null, so nothing may use the grid
        /// after the form is disposed.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgSaleItems;
        /// <summary>
        /// Owns the process component and the toolbars manager; Dispose releases it after the bound
        /// controls are detached.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        public CashRegisterPresentationForm()
        {

            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The bindings are cleared first, while the process component they point at is still
            // alive. components.Dispose further down disposes that component.
            if( disposing )
            {
                //Se realiza el Clear de los DataBindings porque la aplicación al momento de
                //cerrar no libera las referencias que tiene los controles que estan bindeados, 
                //debido a esto el controlador se queda vivo y hace que se sigan procesando eventos
                //que en el objeto no existen ya que la ventana fue cerrada. Esto definitivamente 
                //deberia implementarse a nivel del Designer.
                this.dgSaleItems.DataBindings.Clear();
                this.etb_Customer.DataBindings.Clear();
                this.billToInfo.DataBindings.Clear();
                this.shipToInfo.DataBindings.Clear();

                // Dropping the data source and resetting the layout releases the grid's hold on
                // the receipt rows. It also discards the band and column setup built in
                // InitializeComponent.
                this.dgSaleItems.DataSource = null;
                this.dgSaleItems.DisplayLayout.Reset();
                // The grid is taken out of its group box before disposal, so base.Dispose does not
                // reach it again through the control tree.
                this.groupBox_SaleItems.Controls.Remove(this.dgSaleItems);
                this.dgSaleItems.Dispose();
                this.dgSaleItems = null;
                // components is null only if InitializeComponent never ran.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Disposes the remaining child controls, including the group box the grid was removed
            // from.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBar");
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MelreVex.Wireless.Client.Sales.CashRegisterPresentationForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MelreVex.Wireless.Business.Sales.SaleItem", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtendedPrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tax");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaleItemID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LookUp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BundleID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TransactionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Discount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitPrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaleReceiptItemImage", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6007238);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(352885122);
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.cashRegisterProcessComponent = new MelreVex.Wireless.Client.Sales.CashRegisterProcessComponent(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel_Totals = new System.Windows.Forms.Panel();
            this.grTotal = new System.Windows.Forms.GroupBox();
            this.lb_TotalAmount = new System.Windows.Forms.Label();
            this.grTax = new System.Windows.Forms.GroupBox();
            this.lb_TaxAmount = new System.Windows.Forms.Label();
            this.grSaving = new System.Windows.Forms.GroupBox();
            this.lb_DiscontAmount = new System.Windows.Forms.Label();
            this.grSubTotal = new System.Windows.Forms.GroupBox();
            this.lb_CostAmount = new System.Windows.Forms.Label();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnTaxIncluded = new System.Windows.Forms.Button();
            this.btnAddActivation = new System.Windows.Forms.Button();
            this.btnDeleteSaleItem = new System.Windows.Forms.Button();
            this.btnTender = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox_CustomerInformation = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.shipToInfo = new MelreVex.Wireless.Client.Sales.BillShipToControl();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.billToInfo = new MelreVex.Wireless.Client.Sales.BillShipToControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxCustomer = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.etb_Customer = new MelreVex.Wireless.Windows.Controls.EntityTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnHideCustomer = new System.Windows.Forms.Label();
            this.panel_ShowCustomer = new System.Windows.Forms.Panel();
            this.btnShowCustomer = new System.Windows.Forms.Label();
            this.groupBox_SaleItems = new System.Windows.Forms.GroupBox();
            this.dgSaleItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.panel_Totals.SuspendLayout();
            this.grTotal.SuspendLayout();
            this.grTax.SuspendLayout();
            this.grSaving.SuspendLayout();
            this.grSubTotal.SuspendLayout();
            this.gbxButtons.SuspendLayout();
            this.groupBox_CustomerInformation.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxCustomer.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_ShowCustomer.SuspendLayout();
            this.groupBox_SaleItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSaleItems)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.AlwaysShowFullMenus = true;
            this.ultraToolbarsManager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "toolBar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            // 
            // _CashRegisterPresentationForm_Toolbars_Dock_Area_Left
            // 
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.Name = "_CashRegisterPresentationForm_Toolbars_Dock_Area_Left";
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 470);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CashRegisterPresentationForm_Toolbars_Dock_Area_Right
            // 
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(936, 24);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.Name = "_CashRegisterPresentationForm_Toolbars_Dock_Area_Right";
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 470);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CashRegisterPresentationForm_Toolbars_Dock_Area_Top
            // 
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.Name = "_CashRegisterPresentationForm_Toolbars_Dock_Area_Top";
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(936, 24);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom
            // 
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 494);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.Name = "_CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom";
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(936, 0);
            this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // panel_Totals
            // 
            this.panel_Totals.Controls.Add(this.grTotal);
            this.panel_Totals.Controls.Add(this.grTax);
            this.panel_Totals.Controls.Add(this.grSaving);
            this.panel_Totals.Controls.Add(this.grSubTotal);
            this.panel_Totals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Totals.Location = new System.Drawing.Point(0, 406);
            this.panel_Totals.Name = "panel_Totals";
            this.panel_Totals.Size = new System.Drawing.Size(936, 44);
            this.panel_Totals.TabIndex = 18;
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
            this.grTotal.Size = new System.Drawing.Size(424, 44);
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
            this.lb_TotalAmount.Size = new System.Drawing.Size(418, 23);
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
            // gbxButtons
            // 
            this.gbxButtons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbxButtons.Controls.Add(this.btnTaxIncluded);
            this.gbxButtons.Controls.Add(this.btnAddActivation);
            this.gbxButtons.Controls.Add(this.btnDeleteSaleItem);
            this.gbxButtons.Controls.Add(this.btnTender);
            this.gbxButtons.Controls.Add(this.btnClose);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 450);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(936, 44);
            this.gbxButtons.TabIndex = 17;
            this.gbxButtons.TabStop = false;
            // 
            // btnTaxIncluded
            // 
            this.btnTaxIncluded.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTaxIncluded.Image = ((System.Drawing.Image)(resources.GetObject("btnTaxIncluded.Image")));
            this.btnTaxIncluded.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaxIncluded.Location = new System.Drawing.Point(284, 16);
            this.btnTaxIncluded.Name = "btnTaxIncluded";
            this.btnTaxIncluded.Size = new System.Drawing.Size(134, 23);
            this.btnTaxIncluded.TabIndex = 2;
            this.btnTaxIncluded.Text = "Include Tax";
            // 
            // btnAddActivation
            // 
            this.btnAddActivation.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAddActivation.Image = ((System.Drawing.Image)(resources.GetObject("btnAddActivation.Image")));
            this.btnAddActivation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddActivation.Location = new System.Drawing.Point(10, 16);
            this.btnAddActivation.Name = "btnAddActivation";
            this.btnAddActivation.Size = new System.Drawing.Size(126, 23);
            this.btnAddActivation.TabIndex = 0;
            this.btnAddActivation.Text = "Add Activation";
            this.btnAddActivation.Click += new System.EventHandler(this.btnAddActivation_Click);
            // 
            // btnDeleteSaleItem
            // 
            this.btnDeleteSaleItem.BackColor = System.Drawing.Color.Gainsboro;
            this.btnDeleteSaleItem.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSaleItem.Image")));
            this.btnDeleteSaleItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSaleItem.Location = new System.Drawing.Point(142, 16);
            this.btnDeleteSaleItem.Name = "btnDeleteSaleItem";
            this.btnDeleteSaleItem.Size = new System.Drawing.Size(134, 23);
            this.btnDeleteSaleItem.TabIndex = 1;
            this.btnDeleteSaleItem.Text = "Delete Product";
            // 
            // btnTender
            // 
            this.btnTender.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTender.BackColor = System.Drawing.Color.Gainsboro;
            this.btnTender.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnTender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTender.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnTender.Image = ((System.Drawing.Image)(resources.GetObject("btnTender.Image")));
            this.btnTender.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTender.Location = new System.Drawing.Point(592, 16);
            this.btnTender.Name = "btnTender";
            this.btnTender.Size = new System.Drawing.Size(192, 24);
            this.btnTender.TabIndex = 3;
            this.btnTender.Text = "Tender";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(806, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            // 
            // groupBox_CustomerInformation
            // 
            this.groupBox_CustomerInformation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.groupBox_CustomerInformation.Controls.Add(this.panel3);
            this.groupBox_CustomerInformation.Controls.Add(this.splitter1);
            this.groupBox_CustomerInformation.Controls.Add(this.panel1);
            this.groupBox_CustomerInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_CustomerInformation.Location = new System.Drawing.Point(0, 40);
            this.groupBox_CustomerInformation.Name = "groupBox_CustomerInformation";
            this.groupBox_CustomerInformation.Size = new System.Drawing.Size(936, 132);
            this.groupBox_CustomerInformation.TabIndex = 16;
            this.groupBox_CustomerInformation.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.shipToInfo);
            this.panel3.Controls.Add(this.splitter2);
            this.panel3.Controls.Add(this.billToInfo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(320, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(613, 113);
            this.panel3.TabIndex = 2;
            // 
            // shipToInfo
            // 
            this.shipToInfo.AddressCity = "";
            this.shipToInfo.AddressStateName = "";
            this.shipToInfo.AddressStreetFirst = "";
            this.shipToInfo.AddressStreetSecond = "";
            this.shipToInfo.AddressZipCode = "";
            this.shipToInfo.Caption = "Ship To";
            this.shipToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressCity", this.cashRegisterProcessComponent, "Receipt.ShippingAddressCity"));
            this.shipToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressStateName", this.cashRegisterProcessComponent, "Receipt.ShippingAddressState"));
            this.shipToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressStreetFirst", this.cashRegisterProcessComponent, "Receipt.ShippingAddressStreetOne"));
            this.shipToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressStreetSecond", this.cashRegisterProcessComponent, "Receipt.ShippingAddressStreetTwo"));
            this.shipToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressZipCode", this.cashRegisterProcessComponent, "Receipt.ShippingAddressZip"));
            this.shipToInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shipToInfo.Location = new System.Drawing.Point(312, 0);
            this.shipToInfo.Name = "shipToInfo";
            this.shipToInfo.Size = new System.Drawing.Size(301, 113);
            this.shipToInfo.TabIndex = 1;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(308, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(4, 113);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // billToInfo
            // 
            this.billToInfo.AddressCity = "";
            this.billToInfo.AddressStateName = "";
            this.billToInfo.AddressStreetFirst = "";
            this.billToInfo.AddressStreetSecond = "";
            this.billToInfo.AddressZipCode = "";
            this.billToInfo.Caption = "Bill To";
            this.billToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressStateName", this.cashRegisterProcessComponent, "Receipt.BillingAddressState"));
            this.billToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressStreetFirst", this.cashRegisterProcessComponent, "Receipt.BillingAddressStreetOne"));
            this.billToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressStreetSecond", this.cashRegisterProcessComponent, "Receipt.BillingAddressStreetTwo"));
            this.billToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressZipCode", this.cashRegisterProcessComponent, "Receipt.BillingAddressZip"));
            this.billToInfo.DataBindings.Add(new System.Windows.Forms.Binding("AddressCity", this.cashRegisterProcessComponent, "Receipt.BillingAddressCity"));
            this.billToInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.billToInfo.Location = new System.Drawing.Point(0, 0);
            this.billToInfo.Name = "billToInfo";
            this.billToInfo.Size = new System.Drawing.Size(308, 113);
            this.billToInfo.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(316, 16);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 113);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbxCustomer);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(313, 113);
            this.panel1.TabIndex = 0;
            // 
            // gbxCustomer
            // 
            this.gbxCustomer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.gbxCustomer.Controls.Add(this.groupBox7);
            this.gbxCustomer.Controls.Add(this.label11);
            this.gbxCustomer.Controls.Add(this.etb_Customer);
            this.gbxCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxCustomer.ForeColor = System.Drawing.Color.DimGray;
            this.gbxCustomer.Location = new System.Drawing.Point(0, 16);
            this.gbxCustomer.Name = "gbxCustomer";
            this.gbxCustomer.Size = new System.Drawing.Size(313, 97);
            this.gbxCustomer.TabIndex = 5;
            this.gbxCustomer.TabStop = false;
            this.gbxCustomer.Text = "Customer";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Gray;
            this.groupBox7.Controls.Add(this.lblBalance);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.ForeColor = System.Drawing.Color.Honeydew;
            this.groupBox7.Location = new System.Drawing.Point(3, 40);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(307, 54);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Account Balance";
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = System.Drawing.Color.Black;
            this.lblBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalance.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.lblBalance.Location = new System.Drawing.Point(3, 18);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(301, 33);
            this.lblBalance.TabIndex = 35;
            this.lblBalance.Text = "$ 0.00";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Location = new System.Drawing.Point(40, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "Account Balance";
            // 
            // etb_Customer
            // 
            this.etb_Customer.DataBindings.Add(new System.Windows.Forms.Binding("SelectedObject", this.cashRegisterProcessComponent, "Receipt.Customer"));
            this.etb_Customer.DisplayMask = "{LastName} , {FirstName}";
            this.etb_Customer.Dock = System.Windows.Forms.DockStyle.Top;
            this.etb_Customer.EntityTypeName = "";
            this.etb_Customer.IdentificatorMember = "";
            this.etb_Customer.Location = new System.Drawing.Point(3, 16);
            this.etb_Customer.Name = "etb_Customer";
            this.etb_Customer.SearchPageAssemblyName = "ClientLibrary";
            this.etb_Customer.SearchPageTypeName = "WirelessClient.Manage.Accounts.AccountsManager";
            this.etb_Customer.SelectedObject = null;
            this.etb_Customer.Size = new System.Drawing.Size(307, 24);
            this.etb_Customer.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnHideCustomer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(313, 16);
            this.panel2.TabIndex = 4;
            // 
            // btnHideCustomer
            // 
            this.btnHideCustomer.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHideCustomer.ForeColor = System.Drawing.Color.DimGray;
            this.btnHideCustomer.Image = ((System.Drawing.Image)(resources.GetObject("btnHideCustomer.Image")));
            this.btnHideCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHideCustomer.Location = new System.Drawing.Point(0, 0);
            this.btnHideCustomer.Name = "btnHideCustomer";
            this.btnHideCustomer.Size = new System.Drawing.Size(100, 16);
            this.btnHideCustomer.TabIndex = 5;
            this.btnHideCustomer.Text = "Hide Customer";
            this.btnHideCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_ShowCustomer
            // 
            this.panel_ShowCustomer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.panel_ShowCustomer.Controls.Add(this.btnShowCustomer);
            this.panel_ShowCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ShowCustomer.Location = new System.Drawing.Point(0, 24);
            this.panel_ShowCustomer.Name = "panel_ShowCustomer";
            this.panel_ShowCustomer.Size = new System.Drawing.Size(936, 16);
            this.panel_ShowCustomer.TabIndex = 15;
            this.panel_ShowCustomer.Visible = false;
            // 
            // btnShowCustomer
            // 
            this.btnShowCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowCustomer.ForeColor = System.Drawing.Color.DimGray;
            this.btnShowCustomer.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCustomer.Image")));
            this.btnShowCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowCustomer.Location = new System.Drawing.Point(3, 0);
            this.btnShowCustomer.Name = "btnShowCustomer";
            this.btnShowCustomer.Size = new System.Drawing.Size(101, 18);
            this.btnShowCustomer.TabIndex = 3;
            this.btnShowCustomer.Text = "Show Customer";
            this.btnShowCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_SaleItems
            // 
            this.groupBox_SaleItems.Controls.Add(this.dgSaleItems);
            this.groupBox_SaleItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_SaleItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_SaleItems.Location = new System.Drawing.Point(0, 172);
            this.groupBox_SaleItems.Name = "groupBox_SaleItems";
            this.groupBox_SaleItems.Size = new System.Drawing.Size(936, 234);
            this.groupBox_SaleItems.TabIndex = 29;
            this.groupBox_SaleItems.TabStop = false;
            this.groupBox_SaleItems.Text = "Sale";
            // 
            // dgSaleItems
            // 
            this.dgSaleItems.DataMember = "Receipt.SaleItems";
            this.dgSaleItems.DataSource = this.cashRegisterProcessComponent;
            this.dgSaleItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.AlphaLevel = ((short)(179));
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgSaleItems.DisplayLayout.Appearance = appearance1;
            ultraGridColumn17.Header.VisiblePosition = 8;
            ultraGridColumn15.Header.VisiblePosition = 3;
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 1;
            ultraGridColumn13.Width = 81;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Width = 262;
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 12;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 13;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 6;
            ultraGridColumn22.Header.VisiblePosition = 5;
            ultraGridColumn23.Header.VisiblePosition = 4;
            ultraGridColumn24.Header.Caption = "";
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.Width = 57;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn9,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn11,
            ultraGridColumn18,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.dgSaleItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgSaleItems.DisplayLayout.CaptionAppearance = appearance2;
            this.dgSaleItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgSaleItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgSaleItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgSaleItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgSaleItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance3.BorderColor = System.Drawing.Color.Magenta;
            this.dgSaleItems.DisplayLayout.Override.EditCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Gainsboro;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance4.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.dgSaleItems.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.dgSaleItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.dgSaleItems.DisplayLayout.Override.NullText = "";
            appearance5.BackColor = System.Drawing.Color.AliceBlue;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgSaleItems.DisplayLayout.Override.RowAlternateAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.Ivory;
            appearance6.FontData.SizeInPoints = 8F;
            appearance6.ForeColor = System.Drawing.Color.DarkBlue;
            this.dgSaleItems.DisplayLayout.Override.RowAppearance = appearance6;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgSaleItems.DisplayLayout.Override.RowSelectorAppearance = appearance7;
            this.dgSaleItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgSaleItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance8.BackColor = System.Drawing.Color.LightSlateGray;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.dgSaleItems.DisplayLayout.Override.SelectedRowAppearance = appearance8;
            this.dgSaleItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgSaleItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance11.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance12;
            this.dgSaleItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgSaleItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueListItem1.DataValue = "P";
            valueListItem1.DisplayText = "Personal";
            valueListItem2.DataValue = "B";
            valueListItem2.DisplayText = "Business";
            valueList1.ValueListItems.Add(valueListItem1);
            valueList1.ValueListItems.Add(valueListItem2);
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DataValueAndPicture;
            appearance13.Image = 4;
            valueListItem3.Appearance = appearance13;
            valueListItem3.DataValue = ((short)(-1));
            appearance14.Image = 0;
            valueListItem4.Appearance = appearance14;
            valueListItem4.DataValue = ((short)(0));
            appearance15.Image = 1;
            valueListItem5.Appearance = appearance15;
            valueListItem5.DataValue = ((short)(1));
            appearance16.Image = 2;
            valueListItem6.Appearance = appearance16;
            valueListItem6.DataValue = ((short)(2));
            appearance17.Image = 3;
            valueListItem7.Appearance = appearance17;
            valueListItem7.DataValue = ((short)(3));
            valueList2.ValueListItems.Add(valueListItem3);
            valueList2.ValueListItems.Add(valueListItem4);
            valueList2.ValueListItems.Add(valueListItem5);
            valueList2.ValueListItems.Add(valueListItem6);
            valueList2.ValueListItems.Add(valueListItem7);
            this.dgSaleItems.DisplayLayout.ValueLists.Add(valueList1);
            this.dgSaleItems.DisplayLayout.ValueLists.Add(valueList2);
            this.dgSaleItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgSaleItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSaleItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgSaleItems.Location = new System.Drawing.Point(3, 18);
            this.dgSaleItems.Name = "dgSaleItems";
            this.dgSaleItems.Size = new System.Drawing.Size(930, 213);
            this.dgSaleItems.TabIndex = 25;
            this.dgSaleItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSaleItems_AfterCellUpdate);
            // 
            // CashRegisterPresentationForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(936, 494);
            this.Controls.Add(this.groupBox_SaleItems);
            this.Controls.Add(this.panel_Totals);
            this.Controls.Add(this.gbxButtons);
            this.Controls.Add(this.groupBox_CustomerInformation);
            this.Controls.Add(this.panel_ShowCustomer);
            this.Controls.Add(this._CashRegisterPresentationForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CashRegisterPresentationForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CashRegisterPresentationForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CashRegisterPresentationForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CashRegisterPresentationForm";
            this.Text = "CashRegisterPresentationForm";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.panel_Totals.ResumeLayout(false);
            this.grTotal.ResumeLayout(false);
            this.grTax.ResumeLayout(false);
            this.grSaving.ResumeLayout(false);
            this.grSubTotal.ResumeLayout(false);
            this.gbxButtons.ResumeLayout(false);
            this.groupBox_CustomerInformation.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbxCustomer.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel_ShowCustomer.ResumeLayout(false);
            this.groupBox_SaleItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSaleItems)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Wired to the Add Activation button. It hands the whole action to the process component,
        /// and any change to the receipt reaches the grid through its binding.
        /// </summary>
        private void btnAddActivation_Click(object sender, EventArgs e)
        {
            cashRegisterProcessComponent.AddActivation();
        }

        /// <summary>
        /// Raised by the grid after an edited cell value is committed to its row.
        /// </summary>
        private void dgSaleItems_AfterCellUpdate(object sender, CellEventArgs e)
        {
            bool isLookUpQuantityCell = e.Cell.Column.Key == "LookUp";
        }
    }
}

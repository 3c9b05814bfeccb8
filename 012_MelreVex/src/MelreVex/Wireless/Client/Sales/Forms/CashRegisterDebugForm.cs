/*
 * Shows a sale item collection in a grid, with a property grid below it for the chosen row's
 * product description and a toolbar of test actions. The constructor stores the collection. Load
 * binds it to the grid and restores a saved layout named "CashRegisterDebug", and FormClosing
 * saves the layout under the same name, so column choices carry over to the next opening. The
 * selection and cell-activation handlers both push the current row's ProductDescription into the
 * property grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business.Sales;

namespace MelreVex.Wireless.Client.Sales.Forms
{
	public class CashRegisterDebugForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Becomes the grid's data source only in Load, not in the constructor.
		/// </summary>
		private MelreVex.Wireless.Business.Sales.SaleItemCollection saleItems;
        private IContainer components;
        private UltraGrid gridSales;
        private PropertyGrid propertyGrid;
        private Splitter splitter1;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _CashRegisterDebugForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _CashRegisterDebugForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _CashRegisterDebugForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _CashRegisterDebugForm_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Must equal the key of the "MEID Scan" button created in InitializeComponent, or its
        /// switch case never matches.
        /// </summary>
        private const string  KEY_MEIDS = "MEID Scan";

    public CashRegisterDebugForm(SaleItemCollection SaleItems)
    {
      InitializeComponent();

      this.saleItems = SaleItems;
    }

    private void CashRegisterDebugForm_Load(object sender, System.EventArgs e)
    {
      this.gridSales.DataSource = saleItems;

      try
      {
        // Casting -1 to PropertyCategories sets every flag bit, so all layout categories are
        // restored; if no saved layout can be read, the exception is swallowed and the designer
        // layout stays.
        this.gridSales.DisplayLayout.Load("CashRegisterDebug", (PropertyCategories)(-1));
      }
      catch
      { }
      // Set again after loading because a restored layout with all categories can overwrite the
      // override set in InitializeComponent.
      gridSales.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;

    }

    private void CashRegisterDebugForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        try
        {
            // Writes every category under the same name that Load reads; any failure is swallowed,
            // so closing goes ahead.
            gridSales.DisplayLayout.Save("CashRegisterDebug", (PropertyCategories)(-1));
        }
        catch
        { }
    }

    private void gridSales_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
    {
      try
      {
        // Selected rows take priority over the active cell, and only the first selected row is
        // shown. If the list object is not a SaleItem, the cast gives null, the dereference throws
        // and the empty catch leaves the property grid unchanged.
        if (gridSales.Selected.Rows.Count > 0)
        {
          propertyGrid.SelectedObject = (gridSales.Selected.Rows[0].ListObject as SaleItem).ProductDescription;
        }
        else
          if (gridSales.ActiveCell != null)
        {
          propertyGrid.SelectedObject = ((gridSales.ActiveCell.Row.ListObject as SaleItem).ProductDescription);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Same lookup as gridSales_AfterSelectChange, so activating a cell without selecting a row
    /// still updates the property grid.
    /// </summary>
    private void gridSales_AfterCellActivate(object sender, System.EventArgs e)
    {
      try
      {
        if (gridSales.Selected.Rows.Count > 0)
        {
          propertyGrid.SelectedObject = (gridSales.Selected.Rows[0].ListObject as SaleItem).ProductDescription;
        }
        else
          if (gridSales.ActiveCell != null)
        {
          propertyGrid.SelectedObject = ((gridSales.ActiveCell.Row.ListObject as SaleItem).ProductDescription);
        }
      }
      catch
      {
      }
    }

    private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
    {

      // Cases match the tool keys built in InitializeComponent; any other key does nothing.
      switch (e.Tool.Key)
      {
          case "TIO Services":
              {
                  new ValnoLia.Client.Modules.TIO.TIOComponent().GetTIOProduct(this,"6045551111","John","Smith");
                  break;
              }
          case KEY_MEIDS: break;
              case "CardTest": ClientLibraryLinker.Projects32Linker.TestCardCalls(); break;
              // Each click opens a new, non-modal load test window.
              case "Sales Load Test": CashRegisterLoadTest x = new CashRegisterLoadTest(); x.Show(); break;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TIO Services");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MEID Scan");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CardTest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sales Load Test");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TIO Services");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MEID Scan");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CardTest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sales Load Test");
            this.gridSales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.gridSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSales
            // 
            this.gridSales.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
            this.gridSales.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridSales.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSales.Location = new System.Drawing.Point(0, 24);
            this.gridSales.Name = "gridSales";
            this.gridSales.Size = new System.Drawing.Size(909, 129);
            this.gridSales.TabIndex = 0;
            this.gridSales.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridSales_AfterSelectChange);
            this.gridSales.AfterCellActivate += new System.EventHandler(this.gridSales_AfterCellActivate);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(0, 153);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(909, 300);
            this.propertyGrid.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 150);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(909, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar1.Text = "MainBar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool5.SharedProps.Caption = "TIO Services";
            buttonTool6.SharedProps.Caption = "MEID Scan";
            buttonTool7.SharedProps.Caption = "CardTest";
            buttonTool8.SharedProps.Caption = "Sales Load Test";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _CashRegisterDebugForm_Toolbars_Dock_Area_Left
            // 
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.Name = "_CashRegisterDebugForm_Toolbars_Dock_Area_Left";
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 429);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CashRegisterDebugForm_Toolbars_Dock_Area_Right
            // 
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(909, 24);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.Name = "_CashRegisterDebugForm_Toolbars_Dock_Area_Right";
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 429);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CashRegisterDebugForm_Toolbars_Dock_Area_Top
            // 
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.Name = "_CashRegisterDebugForm_Toolbars_Dock_Area_Top";
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(909, 24);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CashRegisterDebugForm_Toolbars_Dock_Area_Bottom
            // 
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 453);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.Name = "_CashRegisterDebugForm_Toolbars_Dock_Area_Bottom";
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(909, 0);
            this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CashRegisterDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 453);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gridSales);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this._CashRegisterDebugForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CashRegisterDebugForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CashRegisterDebugForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CashRegisterDebugForm_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.Name = "CashRegisterDebugForm";
            this.ShowInTaskbar = false;
            this.Text = "CashRegister Debug Form";
            this.Load += new System.EventHandler(this.CashRegisterDebugForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CashRegisterDebugForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

    }
  }
}

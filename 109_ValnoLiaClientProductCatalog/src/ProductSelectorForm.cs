/*
 * Shows product variants from a catalog response in a grid so the user can pick one, and hands the
 * chosen product row back through SelectedProduct. The load handler walks the response's
 * TargetProduct rows once per distinct code. It lists the matching Product rows, leaving out any
 * serial that the attached document already holds. It then bolds the cells that contain the search
 * text and preselects the first row. OK, a row double-click and the Enter key all end in the same
 * matching step. That step finds the Product row whose code, UPC and serial equal the selected
 * grid row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Documents.UI.Coordinator;

using ValnoLia.Documents;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.Processes.StoreTransfer;
using Appearance = Infragistics.Win.Appearance;

namespace ValnoLia.Client.ProductCatalog
{
    /// <summary>
    /// Summary description for ProductSelectorForm.
    /// </summary>
    public class ProductSelectorForm : FormBase
    {
        /// <summary>
        /// Null when the two-argument constructor is used, so InOrder then never matches and no row
        /// is excluded.
        /// </summary>
        readonly WirelessDocument _document;
        /// <summary>
        /// The user's search text. It narrows a multi-variant code to one serial and decides which
        /// cells are shown in bold.
        /// </summary>
        readonly string lookup = String.Empty;
        private System.ComponentModel.IContainer components = null;

        private UltraGrid gridProducts;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private Infragistics.Win.Misc.UltraButton buttonOK;
        private UltraDataSource? dataSource;

        /// <summary>
        /// TargetProduct holds the codes the search hit. Product holds every variant row (code,
        /// UPC, alias, SKU, serial, short name) that the grid is filled from.
        /// </summary>
        private ProductCatalogResponse? response;

        private UltraLabel? labelLine;
        private CounterLabelControl? counterLabelControl;
        private GridHelper? gridHelper;

        private UltraPanel? panelOkCancel;
        /// <summary>
        /// Set by the load handler for the preselected row and again on OK; it stays null when no
        /// Product row matches.
        /// </summary>
        private ProductCatalogResponse.ProductRow? selectedProduct;


        #region Constructors and public Properties
        public ProductSelectorForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid at once instead of on Load, so GridRowCount is usable before the form is
        /// shown. The Load handler that InitializeComponent attached is removed first. Otherwise
        /// showing the form would run the fill again and append every row a second time.
        /// </summary>
        public ProductSelectorForm(WirelessDocument document, ProductCatalogResponse Response, String Lookup)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.MdiParent = null;
            gridHelper = new GridHelper(gridProducts);
            _document = document;
            response = Response;
            lookup = Lookup;
            this.Load -= new EventHandler(ProductSelectorForm_Load);
            ProductSelectorForm_Load(this, new System.EventArgs());
        }

        /// <summary>
        /// Leaves the grid empty until the form's Load event runs the fill.
        /// </summary>
        public ProductSelectorForm(ProductCatalogResponse Response, String Lookup)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.MdiParent = null;
            gridHelper = new GridHelper(gridProducts);

            response = Response;
            lookup = Lookup;
        }

        /// <summary>
        /// Can be non-null after Cancel as well, because loading already preselects a product.
        /// Callers must check DialogResult before using it.
        /// </summary>
        public ProductCatalogResponse.ProductRow? SelectedProduct
        {
            get
            {
                return this.selectedProduct;
            }
        }

        /// <summary>
        /// Returns 0 in the designer or when no data source is bound; otherwise it counts the rows
        /// currently in the grid.
        /// </summary>
        public int GridRowCount
        {
            get
            {
                if (DesignMode)
                {
                    return 0;
                }

                if (gridProducts == null || gridProducts.DataSource == null)
                {
                    return 0;
                }

                return gridProducts.Rows.Count;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// True when the document already has a detail with this product ID whose serial list
        /// contains this serial. For example, code "1042" and serial "AB7" match a detail with
        /// ProductID 1042 that lists Serial1 "AB7". Each document type is checked with its own
        /// detail and serial classes. Any other type, or no document, yields false.
        /// </summary>
        bool InOrder(string productCode, string serial)
        {
            if (_document != null && _document is ReturnDocument)
            {
                foreach (ReturnWirelessDetail detail in (_document as ReturnDocument)!.Details)
                {
                    // Convert.ToInt32 throws a FormatException for a non-numeric code. Called from
                    // the load handler, that exception ends the fill at the current row.
                    if (Convert.ToInt32(productCode) == detail.ProductID)
                    {
                        foreach (SerialProduct serialProduct in detail.SerialList)
                        {
                            if (serial == serialProduct.Serial1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else if (_document != null && _document is StockMaintenanceDocument)
            {
                foreach (StockMaintenanceDetail detail in (_document as StockMaintenanceDocument)!.Details)
                {
                    if (Convert.ToInt32(productCode) == detail.ProductID)
                    {
                        foreach (StockMaintenanceSerialProduct serialProduct in detail.SerialList)
                        {
                            if (serial == serialProduct.Serial1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else if (_document != null && _document is InvoicingDocument)
            {
                foreach (InvoicingDetail detail in (_document as InvoicingDocument)!.Details)
                {
                    if (Convert.ToInt32(productCode) == detail.ProductID)
                    {
                        foreach (SerialProduct serialProduct in detail.SerialList)
                        {
                            if (serial == serialProduct.Serial1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else if (_document != null && _document is STDocument)
            {
                foreach (STDetail detail in (_document as STDocument)!.Details)
                {
                    if (Convert.ToInt32(productCode) == detail.ProductID)
                    {
                        foreach (SerialProduct serialProduct in detail.SerialList)
                        {
                            if (serial == serialProduct.Serial1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion


        #region Events
        /// <summary>
        /// Runs either from the document constructor or from the Load event, never both. The grid
        /// is put into update mode so that rows, column sizes and bolding are applied in one
        /// repaint.
        /// </summary>
        private void ProductSelectorForm_Load(object? sender, System.EventArgs? e)
        {
            try
            {
                gridProducts.BeginUpdate();
                SetGridStylePOS(gridProducts);

                List<string> productCodes = new List<string>();
                foreach (ProductCatalogResponse.TargetProductRow foundProduct in response!.TargetProduct.Rows)
                {
                    // A code can appear in several TargetProduct rows. Skipping repeats keeps its
                    // variants from being listed more than once.
                    if (productCodes.Contains(foundProduct.ProductCode))
                    {
                        continue;
                    }
                    // Single quotes are doubled for DataTable.Select syntax; for example, the code
                    // O'K becomes the filter Code='O''K'.
                    string filter = "Code='" + foundProduct.ProductCode.Replace("'", "''") + "'";

                    // When only one product was found but its code has several variants, the
                    // search may have matched a serial. If a variant has that serial, the filter
                    // is narrowed to it so only the scanned unit is listed.
                    if (response.Product.Select(filter).Length > 1 && response.TargetProduct.Select().Length == 1)
                    {
                        // With code "P1" and search text "SN5", the filter becomes Code = 'P1' AND
                        // Serial = 'SN5'. It replaces the code-only filter only when at least one
                        // variant has that serial; otherwise every variant of the code is listed.
                        string serialFilter = "Code = '" + foundProduct.ProductCode.Replace("'", "''") + "' AND Serial = '" + (lookup ?? String.Empty).Replace("'", "''") + "'";
                        if (response.Product.Select(serialFilter).Length > 0)
                        {
                            filter = serialFilter;
                        }
                    }

                    foreach (DataRow? row in response.Product.Select(filter))
                    {
                        ProductCatalogResponse.ProductRow product = (ProductCatalogResponse.ProductRow)row!;
                        // Rows whose code and serial are already in the document are left out, so
                        // the same unit cannot be picked twice.
                        if (foundProduct.ProductCode.Equals(product.Code) && !InOrder(product.Code, product.Serial))
                        { 
                            // The values follow the data source's column order: ProductID, UPC,
                            // UPCAlias, SKU, Serial, Product.
                            dataSource!.Rows.Add(new Object[] { product.Code.ToString(), product.UPC.ToString(), product.UPCAlias, product.SKU, product.Serial, product.ShortName });
                        }
                    }
                    // The code is recorded only after its rows are added. A later TargetProduct
                    // row with the same code is then skipped.
                    productCodes.Add(foundProduct.ProductCode);
                }
                // Sizes the columns to the rows now on screen rather than to every row.
                gridProducts.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);


                // Matching is a case-insensitive substring test per cell; search text "ab1" bolds
                // the serial "XAB12". An empty search string gives IndexOf 0, so every cell is
                // bolded.
                foreach (UltraGridRow row in gridProducts.Rows)
                {
                    if (row.Cells["ProductID"].Value.ToString()!.ToUpper().IndexOf(lookup.ToUpper()) >= 0)
                    {
                        row.Cells["ProductID"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    if (row.Cells["UPC"].Value!.ToString()!.ToUpper().IndexOf(lookup.ToUpper()) >= 0)
                    {
                        row.Cells["UPC"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    if (row.Cells["UPCAlias"].Value!.ToString()!.ToUpper().IndexOf(lookup.ToUpper()) >= 0)
                    {
                        row.Cells["UPCAlias"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    if (row.Cells["SKU"].Value!.ToString()!.ToUpper().IndexOf(lookup.ToUpper()) >= 0)
                    {
                        row.Cells["SKU"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    if (row.Cells["Product"].Value!.ToString()!.ToUpper().IndexOf(lookup.ToUpper()) >= 0)
                    {
                        row.Cells["Product"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    if (row.Cells["Serial"].Value!.ToString()!.ToUpper().IndexOf(lookup.ToUpper()) >= 0)
                    {
                        row.Cells["Serial"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }

                // Passes the singular and plural localized words to the counter, then shows how
                // many variant rows were added.
                counterLabelControl!.SetupCounter(GetLocalizedString("VariantWord"), GetLocalizedString("VariantsWord"));
                counterLabelControl.Count = dataSource!.Rows.Count;

                // On an empty grid, Rows[0] throws. Control then skips to the finally block, and
                // nothing is preselected.
                gridHelper!.SelectRow(gridProducts.Rows[0]);
            }
            catch
            {
            }
            finally
            {
                gridProducts.EndUpdate();
            }
            // Runs after EndUpdate so the selection is read from the finished grid. The row's
            // code, UPC and serial are matched back to the typed Product row, and the first match
            // is returned.
            if (gridProducts != null && gridProducts.DataSource != null && gridProducts.Rows.Count != 0 && gridHelper?.GetSelectedRow() != null)
            {
                string code = gridHelper!.GetSelectedRow()!.Cells["ProductID"].Value!.ToString()!;
                string upc = gridHelper.GetSelectedRow()!.Cells["UPC"].Value!.ToString()!;
                string serial = gridHelper.GetSelectedRow()!.Cells["Serial"].Value!.ToString()!;
                foreach (ProductCatalogResponse.ProductRow product in response!.Tables["Product"]!.Rows)
                {
                    if (product.Code.Equals(code) && product.UPC.Equals(upc) && product.Serial.Equals(serial))
                    {
                        selectedProduct = product;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Uses the same three-value match as the load handler. If no Product row matches,
        /// selectedProduct keeps the value set during loading.
        /// </summary>
        private void buttonOK_Click(object? sender, System.EventArgs? e)
        {
            string code = gridHelper!.GetSelectedRow()!.Cells["ProductID"].Value!.ToString()!;
            string upc = gridHelper.GetSelectedRow()!.Cells["UPC"].Value!.ToString()!;
            string serial = gridHelper.GetSelectedRow()!.Cells["Serial"].Value!.ToString()!;
            foreach (ProductCatalogResponse.ProductRow product in response!.Tables["Product"]!.Rows)
            {
                if (product.Code.Equals(code) && product.UPC.Equals(upc) && product.Serial.Equals(serial))
                {
                    selectedProduct = product;
                    break;
                }
            }
            // Setting DialogResult makes ShowDialog return OK; Close then dismisses a form that
            // was shown modelessly.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object? sender, System.EventArgs? e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// A double-click counts as OK only when a row is selected.
        /// </summary>
        private void gridProducts_DoubleClickRow(object? sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs? e)
        {
            if (gridHelper!.GetSelectedRow() == null)
            {
                return;
            }
            buttonOK_Click(sender, new EventArgs());

        }

        private void gridProducts_KeyDown(object? sender, System.Windows.Forms.KeyEventArgs? e)
        {
            // Enter accepts the selected row, as OK does, and Escape cancels.
            if (e!.KeyData == Keys.Return)
            {
                if (gridHelper!.GetSelectedRow() == null)
                {
                    return;
                }
                buttonOK_Click(sender, new EventArgs());
            }
            else if (e!.KeyData == Keys.Escape)
            {
                buttonCancel_Click(sender, new EventArgs());
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The data source was created with the components container, so disposing the
            // container releases it too.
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPCAlias");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SKU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Product");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UPC");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UPCAlias");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SKU");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Serial");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Product");
            Appearance appearance1 = new Infragistics.Win.Appearance();
            gridProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            dataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            buttonCancel = new Infragistics.Win.Misc.UltraButton();
            buttonOK = new Infragistics.Win.Misc.UltraButton();
            panelOkCancel = new UltraPanel();
            counterLabelControl = new CounterLabelControl();
            labelLine = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(gridProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataSource)).BeginInit();
            this.panelOkCancel.ClientArea.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridProducts
            // 
            this.gridProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gridProducts.DataSource = this.dataSource;
            this.gridProducts.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 86;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 86;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 86;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 86;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 86;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 86;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.gridProducts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridProducts.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.gridProducts.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.gridProducts.Location = new System.Drawing.Point(0, 0);
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.Size = new System.Drawing.Size(750, 179);
            this.gridProducts.TabIndex = 0;
            this.gridProducts.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridProducts_DoubleClickRow);
            this.gridProducts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridProducts_KeyDown);
            // 
            // dataSource
            // 
            this.dataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(669, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.ButtonStyle = UIElementButtonStyle.WindowsVista;
            this.buttonOK.Location = new System.Drawing.Point(588, 10);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelOkCancel
            // 
            // 
            // panelOkCancel.ClientArea
            // 
            this.panelOkCancel.ClientArea.Controls.Add(this.counterLabelControl);
            this.panelOkCancel.ClientArea.Controls.Add(this.labelLine);
            this.panelOkCancel.ClientArea.Controls.Add(this.buttonCancel);
            this.panelOkCancel.ClientArea.Controls.Add(this.buttonOK);
            this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOkCancel.Location = new System.Drawing.Point(0, 178);
            this.panelOkCancel.Margin = new System.Windows.Forms.Padding(0);
            this.panelOkCancel.Name = "panelOkCancel";
            this.panelOkCancel.Size = new System.Drawing.Size(750, 42);
            this.panelOkCancel.TabIndex = 65;
            // 
            // counterLabelControl
            // 
            this.counterLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.counterLabelControl.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.counterLabelControl.Location = new System.Drawing.Point(3, 10);
            this.counterLabelControl.Name = "counterLabelControl";
            this.counterLabelControl.Size = new System.Drawing.Size(149, 21);
            this.counterLabelControl.TabIndex = 3;
            // 
            // labelLine
            // 
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.AppWorkspace;
            this.labelLine.Appearance = appearance1;
            this.labelLine.BorderStyleOuter = UIElementBorderStyle.Dotted;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 0);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(750, 1);
            this.labelLine.TabIndex = 1;
            // 
            // ProductSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 241, 240);
            this.ClientSize = new System.Drawing.Size(750, 220);
            this.Controls.Add(this.panelOkCancel);
            this.Controls.Add(this.gridProducts);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductSelectorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select a Product";
            this.Load += new System.EventHandler(this.ProductSelectorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(gridProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataSource)).EndInit();
            this.panelOkCancel.ClientArea.ResumeLayout(false);
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

    }
}

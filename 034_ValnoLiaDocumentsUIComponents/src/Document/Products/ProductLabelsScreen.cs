/*
 * Builds a bar-code label report from product rows and shows it in the inherited report viewer. In
 * the interactive mode the user picks a template, one product (chosen in a product manager window
 * opened through reflection) and a quantity, and FillReport copies that product's row once per
 * label. In the purchase-order mode a constructor takes grid rows and fills the report at once,
 * adding one row per unit of each selected, visible row. Both modes rebuild the vw_products table,
 * bind it as "dsMain", and pass the code type and the price flag as report parameters. The
 * template index chooses the report file and the default quantity.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using WW.Common;
using MelreVex.Wireless.Client;
using static MelreVex.Manage.PurchaseOrders.PrintPOBarcodes;

namespace ValnoLia.Documents.UI.Components.Document.Products
{
    public class ProductLabelsScreen : BaseReportViewer
    {
        private System.Windows.Forms.BindingSource vw_productsDataTableBindingSource;
        private Label label1;
        private WW.Controls.DropDownBox cbxTemplates;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtQty;
        private System.Windows.Forms.RadioButton rdbProductID;
        private System.Windows.Forms.RadioButton rdbType;
        private Label lblQty;
        private Label labelPrint;
        CheckBox displayPricecheckBox;
        public WW.Controls.SelectBox sbxProduct;
        private Label lblProductTitle;
        /// <summary>
        /// Starts true. In the interactive mode it follows the price check box; the five-argument
        /// constructor sets it directly.
        /// </summary>
        bool showProductPrice = true;

        /// <summary>
        /// Null until OnSelectedProduct stores the picked row. FillReport copies its values in
        /// ByProduct mode.
        /// </summary>
        WW.Common.Data.WirelessDataSet.vw_productsRow product;
        /// <summary>
        /// Grid rows passed to the purchase-order constructors; read only in FromPO mode.
        /// </summary>
        Infragistics.Win.UltraWinGrid.RowsCollection products;

        /// <summary>
        /// The FromPO constructors set this before InitializeComponent and before their FillReport
        /// call, so FillReport takes the grid-row branch.
        /// </summary>
        private ReportMode reportMode = ReportMode.ByProduct;
        private IContainer components;

        private enum ReportMode
        {
            ByProduct,
            FromPO
        }

        /// <summary>
        /// Interactive constructor: the parameters panel stays visible, and no report is filled
        /// until the user asks for one.
        /// </summary>
        public ProductLabelsScreen(WirelessClient.ApplicationClient appClient)
            : base(appClient, "M008A022")
        {
            InitializeComponent();

            MainTable = "vw_products";
            ReportID = "ProductLabels";
            cbxTemplates.SelectedIndex = 0;
            egbParameters.Visible = true;
            showProductPrice = displayPricecheckBox.Checked;
        }

        public ProductLabelsScreen(WirelessClient.ApplicationClient appClient, Format cbxTemplate, WhatPrint rdbType, Infragistics.Win.UltraWinGrid.RowsCollection products)
            : base(appClient, "M008A022")
        {
            reportMode = ReportMode.FromPO;
            InitializeComponent();

            MainTable = "vw_products";
            ReportID = "ProductLabels";
            // Only Avery5160 maps to the first template; every other Format value selects the
            // second.
            cbxTemplates.SelectedIndex = cbxTemplate == Format.Avery5160 ? 0 : 1;
            // Setting false raises rdbType_CheckedChanged, which checks rdbProductID, so one of
            // the two code buttons stays checked.
            this.rdbType.Checked = rdbType == WhatPrint.UPC ? true : false;
            this.products = products;

            egbParameters.Visible = false;
            // The parameters panel is hidden, so the labels are built from the given rows right
            // here at construction.
            FillReport();
        }

        /// <summary>
        /// Same as the four-argument constructor, but the caller decides whether prices print
        /// instead of taking the default true.
        /// </summary>
        public ProductLabelsScreen(WirelessClient.ApplicationClient appClient, Format cbxTemplate, WhatPrint rdbType, Infragistics.Win.UltraWinGrid.RowsCollection products, bool showProductPrice)
            : base(appClient, "M008A022")
        {
            reportMode = ReportMode.FromPO;
            InitializeComponent();

            MainTable = "vw_products";
            ReportID = "ProductLabels";
            cbxTemplates.SelectedIndex = cbxTemplate == Format.Avery5160 ? 0 : 1;
            this.rdbType.Checked = rdbType == WhatPrint.UPC ? true : false;
            this.products = products;

            egbParameters.Visible = false;
            this.showProductPrice = showProductPrice;
            FillReport();
        }

        protected override void FillReport()
        {
            // Index 0 selects ProductLabels.rdlc; any other index, including -1, selects
            // ProductLabels2.rdlc. Both names are set before base.FillReport runs.
            ReportID = cbxTemplates.SelectedIndex == 0 ? "ProductLabels" : "ProductLabels2";
            ReportName = cbxTemplates.SelectedIndex == 0 ? "ProductLabels.rdlc" : "ProductLabels2.rdlc";

            base.FillReport();

            // Cleared on every fill so that labels from an earlier run don't add up with the new
            // ones.
            dataset.vw_products.Clear();

            if (reportMode == ReportMode.ByProduct)
            {
                // One identical row per label: a quantity of 30 yields 30 copies of the picked
                // product, and 0 leaves the table empty.
                for (int j = 0; j < (int)txtQty.Value; ++j)
                {
                    var newrow = (WW.Common.Data.WirelessDataSet.vw_productsRow)dataset.vw_products.NewRow();
                    // A DataRow can belong to only one table, so the picked row's values are
                    // copied into a fresh row of this table instead of adding the row itself.
                    newrow.ItemArray = product.ItemArray;
                    dataset.vw_products.Rows.Add(newrow);
                }
            }
            else
            {
                // Each unit adds a row with the same ProductID, so constraint checking on the data
                // set is switched off while these rows go in.
                dataset.EnforceConstraints = false;

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in products)
                {
                    // Only rows ticked in the Selected column that are not hidden in the grid
                    // print. The casts expect the cells to hold a bool and an int.
                    if ((bool)dr.Cells["Selected"].Value && !dr.Hidden)
                    {
                        // A row with Quantity 3 gives three label rows.
                        for (int j = 0; j < (int)dr.Cells["Quantity"].Value; ++j)
                        {
                            var newproduct = (WW.Common.Data.WirelessDataSet.vw_productsRow)dataset.vw_products.NewRow();
                            // Columns that the label doesn't take from the grid get fixed
                            // defaults. UPC and Quantity are set here and then overwritten by the
                            // grid values below.
                            newproduct.Active = "Y";
                            newproduct.IsEOL = false;
                            newproduct.CategoryName = string.Empty;
                            newproduct.CategoryCode = 0;
                            newproduct.Cost = Convert.ToDecimal(0);
                            newproduct.DepartmentName = string.Empty;
                            newproduct.FullDescription = string.Empty;
                            newproduct.InventoryType = 1;
                            newproduct.Manufacturer = string.Empty;
                            newproduct.ManufacturerCode = 0;
                            newproduct.MinSalePrice = decimal.Zero;
                            newproduct.Quantity = 0;
                            newproduct.CompanyQty = 0;
                            newproduct.UPC = string.Empty;
                            newproduct.ShortDescription = string.Empty;
                            newproduct.SystemCategory = 0;
                            newproduct.SystemProduct = "N";
                            newproduct.SystemProduct = "N";
                            newproduct.TaxCode = 0;
                            newproduct.TaxShortName = string.Empty;
                            newproduct.Discountable = "Y";
                            newproduct.ID = (int)dr.Cells["ProductID"].Value;
                            newproduct.UPC = (string)dr.Cells["UPC"].Value;
                            newproduct.Quantity = (int)dr.Cells["Quantity"].Value;
                            newproduct.ShortDescription = (string)dr.Cells["ShortDescription"].Value;
                            newproduct.SalePrice = (decimal)dr.Cells["RetailPrice"].Value;

                            // The values are copied into a second detached row, and only that row
                            // is added; newproduct itself never joins the table.
                            var newrow = (WW.Common.Data.WirelessDataSet.vw_productsRow)dataset.vw_products.NewRow();
                            newrow.ItemArray = newproduct.ItemArray;
                            dataset.vw_products.Rows.Add(newrow);
                        }
                    }
                }
            }

            // "dsMain" matches the data source name that InitializeComponent registers on the
            // viewer.
            SetMainDataSource("dsMain", dataset.vw_products);
            // BarCodeType is 0 when UPC is checked and 1 for product ID. ShowProductPrice is 0
            // when prices show and 1 when they don't.
            SetMainParam("BarCodeType", rdbType.Checked ? 0 : 1);
            SetMainParam("ShowProductPrice", showProductPrice ? 0 : 1);


            // The display mode and the zoom mode are each set twice in turn before the refresh;
            // Normal and Percent are the settings that remain.
            repViwer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            repViwer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.Normal);
            repViwer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            repViwer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            repViwer.RefreshReport();
        }

        /// <summary>
        /// FromPO mode skips validation. In ByProduct mode a product must be picked (Value 0, the
        /// designer default, means none) and the quantity must be above zero; with MinValue 0, only
        /// 0 fails the second check.
        /// </summary>
        protected override bool CheckControls()
        {
            if (reportMode != ReportMode.ByProduct)
                return true;

            if (sbxProduct.Value == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Err_mustSelProduct), ResManager.GetString(ResourceMessage.Attention),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if ((int)txtQty.Value <= 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.Err_mustSelProductQty), ResManager.GetString(ResourceMessage.Attention),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void ProductLabelsScreen_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both handlers set both buttons so that exactly one is checked. The nested CheckedChanged
        /// events this raises find the states already matching, so they stop there.
        /// </summary>
        private void rdbType_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbType.Checked)
            {
                rdbType.Checked = true;
                rdbProductID.Checked = false;
            }
            else
            {
                rdbType.Checked = false;
                rdbProductID.Checked = true;
            }
        }

        private void rdbProductID_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbProductID.Checked)
            {
                rdbType.Checked = false;
                rdbProductID.Checked = true;
            }
            else
            {
                rdbType.Checked = true;
                rdbProductID.Checked = false;
            }
        }

        private void sbxProduct_SelectButtonClickedEvent()
        {
            // The product manager (in this library) is found by name through reflection, so renaming
            // its type, methods or event breaks this only when it runs.
            Type pmType = typeof(ProductLabelsScreen).Assembly.GetType("MelreVex.Manage.Product.ProductManager");
            object productManager = Activator.CreateInstance(pmType, applicationClient);

            if (pmType.GetMethod("isAccessAllowed", Type.EmptyTypes).Invoke(productManager, null).GetHashCode() == 0)
            {
                pmType.GetMethod("SetSelectMode", Type.EmptyTypes).Invoke(productManager, null);
                pmType.GetMethod("EnableSelect", Type.EmptyTypes).Invoke(productManager, null);

                EventInfo eventInfo = pmType.GetEvent("OnSelectProductEventOld");
                // GetMethod(string) finds only public methods, so OnSelectedProduct must stay
                // public. Its signature must also fit the event's handler type, or CreateDelegate
                // throws.
                Delegate d = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, this.GetType().GetMethod("OnSelectedProduct"));
                eventInfo.AddEventHandler(productManager, d);
                pmType.GetMethod("Show", Type.EmptyTypes).Invoke(productManager, null);
            }
        }

        /// <summary>
        /// A null row is ignored and the previous selection stays. Any other row must be a
        /// vw_productsRow, or the cast throws. Setting sbxProduct.Value lets CheckControls pass
        /// when the ID is non-zero.
        /// </summary>
        public void OnSelectedProduct(DataRow v_DataRow)
        {
            if (v_DataRow != null)
            {
                this.product = (WW.Common.Data.WirelessDataSet.vw_productsRow)v_DataRow;
                sbxProduct.Value = product.ID;
                sbxProduct.Text = product.ShortDescription;
            }
        }

        private void cbxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index disables the product, quantity and code inputs and the report
            // button.
            var valid = cbxTemplates.SelectedIndex >= 0;
            rdbProductID.Enabled = rdbType.Enabled = lblProductTitle.Enabled = lblQty.Enabled = sbxProduct.Enabled = txtQty.Enabled = btnGetReport.Enabled = valid;
            // Changing the template resets the quantity to 30 for the first template and to 80
            // otherwise, replacing any value the user typed.
            txtQty.Value = cbxTemplates.SelectedIndex == 0 ? 30 : 80;
            txtQty.Invalidate();
        }

        /// <summary>
        /// Only the interactive panel shows this box. The FromPO constructors hide the panel and
        /// set the flag themselves.
        /// </summary>
        private void displayPricecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            showProductPrice = displayPricecheckBox.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.vw_productsDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbxTemplates = new WW.Controls.DropDownBox();
            this.txtQty = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.rdbProductID = new System.Windows.Forms.RadioButton();
            this.rdbType = new System.Windows.Forms.RadioButton();
            this.lblQty = new System.Windows.Forms.Label();
            this.labelPrint = new System.Windows.Forms.Label();
            this.displayPricecheckBox = new System.Windows.Forms.CheckBox();
            this.sbxProduct = new WW.Controls.SelectBox();
            this.lblProductTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.tpcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vw_productsDataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(688, 60);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(688, 60);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.label1);
            this.tpcMain.Controls.Add(this.cbxTemplates);
            this.tpcMain.Controls.Add(this.txtQty);
            this.tpcMain.Controls.Add(this.rdbProductID);
            this.tpcMain.Controls.Add(this.rdbType);
            this.tpcMain.Controls.Add(this.lblQty);
            this.tpcMain.Controls.Add(this.sbxProduct);
            this.tpcMain.Controls.Add(this.lblProductTitle);
            this.tpcMain.Controls.Add(this.labelPrint);
            this.tpcMain.Controls.Add(this.displayPricecheckBox);
            this.tpcMain.Size = new System.Drawing.Size(688, 110);
            // 
            // repViwer
            // 
            reportDataSource1.Name = "dsMain";
            reportDataSource1.Value = this.vw_productsDataTableBindingSource;
            this.repViwer.LocalReport.DataSources.Add(reportDataSource1);
            this.repViwer.LocalReport.ReportEmbeddedResource = "ValnoLia.Documents.UI.Components.Document.Products.ProductLabels.rdlc";
            this.repViwer.Size = new System.Drawing.Size(692, 442);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(692, 124);
            this.egbParameters.Size = new System.Drawing.Size(692, 134);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Enabled = false;
            this.btnGetReport.Location = new System.Drawing.Point(580, 21);
            // 
            // egbFilter
            // 
            this.egbFilter.Expanded = false;
            this.egbFilter.Size = new System.Drawing.Size(22, 526);
            this.egbFilter.Visible = false;
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // vw_productsDataTableBindingSource
            // 
            this.vw_productsDataTableBindingSource.DataSource = typeof(WW.Common.Data.WirelessDataSet.vw_productsDataTable);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(13, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 14);
            this.label1.TabIndex = 785;
            this.label1.Text = "Template:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxTemplates
            // 
            this.cbxTemplates.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemplates.Items.AddRange(new object[] {
            "Avery 5160 compatible (2.625\" x 1\")",
            "Avery 5167 compatible (1.75\" x 0.5\")"});
            this.cbxTemplates.Location = new System.Drawing.Point(74, 2);
            this.cbxTemplates.Name = "cbxTemplates";
            this.cbxTemplates.SelectedKey = 0;
            this.cbxTemplates.Size = new System.Drawing.Size(266, 21);
            this.cbxTemplates.TabIndex = 778;
            this.cbxTemplates.SelectedIndexChanged += new System.EventHandler(this.cbxTemplates_SelectedIndexChanged);
            // 
            // txtQty
            // 
            this.txtQty.Enabled = false;
            this.txtQty.Location = new System.Drawing.Point(363, 36);
            this.txtQty.MaskInput = "nnn";
            this.txtQty.MaxValue = 999;
            this.txtQty.MinValue = 0;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(40, 21);
            this.txtQty.TabIndex = 780;
            this.txtQty.Value = 30;
            // 
            // rdbProductID
            // 
            this.rdbProductID.BackColor = System.Drawing.Color.Transparent;
            this.rdbProductID.Enabled = false;
            this.rdbProductID.Location = new System.Drawing.Point(123, 61);
            this.rdbProductID.Name = "rdbProductID";
            this.rdbProductID.Size = new System.Drawing.Size(77, 24);
            this.rdbProductID.TabIndex = 782;
            this.rdbProductID.Text = "Product ID";
            this.rdbProductID.UseVisualStyleBackColor = false;
            this.rdbProductID.CheckedChanged += new System.EventHandler(this.rdbProductID_CheckedChanged);
            // 
            // rdbType
            // 
            this.rdbType.BackColor = System.Drawing.Color.Transparent;
            this.rdbType.Checked = true;
            this.rdbType.Enabled = false;
            this.rdbType.Location = new System.Drawing.Point(73, 61);
            this.rdbType.Name = "rdbType";
            this.rdbType.Size = new System.Drawing.Size(47, 24);
            this.rdbType.TabIndex = 781;
            this.rdbType.TabStop = true;
            this.rdbType.Text = "UPC";
            this.rdbType.UseVisualStyleBackColor = false;
            this.rdbType.CheckedChanged += new System.EventHandler(this.rdbType_CheckedChanged);
            // 
            // lblQty
            // 
            this.lblQty.BackColor = System.Drawing.Color.Transparent;
            this.lblQty.Enabled = false;
            this.lblQty.Location = new System.Drawing.Point(310, 39);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(47, 18);
            this.lblQty.TabIndex = 784;
            this.lblQty.Text = "Quantity";
            // 
            // sbxProduct
            // 
            this.sbxProduct.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxProduct.CausesValidation = false;
            this.sbxProduct.DefaultText = "";
            this.sbxProduct.DefaultValue = 0;
            this.sbxProduct.Enabled = false;
            this.sbxProduct.Location = new System.Drawing.Point(74, 36);
            this.sbxProduct.Name = "sbxProduct";
            this.sbxProduct.ReadOnly = true;
            this.sbxProduct.Size = new System.Drawing.Size(222, 20);
            this.sbxProduct.TabIndex = 779;
            this.sbxProduct.Text = " < Any >";
            this.sbxProduct.Value = 0;
            this.sbxProduct.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxProduct_SelectButtonClickedEvent);
            // 
            // lblProductTitle
            // 
            this.lblProductTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblProductTitle.Enabled = false;
            this.lblProductTitle.Location = new System.Drawing.Point(12, 37);
            this.lblProductTitle.Name = "lblProductTitle";
            this.lblProductTitle.Size = new System.Drawing.Size(46, 14);
            this.lblProductTitle.TabIndex = 783;
            this.lblProductTitle.Text = "Product:";
            this.lblProductTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPrint
            // 
            this.labelPrint.BackColor = System.Drawing.Color.Transparent;
            this.labelPrint.Enabled = false;
            this.labelPrint.ForeColor = System.Drawing.Color.Black;
            this.labelPrint.Location = new System.Drawing.Point(13, 64);
            this.labelPrint.Name = "labelPrint";
            this.labelPrint.Size = new System.Drawing.Size(36, 14);
            this.labelPrint.TabIndex = 6;
            this.labelPrint.Text = "Code:";
            // 
            // displayPricecheckBox
            // 
            this.displayPricecheckBox.AutoSize = true;
            this.displayPricecheckBox.Checked = true;
            this.displayPricecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayPricecheckBox.Location = new System.Drawing.Point(15, 86);
            this.displayPricecheckBox.Name = "displayPricecheckBox";
            this.displayPricecheckBox.Size = new System.Drawing.Size(127, 17);
            this.displayPricecheckBox.TabIndex = 7;
            this.displayPricecheckBox.Text = "Display Product Price";
            this.displayPricecheckBox.CheckedChanged += new System.EventHandler(this.displayPricecheckBox_CheckedChanged);
            // 
            // ProductLabelsScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 526);
            this.Name = "ProductLabelsScreen";
            this.Text = "Product Bar Code Labels";
            this.Load += new System.EventHandler(this.ProductLabelsScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            this.tpcMain.ResumeLayout(false);
            this.tpcMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
            this.tcAdvToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vw_productsDataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, then lets the base viewer release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

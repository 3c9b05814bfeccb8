/*
 * Shows a vendor's product catalog in a searchable grid, lets the user pick one product, and hands
 * it back to subscribers as a business product item. Search captures the query and category on the
 * UI thread, clears the grid, and queues SearchWorkItem on a background thread. SearchWorkItem
 * asks the vendor catalog for a download controller and starts it only if no newer search has
 * begun since. The controller raises page events that OnPageLoad marshals back to the UI thread,
 * where rows are converted and appended to the bound table. Selecting a row stops the download,
 * raises the selection event and closes the form; closing without a selection raises the
 * catalog-closed event instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Client.Branding;
using ValnoLia.Client.ProductCatalog.Vendor_Product_Catalog;
using WirelessClient;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using WirelessClient.CommonLibrary;

namespace ValnoLia.Client.ProductCatalog
{
    public class VendorProductCatalogForm : WirelessBaseForm
    {
        /// <summary>
        /// Raised with the chosen product, already converted to a business product item, when a row
        /// is picked by the Select button or a double-click.
        /// </summary>
        public event SelectVendorCatalogProduct OnSelectProductEvent;
        /// <summary>
        /// Raised from FormClosed, but only when the form closes without a selection, because
        /// OnProductSelected detaches that handler first.
        /// </summary>
        public event VendorCatalogClosed OnVendorCatalogClosedEvent;

        private GroupBox ctrlSearchConditions;
        private Label label1;
        private GroupBox ctrlActionPanel;
        private Panel ctrlStatus;
        private UltraLabel ultraLabel1;
        private UltraLabel ctrlRecordCount;
        private UltraGrid ctrlProductListGrid;
        private VendorProductCatalogSchema dataSourceVendorProductCatalog;
        private DownloadProductControler downloadProductcontroler;
        private System.ComponentModel.Container components = null;
        private UltraTextEditor ctrlSearchQuery;
        private Button btnSearch;
        private Button btnSelect;
        private Button btnClose;
        private Label label2;
        private ComboBox cmbCategory;
        private Infragistics.Win.Misc.UltraButton ubtnPicture;
        /// <summary>
        /// The catalog that supplies the vendor, its category lookup key and the download
        /// controllers; set once by the public constructor.
        /// </summary>
        private readonly VendorProductCatalog _vendorProductCatalog;
        /// <summary>
        /// Guards searchGeneration, searchTicket, the captured query and category, and the swap of
        /// downloadProductcontroler between the UI thread and search workers.
        /// </summary>
        private readonly object searchLock = new object();
        /// <summary>
        /// Incremented by every Search call on the UI thread; a worker whose ticket no longer
        /// matches it belongs to a superseded search and discards its controller.
        /// </summary>
        private int searchGeneration;
        /// <summary>
        /// Incremented by each worker as it starts, so the n-th worker normally holds ticket n and
        /// matches generation n only if no later Search ran meanwhile.
        /// </summary>
        private int searchTicket;
        private string searchQuery;
        private string searchCategory;
        /// <summary>
        /// Runs the designer setup and docks the form as an MDI child of the application's main
        /// window; only reachable through the public constructor.
        /// </summary>
        private VendorProductCatalogForm()
        {
            InitializeComponent();
            this.MdiParent = ApplicationClient.Instance;
        }
        public VendorProductCatalogForm(VendorProductCatalog vendorProductCatalog)
            : this()
        {
            _vendorProductCatalog = vendorProductCatalog;
            // Rebinds the grid to the VendorProduct table itself rather than the whole dataset, so
            // grid rows map directly to that table's DataRowViews.
            ctrlProductListGrid.DataSource = dataSourceVendorProductCatalog.VendorProduct;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VendorProductCatalogForm));
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("VendorProduct", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SKU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FullDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InventoryType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Category");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pict");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Picture");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Price");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NextReceiveDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsItemUniversal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsItemBluetooth");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsItem2p5mm");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList ultraGridValueList1 = new Infragistics.Win.ValueList(319120063);
            this.ctrlSearchConditions = new GroupBox();
            this.cmbCategory = new ComboBox();
            this.btnSearch = new Button();
            this.ctrlSearchQuery = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Label();
            this.label2 = new Label();
            this.ctrlActionPanel = new GroupBox();
            this.ubtnPicture = new Infragistics.Win.Misc.UltraButton();
            this.btnClose = new Button();
            this.btnSelect = new Button();
            this.ctrlStatus = new Panel();
            this.ctrlRecordCount = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ctrlProductListGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dataSourceVendorProductCatalog = new ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog.VendorProductCatalogSchema();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.ctrlSearchConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSearchQuery)).BeginInit();
            this.ctrlActionPanel.SuspendLayout();
            this.ctrlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProductListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceVendorProductCatalog)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlSearchConditions
            // 
            this.ctrlSearchConditions.Controls.Add(this.cmbCategory);
            this.ctrlSearchConditions.Controls.Add(this.btnSearch);
            this.ctrlSearchConditions.Controls.Add(this.ctrlSearchQuery);
            this.ctrlSearchConditions.Controls.Add(this.label1);
            this.ctrlSearchConditions.Controls.Add(this.label2);
            this.ctrlSearchConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSearchConditions.Location = new System.Drawing.Point(0, 0);
            this.ctrlSearchConditions.Name = "ctrlSearchConditions";
            this.ctrlSearchConditions.Size = new System.Drawing.Size(756, 76);
            this.ctrlSearchConditions.TabIndex = 0;
            this.ctrlSearchConditions.TabStop = false;
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new System.Drawing.Point(204, 46);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(304, 21);
            this.cmbCategory.Sorted = true;
            this.cmbCategory.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSearch.Image = (System.Drawing.Image)resources.GetObject("btnSearch.Image");
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(638, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(112, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ctrlSearchQuery
            // 
            this.ctrlSearchQuery.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ctrlSearchQuery.Location = new System.Drawing.Point(204, 20);
            this.ctrlSearchQuery.MaxLength = 50;
            this.ctrlSearchQuery.Name = "ctrlSearchQuery";
            this.ctrlSearchQuery.Size = new System.Drawing.Size(428, 21);
            this.ctrlSearchQuery.TabIndex = 0;
            this.ctrlSearchQuery.Text = "*";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search By Product Name/SKU/UPC:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(142, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Category:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctrlActionPanel
            // 
            this.ctrlActionPanel.Controls.Add(this.ubtnPicture);
            this.ctrlActionPanel.Controls.Add(this.btnClose);
            this.ctrlActionPanel.Controls.Add(this.btnSelect);
            this.ctrlActionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlActionPanel.Location = new System.Drawing.Point(0, 307);
            this.ctrlActionPanel.Name = "ctrlActionPanel";
            this.ctrlActionPanel.Size = new System.Drawing.Size(756, 56);
            this.ctrlActionPanel.TabIndex = 1;
            this.ctrlActionPanel.TabStop = false;
            this.ctrlActionPanel.Enter += new System.EventHandler(this.ctrlActionPanel_Enter);
            // 
            // ubtnPicture
            // 
            this.ubtnPicture.Location = new System.Drawing.Point(292, 26);
            this.ubtnPicture.Name = "ubtnPicture";
            this.ubtnPicture.Size = new System.Drawing.Size(112, 23);
            this.ubtnPicture.TabIndex = 2;
            this.ubtnPicture.Text = "Show Picture";
            this.ubtnPicture.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = (System.Drawing.Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(638, 24);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(112, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnSelect.Image = (System.Drawing.Image)resources.GetObject("btnSelect.Image");
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(10, 24);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 24);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "Select ";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // ctrlStatus
            // 
            this.ctrlStatus.Controls.Add(this.ctrlRecordCount);
            this.ctrlStatus.Controls.Add(this.ultraLabel1);
            this.ctrlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlStatus.Location = new System.Drawing.Point(0, 291);
            this.ctrlStatus.Name = "ctrlStatus";
            this.ctrlStatus.Size = new System.Drawing.Size(756, 16);
            this.ctrlStatus.TabIndex = 2;
            // 
            // ctrlRecordCount
            // 
            this.ctrlRecordCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlRecordCount.Location = new System.Drawing.Point(56, 0);
            this.ctrlRecordCount.Name = "ctrlRecordCount";
            this.ctrlRecordCount.Size = new System.Drawing.Size(170, 16);
            this.ctrlRecordCount.TabIndex = 1;
            this.ctrlRecordCount.Text = "0";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Records:";
            // 
            // ctrlProductListGrid
            // 
            this.ctrlProductListGrid.DataSource = this.dataSourceVendorProductCatalog;
            appearance26.BackColor = System.Drawing.Color.White;
            this.ctrlProductListGrid.DisplayLayout.Appearance = appearance26;
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn26.Header.VisiblePosition = 2;
            ultraGridColumn27.Header.VisiblePosition = 3;
            ultraGridColumn28.Header.VisiblePosition = 4;
            ultraGridColumn29.Header.VisiblePosition = 5;
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridColumn31.Header.VisiblePosition = 7;
            ultraGridColumn32.Header.VisiblePosition = 8;
            ultraGridColumn33.Header.VisiblePosition = 9;
            ultraGridColumn34.Header.VisiblePosition = 10;
            ultraGridColumn35.Header.VisiblePosition = 11;
            ultraGridColumn36.Header.VisiblePosition = 12;
            ultraGridColumn37.Header.VisiblePosition = 13;
            ultraGridColumn38.Header.VisiblePosition = 14;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            this.ctrlProductListGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ctrlProductListGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ctrlProductListGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance8.BackColor = System.Drawing.Color.AliceBlue;
            this.ctrlProductListGrid.DisplayLayout.Override.RowAlternateAppearance = appearance8;
            appearance9.BackColor = System.Drawing.Color.Ivory;
            appearance9.BorderColor = System.Drawing.Color.Gainsboro;
            this.ctrlProductListGrid.DisplayLayout.Override.RowAppearance = appearance9;
            this.ctrlProductListGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ctrlProductListGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            ultraGridValueList1});
            this.ctrlProductListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProductListGrid.Location = new System.Drawing.Point(0, 76);
            this.ctrlProductListGrid.Name = "ctrlProductListGrid";
            this.ctrlProductListGrid.Size = new System.Drawing.Size(756, 215);
            this.ctrlProductListGrid.TabIndex = 1;
            this.ctrlProductListGrid.DoubleClick += new System.EventHandler(this.ctrlProductListGrid_DoubleClick);
            this.ctrlProductListGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ctrlProductListGrid_InitializeLayout);
            // 
            // dataSourceVendorProductCatalog
            // 
            this.dataSourceVendorProductCatalog.DataSetName = "VendorProductCatalogSchema";
            this.dataSourceVendorProductCatalog.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSourceVendorProductCatalog.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // VendorProductCatalogForm
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(756, 363);
            this.Controls.Add(this.ctrlProductListGrid);
            this.Controls.Add(this.ctrlStatus);
            this.Controls.Add(this.ctrlActionPanel);
            this.Controls.Add(this.ctrlSearchConditions);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(764, 390);
            this.Name = "VendorProductCatalogForm";
            this.Text = "Vendor Product Catalog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VendorProductCatalogForm_FormClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.VendorProductCatalogForm_Closing);
            this.Load += new System.EventHandler(this.VendorProductCatalogForm_Load);
            this.Controls.SetChildIndex(this.ctrlSearchConditions, 0);
            this.Controls.SetChildIndex(this.ctrlActionPanel, 0);
            this.Controls.SetChildIndex(this.ctrlStatus, 0);
            this.Controls.SetChildIndex(this.ctrlProductListGrid, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ctrlSearchConditions.ResumeLayout(false);
            this.ctrlSearchConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSearchQuery)).EndInit();
            this.ctrlActionPanel.ResumeLayout(false);
            this.ctrlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProductListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceVendorProductCatalog)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Exposes the vendor catalog through its ProductCatalog base type.
        /// </summary>
        private ProductCatalog ProductCatalog
        {
            get { return _vendorProductCatalog; }
        }
        #region wireless to quavonix converting methods

        private void ctrlActionPanel_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies filters passed in by a caller: a string under the "LookUp" key becomes the query
        /// and triggers a search at once, while a null or non-string value only resets the box to
        /// "*" and does not search. A null dictionary changes nothing.
        /// </summary>
        public void SetFilters(IDictionary filters)
        {
            if (filters == null)
            {
                return;
            }
            if (filters["LookUp"] != null && filters["LookUp"] is string)
            {
                ctrlSearchQuery.Text = (string)filters["LookUp"];
                Search();
            }
            else
            {
                ctrlSearchQuery.Text = "*";
            }
        }

        #endregion
        #region event handlers
        /// <summary>
        /// search button click handler. Starts searching products
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }
        /// <summary>
        /// perform a new search
        /// </summary>
        private void Search()
        {
            lock (searchLock)
            {
                // Stops the running download before the generation moves on, so pages from the old
                // search stop arriving once the grid is cleared below.
                if (downloadProductcontroler != null) downloadProductcontroler.Stop();
                searchGeneration++;
                // Every asterisk is stripped, not just a trailing one; for example "ab*c" is sent
                // as "abc".
                searchQuery = ctrlSearchQuery.Text.Replace("*", "");
                searchCategory = this.cmbCategory.Text;
            }
            //clear the search result
            ctrlRecordCount.Text = "0";
            // Cleared on the UI thread before the worker is queued, so the table is empty before
            // any page of the new search can be added.
            dataSourceVendorProductCatalog.VendorProduct.Rows.Clear();
            ThreadStart threadStart = new ThreadStart(SearchWorkItem);
            // Queues the worker asynchronously through the delegate's BeginInvoke and returns at
            // once, keeping the UI responsive while the catalog is queried.
            threadStart.BeginInvoke(null, null);
        }
        /// <summary>
        /// the worker thread method for product search
        /// </summary>
        private void SearchWorkItem()
        {
            // Runs on a thread-pool thread. The search box and combo are read by Search on the UI
            // thread. Asterisks are removed, so the default "*" becomes an empty query.
            int ticket;
            string strQuery;
            string strCategory;
            lock (searchLock)
            {
                ticket = ++searchTicket;
                strQuery = searchQuery;
                strCategory = searchCategory;
            }
            // Called outside the lock because fetching the controller may take time; a newer
            // Search can run meanwhile and make this result stale.
            DownloadProductControler controler = _vendorProductCatalog.DownloadProductBy(strQuery, strCategory);
            lock (searchLock)
            {
                // Example: two quick searches set generation to 2; the first worker holds ticket
                // 1, sees 1 != 2, and returns without subscribing or starting its controller.
                if (ticket != searchGeneration) return;
                downloadProductcontroler = controler;
                controler.ProductPageLoad += OnPageLoad;
                // Subscribing before Start ensures the first page event is not missed.
                controler.Start();
            }
            // Blocks this worker on the controller, then detaches OnPageLoad so the form no longer
            // receives pages from it.
            controler.WaitOne();
            controler.ProductPageLoad -= OnPageLoad;
        }
        //search result handler
        private void OnPageLoad(object sender, DownloadProductControler.ProductPageLoadEventArgs pageLoadEventArgs)
        {
            // Page events arrive on the download thread. Rows are built and added to the
            // bound table only on the UI thread through Invoke, because the grid is bound to that
            // table.
            AddProductsHandler dlg = AddProducts;
            var items = pageLoadEventArgs.ProductItems;
            //add the product to the grid
            try
            {
                // Invoke is synchronous, so the download thread waits until the page is in the
                // grid; Convert also runs inside the lambda so new rows are created on the UI
                // thread. Any exception here, such as the form already being disposed, is caught
                // and that page is dropped.
                Invoke(new MethodInvoker(() => dlg(Convert(items))));
            }
            catch
            { }
        }
        /// <summary>
        /// add products to the list
        /// </summary>
        /// <param name="products"></param>
        private void AddProducts(VendorProductCatalogSchema.VendorProductRow[] products)
        {
            try
            {
                // BeginLoadData suspends notifications, index maintenance and constraints while
                // the batch is added; the finally block restores them even if an add throws.
                dataSourceVendorProductCatalog.VendorProduct.BeginLoadData();
                foreach (VendorProductCatalogSchema.VendorProductRow product in products)
                {
                    dataSourceVendorProductCatalog.VendorProduct.Rows.Add(product);
                }
            }
            finally
            {
                dataSourceVendorProductCatalog.VendorProduct.EndLoadData();
                // Marks the loaded rows Unchanged so the table holds no pending additions.
                dataSourceVendorProductCatalog.VendorProduct.AcceptChanges();
            }

            // Counts every row in the table, so pages accumulate: a page of 50 followed by a page
            // of 30 shows "80".
            this.ctrlRecordCount.Text = string.Format("{0}", dataSourceVendorProductCatalog.VendorProduct.Rows.Count);

        }
        /// <summary>
        /// Add new ProductItems to grid
        /// </summary>
        /// <param name="products">new products</param>
        public void AddProducts(MelreVex.Business.Ps_ProductsItem[] products)
        {
            // Converts business products to catalog items and then to grid rows; it touches the
            // bound table and label directly, so callers must be on the UI thread.
            AddProducts(Convert(VendorProductLookUp.ConvertToProductItem(products)));
        }
        /// <summary>
        /// clear the product list
        /// </summary>
        private void ClearProductList()
        {
            // Empties the grid's table and accepts the change so no deleted rows remain pending.
            dataSourceVendorProductCatalog.VendorProduct.Rows.Clear();
            dataSourceVendorProductCatalog.VendorProduct.AcceptChanges();
        }
        #endregion
        /// <summary>
        /// Process command keys by attaching 'Enter' to Search function
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter while focus is anywhere inside the search group box runs a search; returning
            // true consumes the key so it goes no further in the form.
            if (IsControlFocused(ctrlSearchConditions))
            {
                if (keyData == Keys.Return || keyData == Keys.Return)
                {
                    Search();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks the control tree depth-first and returns true as soon as the control or any nested
        /// child has focus.
        /// </summary>
        private bool IsControlFocused(Control ctrl)
        {
            if (ctrl.Focused)
                return true;

            foreach (Control cntrl in ctrl.Controls)
            {
                if (IsControlFocused(cntrl))
                    return true;
            }
            return false;
        }
        private VendorProductCatalogSchema.VendorProductRow[] Convert(ProductCatalogItem[] items)
        {
            ArrayList arlProducts = new ArrayList();
            foreach (ProductCatalogItem item in items)
            {
                // NewVendorProductRow creates a detached row with the table's schema; it is only
                // added to the table later by AddProducts.
                VendorProductCatalogSchema.VendorProductRow rowVendorProduct = dataSourceVendorProductCatalog.VendorProduct.NewVendorProductRow();
                rowVendorProduct.SKU = item.SKU;
                rowVendorProduct.UPC = item.UPC;
                rowVendorProduct.ShortDescription = item.ShortName;
                rowVendorProduct.FullDescription = item.FullName;
                rowVendorProduct.IsItemUniversal = item.IsItemUniversal;
                rowVendorProduct.IsItemBluetooth = item.IsItemBluetooth;
                rowVendorProduct.IsItem2p5mm = item.IsItem2p5mm;
                rowVendorProduct.InventoryType = item.InventoryType;
                rowVendorProduct.Category = item.Category;
                rowVendorProduct.Picture = item.Picture;
                // The item's remaining quantity fills the Quantity column.
                rowVendorProduct.Quantity = item.RestQuantity;
                rowVendorProduct.Price = item.Price;
                rowVendorProduct.NextReceiveDate = item.NextReceiveDate;
                rowVendorProduct.IsActual = item.IsActual;
                // "View" becomes the caption of the button cell that InitializeLayout turns this
                // column into.
                rowVendorProduct.Pict = "View";
                arlProducts.Add(rowVendorProduct);
            }
            return (VendorProductCatalogSchema.VendorProductRow[])arlProducts.ToArray(typeof(VendorProductCatalogSchema.VendorProductRow));
        }
        /// <summary>
        /// close the product catalog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Double-click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlProductListGrid_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when the double-click landed on a data row, not on a header or empty area.
            if (UIHelperFunctions.isUltraGridRowClicked(ctrlProductListGrid))
            {
                VendorProductCatalogSchema.VendorProductRow productRow = GetSelectedRow();
                if (productRow != null)
                {
                    // The download is stopped before the selection is handed back.
                    if (downloadProductcontroler != null) downloadProductcontroler.Stop();
                    OnProductSelected(productRow);
                    Close();
                }
            }
        }

        private void ctrlProductListGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The designer adds a single value list, and it is filled only while empty so repeated
            // layout initialisation does not add the three entries twice.
            ValueList list1 = ctrlProductListGrid.DisplayLayout.ValueLists[0];
            if (list1.ValueListItems.Count == 0)
            {
                ValueListItem item1 = new ValueListItem();
                // Inventory type codes 1, 2 and 3 display as Standard, Serial and Non-Inventory;
                // other codes show their raw value.
                item1.DataValue = 1;
                item1.DisplayText = "Standard";
                list1.ValueListItems.Add(item1);
                ValueListItem item2 = new ValueListItem();
                item2.DataValue = 2;
                item2.DisplayText = "Serial";
                list1.ValueListItems.Add(item2);
                ValueListItem item3 = new ValueListItem();
                item3.DataValue = 3;
                item3.DisplayText = "Non-Inventory";
                list1.ValueListItems.Add(item3);
            }
            e.Layout.Bands[0].Columns["InventoryType"].ValueList = ctrlProductListGrid.DisplayLayout.ValueLists[0];
            // Example: a price of 12.5 displays as "$12.50".
            e.Layout.Bands[0].Columns["Price"].Format = "$#######0.00";
            e.Layout.Bands[0].Columns["SKU"].Header.Caption = "Vendor SKU";
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            e.Layout.Bands[0].Columns["Pict"].Width = 50;
            e.Layout.Bands[0].Columns["Pict"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            e.Layout.Bands[0].Columns["Pict"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            e.Layout.Bands[0].Columns["Pict"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            e.Layout.Bands[0].Columns["Pict"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            e.Layout.Bands[0].Columns["Pict"].Header.Caption = "Image";
            // Moves the image button column to the far left.
            e.Layout.Bands[0].Columns["Pict"].Header.VisiblePosition = 0;
            e.Layout.Bands[0].Columns["Pict"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // The picture URL stays in the row for the cell-button handler but is not shown.
            e.Layout.Bands[0].Columns["Picture"].Hidden = true; // Hide picture column
            foreach (UltraGridColumn column in ctrlProductListGrid.DisplayLayout.Bands[0].Columns)
            {
                // Makes every cell read-only, so clicks select rows and nothing can be edited.
                column.CellActivation = Activation.NoEdit;
            }

        }
        /// <summary>
        /// item select button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Shows a notice and keeps the form open when no row is selected.
            if (ctrlProductListGrid.Selected.Rows.Count == 0)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.PRODUCT_CATALOG_NO_SELECTED), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            VendorProductCatalogSchema.VendorProductRow row = GetSelectedRow();
            if (row != null)
            {
                if (downloadProductcontroler != null) downloadProductcontroler.Stop();
                OnProductSelected(row);
                Close();
            }
        }
        /// <summary>
        /// Returns the first selected grid row's underlying table row, or null when nothing is
        /// selected; this relies on the grid being bound to the VendorProduct table so ListObject
        /// is a DataRowView.
        /// </summary>
        private VendorProductCatalogSchema.VendorProductRow GetSelectedRow()
        {
            if (ctrlProductListGrid.Selected.Rows.Count == 0)
            {
                return null;
            }
            return (VendorProductCatalogSchema.VendorProductRow)((DataRowView)ctrlProductListGrid.Selected.Rows[0].ListObject).Row;
        }

        /// <summary>
        /// Reverse conversion used only for a selected row; Category, Picture and NextReceiveDate
        /// are not copied back into the catalog item.
        /// </summary>
        private ProductCatalogItem[] Convert(VendorProductCatalogSchema.VendorProductRow[] items)
        {
            ArrayList arlProducts = new ArrayList();
            foreach (VendorProductCatalogSchema.VendorProductRow item in items)
            {
                ProductCatalogItem rowVendorProduct = new ProductCatalogItem();

                rowVendorProduct.SKU = item.SKU;
                rowVendorProduct.UPC = item.UPC;
                rowVendorProduct.ShortName = item.ShortDescription;
                rowVendorProduct.FullName = item.FullDescription;
                rowVendorProduct.IsItemUniversal = item.IsItemUniversal;
                rowVendorProduct.IsItemBluetooth = item.IsItemBluetooth;
                rowVendorProduct.IsItem2p5mm = item.IsItem2p5mm;
                rowVendorProduct.InventoryType = item.InventoryType;
                rowVendorProduct.RestQuantity = item.Quantity;
                rowVendorProduct.Price = item.Price;
                rowVendorProduct.IsActual = item.IsActual;

                arlProducts.Add(rowVendorProduct);
            }
            return (ProductCatalogItem[])arlProducts.ToArray(typeof(ProductCatalogItem));
        }
        /// <summary>
        /// call back for selection of catalog product
        /// </summary>
        /// <param name="vendorProduct"></param>
        private void OnProductSelected(VendorProductCatalogSchema.VendorProductRow vendorProduct)
        {
            SelectVendorCatalogProduct del = OnSelectProductEvent;
            if (del != null)
            {
                // Detaching FormClosed here means the Close that follows a selection does not also
                // raise the catalog-closed event; with no selection subscriber, the closed event
                // still fires.
                FormClosed -= VendorProductCatalogForm_FormClosed;
                del(Convert(vendorProduct));
            }

        }
        /// <summary>
        /// convert the grid row into a product item
        /// </summary>
        /// <param name="gridRow"></param>
        /// <returns></returns>
        private MelreVex.Business.Ps_ProductsItem Convert(VendorProductCatalogSchema.VendorProductRow gridRow)
        {
            // Wraps the one row in an array to reuse the batch converters, then stamps the
            // vendor's BAN as both the first vendor entry's ID and the manufacturer code; the
            // result must contain at least one vendor entry.
            var ProductsItem = VendorProductLookUp.ConvertToPsProduct(Convert(new[] { gridRow }));
            foreach (var productsItem in ProductsItem)
            {
                ((MelreVex.Wireless.Business.Entities.Product.ProductVendor)productsItem.Vendors[0]).VendorID = _vendorProductCatalog.Vendor.BAN;
                productsItem.ManufacturerCode = _vendorProductCatalog.Vendor.BAN;
            }
            // One input row yields the first converted item, which is returned.
            return ProductsItem[0];
        }

        void VendorProductCatalogForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops any running download whenever the form closes, including closes that come from
            // the MDI parent rather than the buttons.
            if (this.downloadProductcontroler != null)
            {
                downloadProductcontroler.Stop();
            }
        }

        private void VendorProductCatalogForm_Load(object sender, EventArgs e)
        {
            // Hooks the image button click at load time rather than in the designer.
            this.ctrlProductListGrid.ClickCellButton += new CellEventHandler(ctrlProductListGrid_ClickCellButton);
            // Fills the category list from the vendor's reference number; if no catalog was
            // supplied, null is passed as the vendor key.
            LoadCategoryDict(_vendorProductCatalog?.Vendor.ReferenceNum);
            if (cmbCategory.Items.Count > 0)
            {
                // The combo is sorted, so the alphabetically first category is preselected and
                // used by the first search.
                cmbCategory.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Adds one combo entry per category returned for the vendor; duplicates in the result
        /// would appear as separate entries.
        /// </summary>
        private void LoadCategoryDict(string Vendor)
        {
            // category
            foreach (var dr in ProductLookUpManager.VendorCategoriesSelect(true, Vendor))
            {
                cmbCategory.Items.Add(dr.Category);
            }
        }
        void ctrlProductListGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            // Opens the picture only when the active row has a non-blank Picture value after
            // trimming; otherwise a no-image notice is shown.
            if (ctrlProductListGrid.ActiveCell != null && ctrlProductListGrid.ActiveCell.Row.Cells["Picture"] != null && ctrlProductListGrid.ActiveCell.Row.Cells["Picture"].Value.ToString().Trim() != string.Empty)
            {
                // Opens a new non-modal viewer window for each click.
                ValnoLia.Client.ProductCatalog.Vendor_Product_Catalog.PhotoViewer v = new Vendor_Product_Catalog.PhotoViewer();
                v.GoToUrl(ctrlProductListGrid.ActiveCell.Row.Cells["Picture"].Value.ToString().Trim());
                v.Show();
            }
            else
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.PRODUCT_CATALOG_NO_IMAGE_AVAIL), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
            }
        }

        void VendorProductCatalogForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (OnVendorCatalogClosedEvent != null)
            {
                OnVendorCatalogClosedEvent(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Matches AddProducts(VendorProductRow[]) so OnPageLoad can call it through a delegate
        /// inside the UI-thread Invoke.
        /// </summary>
        private delegate void AddProductsHandler(VendorProductCatalogSchema.VendorProductRow[] products);
    }
}

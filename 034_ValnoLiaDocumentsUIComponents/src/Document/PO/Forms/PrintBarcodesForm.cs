/*
 * Shows the detail lines of a purchase-order receiving or store-transfer shipping document in a
 * grid so the user can pick lines, a label template and the code type to print as barcode labels,
 * then hands them to a ProductLabelsScreen. The document is either passed to a constructor or
 * opened lazily from an ID through DocumentToPrint. On load the grid is bound to the document's
 * details, every column is hidden, a fixed set is shown and formatted, and every row is marked
 * selected. For store-transfer shipping, retail prices are requested from the server
 * asynchronously; retailPricesPending keeps Continue disabled until onResponseProductsRetailPrice
 * fills the prices in and rebinds the grid. UpdateUI hides zero-quantity rows and enables Continue
 * only when a visible selected row exists and no price request is pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.UI.Components.Document.Products;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

using MelreVex.Manage.PurchaseOrders;

using wscommon;

using Processes_PurchaseOrder = ValnoLia.Documents.Processes.PurchaseOrder;

namespace ValnoLia.Documents.UI.Components.Document.PO.Forms
{
    public class PrintBarcodesForm : WirelessClient.WirelessBaseForm
    {
        #region Class Members

        /// <summary>
        /// Used only when no document object was passed in; DocumentToPrint opens the document from
        /// this ID on first access.
        /// </summary>
        Guid documentID = Guid.Empty;
        /// <summary>
        /// Set directly by the typed constructors, or filled and cached by DocumentToPrint on first
        /// access.
        /// </summary>
        WirelessDocument documentToPrint;
        GridHelper gridHelper;
        /// <summary>
        /// Assigned to the grid in every non-design constructor.
        /// </summary>
        private RemovePencilDrawFilter drawFilter = new RemovePencilDrawFilter();
        /// <summary>
        /// True from just before the retail-price request is sent until its response is handled;
        /// while true, UpdateUI keeps Continue disabled whatever the row selection.
        /// </summary>
        private bool retailPricesPending;

        /// <summary>
        /// Used both as the name under which the value list is loaded into the grid and as the key
        /// that attaches it to the InventoryType column, so the two calls must agree.
        /// </summary>
        const string InventoryTypesListKey = "InventoryTypes";

        #endregion

        #region Constructors & Destructor

        /// <summary>
        /// Runs InitializeComponent so the designer can build the form; at run time it throws,
        /// because without a document or ID DocumentToPrint has nothing to open.
        /// </summary>
        public PrintBarcodesForm()
        {
            this.InitializeComponent();

            if ( !DesignMode )
                throw new DocumentsUIException(
                    "PrintBarcodesForm(): Don't use default ctor!");
        }

        /// <summary>
        /// Stores only the ID; the document is opened the first time DocumentToPrint is read, which
        /// happens in the Load handler.
        /// </summary>
        public PrintBarcodesForm(Guid DocumentID)
        {
            this.InitializeComponent();

            if ( DesignMode )
                return;

            this.documentID = DocumentID;

            this.Icon = ImageHelper.GetImage("Print");

            this.gridHelper = new GridHelper(this.gridReceivings);

            gridReceivings.DrawFilter = drawFilter;
        }

        /// <summary>
        /// The receiving document is stored as is, so DocumentToPrint never needs to look it up.
        /// </summary>
        public PrintBarcodesForm(Processes_PurchaseOrder.PurchaseOrderReceiving Document)
        {
            this.InitializeComponent();

            if ( DesignMode )
                return;

            this.documentToPrint = Document;

            this.Icon = ImageHelper.GetImage("Print");

            this.gridHelper = new GridHelper(this.gridReceivings);

            gridReceivings.DrawFilter = drawFilter;
        }

        /// <summary>
        /// The shipping document is stored as is; its DocumentTypeID routes Load into the
        /// retail-price request path.
        /// </summary>
        public PrintBarcodesForm(STShipping Document)
        {
            this.InitializeComponent();

            if ( DesignMode )
                return;

            this.documentToPrint = Document;

            this.Icon = ImageHelper.GetImage("Print");

            this.gridHelper = new GridHelper(this.gridReceivings);

            gridReceivings.DrawFilter = drawFilter;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Locks on the form, opens the document through DocumentFactory on first access and caches
        /// it; throws if neither a document nor an ID that DocumentFactory can open was supplied.
        /// </summary>
        protected WirelessDocument DocumentToPrint
        {
            get
            {
                lock ( this )
                {
                    if ( this.documentToPrint == null )
                    {
                        this.documentToPrint = DocumentFactory.OpenDocument(this.documentID);
                        if ( this.documentToPrint == null )
                            throw new DocumentsUIException(
                                "A valid document or document ID should be passed to PrintBarcodesForm()");
                    }
                    return this.documentToPrint;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called after load and after every cell update, so the Continue state tracks the Selected
        /// checkboxes.
        /// </summary>
        protected void UpdateUI()
        {
            bool btnContiune = false;

            foreach ( UltraGridRow row in this.gridReceivings.Rows )
            {
                // Quantity is cast straight to int; rows hidden here are never shown again by this
                // form.
                if ( (int)row.Cells["Quantity"].Value == 0 )
                {
                    row.Hidden = true;
                }

                if ( (bool)row.Cells["Selected"].Value && !row.Hidden )
                {
                    btnContiune = true;
                }
            }

            // For example, one visible selected row while a price request is still pending leaves
            // Continue disabled.
            this.buttonContinue.Enabled = btnContiune && !this.retailPricesPending;
        }

        /// <summary>
        /// Only store-transfer shipping needs prices; other document types just enable Continue.
        /// </summary>
        private void SetProductsRetailPrice()
        {
            string what = string.Empty;
            _ = string.Empty;
            string where = string.Empty;

            switch ( this.DocumentToPrint.DocumentTypeID )
            {
                case DocTypes.STShipping:
                    STShipping stDoc = (STShipping)this.DocumentToPrint;
                    // Takes the receiving store's price, falls back to the Store_ID 0 row, then to
                    // 0.
                    what = "p.ID, COALESCE(sp.RetailSalePrice, sp_company.RetailSalePrice, 0) AS RetailSalePrice";
                    SelectMessage sm = new SelectMessage("dbo.ps_Products AS p" +
	                                                     "\r\n\tLEFT JOIN(" +
	                                                     "\r\n\t\tSELECT\tsp.Product_ID, sp.RetailSalePrice" +
	                                                     "\r\n\t\tFROM\tdbo.ps_Stores_Products AS sp" +
		                                                     "\r\n\t\t\tINNER JOIN dbo.LocationHistory AS lh ON lh.LocationID = sp.Store_ID AND lh.VersionID = " + stDoc.ReceiverID.ToString() +
	                                                     "\r\n\t) AS sp ON sp.Product_ID = p.ID" +
	                                                     "\r\n\tLEFT JOIN dbo.ps_Stores_Products AS sp_company ON sp_company.Product_ID = p.ID AND sp_company.Store_ID = 0");
                    sm.Select = what;
                    // Builds the product filter; for details with products 5 and 7 this yields
                    // "p.ID IN (5, 7)".
                    foreach ( STDetail i in stDoc.Details )
                    {
                        where += (string.IsNullOrEmpty(where) ? "p.ID IN (" : ", ") + i.ProductID.ToString();
                    }
                    where += ")";

                    sm.Where = where;
                    // Set before sending so the response handler, which clears it, cannot run
                    // first; reset at once if SendRequest reports failure so nothing waits on a
                    // response that will not come.
                    this.retailPricesPending = true;
                    if (!this.SendRequest(
                        new onResponseFunctionPointer(this.onResponseProductsRetailPrice),
                        sm.ToString(),
                        true))
                        this.retailPricesPending = false;
                    break;
                // No price lookup, so Continue can be used straight away.
                default:
                    this.buttonContinue.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Response handler for the price request: parses the returned XML into a DataSet, looks up
        /// each detail's product in the first table and writes its RetailPrice. Whether the
        /// response is rejected, parsing fails or prices are applied, the pending flag is cleared
        /// and Continue is enabled at the end.
        /// </summary>
        void onResponseProductsRetailPrice(string response)
        {
            if ( this.TryResponse(response) )
            {
                try
                {
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    DataSet tables = new DataSet();
                    System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                    // DTD processing is prohibited and no resolver is set, so the response XML is
                    // read without loading any external content.
                    readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using ( System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(resp.Data), readerSettings) )
                    {
                        tables.ReadXml(reader);
                    }

                    DataView dt = new DataView(tables.Tables[0]);

                    switch ( this.DocumentToPrint.DocumentTypeID )
                    {
                        case DocTypes.STShipping:
                            foreach ( STDetail item in ( (STShipping)this.DocumentToPrint ).Details )
                            {
                                // Filters to the detail's product, e.g. ProductID 42 gives "ID =
                                // 42"; a product with no returned row gets a price of 0.
                                dt.RowFilter = "ID = " + item.ProductID.ToString();
                                if ( dt.ToTable().Rows.Count == 0 )
                                {
                                    item.RetailPrice = 0;
                                }
                                else
                                {
                                    item.RetailPrice = decimal.Parse(dt.ToTable().Rows[0]["RetailSalePrice"].ToString());
                                }
                            }
                            // Rebinding makes the grid show the prices that were just written into
                            // the details.
                            this.gridReceivings.DataSource = ( (STShipping)this.DocumentToPrint ).Details;
                            break;

                    }
                }
                catch ( Exception ex )
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            this.retailPricesPending = false;
            // Enabled here without checking selection; the next cell update runs UpdateUI and
            // recomputes it.
            this.buttonContinue.Enabled = true;
        }

        #endregion

        #region Events Handling

        /// <summary>
        /// Binds and lays out the grid for the document type and selects every row; all grid
        /// changes run between BeginUpdate and EndUpdate in the finally block.
        /// </summary>
        private void PrintBarcodesForm_Load(object sender, EventArgs e)
        {
            // Any type other than PurchaseOrder is titled as store-transfer shipping.
            this.Text = "Print " + (this.DocumentToPrint.DocumentTypeID == DocTypes.PurchaseOrder ? "Purchase Order" : "Store Transfer Shipping") + " Barcodes";

            try
            {
                this.gridReceivings.BeginUpdate();

                // Defaults to the first template (Avery 5160) and option value 0 (UPC), matching
                // the index checks in buttonContinue_Click.
                this.comboEditorTemplate.SelectedIndex = 0;
                this.optionSetWhatPrint.Value = 0;

                switch ( this.DocumentToPrint.DocumentTypeID )
                {
                    case DocTypes.PurchaseOrder:
                        this.gridReceivings.DataSource = ( (Processes_PurchaseOrder.PurchaseOrderReceiving)this.DocumentToPrint ).Details;
                            break;
                    case DocTypes.STShipping:
                        // Disabled before the request so the user cannot continue without prices;
                        // the handler rebinds the grid when prices arrive, even though the details
                        // are bound just below.
                        this.buttonContinue.Enabled = false;
                        this.SetProductsRetailPrice();
                        this.gridReceivings.DataSource = ( (STShipping)this.DocumentToPrint ).Details;
                        break;
                    default:
                        // Other document types leave the grid unbound and unformatted; the finally
                        // block still ends the update.
                        return;
                }
                // Starts from all columns hidden, then shows and orders the needed ones at
                // positions 0 to 6.
                Components.Document.Control.Grid.DetailsGridBase.HideAllColumns(gridReceivings);

                Components.Document.Control.Grid.DetailsGridBase.FormatColumn(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "Selected"), "",
                    true,
                    Components.Document.Control.Grid.DetailsGridBase.ColumnFormat.Boolean,
                    HAlign.Right,
                    0,
                    20);

                // Every row starts selected; the user clears the ones not to print.
                foreach ( UltraGridRow row in gridReceivings.Rows )
                {
                    row.Cells["Selected"].Value = true;
                }

                Components.Document.Control.Grid.DetailsGridBase.SetColumnVisible(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "ProductID"), true);
                Components.Document.Control.Grid.DetailsGridBase.FormatColumn(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "ProductID"), "Product ID",
                    false,
                    Components.Document.Control.Grid.DetailsGridBase.ColumnFormat.String,
                    HAlign.Right,
                    1,
                    70);

                Components.Document.Control.Grid.DetailsGridBase.SetColumnVisible(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "UPC"), true);
                Components.Document.Control.Grid.DetailsGridBase.FormatColumn(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "UPC"), "UPC",
                    false,
                    Components.Document.Control.Grid.DetailsGridBase.ColumnFormat.String,
                    HAlign.Left,
                    2,
                    100);

                Components.Document.Control.Grid.DetailsGridBase.SetColumnVisible(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "ShortDescription"), true);
                Components.Document.Control.Grid.DetailsGridBase.FormatColumn(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "ShortDescription"), "Description",
                    false,
                    Components.Document.Control.Grid.DetailsGridBase.ColumnFormat.String,
                    HAlign.Left,
                    3,
                    200);


                Components.Document.Control.Grid.DetailsGridBase.SetColumnVisible(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "InventoryType"), true);
                Components.Document.Control.Grid.DetailsGridBase.FormatColumn(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "InventoryType"), "Inventory Type",
                    false,
                    Components.Document.Control.Grid.DetailsGridBase.ColumnFormat.Dictionary,
                    HAlign.Right,
                    4,
                    100);

                // Loads the inventory-type dictionary into the grid so the column below can show
                // display text instead of raw values.
                DictionarySource.GetValueList(
                    this.gridReceivings,
                    PrintBarcodesForm.InventoryTypesListKey,
                    PrintBarcodesForm.InventoryTypesListKey,
                    false);

                Components.Document.Control.Grid.DetailsGridBase.SetColumnValueList(
                    this.gridReceivings,
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "InventoryType"),
                    PrintBarcodesForm.InventoryTypesListKey,
                    Components.Document.Control.Grid.DetailsGridBase.ValueListType.DictionaryValueDisplay);

                Components.Document.Control.Grid.DetailsGridBase.SetColumnVisible(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "RetailPrice"), true);
                Components.Document.Control.Grid.DetailsGridBase.FormatColumn(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "RetailPrice"), "Retail Price",
                    false,
                    Components.Document.Control.Grid.DetailsGridBase.ColumnFormat.Money,
                    HAlign.Left,
                    5,
                    70);

                Components.Document.Control.Grid.DetailsGridBase.SetColumnVisible(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "Quantity"), true);
                Components.Document.Control.Grid.DetailsGridBase.FormatColumn(
                    Components.Document.Control.Grid.DetailsGridBase.GetColumnByKey(gridReceivings, "Quantity"), "Quantity",
                    false,
                    Components.Document.Control.Grid.DetailsGridBase.ColumnFormat.Dictionary,
                    HAlign.Right,
                    6,
                    70);

                // Runs after the rows are marked selected so zero-quantity rows get hidden and
                // Continue reflects the selection.
                this.UpdateUI();
            }
            catch ( Exception ex )
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                this.gridReceivings.EndUpdate();
            }
        }

        /// <summary>
        /// Maps the template combo and code option to label settings, opens the label screen with
        /// the grid rows and the display-price choice, then closes this form.
        /// </summary>
        private void buttonContinue_Click(object sender, EventArgs e)
        {
            Type proxy = Type.GetType("MelreVex.Manage.PurchaseOrders.PrintPOBarcodesSlip, ClientLibrary");
            object BarcodesSlip = System.Activator.CreateInstance(proxy);
            proxy.GetField("PrintFormat").SetValue(BarcodesSlip, (comboEditorTemplate.SelectedIndex == 0) ? PrintPOBarcodes.Format.Avery5160 : PrintPOBarcodes.Format.Avery5167);
            proxy.GetField("What").SetValue(BarcodesSlip, ((int)this.optionSetWhatPrint.Value == 0) ? PrintPOBarcodes.WhatPrint.UPC : PrintPOBarcodes.WhatPrint.ProductID);

            // Index 0 maps to Avery 5160 and any other index to 5167; option value 0 means UPC,
            // anything else product ID.
            PrintPOBarcodes.Format Format = (comboEditorTemplate.SelectedIndex == 0) ? PrintPOBarcodes.Format.Avery5160 : PrintPOBarcodes.Format.Avery5167;
            PrintPOBarcodes.WhatPrint What = ((int)this.optionSetWhatPrint.Value == 0) ? PrintPOBarcodes.WhatPrint.UPC : PrintPOBarcodes.WhatPrint.ProductID;

            // All grid rows are passed, together with whether prices should be displayed.
            ProductLabelsScreen plScreen = new ProductLabelsScreen(WorkspaceCore.AppClient, Format, What, this.gridReceivings.Rows, this.displayPricecheckBox.Checked);
            plScreen.Show();

            this.Close();
        }

        /// <summary>
        /// With CellClickAction set to RowSelect a click selects the row, and this toggles that
        /// row's Selected value; a click with no selected row throws on the index and is ignored.
        /// </summary>
        private void gridReceivings_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                gridReceivings.Selected.Rows[0].Cells["Selected"].Value = !(bool)gridReceivings.Selected.Rows[0].Cells["Selected"].Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each cell change, including a Selected toggle, re-evaluates row visibility and the
        /// Continue button.
        /// </summary>
        private void gridReceivings_AfterCellUpdate(object sender, CellEventArgs e)
        {
            this.UpdateUI();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridReceivings;
        private System.Windows.Forms.Panel panelGrid;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorTemplate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetWhatPrint;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTop;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxParameters;
        private Infragistics.Win.Misc.UltraButton buttonContinue;
        private Infragistics.Win.Misc.UltraLabel labelPrint;
        private System.Windows.Forms.CheckBox displayPricecheckBox;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the template combo holds values 0 and 1 and the code option set values
        /// 0 and 1, which the Continue handler reads by index and value; Continue is both the
        /// accept button and a Cancel dialog result.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.gridReceivings = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.comboEditorTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.optionSetWhatPrint = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonContinue = new Infragistics.Win.Misc.UltraButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBoxParameters = new Infragistics.Win.Misc.UltraGroupBox();
            this.displayPricecheckBox = new System.Windows.Forms.CheckBox();
            this.labelPrint = new Infragistics.Win.Misc.UltraLabel();
            ( (System.ComponentModel.ISupportInitialize)( this.dataset_internal ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gridReceivings ) ).BeginInit();
            this.panelGrid.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.comboEditorTemplate ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.optionSetWhatPrint ) ).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.groupBoxParameters ) ).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridReceivings
            // 
            this.gridReceivings.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridReceivings.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridReceivings.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridReceivings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridReceivings.Location = new System.Drawing.Point(0, 0);
            this.gridReceivings.Name = "gridReceivings";
            this.gridReceivings.Size = new System.Drawing.Size(744, 318);
            this.gridReceivings.TabIndex = 0;
            this.gridReceivings.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridReceivings_AfterCellUpdate);
            this.gridReceivings.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridReceivings_MouseClick);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridReceivings);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 102);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(744, 318);
            this.panelGrid.TabIndex = 1;
            // 
            // comboEditorTemplate
            // 
            this.comboEditorTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Avery 5160 compatibe (2.625\" x 1\")";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Avery 5167 compatibe (1.75\" x 0.5\")";
            this.comboEditorTemplate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.comboEditorTemplate.Location = new System.Drawing.Point(64, 23);
            this.comboEditorTemplate.Name = "comboEditorTemplate";
            this.comboEditorTemplate.Size = new System.Drawing.Size(378, 21);
            this.comboEditorTemplate.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(7, 26);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "&Template";
            // 
            // optionSetWhatPrint
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.optionSetWhatPrint.Appearance = appearance2;
            this.optionSetWhatPrint.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "UPC";
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "Product ID";
            this.optionSetWhatPrint.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.optionSetWhatPrint.Location = new System.Drawing.Point(47, 56);
            this.optionSetWhatPrint.Name = "optionSetWhatPrint";
            this.optionSetWhatPrint.Size = new System.Drawing.Size(127, 14);
            this.optionSetWhatPrint.TabIndex = 5;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonContinue);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 420);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(744, 41);
            this.panelBottom.TabIndex = 6;
            // 
            // buttonContinue
            // 
            this.buttonContinue.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonContinue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonContinue.Location = new System.Drawing.Point(654, 8);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(78, 23);
            this.buttonContinue.TabIndex = 0;
            this.buttonContinue.Text = "&Continue >>";
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBoxParameters);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(744, 102);
            this.panelTop.TabIndex = 7;
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.displayPricecheckBox);
            this.groupBoxParameters.Controls.Add(this.labelPrint);
            this.groupBoxParameters.Controls.Add(this.comboEditorTemplate);
            this.groupBoxParameters.Controls.Add(this.optionSetWhatPrint);
            this.groupBoxParameters.Controls.Add(this.ultraLabel1);
            this.groupBoxParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxParameters.Location = new System.Drawing.Point(0, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(744, 102);
            this.groupBoxParameters.TabIndex = 6;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // displayPricecheckBox
            // 
            this.displayPricecheckBox.AutoSize = true;
            this.displayPricecheckBox.Checked = true;
            this.displayPricecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayPricecheckBox.Location = new System.Drawing.Point(12, 76);
            this.displayPricecheckBox.Name = "displayPricecheckBox";
            this.displayPricecheckBox.Size = new System.Drawing.Size(127, 17);
            this.displayPricecheckBox.TabIndex = 7;
            this.displayPricecheckBox.Text = "Display Product Price";
            this.displayPricecheckBox.UseVisualStyleBackColor = true;
            // 
            // labelPrint
            // 
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            this.labelPrint.Appearance = appearance5;
            this.labelPrint.Location = new System.Drawing.Point(7, 56);
            this.labelPrint.Name = "labelPrint";
            this.labelPrint.Size = new System.Drawing.Size(34, 14);
            this.labelPrint.TabIndex = 6;
            this.labelPrint.Text = "Code:";
            // 
            // PrintBarcodesForm
            // 
            this.AcceptButton = this.buttonContinue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 461);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.KeyPreview = true;
            this.Name = "PrintBarcodesForm";
            this.Text = "Print Purchase Order Barcodes";
            this.Load += new System.EventHandler(this.PrintBarcodesForm_Load);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.panelGrid, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ( (System.ComponentModel.ISupportInitialize)( this.dataset_internal ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gridReceivings ) ).EndInit();
            this.panelGrid.ResumeLayout(false);
            ( (System.ComponentModel.ISupportInitialize)( this.comboEditorTemplate ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.optionSetWhatPrint ) ).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            ( (System.ComponentModel.ISupportInitialize)( this.groupBoxParameters ) ).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}

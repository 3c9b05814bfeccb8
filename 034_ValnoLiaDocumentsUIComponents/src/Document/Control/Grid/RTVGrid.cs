/*
 * Displays and edits the detail lines of a return-to-vendor document as a grid. Band 0 holds one
 * row per ReturnWirelessDetail, keyed by its ID Guid. For the shipping, receiving, picking-slip
 * and receiving-slip types, a child band holds each detail's serial numbers. A typed Lookup value
 * goes through lookupComponent, whose OnProductSelected event fills the row, links a SIM detail
 * when one comes with the product and opens the serial scanner; the scanner's callback adds
 * serials, splits details by cost and keeps quantities equal to serial counts. Programmatic cell
 * writes are wrapped in BeginGridUpdate/EndGridUpdate, and the shared proceedCount and
 * cellUpdating fields keep OnAfterCellUpdate from reacting to them. OnSetupGrid has to run before
 * the rest, since it creates lookupComponent, subscribes to the detail list and binds
 * DocumentStatusID and AllowAddItem to the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;
using wscommon;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.Client.Common.Stock;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.ProductCatalogService.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Every band-0 row carries an ID cell matching a detail in Document.Details, and most methods
    /// move from row to detail through that ID. Linked pairs, such as a product and its SIM, are
    /// tied together by the detail LinkRecord field and the serial LinkSerial field.
    /// </summary>
    public class RTVGrid : DocumentDetailsGridBase
    {
        #region Internal fields
        /// <summary>
        /// Created in OnSetupGrid and null before it. It is used for typed lookups, for the product
        /// manager opened by the Lookup button and for resolving SIM products from scanner results.
        /// </summary>
        private ProductLookupComponent lookupComponent;
        /// <summary>
        /// Receives the Serial1 values of serials plus a product id when a linked row or serial is
        /// deleted on a shipping document, so those serials are unlinked in stock.
        /// </summary>
        private StockUnlinkLotsManager stockUnlinkLotsManager = null;
        /// <summary>
        /// Set by the first OnEnter that finds a visible row and cleared in OnLeave, so the
        /// automatic activation of a Lookup cell happens once per focus entry.
        /// </summary>
        private bool onceEntered;
        /// <summary>
        /// Set while OnAfterCellUpdate runs. Cell writes made inside that handler raise it again,
        /// and those nested calls return at once instead of repeating the validation.
        /// </summary>
        private bool cellUpdating;
        /// <summary>
        /// Holds the template add row's Lookup cell after a serial was scanned or added. The next
        /// Tab or Return in OnKeyDown clears it and moves editing to that add row.
        /// </summary>
        private UltraGridCell lookupCell;
        private DiscrepancyProductOptions DiscrProductOptions;
        /// <summary>
        /// Nesting counter for programmatic updates. It must be back at zero for IsAllowedProceed
        /// to let OnAfterCellUpdate run its lookup, quantity and status logic.
        /// </summary>
        private int proceedCount;
        #endregion

        #region Constants
        /// <summary>
        /// Key of the child band that lists a detail's serial rows. It is used to format that band
        /// and to find serial rows under a product row.
        /// </summary>
        private const string SerialBandKey = "SerialList";
        /// <summary>
        /// The three value-list keys are registered in the constructor and attached to columns in
        /// OnSetupGrid, so both places must use the same names.
        /// </summary>
        private const string SerialStatusValueListKey = "SerialStatusCodeList";
        private const string ProductStatusValueListKey = "ProductStatusCodeList";
        private const string ReturnReasonValueListKey = "ReturnReasonCodeList";
        #endregion

        #region Constructors / destructors
        /// <summary>
        /// Sets the band-0 layout and registers the value lists. Return reasons are copied from
        /// ReturnReason.ReturnReasons once here, so the dropdown keeps that list for the life of
        /// the grid.
        /// </summary>
        public RTVGrid()
        {
            this.DisplayLayout.Bands[0].Override.RowSpacingAfter = 2;
            this.DisplayLayout.Bands[0].Override.HeaderClickAction = HeaderClickAction.Select;            
            this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.Override.AllowColSizing = AllowColSizing.Synchronized;
            this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;

            this.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            this.TabStop = true;

            // Normal and alternate rows get the same background, so only the light-yellow marking
            // from UpdateRowFlags sets rows apart.
            this.DisplayLayout.Bands[0].Override.RowAlternateAppearance.BackColor =
                this.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = ValnoLia.Documents.UI.Core.FormBase.GridRowBackColor;

            // Leaves room in the row selector for the category icon and arrow drawn by
            // ProductInventoryTypeIconDrawFilter, which is installed on the next line.
            this.DisplayLayout.Bands[0].Override.RowSelectorWidth = 31;
            this.DrawFilter = new ProductInventoryTypeIconDrawFilter();

            this.stockUnlinkLotsManager = new ValnoLia.Documents.Client.Common.Stock.StockUnlinkLotsManager();
            // Codes 0, -1, 1 and 2 all map to the same text, so the serial OperationType column
            // reads the same for any of them.
            ValueList valueListSerialStatus = this.DisplayLayout.ValueLists.Add(SerialStatusValueListKey);
            valueListSerialStatus.ValueListItems.Add(0, "In-stock");
            valueListSerialStatus.ValueListItems.Add(-1, "In-stock");
            valueListSerialStatus.ValueListItems.Add(1, "In-stock");
            valueListSerialStatus.ValueListItems.Add(2, "In-stock");

            // Item status 4 here is the same value UpdateRowFlags treats as locking cost and
            // quantity edits.
            ValueList valueListProductStatus = this.DisplayLayout.ValueLists.Add(ProductStatusValueListKey);
            valueListProductStatus.ValueListItems.Add(2, "Open");
            valueListProductStatus.ValueListItems.Add(4, "Closed");

            // Each reason ID becomes a dropdown value, with its name as the text shown in the
            // ReturnReasonID column.
            ValueList valueListReturnStatus = this.DisplayLayout.ValueLists.Add(ReturnReasonValueListKey);
            foreach (var reason in ValnoLia.Documents.Client.Management.ReturnReason.ReturnReasons)
            {
                valueListReturnStatus.ValueListItems.Add(reason.ID, reason.Name);
            }
        }
        #endregion

        /// <summary>
        /// These three checks drive LookupComponent_OnProductSelected: only shipping and receiving
        /// documents reuse an existing product row for a new scan.
        /// </summary>
        private bool IsRMAShipping { get { return this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRMAShipping; } }
        private bool IsRMAReceiving { get { return this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRMAReceiving; } }
        private bool IsShippingOrReceiving { get { return IsRMAShipping || IsRMAReceiving; } }

        /// <summary>
        /// True when the ReturnToVendor.ScanEnterQty parameter is false. In that case each scan of
        /// a serialized product on a shipping or receiving document adds one to the row's quantity.
        /// </summary>
        private bool ScanEveryProduct { get { return !Convert.ToBoolean(WorkspaceCore.GetConfigurationParameter("ReturnToVendor.ScanEnterQty")); } }

        #region Public properties
        /// <summary>
        /// Bound to Document.DocumentStatusID in OnSetupGrid, so this setter runs whenever the
        /// document status changes. Nothing happens when the value is unchanged.
        /// </summary>
        [Browsable(false)]
        public override int DocumentStatusID
        {
            get
            {
                return base.DocumentStatusID;
            }
            set
            {
                if (value != base.DocumentStatusID)
                {
                    base.DocumentStatusID = value;
                    // On status 4, a selected row with no product yet (ProductID 0 or less) is
                    // discarded and any pending edit is committed, so no partly typed row remains.
                    // The ProductID cell must hold an int for the cast.
                    if (4 == value)
                    {
                        if (base.Selected.Rows.Count > 0 && (int)this.Selected.Rows[0].Cells["ProductID"].Value <= 0)
                        {
                            this.Selected.Rows[0].Delete(false);
                        }
                        this.PerformAction(UltraGridAction.ExitEditMode);
                        this.PerformAction(UltraGridAction.CommitRow);
                    }

                    // While the status is not 4, Lookup shows its search button and ItemStatusID a
                    // validating dropdown; at 4 both become plain cells.
                    this.GetColumnByKey("Lookup").Style = value != 4 ? ColumnStyle.EditButton : ColumnStyle.Edit;
                    this.GetColumnByKey("ItemStatusID").Style = value != 4 ? ColumnStyle.DropDownValidate : ColumnStyle.Edit;
                    // The Quantity button, which leads to the serial scanner, is offered only on
                    // the four serial-tracking document types and only while the status is not 4.
                    this.GetColumnByKey("Quantity").Style = (value != 4 && (
                                                             this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRMAShipping ||
                                                             this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRMAReceiving ||
                                                             this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorPickingSlip ||
                                                             this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRecievingSlip))
                                                            ? ColumnStyle.EditButton : ColumnStyle.Edit;
                    this.GetColumnByKey("RestockingFee").Style = 4 != value ? ColumnStyle.Edit : ColumnStyle.Default;
                    // Row editability depends on the document status, so every row's flags are
                    // recomputed after a change.
                    UpdateDetailsFlags();// update all flags
                }
            }
        }

        /// <summary>
        /// Bound to Document.IsAllowAddItem. After the base setter runs, document statuses 4 and 5
        /// turn AllowAddNew back on whatever value came in. Exceptions are swallowed, and EndUpdate
        /// always runs so painting resumes.
        /// </summary>
        [Browsable(false)]
        public override bool AllowAddItem
        {
            get { return base.AllowAddItem; }
            set
            {
                this.BeginUpdate();
                try
                {
                    base.AllowAddItem = value;
                    if ((this.Document.DocumentStatusID == 4 ||
                        this.Document.DocumentStatusID == 5))
                    {
                        this.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                    }
                }
                catch
                { }
                finally
                {
                    this.EndUpdate();
                }
            }
        }

        public override int Count
        {
            get
            {
                if (this.Rows.Count == 0)
                    return 0;
                // A trailing row without a product (ProductID null, or 0 or less) is not counted.
                // With three rows whose last has ProductID -1, the result is 2.
                return (this.Rows[this.Rows.Count - 1].Cells["ProductID"].Value == null || 0 >= ((int)this.Rows[this.Rows.Count - 1].Cells["ProductID"].Value)) ? this.Rows.Count - 1 : this.Rows.Count;
            }
        }

        /// <summary>
        /// Casts the base document; the result is null when the base document is not a
        /// ReturnDocument.
        /// </summary>
        public ValnoLia.Documents.Processes.ReturnToVendor.ReturnDocument Document { get { return (base.Document as ReturnDocument); } }

        #endregion

        #region Overrides
        /// <summary>
        /// Assigning AllowAddItem to itself reruns its setter, so the status 4/5 add-new rule is
        /// applied again before the base changes editability.
        /// </summary>
        protected override void MakeGridEditable(bool IsEditable)
        {
            this.AllowAddItem = this.AllowAddItem;
            base.MakeGridEditable(IsEditable);
        }

        /// <summary>
        /// The try block covers the whole setup. Any exception is passed to
        /// WorkspaceCore.HandleException, and the steps after the failing one are skipped.
        /// </summary>
        public override void OnSetupGrid()
        {
            this.Update();
            try
            {
                FormBase form = this.Form as FormBase;

                // The handlers wired here are how typed lookups and product-manager results come
                // back to the grid.
                this.lookupComponent = new ProductLookupComponent(form, this.Document.DocumentTypeID);
                this.lookupComponent.OnProductSelected += new ProductLookupComponent.ProductSelected(LookupComponent_OnProductSelected);
                this.lookupComponent.OnCloseProductManager += new EventHandler(LookupComponent_OnCloseProductManager);

                this.SetColumnVisible("ID", false);
                this.SetColumnVisible("ProductID", false);   
                this.SetColumnVisible("LastVersionID", false);

                // Only one description column is shown, chosen by Documents.FullDescription.
                // MakeRowsLinked reads the same parameter to put the link icon on the visible one.
                if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
                    this.SetColumnVisible("ShortDescription", false);
                else
                    this.SetColumnVisible("FullDescription", false);

                this.SetColumnVisible("IsAllowEditCost", false);
                this.SetColumnVisible("IsAllowEditQuantity", false);
                this.SetColumnVisible("IsAllowDelete", false);
                this.SetColumnVisible("InventoryType", false);
                this.SetColumnVisible("SystemCost", false);
                this.SetColumnVisible("SystemCategory", false);
                this.SetColumnVisible("RetailPrice", false);
                this.SetColumnVisible("MinPrice", false);
                this.SetColumnVisible("ParentItemID", false);

                this.SetColumnVisible("IsEOL", false);

                // A new document has no item statuses to show, so ItemStatusID is hidden and is
                // also left out of the tab order below.
                if (this.Document.IsNew)
                    this.SetColumnVisible("ItemStatusID", false);

                // The position arguments run from 0 for Lookup to 16 for IsAllowDelete, which
                // gives the band-0 column order.
                this.FormatColumn("Lookup", "Lookup", true, DetailsGridBase.ColumnFormat.Text, HAlign.Left, 0, 70);
                this.FormatColumn("UPC", "UPC", false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 1, 90);
                if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
                    this.FormatColumn("FullDescription", "Description", false, DetailsGridBase.ColumnFormat.Text, HAlign.Left, 2, 155, true);
                else
                    this.FormatColumn("ShortDescription", "Description", false, DetailsGridBase.ColumnFormat.Text, HAlign.Left, 2, 155, true);
                this.FormatColumn("Quantity", "Quantity", true, DetailsGridBase.ColumnFormat.Int, HAlign.Center, 3, 60);
                this.FormatColumn("Cost", "Unit Cost", true, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 4, 70);
                this.FormatColumn("ExtendedCost", "Extended Cost", false,DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 5, 90);
                this.FormatColumn("RestockingFee", "Item Restocking Fee", true, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 6, 90);
                this.FormatColumn("SystemCost", "System Cost", false, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 7, 85);
                this.FormatColumn("ParentQuantity", "Parent Qty", false, DetailsGridBase.ColumnFormat.Int, HAlign.Right, 8, 85);
                this.FormatColumn("BackQuantity", "Child Qty", false, DetailsGridBase.ColumnFormat.Int, HAlign.Right, 9, 75);
                // Shipped quantity is hidden for every type just after this call; the RMA
                // receiving case below shows it again.
                this.FormatColumn("ReceivedQuantity", "Shipped Qty", false, DetailsGridBase.ColumnFormat.Int, HAlign.Right, 10, 70);
                // Docspec TSD-248 & TSD-249
                SetColumnVisible("ReceivedQuantity", false);
                this.FormatColumn("ReturnReasonID", "Return Reason", true, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 11, 85);
                this.FormatColumn("ParentDocNumber", "Parent Doc Num", false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 12, 70);

                this.FormatColumn("ItemStatusID", "Status", true, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 13, 75);

                this.FormatColumn("IsAllowEditCost", "IsAllowEditCost", false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 14, 65);
                this.FormatColumn("IsAllowEditQuantity", "IsAllowEditQuantity", false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 15, 65);
                this.FormatColumn("IsAllowDelete", "IsAllowDelete", false, DetailsGridBase.ColumnFormat.Bool, HAlign.Right, 16, 65);

                // force stop form spinning in case, when tabbed column is hidden
                bool editCostAllowed = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == Accessible.Full;
                // Tab order is Lookup, Quantity, then Cost only when the item permission is Full,
                // then RestockingFee, ReturnReasonID and, for existing documents, ItemStatusID.
                // Without cost permission each later column moves up one place, so ItemStatusID
                // takes 4 instead of 5.
                this.SetColumnTabOrder("Lookup", 0);
                this.SetColumnTabOrder("Quantity", 1);
                if (editCostAllowed)
                {
                    this.SetColumnTabOrder("Cost", 2);          
                    this.SetColumnTabOrder("RestockingFee", 3);
                    this.SetColumnTabOrder("ReturnReasonID", 4);
                    if (!this.Document.IsNew)
                    {
                        this.SetColumnTabOrder("ItemStatusID", 5);
                    }
                }
                else
                {
                    this.SetColumnTabOrder("RestockingFee", 2);
                    this.SetColumnTabOrder("ReturnReasonID", 3);
                    if (!this.Document.IsNew)
                    {
                        this.SetColumnTabOrder("ItemStatusID", 4);
                    }
                }
                // Columns not given a tab position above are removed from tabbing, so Tab only
                // visits the listed ones.
                this.SetUntabbedColumnsToNotTabStop();

                // Rows added to the document later get their Lookup text and flags through
                // Details_ListChanged.
                this.Document.Details.ListChanged += new ListChangedEventHandler(this.Details_ListChanged);
                this.Document.Details.RaiseListChangedEvents = true;

                // The Status and Return Reason columns become dropdowns over the lists built in
                // the constructor, with the dropdown button shown on mouse-over.
                this.SetColumnValueList("ItemStatusID", ProductStatusValueListKey, DetailsGridBase.ValueListType.Regular);
                this.GetColumnByKey("ItemStatusID").ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;

                this.SetColumnValueList("ReturnReasonID", ReturnReasonValueListKey, DetailsGridBase.ValueListType.Regular);
                this.GetColumnByKey("ReturnReasonID").ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;

                // Applies per-row editability and link icons to the rows loaded with the document.
                UpdateDetailsFlags();// update flags / values

                if (this.Document == null)
                    throw new DocumentsUIException("There is no valid document passed to RTVGrid class");

                // Documents.RTVApproving switches the captions between approval wording and
                // request wording.
                bool isRMAApproving = WorkspaceCore.GetConfigurationParameterBool("Documents.RTVApproving");
                // Each serial-tracking type relabels BackQuantity and ParentQuantity for its own
                // meaning. The receiving slip gets no Quantity button and hides item status.
                switch (this.Document.DocumentTypeID)
                {
                    case (int)ApplicationDocumentType.ReturnToVendorRMAShipping:
                        this.SetColumnCaption("BackQuantity", isRMAApproving ? "Approved Qty" : "Shipped Qty");
                        SetColumnVisible("BackQuantity", !this.Document.IsNew);
                        SetColumnVisible("ParentQuantity", false);
                        SetColumnVisible("ParentDocNumber", false);

                        this.SetColumnButton("Quantity", true);
                        break;
                    case (int)ApplicationDocumentType.ReturnToVendorPickingSlip:
                        this.SetColumnCaption("BackQuantity", "Shipped Qty");
                        this.SetColumnCaption("ParentQuantity", "Requested Qty");
                        this.SetColumnCaption("ParentDocNumber", "Request #");

                        this.SetColumnButton("Quantity", true);
                        break;
                    case (int)ApplicationDocumentType.ReturnToVendorRMAReceiving:
                        this.SetColumnCaption("BackQuantity", "Received Qty");
                        this.SetColumnCaption("ParentQuantity", isRMAApproving ? "Approved Qty" : "Requested Qty");
                        this.SetColumnCaption("ParentDocNumber", isRMAApproving ? "Approval #" : "Request #");
                        SetColumnVisible("BackQuantity", false);
                        SetColumnVisible("ReceivedQuantity", true);

                        this.SetColumnButton("Quantity", true);
                        this.SetColumnAlign("Quantity", HAlign.Center);
                        break;
                    case (int)ApplicationDocumentType.ReturnToVendorRecievingSlip:
                        this.SetColumnVisible("BackQuantity", false);
                        this.SetColumnCaption("ParentQuantity", "Recieved Qty");
                        this.SetColumnVisible("ItemStatusID", false);
                        break;
                }
                
                // Data binding
                this.DataBindings.Add("DocumentStatusID", this.Document, "DocumentStatusID", true, DataSourceUpdateMode.OnPropertyChanged);
                // OnPropertyChanged binding makes the DocumentStatusID and AllowAddItem setters
                // above run as soon as the document property changes.
                this.DataBindings.Add("AllowAddItem", this.Document, "IsAllowAddItem", true, DataSourceUpdateMode.OnPropertyChanged);

                // The four serial-tracking types switch to a multi-band view so serial rows show
                // under their product. Autofit is turned off here and restored in OnShownGrid.
                if (this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRMAReceiving ||
                    this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRMAShipping ||
                    this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorPickingSlip ||
                    this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRecievingSlip)
                {
                    this.DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                    this.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

                    this.DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                    this.DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;

                    // The serial child band is fetched by SerialBandKey and then formatted column
                    // by column.
                    UltraGridBand band = this.DisplayLayout.Bands[SerialBandKey];
                    this.FormatColumn(band, "OperationType", "Status", false, DetailsGridBase.ColumnFormat.Text, HAlign.Center, 1, 100);
                    this.FormatColumn(band, "Serial1", "Serial", false, DetailsGridBase.ColumnFormat.Text, HAlign.Center, 2, 200);
                    this.FormatColumn(band, "Serial2", "Serial 2", false, DetailsGridBase.ColumnFormat.Text, HAlign.Center, 3, 100);
                    this.FormatColumn(band, "Serial3", "Serial 3", false, DetailsGridBase.ColumnFormat.Text, HAlign.Center, 4, 100);
                    this.FormatColumn(band, "Serial4", "Serial 4", false, DetailsGridBase.ColumnFormat.Text, HAlign.Center, 5, 100);

                    // Docspec TSD-226
                    FormatColumn(band, "SystemCost", "System Cost", false, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 6, 100);

                    this.FormatColumn(band, "DetailID", "Detail", false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 7, 100);

                    this.SetupDefaultSubBandAppearance(band);

                    // Internal serial columns are hidden, and so are the extra serial columns and
                    // system cost, even though they were formatted above.
                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("IsDeleteSerial", band), false);
                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("LinkSerial", band), false);

                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("Serial2", band), false);
                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("Serial3", band), false);
                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("Serial4", band), false);

                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("SystemCost", band), false);
                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("ID", band), false);
                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("SystemCost", band), false);
                    DetailsGridBase.SetColumnVisible(this.GetColumnByKey("DetailID", band), false);


                    // OperationType shows the serial status text and cannot be edited.
                    this.SetColumnValueList(this.GetColumnByKey("OperationType", band), SerialStatusValueListKey, DetailsGridBase.ValueListType.NoEdit);
                }

                // Cost and Extended Cost are shown only with the Full cost permission checked
                // above.
                this.SetColumnVisible("Cost", editCostAllowed);
                this.SetColumnVisible("ExtendedCost", editCostAllowed);

                // Docspec TSD-252 (ignore undo on column changes)
                if (this.DisplayLayout.Bands[0].Columns.Exists("Quantity"))
                {
                    // Records each loaded quantity so OnAfterCellUpdate and IsShipAllEnabled can
                    // compare later edits with the starting value.
                    foreach (UltraGridRow row in Rows)
                    {
                        this.StoreOriginalValue(row.Cells["Quantity"]);
                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Restores column autofit and, for the serial-tracking types, adds and activates a new
        /// band-0 row so entry can start at once.
        /// </summary>
        public override void OnShownGrid()
        {
            if (this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRMAReceiving ||
                this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRMAShipping ||
                this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorPickingSlip ||
                this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRecievingSlip)
            {
                this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                if (this.DisplayLayout.Bands[0] != null)
                {
                    UltraGridRow row = this.DisplayLayout.Bands[0].AddNew();
                    this.ActiveRow = row;
                }
            }
        }

        /// <summary>
        /// Returns false for a null row, a closed document and band-0 rows without a product.
        /// Otherwise a band-0 row follows IsAllowDelete and a serial row follows IsDeleteSerial,
        /// where null, DBNull or empty text count as true. Any exception is reported and the row
        /// counts as deletable.
        /// </summary>
        public override bool CanBeDeleted(UltraGridRow Row)
        {
            try
            {
                if (Row == null)
                    return false;
                if (this.Document.DocumentStatusID == (int)ValnoLia.Documents.WirelessDocumentStatus.Closed)
                    return false;
                if (Row.Band.Index == 0)
                {
                    if (Row.Cells["ProductID"].Value == null)
                    {
                        return false;
                    }

                    // This test applies only when ProductID holds an Int32; values of 0 or less
                    // mark rows without a product.
                    if (Row.Cells["ProductID"].Value.GetType() == typeof(System.Int32) && 0 >= Int32.Parse(Row.Cells["ProductID"].Value.ToString()))
                        return false;

                    if (Row.Cells["IsAllowDelete"].Value == null || DBNull.Value == Row.Cells["IsAllowDelete"].Value)
                        return true;
                    if (string.Empty == Row.Cells["IsAllowDelete"].Value.ToString())
                        return true;
                    // bool.Parse accepts only True or False text, ignoring case. Other text throws
                    // into the catch below, which returns true.
                    return bool.Parse(Row.Cells["IsAllowDelete"].Value.ToString());
                }

                if (1 == Row.Band.Index)
                {
                    if (Row.Cells["IsDeleteSerial"].Value == null || DBNull.Value == Row.Cells["IsDeleteSerial"].Value)
                        return true;
                    if (string.Empty == Row.Cells["IsDeleteSerial"].Value.ToString())
                        return true;
                    return bool.Parse(Row.Cells["IsDeleteSerial"].Value.ToString());
                }

                return false;
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
                return true;
            }
        }

        /// <summary>
        /// Band 0 deletes a product row and band 1 a serial row. Each asks the user first, and
        /// deleting a linked product or serial needs a second choice.
        /// </summary>
        public override void DeleteRow(UltraGridRow Row)
        {
            switch (Row.Band.Index)
            {
                case 0:
                    {
                        // The linked row is found in either direction: this detail's LinkRecord
                        // may point to the other detail, or the other detail's LinkRecord may
                        // point here.
                        UltraGridRow linkedProductRow = GetLinkedProductRow(Row);

                        if (DialogResult.Yes != MessageBox.Show(ResManager.GetString(ResourceMessage.QM_DELETE_ITEM), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                            break;

                        if (linkedProductRow != null)
                        {
                            // On RMA shipping, Yes keeps the linked row, clears its LinkRecord and
                            // unlinks its serials in stock, then deletes only this row. No deletes
                            // both rows, and Cancel leaves both.
                            if ((int)ApplicationDocumentType.ReturnToVendorRMAShipping ==
                                this.Document.DocumentTypeID)
                            {
                                DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.RTV_RESOLVE_UNLINKED_SERIALS), ResManager.GetString(ResourceMessage.CaptionWarning),
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);

                                switch (result)
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.Yes:
                                        {
                                            //Get the link record of the current product
                                            Guid prodId = (Guid)linkedProductRow.Cells["ID"].Value;
                                            ReturnWirelessDetail prodDetail = this.Document.Details[prodId];
                                            if (prodDetail != null)
                                            {
                                                //Clear the link
                                                prodDetail.LinkRecord = Guid.Empty;

                                                //unlink the serials from the current vendor in the database
                                                List<string> serials = new List<string>();
                                                foreach (SerialProduct serial in prodDetail.SerialList)
                                                {
                                                    serials.Add(serial.Serial1);
                                                }
                                                // Collects the Serial1 value of each serial on the
                                                // linked detail and unlinks them all in one call
                                                // with that detail's ProductID.
                                                this.stockUnlinkLotsManager.StockUnlinkLots(serials.ToArray(), prodDetail.ProductID);
                                            }

                                            //delete only the current item
                                            Row.Delete(false);
                                            break;
                                        }
                                    case DialogResult.No:
                                        //delete both items
                                        Row.Delete(false);
                                        linkedProductRow.Delete(false);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // On the other types the answers run the other way round: Yes
                                // clears the linked detail's LinkRecord and deletes both rows,
                                // while No deletes only this row.
                                DialogResult dr = MessageBox.Show(ResManager.GetString(ResourceMessage.QM_DELETE_ITEM_WITH_SIM), ResManager.GetString(ResourceMessage.CaptionWarning),
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                switch (dr)
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.Yes:
                                        Guid productId = (Guid)linkedProductRow.Cells["ID"].Value;
                                        ReturnWirelessDetail productDetail = this.Document.Details[productId];
                                        if (productDetail != null)
                                        {
                                            productDetail.LinkRecord = Guid.Empty;
                                        }

                                        Row.Delete(false);
                                        linkedProductRow.Delete(false);
                                        break;
                                    case DialogResult.No:
                                        Row.Delete(false);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else
                        {
                            Row.Delete(false);
                        }
                        break;
                    }
                case 1:
                    {
                        // For a serial row, the linked serial is the one in the linked product row
                        // that points to it, or the one it points to.
                        UltraGridRow linkedSerialRow = GetLinkedSerialRow(Row);

                        if (DialogResult.Yes == MessageBox.Show(ResManager.GetString(ResourceMessage.QM_DELETE_SERIAL), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        {
                            bool mainDeleted = false;
                            UltraGridRow linkedProductRow = null;
                            Guid rowProductId;
                            ReturnWirelessDetail rowProductDetail;
                            UltraGridRow rowProduct;

                            // With a linked serial, Yes only breaks the serial link, and on a
                            // ReturnShipping document also unlinks the deleted serial in stock. No
                            // removes the linked serial as well. Cancel stops before anything is
                            // deleted.
                            if (linkedSerialRow != null)
                            {
                                linkedProductRow = linkedSerialRow.ParentRow;
                                DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.RTV_RESOLVE_UNLINKED_SERIALS), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                switch (result)
                                {
                                    case DialogResult.Yes:
                                        {
                                            //Clear the serial number vendor
                                            if (this.Document is ReturnShipping)
                                                stockUnlinkLotsManager.StockUnlinkLots(new string[] { (Row.Cells["Serial1"].Value.ToString()) }, (int)Row.ParentRow.Cells["ProductID"].Value);

                                            // SerialList is indexed by the serial's ID Guid, taken
                                            // here from the linked serial row's ID cell.
                                            Guid parentSIMRowId = (Guid)linkedSerialRow.ParentRow.Cells["ID"].Value;
                                            ReturnWirelessDetail parentSIMDetail = this.Document.Details[parentSIMRowId];
                                            if (parentSIMDetail != null)
                                            {
                                                parentSIMDetail.SerialList[((Guid)linkedSerialRow.Cells["ID"].Value)].LinkSerial = Guid.Empty;
                                            }
                                            break;
                                        }
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.No:
                                        {
                                            rowProductId = (Guid)linkedSerialRow.ParentRow.Cells["ID"].Value;
                                            rowProductDetail = this.Document.Details[rowProductId];
                                            // The linked product's quantity drops by one for the
                                            // removed serial. If it reaches 0 (a quantity of 1
                                            // before), its product row is deleted after the serial
                                            // row, and mainDeleted records that.
                                            this.SetProductQuantity(rowProductDetail, rowProductDetail.Quantity - 1);
                                            UltraGridRow linkedRow = null;
                                            if (rowProductDetail.Quantity == 0)
                                                linkedRow = linkedSerialRow.ParentRow;

                                            linkedSerialRow.Delete(false);

                                            if (linkedRow != null)
                                            {
                                                linkedRow.Delete(false);
                                                mainDeleted = true;
                                            }
                                            break;
                                        }
                                    default:
                                        break;
                                }
                            }

                            // The same rule then applies to this serial's own product: quantity
                            // minus one, and a product left at 0 is removed. Its parent row is
                            // taken before Row.Delete, while the serial row is still attached.
                            rowProductId = (Guid)Row.ParentRow.Cells["ID"].Value;
                            rowProductDetail = this.Document.Details[rowProductId];
                            SetProductQuantity(rowProductDetail, rowProductDetail.Quantity - 1);
                            rowProduct = null;
                            if (rowProductDetail.Quantity == 0)
                                rowProduct = Row.ParentRow;
                            
                            Row.Delete(false);
                            
                            if (rowProduct != null)
                            {
                                // When this product goes but its linked product stays, the
                                // survivor's LinkRecord is cleared so it does not point at a
                                // deleted detail.
                                if (!mainDeleted && linkedProductRow != null)
                                {
                                    Guid linkedProductId = (Guid)linkedProductRow.Cells["ID"].Value;
                                    ReturnWirelessDetail linkedProductDetail = this.Document.Details[linkedProductId];
                                    if (linkedProductDetail != null)
                                    {
                                        linkedProductDetail.LinkRecord = Guid.Empty;
                                    }
                                }
                                rowProduct.Delete(false);
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Commits the current edit. A Lookup cell, or a serialized Quantity cell on a
        /// serial-tracking type, only moves to the next row and returns, skipping UpdateData. Other
        /// cases fall through to UpdateData and a jump to the last row.
        /// </summary>
        public override void UpdateGridData()
        {
            try
            {
                if (this.ActiveCell != null)
                {
                    switch (this.ActiveCell.Column.Key)
                    {
                        case "Lookup":
                            {
                                this.PerformAction(UltraGridAction.NextRow);
                                return;
                            }
                        case "Quantity":
                            {
                                if (this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRMAShipping ||
                                    this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRMAReceiving ||
                                    this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorPickingSlip ||
                                    this.Document.DocumentTypeID == (int)ValnoLia.Documents.ApplicationDocumentType.ReturnToVendorRecievingSlip)
                                {
                                    // Non-serialized quantities on these types break out of the
                                    // switch so the value is committed below.
                                    if (DictionarySource.ProductInventoryType.Serialized != GetRowInventoryType(this.ActiveCell.Row))
                                        break;
                                    else
                                    {
                                        this.PerformAction(UltraGridAction.NextRow);
                                        return;
                                    }
                                }
                                else
                                {
                                    // Other document types just leave edit mode and then reach
                                    // UpdateData.
                                    this.PerformAction(UltraGridAction.ExitEditMode);
                                }
                                break;
                            }
                    }
                }
            }
            finally
            {
                // Runs on the early returns as well, so flags are refreshed on every path.
                UpdateDetailsFlags();
            }

            this.UpdateData();
            this.PerformAction(UltraGridAction.LastRowInGrid);
        }
        #endregion

        #region Protected methods

        #region UI manipulations
        /// <summary>
        /// Refreshes Lookup text, editability and link icons for every band-0 row. The counter
        /// keeps these cell writes from starting lookups or quantity checks in OnAfterCellUpdate,
        /// and BeginUpdate holds painting until the loop ends.
        /// </summary>
        protected void UpdateDetailsFlags()
        {
            BeginGridUpdate();
            this.BeginUpdate();
            try
            {
                foreach (UltraGridRow row in this.Rows)
                {
                    UpdateLookupColumn(row);
                    UpdateRowFlags(row);

                    UpdateLink(row);
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                this.EndUpdate();
                EndGridUpdate();
            }
        }

        // UI locking / unlocking
        protected void UpdateRowFlags(UltraGridRow Row)
        {
            // Starts from the row's own IsAllowEditCost and IsAllowEditQuantity (null means false)
            // and IsAllowDelete (null means true). These are then narrowed by item status,
            // document status and document type before being applied to the cells.
            Boolean isEditCostAllowed = Row.Cells["IsAllowEditCost"].Value != null && bool.Parse(Row.Cells["IsAllowEditCost"].Value.ToString());
            Boolean isEditQuantityAllowed = Row.Cells["IsAllowEditQuantity"].Value != null && bool.Parse(Row.Cells["IsAllowEditQuantity"].Value.ToString());

            // Item status 4 locks cost and quantity whatever the row flags say.
            if (4 == (int)Row.Cells["ItemStatusID"].Value)
                isEditCostAllowed = isEditQuantityAllowed = false;

            //allow delete button
            Boolean IsAllowDelete = Row.Cells["IsAllowDelete"].Value == null || bool.Parse(Row.Cells["IsAllowDelete"].Value.ToString());
            //allow quantity button
            Boolean IsAllowQuantityButton = true;
            Boolean IsAllowRemoveLookup = IsAllowDelete;
            // Only Failed or Good items stay active; any other status locks the row and paints it
            // light yellow below.
            Boolean IsAllowToFormCellActive = (int)ItemStatusCode.Failed == (int)Row.Cells["ItemStatusID"].Value || (int)ItemStatusCode.Good == (int)Row.Cells["ItemStatusID"].Value;

            // Editing is possible only while the document is OnPick, PartiallyPicked or
            // ReadyForShipment.
            bool IsAllowedEdit = this.Document.DocumentStatusID == (int)ValnoLia.Documents.WirelessDocumentStatus.OnPick ||
                                 this.Document.DocumentStatusID == (int)ValnoLia.Documents.WirelessDocumentStatus.PartiallyPicked ||
                                 this.Document.DocumentStatusID == (int)ValnoLia.Documents.WirelessDocumentStatus.ReadyForShipment;
            bool IsAllowRemoveLookupFix = IsAllowDelete;

            if (!IsAllowedEdit)
            {
                isEditCostAllowed = isEditQuantityAllowed = false;
                isEditCostAllowed = false;
                IsAllowQuantityButton = IsAllowRemoveLookup = false;
                IsAllowRemoveLookupFix = false;
            }
            if (!IsAllowToFormCellActive)
            {
                isEditCostAllowed = false;
                isEditQuantityAllowed = false;
                isEditCostAllowed = false;
                IsAllowQuantityButton = IsAllowRemoveLookup = false;
                IsAllowRemoveLookupFix = false;
            }

            // Lookup stays editable only on a row with no product yet, so a chosen product cannot
            // be retyped. With an editable document, an active status, IsAllowDelete true and
            // ProductID 57, both the Lookup cell and its button are turned off.
            if (IsAllowRemoveLookupFix)
                IsAllowRemoveLookupFix = (Row.Cells["ProductID"].Value == null || 0 >= (int)Row.Cells["ProductID"].Value);

            if (IsAllowRemoveLookup)
                IsAllowRemoveLookup = IsAllowRemoveLookupFix;

            //for shipping and receiving rma documents
            DocumentTypes documentType = (DocumentTypes)this.Document.DocumentTypeID;
            // On RMA receiving, RMA shipping and picking slips, the Quantity button is kept only
            // for serialized products. The receiving slip turns off cost, quantity and the button.
            switch (documentType)
            {
                case DocumentTypes.ReturnToVendorRMAReceiving:
                case DocumentTypes.ReturnToVendorRMAShipping:
                case DocumentTypes.RTVPickingSlip:
                    if (IsAllowQuantityButton) IsAllowQuantityButton = DictionarySource.ProductInventoryType.Serialized == GetRowInventoryType(Row);
                    break;
                case DocumentTypes.ReturnToVendorRecievingSlip:
                    {
                        isEditCostAllowed = false;
                        isEditQuantityAllowed = false;
                        IsAllowDelete =
                        IsAllowQuantityButton = false;
                        break;
                    }
            }

            // set detail fields enables	
            DetailsGridBase.SetCellEditable(Row.Cells["Cost"], isEditCostAllowed);
            // RestockingFee follows the quantity flag, so it locks together with Quantity.
            DetailsGridBase.SetCellEditable(Row.Cells["Quantity"], isEditQuantityAllowed);
            DetailsGridBase.SetCellEditable(Row.Cells["RestockingFee"], isEditQuantityAllowed);

            DetailsGridBase.SetCellEditable(Row.Cells["Lookup"], IsAllowRemoveLookupFix);
            DetailsGridBase.SetCellEditButton(Row.Cells["Quantity"], IsAllowQuantityButton);
            DetailsGridBase.SetCellEditButton(Row.Cells["Lookup"], IsAllowRemoveLookup);

            // Color.Empty returns active rows to the default background.
            Row.Appearance.BackColor = IsAllowToFormCellActive ? Color.Empty : Color.LightYellow;
        }

        /// <summary>
        /// Finds the band-0 row whose ID cell equals the detail ID; UpdateRowFlags needs that row
        /// to exist.
        /// </summary>
        protected void UpdateDetailFlags(ReturnWirelessDetail Detail)
        {
            UltraGridRow row = this.GetRowForCellValue("ID", Detail.ID, false);
            UpdateRowFlags(row);
        }

        // update detail parameters depending on product selected
        protected void UpdateLookupColumn(UltraGridRow Row)
        {
            // Lookup shows the product code once ProductID is positive; 0 or less leaves it
            // unchanged. The counter stops this write from starting a new lookup in
            // OnAfterCellUpdate, and parse errors go to HandleException.
            if (Row == null)
                return;

            BeginGridUpdate();
            try
            {
                int lookup = Int32.Parse(Row.Cells["ProductID"].Value.ToString());
                if (0 < lookup)
                {
                    Row.Cells["Lookup"].Value = lookup.ToString();
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                EndGridUpdate();
            }
        }

        protected void UpdateLookupColumn(ReturnWirelessDetail Detail)
        {
            UltraGridRow row = this.GetRowForCellValue("ID", Detail.ID, false);
            UpdateLookupColumn(row);
        }

        /// <summary>
        /// A row with an empty ID is skipped. When its detail has a LinkRecord and that row is in
        /// the grid, both rows get the link icon. The detail is cast to CommodityWirelessDetail to
        /// read LinkRecord.
        /// </summary>
        protected void UpdateLink(UltraGridRow Row)
        {
            Guid detailId = (Guid)Row.Cells["ID"].Value;
            if (detailId.Equals(Guid.Empty))
                return;
            if (!((CommodityWirelessDetail)(this.Document.Details[detailId])).LinkRecord.Equals(Guid.Empty))
            {
                UltraGridRow linkedRow = this.GetRowForCellValue("ID", ((CommodityWirelessDetail)(this.Document.Details[detailId])).LinkRecord, false);
                if (linkedRow != null)
                {
                    MakeRowsLinked(Row, linkedRow);
                }
            }
        }

        /// <summary>
        /// On RMA shipping, a serialized row whose Quantity differs from its serial row count shows
        /// the quantity in blue. A quantity of 3 with 2 serials is blue; 2 with 2 uses the default
        /// color.
        /// </summary>
        protected void UpdateQuantityFlags(UltraGridRow Row)
        {
            try
            {
                if ((int)ApplicationDocumentType.ReturnToVendorRMAShipping == (this.Document.DocumentTypeID) &&
                    DictionarySource.ProductInventoryType.Serialized == (DictionarySource.ProductInventoryType)Row.Cells["InventoryType"].Value)
                {
                    if ((int)Row.Cells["Quantity"].Value != Row.ChildBands[0].Rows.Count)
                    {
                        Row.Cells["Quantity"].Appearance.ForeColor = Color.RoyalBlue;
                    }
                    else
                    {
                        Row.Cells["Quantity"].Appearance.ForeColor = Color.Empty;
                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Puts the link icon on the visible description cell of both rows. It also removes the
        /// spacing after the product row so the pair sits together, while other rows keep the
        /// spacing of 2 set in the constructor.
        /// </summary>
        protected void MakeRowsLinked(UltraGridRow ProductRow, UltraGridRow SIMRow)
        {
            if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
            {
                ProductRow.Cells["FullDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
                SIMRow.Cells["FullDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
            }
            else
            {
                ProductRow.Cells["ShortDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
                SIMRow.Cells["ShortDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
            }
            ProductRow.RowSpacingAfter = 0;
        }

        /// <summary>
        /// Resolves both details to their band-0 rows by ID and marks them as linked.
        /// </summary>
        protected void MakeDetailsLinked(ReturnWirelessDetail Product, ReturnWirelessDetail SIM)
        {
            UltraGridRow productRow = this.GetRowForCellValue("ID", Product.ID, false);
            UltraGridRow simRow = this.GetRowForCellValue("ID", SIM.ID, false);
            MakeRowsLinked(productRow, simRow);
        }

        // updates row by found product, and assignes Quantity parameter
        protected void BuildRowByProduct(UltraGridRow Row, ProductCatalogResponse.ProductRow Product, int Quantity)
        {
            // no quantity control here
            BeginGridUpdate();
            try
            {
                // Copies the product into the row's cells under the counter, so the Lookup and
                // Quantity writes do not trigger a lookup or a quantity check. Product.Code must
                // parse as an int.
                Row.Cells["Lookup"].Value = Product.Code.ToString();
                Row.Cells["LastVersionID"].Value = Product.VersionID;
                Row.Cells["ProductID"].Value = Int32.Parse(Product.Code);
                Row.Cells["UPC"].Value = Product.UPC;
                Row.Cells["FullDescription"].Value = Product.FullName;
                Row.Cells["ShortDescription"].Value = Product.ShortName;
                Row.Cells["Quantity"].Value = Quantity;
                Row.Cells["Cost"].Value = Product.Cost;
                Row.Cells["MinPrice"].Value = Product.MinPrice;
                Row.Cells["SystemCategory"].Value = Product.SystemCategoryID;
                Row.Cells["InventoryType"].Value = Product.InventoryTypeID;
                // Caches the product's remaining amount on the row. OnAfterCellUpdate reads it for
                // quantity checks and fetches it again when it is negative.
                Row.Tag = Product.Rest;
                Row.Selected = true;
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                EndGridUpdate();
            }
        }

        // updates row by found product, and assignes Quantity parameter
        protected void BuildDetailByProduct(ReturnWirelessDetail Detail, ProductCatalogResponse.ProductRow Product, int Quantity)
        {
            // no quantity control here, the caller should control the quantity
            BeginGridUpdate();
            try
            {
                // Fills the detail object rather than cells and leaves no cached amount in a row
                // Tag, so the first quantity edit on such a row fetches it through
                // GetRestForProduct.
                Detail.LastVersionID = Product.VersionID;
                Detail.ProductID = Int32.Parse(Product.Code);
                Detail.UPC = Product.UPC;
                Detail.FullDescription = Product.FullName;
                Detail.ShortDescription = Product.ShortName;
                Detail.Quantity = Quantity;
                Detail.Cost = Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.SystemCategory = Product.SystemCategoryID;
                Detail.InventoryType = Product.InventoryTypeID;
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Wrapping the write in the counter keeps the resulting Quantity change from being
        /// validated or reopening the scanner.
        /// </summary>
        protected void SetProductQuantity(ReturnWirelessDetail Detail, int Quantity)
        {
            BeginGridUpdate();
            Detail.Quantity = Quantity;
            EndGridUpdate();
        }

        /// <summary>
        /// Row version: sets the cell and recolors it through UpdateQuantityFlags.
        /// </summary>
        protected void SetProductQuantity(UltraGridRow Row, int Quantity)
        {
            BeginGridUpdate();
            Row.Cells["Quantity"].Value = Quantity;
            UpdateQuantityFlags(Row);
            EndGridUpdate();
        }

        // returns inventory type for product specified in row
        protected DictionarySource.ProductInventoryType GetRowInventoryType(UltraGridRow Row)
        {
            // The cell must hold a value castable to ProductInventoryType; null throws.
            return (DictionarySource.ProductInventoryType)Row.Cells["InventoryType"].Value;
        }

        #endregion

        #region "Links manipulations"
        // Finds product (serialized) which is linked to current row
        protected UltraGridRow GetLinkedProductRow(UltraGridRow Row)
        {
            // Goes from row to detail by ID, then to the linked detail, then back to that detail's
            // row. Returns null when there is no link.
            Guid detailId = (Guid)Row.Cells["ID"].Value;
            ReturnWirelessDetail detail = this.Document.Details[detailId];
            ReturnWirelessDetail productDetail = GetLinkedProductDetail(detail);
            if (productDetail != null)
            {
                return this.GetRowForCellValue("ID", productDetail.ID, false);
            }
            return null;
        }

        /// <summary>
        /// Looks first at the detail's own LinkRecord, then for any detail whose LinkRecord points
        /// back at it, returning the first found. If A.LinkRecord is B's ID, A and B each resolve
        /// to the other. Any exception returns null.
        /// </summary>
        protected ReturnWirelessDetail GetLinkedProductDetail(ReturnWirelessDetail Detail)
        {
            Guid detailID = Detail.ID;

            try
            {
                ReturnWirelessDetail thisDetail = this.Document.Details[detailID];

                Guid linkRecordID = thisDetail.LinkRecord;
                if (!linkRecordID.Equals(Guid.Empty))
                    return this.Document.Details[thisDetail.LinkRecord];

                foreach (ReturnWirelessDetail detail in this.Document.Details)
                {
                    linkRecordID = detail.LinkRecord;
                    if (linkRecordID.Equals(detailID))
                        return this.Document.Details[detail.ID];
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        // after some operations (select, update, etc) focus becomes lost
        protected void ReactivateLostCell()
        {
            // Callers set ActiveCell before calling, so focus, activation and edit mode all land
            // on that cell.
            this.Focus();
            this.PerformAction(UltraGridAction.ActivateCell);
            this.PerformAction(UltraGridAction.EnterEditMode);
        }

        // Finds item (serial number) which is linked to current row, returns null, if not found
        protected UltraGridRow GetLinkedSerialRow(UltraGridRow Row)
        {
            // Row is a serial row. When its LinkSerial is set, the target is the serial with that
            // ID under the row named by its product's LinkRecord. Otherwise it is a serial in the
            // linked product row whose LinkSerial names this one.
            Guid detailId = (Guid)Row.Cells["ID"].Value;
            Guid linkDetailId = (Guid)Row.Cells["LinkSerial"].Value;

            Guid rowProductId = (Guid)Row.ParentRow.Cells["ID"].Value;

            if (!linkDetailId.Equals(Guid.Empty))
            {
                ReturnWirelessDetail rowProduct = this.Document.Details[rowProductId];
                UltraGridRow rowProductLinkDetailRecord = this.GetRowForCellValue("ID", rowProduct.LinkRecord, false);
                if (rowProductLinkDetailRecord == null)
                    return null;
                return this.GetRowForCellValue("ID", linkDetailId, rowProductLinkDetailRecord, SerialBandKey);
            }

            UltraGridRow rowLinkedProductRow = GetLinkedProductRow(Row.ParentRow);
            if (rowLinkedProductRow != null)
            {
                Guid linkedProductRowId = (Guid)rowLinkedProductRow.Cells["ID"].Value;
                foreach (SerialProduct sn in this.Document.Details[linkedProductRowId].SerialList)
                {
                    if (sn.LinkSerial.Equals(detailId))
                        return this.GetRowForCellValue("ID", sn.ID, rowLinkedProductRow, SerialBandKey);
                }
            }

            return null;
        }

        /// <summary>
        /// Opens the serial scanner for the serials a product row is still missing. Results come
        /// back through Scanner_OnGetSerialNumbersEvent and Scanner_OnCancelEvent.
        /// </summary>
        protected void InvokeSerialScanner(UltraGridRow ProductRow)
        {
            try
            {
                ReturnDocument document = this.Document;
                LocationItem lc = DictionarySource.LookupDictionaryObject("Stores", document.SenderCode, false) as LocationItem;
                ReturnWirelessDetail detail = document.Details[(Guid)ProductRow.Cells["ID"].Value];
                // Rows without a product (ProductID 0 or -1) get no scanner.
                if (0 == detail.ProductID || -1 == detail.ProductID)
                {
                    return;
                }
                Vendor vendor = DictionarySource.LookupVendorObject(document.ReceiverCode, false);
                int quantity = (int)ProductRow.Cells["Quantity"].Value;
                int productId = (int)ProductRow.Cells["ProductID"].Value;
                int storeId = lc.ID;
                string productDescription = ProductRow.Cells["ShortDescription"].Value.ToString();

                // The scanner is asked for the difference from the serials already present: a
                // quantity of 5 with 2 serials asks for 3. A quantity of 0 or less is passed
                // unchanged.
                if (0 < quantity)
                    quantity = Math.Abs(quantity - detail.SerialList.Count);

                SerialScanner Scanner = new SerialScanner();
                FormBase form = this.Form as FormBase;
                // The vendor BAN is passed to the scanner, or -1 when
                // Documents.AllowShipToAnotherVendor is set.
                Scanner.OpenScanner(detail, quantity, productId, productDescription, storeId, WorkspaceCore.GetConfigurationParameterBool("Documents.AllowShipToAnotherVendor") ? -1 : vendor.BAN, form);
                Scanner.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(Scanner_OnGetSerialNumbersEvent);
                Scanner.OnCancelEvent += new OnCancelDelegate(Scanner_OnCancelEvent);
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Queries the serial lookup for this product with the receiver (or -1 when shipping to
        /// other vendors is allowed), the sender and the document type. Returns Rest from the row
        /// whose Code equals the product id.
        /// </summary>
        protected int GetRestForProduct(ReturnWirelessDetail detail)
        {
            DataTable lookUp = ProductLookUpManager.ProductSerialLookUp(detail.ProductID.ToString(),
                    WorkspaceCore.GetConfigurationParameterBool("Documents.AllowShipToAnotherVendor") ? "-1" : Document.ReceiverID.ToString(),
                    this.Document.SenderID, Document.DocumentTypeID).Product;

            ProductCatalogResponse.ProductRow[] productCatalog = lookUp.Select(String.Format("Code = '{0}'", detail.ProductID)) as ProductCatalogResponse.ProductRow[];
            if (productCatalog.Length == 0) /// if the product was selected by serial
                return 0;
            else
                return productCatalog[0].Rest;
        }

        /// <summary>
        /// Subtracts the quantities of the other details with the same ProductID. A rest of 10,
        /// with two other rows holding 3 and 2, gives 5.
        /// </summary>
        private int GetExistsProductQty(ReturnWirelessDetail detail, int qty)
        {
            foreach (ReturnWirelessDetail prod in this.Document.Details)
            {
                if ((prod != detail) && (detail.ProductID == prod.ProductID))
                    qty -= prod.Quantity;
            }
            return qty;
        }

        /// <summary>
        /// True when a detail whose LastVersionID equals the given version already holds a serial
        /// with the same Serial1; used to refuse a duplicate scan.
        /// </summary>
        private bool InOrder(string serial, int product)
        {
            foreach (ReturnWirelessDetail detail in this.Document.Details)
            {
                if (product == detail.LastVersionID)
                    foreach (SerialProduct ser in detail.SerialList)
                    {
                        if (serial == ser.Serial1)
                            return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Only RMA shipping documents can ship all. The document does the work inside a bulk load;
        /// exceptions are swallowed and EndBulkLoad always runs.
        /// </summary>
        public void ShipAll()
        {
            if (this.Document.DocumentTypeID != (int)ApplicationDocumentType.ReturnToVendorRMAShipping)
                return;
            try
            {
                this.Document.BeginBulkLoad();
                (this.Document as ReturnShipping).ShipAll();
            }
            catch
            {
            }
            finally
            {
                this.Document.EndBulkLoad();
            }
        }

        /// <summary>
        /// True when any row's target shipped amount differs from its current quantity. Each row's
        /// Quantity, ParentQuantity and ReceivedQuantity cells must hold ints.
        /// </summary>
        public bool IsShipAllEnabled
        {
            get
            {
                if (this.Rows != null)
                {
                    foreach (UltraGridRow row in this.Rows)
                    {
                        Int32 quantity = Convert.ToInt32(row.Cells["Quantity"].Value);
                        Int32 oldQuantity = Convert.ToInt32(this.GetOriginalValue(row.Cells["Quantity"]));
                        // With ParentQuantity 10, ReceivedQuantity 4 and an original quantity of
                        // 2, the target is |10 - 4 + 2| = 8.
                        Int32 shipped = Math.Abs((int)row.Cells["ParentQuantity"].Value - (int)row.Cells["ReceivedQuantity"].Value + oldQuantity); //difference between shipped and picked
                        // A quantity above the target counts as matching. With nothing received
                        // yet, the target is the full ParentQuantity, so ParentQuantity 5,
                        // received 0 and quantity 5 match, and that row does not enable Ship All.
                        if (quantity > shipped)
                            shipped = quantity;
                        else if (0 == (int)row.Cells["ReceivedQuantity"].Value)
                            shipped = (int)row.Cells["ParentQuantity"].Value;
                        if (shipped != quantity)
                            return true;
                    }
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Runs after any band-0 cell changes, skipping serial rows and disabled cells. Lookup
        /// starts a product lookup or deletes an emptied row. Cost is kept non-negative and below
        /// the configured limit. Quantity is checked against available stock or serial count, and
        /// ItemStatusID recomputes the row flags.
        /// </summary>
        protected override void OnAfterCellUpdate(CellEventArgs e)
        {
            base.OnAfterCellUpdate(e);

            if (0 < e.Cell.Row.Band.Index)
                return;

            if (Activation.Disabled == e.Cell.Activation)
                return;
            bool ownsCellUpdating = false;
            try
            {
                // The test and set happen under a lock. ownsCellUpdating tells the finally block
                // whether this call is the one that must clear the flag.
                lock (this)
                {
                    if (this.cellUpdating)
                        return;
                    this.cellUpdating = true;
                    ownsCellUpdating = true;
                }

                // IsAllowedProceed is false during programmatic writes such as UpdateLookupColumn,
                // so writing the product code into Lookup does not look it up again.
                if (e.Cell.Column.Key.CompareTo("Lookup") == 0 && IsAllowedProceed)
                {
                    string Lookup = e.Cell.Value.ToString().Trim();
                    if (0 < Lookup.Length)
                    {
                        // The result arrives later through lookupComponent's OnProductSelected
                        // event, in LookupComponent_OnProductSelected.
                        lookupComponent.LookupProductSerial(this.Document, Lookup, WorkspaceCore.GetConfigurationParameterBool("Documents.AllowShipToAnotherVendor") ? -1 : this.Document.ReceiverID, this.Document.SenderID);
                    }
                    else if (Lookup.Length == 0)
                    {
                        // An emptied Lookup clears the row's name and amounts and deletes the row;
                        // failures here are ignored.
                        try
                        {
                            e.Cell.Row.Cells["ProductName"].Value = string.Empty;
                            e.Cell.Row.Cells["Cost"].Value = 0;
                            e.Cell.Row.Cells["ExtendedCost"].Value = 0;
                            e.Cell.Row.Cells["Quantity"].Value = 0;
                            e.Cell.Row.Cells["RestockingFee"].Value = 0;
                            e.Cell.Row.Delete(false);
                        }
                        catch { }
                    }
                }

                if (e.Cell.Column.Key.CompareTo("Quantity") == 0 || e.Cell.Column.Key.CompareTo("Cost") == 0)
                {
                    try
                    {
                        // The Cost cell is cast to decimal; a value of another type throws, and
                        // the empty catch leaves it unchanged.
                        if (0 > (decimal)e.Cell.Row.Cells["Cost"].Value)
                            e.Cell.Row.Cells["Cost"].Value = 0;
                    }
                    catch { }
                }

                if (e.Cell.Column.Key.Equals("Cost"))
                {
                    // Costs above Administration.WarnReceivingUnitCost are refused. With a limit
                    // of 500, an entry of 650.00 shows the warning and the cell returns to its
                    // OriginalValue.
                    int maxCost = (int)Config.GetConfigurationParameter("Administration.WarnReceivingUnitCost");
                    decimal val;
                    if (Decimal.TryParse(e.Cell.Row.Cells["Cost"].Value.ToString(), out val))
                    {
                        if (val > maxCost)
                        {
                            MessageBox.Show(string.Format("The dollar value you entered for Unit Cost exceeds the Maximum amount ({0:C}) permitted. Please confirm Unit Cost and try again.", maxCost)
                                            , "Warning!"
                                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            e.Cell.Row.Cells["Cost"].Value = e.Cell.Row.Cells["Cost"].OriginalValue; //throw away updates
                        }
                    }
                }

                if (e.Cell.Column.Key.CompareTo("Quantity") == 0 && IsAllowedProceed)
                {
                    try
                    {
                        // The original value is recorded only when none exists yet, so oldValue is
                        // the quantity the row was loaded with.
                        base.StoreOriginalValue(e.Cell);
                        // On a posted document only the increase is checked against stock: an
                        // original of 4 and a new value of 7 give a request of 3. On an unposted
                        // document the request is the full 7.
                        Int32 oldValue = (Int32)GetOriginalValue(e.Cell);
                        Int32 newValue = (Int32)e.Cell.Value;
                        Int32 requestedQty = newValue;
                        if (this.Document.IsPosted == true)
                        {
                            requestedQty = newValue - oldValue;
                        }
                        Guid detailId = (Guid)e.Cell.Row.Cells["ID"].Value;
                        ReturnWirelessDetail detail = this.Document.Details[detailId];
                        // Non-serialized products with a product id are limited by the remaining
                        // amount; serialized products go to the serial branch below.
                        if (detail.ProductID != 0 && DictionarySource.ProductInventoryType.Serialized != GetRowInventoryType(e.Cell.Row))
                        {
                            if (this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRMAShipping)
                            {
                                // A cached non-negative Tag is used as is. A negative one is
                                // fetched again and reduced by other rows of the same product.
                                if (e.Cell.Row.Tag != null)
                                {
                                    int restAmount = (int)e.Cell.Row.Tag;
                                    if (restAmount < 0)
                                    {
                                        e.Cell.Row.Tag = GetRestForProduct(detail);
                                        restAmount = (int)e.Cell.Row.Tag;
                                        restAmount = GetExistsProductQty(detail, restAmount);
                                    }
                                    // Quantity is capped at the original plus what remains. An
                                    // original of 2, a request of 6 and a rest of 3 set both cell
                                    // and detail to 5, then a message names the amount or says
                                    // nothing remains.
                                    if (restAmount < requestedQty)
                                    {
                                        e.Cell.Value = oldValue + restAmount;
                                        detail.Quantity = oldValue + restAmount;
                                        if (restAmount == 0)
                                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.RTV_NO_MORE_QTY),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        else if (0 < restAmount)
                                            MessageBox.Show(this,
                                                string.Format(ResManager.GetString(
                                                ResourceMessage.RTV_MAX_SHIPPED_QTY), restAmount),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                                else
                                {
                                    // First edit on the row: the rest is fetched and cached in
                                    // Tag, then compared without subtracting other rows.
                                    int restAmount = GetRestForProduct(detail);
                                    e.Cell.Row.Tag = restAmount;
                                    if (restAmount < requestedQty)
                                    {
                                        e.Cell.Value = oldValue + restAmount;
                                        detail.Quantity = oldValue + restAmount;
                                        if (restAmount == 0)
                                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.RTV_NO_MORE_RETURNED_QTY),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        else if (0 < restAmount)
                                            MessageBox.Show(this,
                                                string.Format(ResManager.GetString(
                                                ResourceMessage.RTV_MAX_SHIPPED_QTY), restAmount),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            else
                            {
                                // Other types compare the rest, less other rows of the product,
                                // with the new value itself: a cached 8 with 3 elsewhere gives 5,
                                // and entering 7 sets 5. On a picking slip the value stays and
                                // only the message shows.
                                if (e.Cell.Row.Tag != null)
                                {
                                    int restAmount = (int)e.Cell.Row.Tag;
                                    restAmount = GetExistsProductQty(detail, restAmount);
                                    if (restAmount < 0)
                                    {
                                        e.Cell.Row.Tag = GetRestForProduct(detail);
                                        restAmount = (int)e.Cell.Row.Tag;
                                        restAmount = GetExistsProductQty(detail, restAmount);
                                    }
                                    // A rest above the new value needs no action; only a rest of
                                    // 0, or one below the new value, changes the cell.
                                    if (restAmount != newValue)
                                    {
                                        if (restAmount == 0)
                                        {
                                            if (this.Document.DocumentTypeID != (int)ApplicationDocumentType.ReturnToVendorPickingSlip)
                                            {
                                                e.Cell.Value = restAmount;
                                                detail.Quantity = restAmount;
                                            }
                                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.RTV_NO_MORE_QTY),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (restAmount < newValue)
                                        {
                                            if (this.Document.DocumentTypeID != (int)ApplicationDocumentType.ReturnToVendorPickingSlip)
                                            {
                                                e.Cell.Value = restAmount;
                                                detail.Quantity = restAmount;
                                            }
                                            MessageBox.Show(this,
                                                string.Format(ResManager.GetString(
                                                ResourceMessage.RTV_MAX_SHIPPED_QTY), restAmount),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                                else
                                {
                                    // The same rule applies to a row without a cached amount,
                                    // after fetching and caching it.
                                    int restAmount = GetRestForProduct(detail);
                                    e.Cell.Row.Tag = restAmount;
                                    restAmount = GetExistsProductQty(detail, restAmount);
                                    if (restAmount != newValue)
                                    {
                                        if (restAmount == 0)
                                        {
                                            if (this.Document.DocumentTypeID != (int)ApplicationDocumentType.ReturnToVendorPickingSlip)
                                            {
                                                e.Cell.Value = restAmount;
                                                detail.Quantity = restAmount;
                                            }
                                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.RTV_NO_MORE_RETURNED_QTY),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else if (restAmount < newValue)
                                        {
                                            if (this.Document.DocumentTypeID != (int)ApplicationDocumentType.ReturnToVendorPickingSlip)
                                            {
                                                e.Cell.Value = restAmount;
                                                detail.Quantity = restAmount;
                                            }
                                            MessageBox.Show(this,
                                                string.Format(ResManager.GetString(
                                                ResourceMessage.RTV_MAX_SHIPPED_QTY), restAmount),
                                                ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A serialized quantity below the serials already present is refused.
                            // With 2 serials, typing 1 shows a message and sets the quantity back
                            // to 2 without opening the scanner.
                            if (newValue < detail.SerialList.Count)
                            {
                                MessageBox.Show(this, ResManager.GetString(ResourceMessage.RTV_INCONSISTENT_QTY), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                SetProductQuantity(detail, detail.SerialList.Count);
                                return;
                            }

                            // Otherwise the scanner opens for the difference between the new
                            // quantity and the serial count.
                            InvokeSerialScanner(e.Cell.Row);
                        }
                    }
                    catch (Exception exc)
                    {
                        WorkspaceCore.HandleException(exc);
                    }
                }

                // A status change can make the row active (Failed or Good) or lock it, so its
                // flags are recomputed.
                if (e.Cell.Column.Key.CompareTo("ItemStatusID") == 0 && IsAllowedProceed)
                {
                    UpdateRowFlags(e.Cell.Row);
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                // Cleared on every exit of the call that set it, including the early returns
                // inside the try block, so the next edit is handled.
                if (ownsCellUpdating)
                    this.cellUpdating = false;
            }
        }

        /// <summary>
        /// Read-only grids ignore cell buttons, including the base handling.
        /// </summary>
        protected override void OnClickCellButton(CellEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }

            switch (e.Cell.Column.Key)
            {
                // Opens the product manager with the cell text. A choice comes back through
                // OnProductSelected, and a close without a choice through OnCloseProductManager.
                case "Lookup":
                    {
                        string searchProduct = string.Empty;
                        if (e.Cell.Text != null)
                            searchProduct = e.Cell.Text.ToString();
                        WirelessDocument document = this.Document;
                        this.lookupComponent.ShowProductManager(searchProduct, WorkspaceCore.GetConfigurationParameterBool("Documents.AllowShipToAnotherVendor")
                                                                            ? -1 : document.ReceiverID, -1);
                        break;
                    }
                case "Quantity":
                    {
                        object oldQuantity = this.ActiveCell.Value;
                        // If toggling leaves the quantity unchanged, no update is raised, so
                        // OnAfterCellUpdate is called directly to rerun the quantity logic. For
                        // serialized products that reopens the scanner.
                        this.PerformAction(UltraGridAction.ToggleCellSel);

                        // In click cell and edit cell are the same.
                        if (oldQuantity.Equals(this.ActiveCell.Row.Cells["Quantity"].Value))
                            OnAfterCellUpdate(new CellEventArgs(this.ActiveCell.Row.Cells["Quantity"]));
                        break;
                    }
                default:
                    break;
            }
            base.OnClickCellButton(e);
        }

        /// <summary>
        /// Invalid cell input is dropped without an error dialog: the original value returns and
        /// the cell leaves edit mode.
        /// </summary>
        protected override void OnCellDataError(CellDataErrorEventArgs e)
        {
            // Data error (incorrect quantity)...
            base.OnCellDataError(e);
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = false;
        }

        protected override void OnAfterCellActivate()
        {
            try
            {
                if (0 == this.Rows.Count || null == this.ActiveCell)
                    return;
                if (0 < this.ActiveCell.Row.Band.Index)
                    return;
                // When a band-0 cell is activated, a last row whose ProductID is -1 is deleted, so
                // an unused entry row does not stay behind; OnLeave calls this too. A null
                // ProductID throws into the catch.
                if (-1 == int.Parse(this.Rows[this.Rows.Count - 1].Cells["ProductID"].Value.ToString()))
                {
                    this.Rows[this.Rows.Count - 1].Delete(false);
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                base.OnAfterCellActivate();
            }
        }

        protected override void OnBeforeCellActivate(CancelableCellEventArgs e)
        {
            try
            {
                if (0 < e.Cell.Row.Band.Index)
                    return;
                // While Lookup holds text that is not all digits, other cells of that row cannot
                // be activated: "ab12" cancels and "1234" allows. After a lookup succeeds, the
                // cell holds the product code.
                if (e.Cell.Column.Key.CompareTo("Lookup") != 0
                    && e.Cell.Row.Cells["Lookup"].Value != null && string.Empty != e.Cell.Row.Cells["Lookup"].Value.ToString())
                {
                    foreach (char ch in e.Cell.Row.Cells["Lookup"].Value.ToString())
                    {
                        if (!char.IsNumber(ch))
                        {
                            e.Cancel = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                base.OnBeforeCellActivate(e);
            }
        }

        /// <summary>
        /// Quantity text sits on the left while its row is active and moves to the right in
        /// OnBeforeRowDeactivate; failures are ignored.
        /// </summary>
        protected override void OnAfterRowActivate()
        {
            // Align quantity cell to the left:
            try
            {
                this.ActiveRow.Cells["Quantity"].Appearance.TextHAlign = HAlign.Left;
            }
            catch { }
            finally
            {
                base.OnAfterRowActivate();
            }
        }

        protected override void OnBeforeRowDeactivate(CancelEventArgs e)
        {
            try
            {
                // Align quantity cell to the right, when deactivate:
                if (null != this.ActiveRow && this.ActiveRow.Band.Columns.Contains("Quantity"))
                    this.ActiveRow.Cells["Quantity"].Appearance.TextHAlign = HAlign.Right;
                base.OnBeforeRowDeactivate(e);
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        // Update new row
        protected override void OnInitializeTemplateAddRow(InitializeTemplateAddRowEventArgs e)
        {
            // Defaults for the band-0 add row are set under the counter so they do not trigger
            // lookups or quantity checks. SystemCategory NotDefined makes the draw filter use the
            // image registered for NotDefined.
            if (0 < e.TemplateAddRow.Band.Index)
                return;

            try
            {
                this.BeginGridUpdate();
                e.TemplateAddRow.Cells["Lookup"].Value = string.Empty;
                e.TemplateAddRow.Cells["Quantity"].Value = 0;
                e.TemplateAddRow.Cells["RestockingFee"].Value = 0;
                e.TemplateAddRow.Cells["SystemCategory"].Value = DictionarySource.SystemCategory.NotDefined;
            }
            catch
            { }
            finally
            {
                this.EndGridUpdate();
                base.OnInitializeTemplateAddRow(e);
            }
        }

        /// <summary>
        /// After deletions on the four serial-tracking types, every serialized detail's quantity is
        /// reset to its serial count, so removing a serial row also lowers the product's quantity. The base
        /// handler is called for every type.
        /// </summary>
        protected override void OnAfterRowsDeleted()
        {
            if ((this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRMAReceiving) ||
                (this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRMAShipping) ||
                (this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorPickingSlip) ||
                (this.Document.DocumentTypeID == (int)ApplicationDocumentType.ReturnToVendorRecievingSlip))
            {
                foreach (ReturnWirelessDetail detail in this.Document.Details)
                {
                    // Convert.ToInt32 lets the comparison work whatever numeric type InventoryType
                    // holds.
                    if (Convert.ToInt32(detail.InventoryType) == (int)DictionarySource.ProductInventoryType.Serialized &&
                        detail.Quantity != detail.SerialList.Count)
                        SetProductQuantity(detail, detail.SerialList.Count);
                }
            }
            base.OnAfterRowsDeleted();
        }

        protected override void OnAfterRowUpdate(RowEventArgs e)
        {
            base.OnAfterRowUpdate(e);
            object idProduct = e.Row.Cells["ProductID"].Value;
            // After a row commits, a row without a product (ProductID null, 0 or -1) is deleted so
            // no empty detail stays. A ProductID that is not an int fails the cast.
            if ((idProduct == null) || (0 == (int)idProduct) || -1 == (int)idProduct)
            {
                e.Row.Delete(false);
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Commits a value picked from a dropdown, such as Status or Return Reason, as soon as the
        /// list closes.
        /// </summary>
        protected override void OnAfterCellListCloseUp(CellEventArgs e)
        {
            base.UpdateData();
            base.OnAfterCellListCloseUp(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            try
            {
                // The automatic activation runs only on the first entry after OnLeave, and only
                // when a visible row exists.
                if (onceEntered) return;
                UltraGridRow row = this.Rows.GetRowAtVisibleIndex(0);
                if (row == null)
                    return;
                onceEntered = true;

                // Only documents in an editable status get a Lookup cell put into edit mode.
                // Exceptions are swallowed, and base.OnEnter always runs.
                if (this.Document.DocumentStatusID == (int)ValnoLia.Documents.WirelessDocumentStatus.OnPick ||
                    (int)ValnoLia.Documents.WirelessDocumentStatus.PartiallyPicked == this.Document.DocumentStatusID ||
                    this.Document.DocumentStatusID == (int)ValnoLia.Documents.WirelessDocumentStatus.ReadyForShipment)
                {
                    if (this.ActiveCell == null)
                    {
                        // Force activation first product row
                        row.Activate();
                        this.ActiveCell = row.Cells["Lookup"];
                    }
                    else
                    {
                        this.PerformAction(UltraGridAction.ActivateCell);
                    }

                    this.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch { }
            finally
            {
                base.OnEnter(e);
            }
        }

        /// <summary>
        /// Removes an unused -1 entry row and resets onceEntered, so the next entry activates a
        /// cell again.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            OnAfterCellActivate();
            this.onceEntered = false;
            base.OnLeave(e);
        }

        /// <summary>
        /// Tab and Return steer entry through the row and back to Lookup. Delete goes through
        /// CanBeDeleted and DeleteRow, and other keys get the default handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                case Keys.Return:
                    {
                        try
                        {
                            if (this.ActiveCell != null)
                            {
                                bool editCostAllowed = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == Accessible.Full;
                                // The last column in the entry path is RestockingFee when it is
                                // visible, else Cost with Full cost permission, else Quantity.
                                // With RestockingFee hidden and the permission held, it is Cost.
                                String lastLookupColumn = (!this.DisplayLayout.Bands[0].Columns["RestockingFee"].Hidden) ? "RestockingFee" : editCostAllowed ? "Cost" : "Quantity";
                                if (this.ActiveCell.Column.Key.Equals(lastLookupColumn))
                                {
                                    // On a row without a product, leaving the last column moves
                                    // focus to the next control on the form.
                                    if (this.ActiveRow.Cells["ProductID"].Value == null || (int)this.ActiveRow.Cells["ProductID"].Value <= 0)
                                    {
                                        this.Form.SelectNextControl(this, true, true, true, true);
                                    }
                                    else
                                    {
                                        // Otherwise focus returns to a Lookup cell: the selected
                                        // product row's, or the add row's when the selection is a
                                        // serial row. Entering and then leaving edit mode settles
                                        // that cell.
                                        this.PerformAction(UltraGridAction.PrevRow);
                                        if (this.Selected.Rows[0].Band.Index == 0)
                                        {
                                            this.ActiveCell = this.Selected.Rows[0].Cells["Lookup"];
                                        }
                                        else
                                        {
                                            UltraGridRow sprow = this.Selected.Rows[0].ParentRow;  //splitted row
                                            int parentindex = sprow.Index;

                                            this.ActiveCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                                        }
                                        this.PerformAction(UltraGridAction.EnterEditMode);
                                        this.PerformAction(UltraGridAction.ExitEditMode);
                                    }
                                }
                                else
                                {
                                    // In any other column, Return acts as Tab through the base
                                    // handler.
                                    KeyEventArgs ke = new KeyEventArgs(Keys.Tab);
                                    base.OnKeyDown(ke);
                                    // A pending lookupCell from a scan sends editing to the add
                                    // row's Lookup once, and is then cleared.
                                    if (this.lookupCell != null)
                                    {
                                        this.lookupCell = null;
                                        this.PerformAction(UltraGridAction.PrevRow);
                                        this.ActiveCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                                        this.PerformAction(UltraGridAction.EnterEditMode);
                                        this.PerformAction(UltraGridAction.ExitEditMode);
                                    }
                                    else if (this.ActiveRow.Cells["Lookup"].Value != null && String.Empty == this.ActiveRow.Cells["Lookup"].Value.ToString())
                                    {
                                        // A row whose Lookup is still empty brings the cursor back
                                        // to Lookup.
                                        this.ActiveCell = this.ActiveRow.Cells["Lookup"];
                                        this.PerformAction(UltraGridAction.ExitEditMode);
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // On failure, the original key still gets the default handling before
                            // the error is reported.
                            base.OnKeyDown(e);
                            WorkspaceCore.HandleException(exc);
                        }
                        break;
                    }
                case Keys.Delete:
                    {
                        if (this.Selected.Rows.Count > 0)
                        {
                            // Only the first selected row is checked. When it may be deleted,
                            // DeleteRow asks the user and the default handling is skipped.
                            UltraGridRow row = this.Selected.Rows[0];
                            if (this.CanBeDeleted(row))
                            {
                                this.DeleteRow(row);
                                return;
                            }
                        }
                        //default delete
                        base.OnKeyDown(e);
                        break;
                    }
                default:
                    base.OnKeyDown(e);
                    break;
            }
        }

        /// <summary>
        /// Closing the product manager without a choice clears Lookup and returns the cursor to it
        /// in edit mode. This happens for a null sender, or for a product manager whose
        /// SelectedItem is null.
        /// </summary>
        private void LookupComponent_OnCloseProductManager(object sender, EventArgs e)
        {
            if (sender == null)
            {
                UltraGridRow r = this.ActiveRow;
                r.Cells["Lookup"].Value = string.Empty;
                this.PerformAction(UltraGridAction.ExitEditMode);
                r.Cells["Lookup"].Activate();
                this.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                // The manager type is resolved by name through reflection. Type.GetType returns
                // null when the type cannot be found; the comparison then fails and nothing is
                // reset.
                if (sender.GetType() == Type.GetType("MelreVex.Manage.Product.ProductManager, ClientLibrary"))
                {
                    System.Type type = Type.GetType("MelreVex.Manage.Product.ProductManager, ClientLibrary");
                    if (type.GetProperty("SelectedItem").GetValue(sender, null) == null)
                    {
                        UltraGridRow r1 = this.ActiveRow;
                        r1.Cells["Lookup"].Value = string.Empty;
                        this.PerformAction(UltraGridAction.ExitEditMode);
                        r1.Cells["Lookup"].Activate();
                        this.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first band-0 row whose cell text equals the value and that still has room:
        /// Quantity below ParentQuantity, or ParentQuantity 0. With ParentQuantity 3 and Quantity 3
        /// the row is skipped. Any exception gives null.
        /// </summary>
        public UltraGridRow GetRowForCellValueValid(string CellName, object Value)
        {
            try
            {
                foreach (UltraGridRow row in this.Rows)
                {
                    if (row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                    {
                        if (((int)row.Cells["Quantity"].Value < (int)row.Cells["ParentQuantity"].Value) || (int)row.Cells["ParentQuantity"].Value == 0)
                        {
                            return row;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Owner window for several of the message boxes shown from
        /// LookupComponent_OnProductSelected.
        /// </summary>
        public System.Windows.Forms.Form ProgressBarForm { get; set; }

        // product lookup event
        private void LookupComponent_OnProductSelected(ValnoLia.ProductCatalogService.Contract.ProductCatalogResponse.ProductRow Product, ValnoLia.ProductCatalogService.Contract.ProductCatalogResponse.ProductRow LinkedSIM)
        {
            // Refuses unusable products first, resetting Lookup each time. Otherwise it places the
            // product in a row, then adds the scanned serial and a linked SIM, or opens the
            // scanner.
            try
            {
                if (null == Product)
                {
                    // The reset used on each refusal: clear Lookup, leave edit mode, reactivate
                    // Lookup and edit again, which leaves the cursor in an empty Lookup.
                    UltraGridRow r = this.ActiveRow;
                    r.Cells["Lookup"].Value = string.Empty;
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    r.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                // Products with InventoryTypeID 3, or with SystemCategoryID 3, 4, 5 or 8, are
                // refused with the choose-item message.
                if (Product.InventoryTypeID == 3 ||
                    Product.SystemCategoryID == 3 ||
                    Product.SystemCategoryID == 8 ||
                    Product.SystemCategoryID == 4 ||
                    Product.SystemCategoryID == 5)
                {
                    // Processes pending window messages before the message box is shown.
                    Application.DoEvents();
                    MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.QM_CHOOSE_ITEM), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    UltraGridRow r = this.ActiveRow;
                    r.Cells["Lookup"].Value = string.Empty;
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    r.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                // When nothing is left to return, the message depends on the sender vendor. None
                // recorded gives NullSenderVendor, a vendor other than the document receiver gives
                // WrongSenderVendor, and the receiver itself gives no message. The row is reset in
                // all three cases.
                if (Product.Rest == 0)
                {
                    Application.DoEvents();
                    if (!Product.IsSenderVendorCodeNull())
                    {
                        DictionarySource.LookupDictionaryObject("Vendors", Product.SenderVendorCode, false);
                        if (Document.ReceiverCode != Product.SenderVendorCode)
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.WrongSenderVendor), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.NullSenderVendor), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    UltraGridRow r = this.ActiveRow;
                    r.Cells["Lookup"].Value = string.Empty;
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    r.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }
                /// need for case with one product and several serials
                if (Product.Serial.Trim() != string.Empty && this.InOrder(Product.Serial.Trim(), Product.VersionID))
                {
                    // The same serial already on a detail of the same product version is refused
                    // as a duplicate.
                    MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.RTVDOUBLE_ERROR), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    UltraGridRow r = this.ActiveRow;
                    r.Cells["Lookup"].Value = string.Empty;
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    r.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                // Unless Documents.AllowShipToAnotherVendor is set, a product from a nonzero
                // sender vendor other than the document receiver is refused.
                if (!Product.IsSenderVendorCodeNull() && !(bool)Config.GetConfigurationParameter("Documents.AllowShipToAnotherVendor") &&
                    (Product.SenderVendorCode != 0) &&
                    Document.ReceiverCode != Convert.ToInt32(Product.SenderVendorCode))
                {
                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.WrongSenderVendor), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    UltraGridRow r = this.ActiveRow;
                    r.Cells["Lookup"].Value = string.Empty;
                    this.PerformAction(UltraGridAction.ExitEditMode);
                    r.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                // Shipping and receiving documents look for an existing row of the product that
                // has room left; other types find any row with that ProductID.
                UltraGridRow row = this.IsShippingOrReceiving ? this.GetRowForCellValueValid("ProductID", Product.Code.ToString()) : this.GetRowForCellValue("ProductID", Product.Code.ToString(), false);
                // The found row is used only on shipping or receiving with ScanEveryProduct;
                // otherwise the active row receives the product.
                UltraGridRow activerow = (row == null || !IsShippingOrReceiving || !ScanEveryProduct) ? this.ActiveRow : row;
                bool isneedadd = (row == activerow);
                bool serialized = Product.InventoryTypeID == 1;
                // Starting quantity is 1 on other types. On shipping or receiving it is 0 for a
                // fresh row and the current quantity for a reused one.
                int i = 1;
                if (IsShippingOrReceiving)
                    i = !isneedadd ? 0 : Convert.ToInt32(row.Cells["Quantity"].Value);
                // When the chosen row is the found row and ScanEveryProduct is on, the row keeps
                // its data; every other case rebuilds the row from the product.
                if (!isneedadd || !ScanEveryProduct)
                    BuildRowByProduct(activerow, Product, i);
                Guid id = (Guid)activerow.Cells["ID"].Value;
                ReturnWirelessDetail detproduct = this.Document.Details[id];
                // Each serialized scan adds one, so a reused row at 2 becomes 3. The cursor goes
                // to the last row's Lookup, and lookupCell makes the next Tab or Return move to
                // the add row.
                if (serialized && ScanEveryProduct && IsShippingOrReceiving)
                {
                    SetProductQuantity(detproduct, detproduct.Quantity + 1);
                    this.PerformAction(UltraGridAction.LastRowInGrid);
                    if (this.ActiveRow != null)
                    {
                        this.ActiveRow.Cells["Lookup"].Activate();
                        this.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    lookupCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                }
                else
                {
                    UpdateRowFlags(activerow);
                    this.PerformAction(UltraGridAction.ToggleCellSel);
                }

                /// check if product qty not greater than parent qty
                int value = (int)activerow.Cells["ParentQuantity"].Value - (int)activerow.Cells["ReceivedQuantity"].Value;
                // For ReturnShipping with AllowAndWarning, a quantity above ParentQuantity minus
                // ReceivedQuantity asks for confirmation: ParentQuantity 5 with 3 received leaves
                // 2, so a quantity of 3 warns. Cancel takes back the counted unit or row and then
                // deletes the active row.
                if ((this.Document is ReturnShipping) && (this.DiscrProductOptions == DiscrepancyProductOptions.AllowAndWarning) &&
                    ((int)activerow.Cells["Quantity"].Value > value))
                {
                    if (DialogResult.Cancel == MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.RTV_MAX_SHIPPED_QTY_WARNING), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption,
                                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        if (serialized && ScanEveryProduct && IsShippingOrReceiving)
                        {
                            if (isneedadd)
                            {
                                SetProductQuantity(detproduct, detproduct.Quantity - 1);
                            }
                            else
                            {
                                activerow.Delete(false);
                            }
                        }
                        this.ActiveRow.Delete(false);
                        return;
                    }
                }

                // simchanged marks that a linked SIM serial was added, so the SIM detail's
                // quantity is recomputed below.
                bool simchanged = false;
                if (Product.Serial.Trim() != string.Empty)
                {
                    // A product found by serial gets that serial. The quantity of 1 set here is
                    // replaced by the serial count at the end of the branch.
                    SerialProduct newsn = detproduct.SerialList.AddNew();
                    detproduct.Quantity = 1;
                    newsn.Serial1 = Product.Serial;

                    // A linked SIM gets its own detail, inserted right after the product, built
                    // with quantity 0 and linked by the product's LinkRecord.
                    if (LinkedSIM != null)
                    {
                        int iIndex = this.Document.Details.IndexOf(detproduct);
                        ReturnWirelessDetail detSIM = ValnoLia.Documents.DocumentFactory.NewReturnDetail(this.Document);
                        this.Document.Details.Insert(++iIndex, detSIM);
                        this.BuildDetailByProduct(detSIM, LinkedSIM, 0);

                        detproduct.LinkRecord = detSIM.ID;
                        MakeDetailsLinked(detproduct, detSIM);

                        UpdateDetailFlags(detSIM);
                        UpdateLookupColumn(detSIM);

                        //find product band (detail row) in grid to get child band
                        UltraGridRow rowProductBand = this.GetRowForCellValue("ID", detproduct.ID, false);
                        //find serial band (serial row) in product child band to get new row if serial in new product detail
                        UltraGridRow rowSerialBand = this.GetRowForCellValue("ID", newsn.ID, rowProductBand, SerialBandKey);

                        Guid linkRecordId = detproduct.LinkRecord;
                        if (detproduct.LinkRecord.CompareTo(Guid.Empty) != 0)
                        {
                            Guid detailId = detproduct.LinkRecord;
                            // The SIM serial goes into the SIM detail, and the product's serial
                            // points at it through LinkSerial.
                            SerialProduct newsn2 = this.Document.Details[detailId].SerialList.AddNew();
                            newsn2.Serial1 = LinkedSIM.Serial;
                            newsn.LinkSerial = newsn2.ID;

                            UltraGridRow rowProductBand2 = this.GetRowForCellValue("ID", detproduct.LinkRecord, false);
                            UltraGridRow rowSerialBand2 = this.GetRowForCellValue("ID", newsn2.ID, rowProductBand2, SerialBandKey);

                            UpdateDetailFlags(detSIM);
                            UpdateLookupColumn(detSIM);

                            simchanged = true;

                            // When the scanned product is itself a SIM, the links are reversed:
                            // the inserted detail points at it, and the serial link runs from
                            // newsn2 to newsn.
                            if (detproduct.SystemCategory == (int)DictionarySource.SystemCategory.SIM)
                            {
                                detSIM.LinkRecord = detproduct.ID;
                                detproduct.LinkRecord = Guid.Empty;
                                newsn2.LinkSerial = newsn.ID;
                                newsn.LinkSerial = Guid.Empty;
                            }
                        }
                    }
                    // GetLinkedProductDetail finds the SIM detail from either direction, so the
                    // SIM quantity is set to its serial count whichever way the link was stored.
                    if (simchanged)
                    {
                        UltraGridRow rowProductBand = this.GetRowForCellValue("ID", detproduct.ID, false);
                        ReturnWirelessDetail detSIM = GetLinkedProductDetail(detproduct);
                        SetProductQuantity(detSIM, detSIM.SerialList.Count);
                    }
                    SetProductQuantity(detproduct, detproduct.SerialList.Count);
                    this.PerformAction(UltraGridAction.PrevRow);
                    lookupCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                }
                else
                {
                    // Without a serial, a serialized product on a serial-tracking type opens the
                    // scanner for its serials.
                    if (
                        (int)ApplicationDocumentType.ReturnToVendorRMAReceiving == this.Document.DocumentTypeID ||
                        (int)ApplicationDocumentType.ReturnToVendorPickingSlip == this.Document.DocumentTypeID ||
                        (int)ApplicationDocumentType.ReturnToVendorRMAShipping == this.Document.DocumentTypeID ||
                        (int)ApplicationDocumentType.ReturnToVendorRecievingSlip == this.Document.DocumentTypeID
                        )
                    {
                        if (DictionarySource.ProductInventoryType.Serialized == GetRowInventoryType(activerow))
                        {
                            InvokeSerialScanner(activerow);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Reads the detail and the band-0 row at the same NewIndex. Only added items are handled,
        /// and each gets its Lookup text and flags.
        /// </summary>
        private void Details_ListChanged(object sender, ListChangedEventArgs e) //refresh grid if detail list was changed
        {
            try
            {
                ReturnDocument doc = this.Document;
                ReturnWirelessDetail det = doc.Details[e.NewIndex];
                UltraGridRow row = this.Rows[e.NewIndex];
                if (ListChangedType.ItemAdded == e.ListChangedType)
                {
                    UpdateLookupColumn(row);
                    UpdateRowFlags(row);
                }
            }
            catch
            { }
            finally
            {
                // Errors are ignored, and list change events are switched back on each time.
                this.Document.Details.RaiseListChangedEvents = true;
            }
        }

        /// <summary>
        /// Adds the scanner's serial rows to the detail; an empty result only resets the quantity
        /// to the serial count. Serials with different scanned costs are split across details: on
        /// an empty detail with costs 12, 12 and 15, the detail takes cost 12 and two serials, and
        /// a new detail with cost 15 gets the third.
        /// </summary>
        private void Scanner_OnGetSerialNumbersEvent(WirelessDetail Detail, DataTable v_DataTable)
        {
            try
            {
                ReturnWirelessDetail detail = Detail as ReturnWirelessDetail;
                if (v_DataTable.Rows.Count == 0)
                {
                    SetProductQuantity(detail, detail.SerialList.Count);
                    return;
                }
                bool haveserials = false;
                bool changed = false;
                bool variable = false;
                for (int i = 0; i < v_DataTable.Rows.Count; i++)
                {
                    DataRow serials = v_DataTable.Rows[i];
                    decimal cost = Convert.ToDecimal(serials["Cost"]);
                    // The first scanned row of an empty detail sets the detail's cost. Every later
                    // row, or any row when serials already exist, must match the current detail's
                    // cost.
                    if (0 < i || 0 != detail.SerialList.Count)
                    {
                        if (cost != detail.Cost)
                        {
                            // Hiding Serial1 applies to the whole serial band, depending on
                            // whether a Serial column has been seen yet.
                            base.GetRowForCellValue("ID", detail.ID, false).ChildBands[SerialBandKey].Band.Columns["Serial1"].Hidden = !haveserials;
                            if (changed)
                            {
                                UltraGridRow rowProductBand = this.GetRowForCellValue("ID", detail.ID, false);
                                ReturnWirelessDetail linkedProductDetail = GetLinkedProductDetail(detail);
                                if (linkedProductDetail != null)
                                    SetProductQuantity(linkedProductDetail, linkedProductDetail.SerialList.Count);
                            }
                            SetProductQuantity(detail, detail.SerialList.Count);
                            // The new detail copies the product data with the new cost and
                            // quantity 0. Later rows go into it, because detail is reassigned.
                            ReturnWirelessDetail newdetail = ValnoLia.Documents.DocumentFactory.NewReturnDetail(detail.WirelessDocument as ReturnDocument);
                            (this.Document.Details).Add(newdetail);
                            newdetail.LastVersionID = detail.LastVersionID;
                            newdetail.ProductID = detail.ProductID;
                            newdetail.UPC = detail.UPC;
                            newdetail.FullDescription = detail.FullDescription;
                            newdetail.ShortDescription = detail.ShortDescription;
                            newdetail.Quantity = 0;
                            newdetail.Cost = cost;
                            newdetail.MinPrice = detail.MinPrice;
                            newdetail.SystemCategory = detail.SystemCategory;
                            newdetail.InventoryType = detail.InventoryType;
                            UpdateLookupColumn(newdetail);
                            detail = newdetail;
                        }
                    }
                    else if (i == 0 && cost != detail.Cost)
                    {
                        detail.Cost = cost;
                    }
                    // Each scanned row becomes a serial with its cost as SystemCost; the Serial,
                    // Serial2, Serial3 and Serial4 columns fill the matching fields.
                    SerialProduct snump = detail.SerialList.AddNew();
                    snump.SystemCost = cost;
                    foreach (DataColumn st in v_DataTable.Columns)
                    {
                        if (st.ColumnName.CompareTo("Serial") == 0)
                        {
                            haveserials = true;
                            snump.Serial1 = serials[st.ColumnName].ToString();
                        }
                        if (st.ColumnName.CompareTo("Serial2") == 0)
                        {
                            snump.Serial2 = serials[st.ColumnName].ToString();
                        }
                        if (st.ColumnName.CompareTo("Serial3") == 0)
                        {
                            snump.Serial3 = serials[st.ColumnName].ToString();
                        }
                        if (st.ColumnName.CompareTo("Serial4") == 0)
                        {
                            snump.Serial4 = serials[st.ColumnName].ToString();
                        }
                        // A non-empty SIM value links the scanned serial to a SIM detail, creating
                        // or replacing that detail as needed.
                        if (st.ColumnName.CompareTo("SIM") == 0)
                        {
                            ReturnDocument doc;
                            if (0 < serials[st.ColumnName].ToString().Length)
                            {
                                // When this detail has no LinkRecord, a linked detail is found
                                // from either side. If there is none, one is created right after
                                // it from SIMProductID and the SIM serial. A PreLoadedMinutes
                                // detail points at the SIM detail; otherwise the SIM detail points
                                // back.
                                if (detail.LinkRecord.CompareTo(Guid.Empty) == 0)
                                {
                                    string val = serials["SIMProductID"].ToString();
                                    ReturnWirelessDetail linkedProductDetail = GetLinkedProductDetail(detail);
                                    if (linkedProductDetail == null)
                                    {
                                        ProductCatalogResponse.ProductRow rowSelection = lookupComponent.LookupProductByProductIdAndSerial(
                                            val, serials[st.ColumnName].ToString(), this.Document.SenderID, this.Document.DocumentTypeID
                                            );
                                        // When the catalog lookup finds nothing, continue moves on
                                        // to the next column, so this SIM value is not linked.
                                        if (rowSelection == null)
                                            continue;
                                        int indexProduct = this.Document.Details.IndexOf(detail);
                                        linkedProductDetail = ValnoLia.Documents.DocumentFactory.NewReturnDetail(this.Document);
                                        this.Document.Details.Insert(++indexProduct, linkedProductDetail);
                                        BuildDetailByProduct(linkedProductDetail, rowSelection, 0);
                                        if ((int)DictionarySource.SystemCategory.PreLoadedMinutes == detail.SystemCategory)
                                            detail.LinkRecord = linkedProductDetail.ID;
                                        else
                                            linkedProductDetail.LinkRecord = detail.ID;
                                        MakeDetailsLinked(detail, linkedProductDetail);
                                        UpdateDetailFlags(linkedProductDetail);
                                        UpdateLookupColumn(linkedProductDetail);
                                    }
                                    else if (val != linkedProductDetail.ProductID.ToString())
                                    {
                                        ProductCatalogResponse.ProductRow rowSelection = lookupComponent.LookupProductByProductIdAndSerial(
                                            val, serials[st.ColumnName].ToString(), this.Document.SenderID, this.Document.DocumentTypeID
                                            );
                                        if (rowSelection == null)
                                            continue;
                                        // A linked detail for a different SIM product splits the
                                        // serial off. A copy of the detail with cleared parent ids
                                        // takes this serial and gets a new SIM detail linked to
                                        // it, then becomes the current detail.
                                        ReturnWirelessDetail newdetailprod = ValnoLia.Documents.DocumentFactory.NewReturnDetail(this.Document, detail);
                                        this.Document.Details.Insert(this.Document.Details.Count, newdetailprod);
                                        newdetailprod.ParentItemID = Guid.Empty;
                                        newdetailprod.ParentID = Guid.Empty;
                                        detail.SerialList.Remove(snump.ID);
                                        SetProductQuantity(detail, detail.SerialList.Count);
                                        detail = newdetailprod;
                                        snump = detail.SerialList.AddNew();
                                        snump.SystemCost = cost;
                                        if (v_DataTable.Columns.Contains("Serial"))
                                            snump.Serial1 = serials["Serial"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial2"))
                                            snump.Serial2 = serials["Serial2"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial3"))
                                            snump.Serial3 = serials["Serial3"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial4"))
                                            snump.Serial4 = serials["Serial4"].ToString();
                                        ReturnWirelessDetail newdetailsim = ValnoLia.Documents.DocumentFactory.NewReturnDetail(this.Document);
                                        this.Document.Details.Insert(this.Document.Details.Count, newdetailsim);
                                        BuildDetailByProduct(newdetailsim, rowSelection, 0);
                                        newdetailsim.LinkRecord = newdetailprod.ID;
                                        MakeDetailsLinked(newdetailsim, newdetailprod);
                                        UpdateDetailFlags(newdetailsim);
                                        UpdateLookupColumn(newdetailsim);
                                        changed = true;
                                    }
                                    // variable records whether the linked detail is
                                    // PreLoadedMinutes; in that case the SIM serial is attached
                                    // through it further down.
                                    variable = ((int)DictionarySource.SystemCategory.PreLoadedMinutes == linkedProductDetail.SystemCategory);
                                    changed = true;
                                }
                                else if (Convert.ToString(serials["SIMProductID"]).Length > 0)
                                {
                                    // When this detail already has a LinkRecord, a missing linked
                                    // detail is created pointing back at it. A different SIM
                                    // product splits the serial off in the same way, with the copy
                                    // pointing at its new SIM detail.
                                    string val = serials["SIMProductID"].ToString();
                                    ReturnWirelessDetail linkedProductDetail = GetLinkedProductDetail(detail);
                                    if (linkedProductDetail == null)
                                    {
                                        ProductCatalogResponse.ProductRow rowSelection = lookupComponent.LookupProductByProductIdAndSerial(
                                            val, serials[st.ColumnName].ToString(), this.Document.SenderID, this.Document.DocumentTypeID
                                            );
                                        if (rowSelection == null)
                                            continue;
                                        ReturnWirelessDetail sryproduct = detail;
                                        int indexProduct = this.Document.Details.IndexOf(sryproduct);
                                        linkedProductDetail = ValnoLia.Documents.DocumentFactory.NewReturnDetail(this.Document);
                                        this.Document.Details.Insert(++indexProduct, linkedProductDetail);
                                        BuildDetailByProduct(linkedProductDetail, rowSelection, 0);
                                        linkedProductDetail.LinkRecord = detail.ID;
                                        MakeDetailsLinked(sryproduct, linkedProductDetail);
                                        UpdateDetailFlags(linkedProductDetail);
                                        UpdateLookupColumn(linkedProductDetail);
                                        variable = true;
                                        changed = true;
                                    }
                                    else if (val != linkedProductDetail.ProductID.ToString())
                                    {
                                        ProductCatalogResponse.ProductRow rowSelection = lookupComponent.LookupProductByProductIdAndSerial(
                                            val, serials[st.ColumnName].ToString(), this.Document.SenderID, this.Document.DocumentTypeID
                                            );
                                        if (rowSelection == null)
                                            continue;
                                        ReturnWirelessDetail sproduct = ValnoLia.Documents.DocumentFactory.NewReturnDetail(this.Document, detail);
                                        this.Document.Details.Insert(this.Document.Details.Count, sproduct);
                                        sproduct.ParentItemID = Guid.Empty;
                                        sproduct.ParentID = Guid.Empty;
                                        detail.SerialList.Remove(snump.ID);
                                        SetProductQuantity(detail, detail.SerialList.Count);
                                        detail = sproduct;
                                        snump = detail.SerialList.AddNew();
                                        snump.SystemCost = cost;
                                        if (v_DataTable.Columns.Contains("Serial"))
                                            snump.Serial1 = serials["Serial"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial2"))
                                            snump.Serial2 = serials["Serial2"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial3"))
                                            snump.Serial3 = serials["Serial3"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial4"))
                                            snump.Serial4 = serials["Serial4"].ToString();
                                        ReturnWirelessDetail newdetailsim = ValnoLia.Documents.DocumentFactory.NewReturnDetail(this.Document);
                                        this.Document.Details.Insert(this.Document.Details.Count, newdetailsim);
                                        BuildDetailByProduct(newdetailsim, rowSelection, 0);
                                        sproduct.LinkRecord = newdetailsim.ID;
                                        MakeDetailsLinked(sproduct, newdetailsim);
                                        UpdateDetailFlags(sproduct);
                                        UpdateLookupColumn(sproduct);
                                        changed = true;
                                    }
                                }
                            }
                            base.GetRowForCellValue("ID", detail.ID, false);
                            doc = (detail.WirelessDocument as ReturnDocument);
                            // With a LinkRecord set, the SIM serial is added to the linked detail
                            // and the scanned serial's LinkSerial points to it. The linked
                            // detail's quantity follows its serial count.
                            if (detail.LinkRecord.CompareTo(Guid.Empty) != 0)
                            {
                                string psn = Convert.ToString(serials[st.ColumnName]);
                                if (psn.Length != 0)
                                {
                                    Guid recId = detail.LinkRecord;
                                    ReturnWirelessDetail detrec = doc.Details[recId];
                                    SerialProduct newsn = detrec.SerialList.AddNew();
                                    newsn.Serial1 = psn;
                                    snump.LinkSerial = newsn.ID;

                                    UltraGridRow rowDocumentBand = this.GetRowForCellValue("ID", detail.LinkRecord, false);
                                    this.GetRowForCellValue("ID", newsn.ID, rowDocumentBand, SerialBandKey);

                                    this.UpdateDetailFlags(detrec);
                                    this.UpdateLookupColumn(detrec);
                                    SetProductQuantity(detrec, detrec.SerialList.Count);
                                    changed = true;
                                }
                            }
                            else if (variable)
                            {
                                // Otherwise, when variable is set, the SIM serial goes to the
                                // detail found by GetLinkedProductDetail, and its LinkSerial
                                // points back at the scanned serial.
                                string psn = Convert.ToString(serials[st.ColumnName]);
                                if (psn.Length != 0)
                                {
                                    ReturnWirelessDetail recdetail = GetLinkedProductDetail(detail);
                                    SerialProduct newsn = recdetail.SerialList.AddNew();
                                    newsn.Serial1 = psn;
                                    newsn.LinkSerial = snump.ID;

                                    UltraGridRow rowDocumentBand = this.GetRowForCellValue("ID", recdetail.ID, false);
                                    this.GetRowForCellValue("ID", newsn.ID, rowDocumentBand, SerialBandKey);

                                    this.UpdateDetailFlags(recdetail);
                                    this.UpdateLookupColumn(recdetail);
                                    SetProductQuantity(recdetail, recdetail.SerialList.Count);
                                    changed = true;
                                }
                            }
                        }
                    }
                }
                // After the loop, the last current detail and its linked detail take their serial
                // counts as quantities and all flags are refreshed. The cursor then moves to the
                // last row's Lookup, with lookupCell set for the next key.
                this.GetRowForCellValue("ID", detail.ID, false).ChildBands[SerialBandKey].Band.Columns["Serial1"].Hidden = !haveserials;
                if (changed)
                {
                    UltraGridRow rowDocumentBand = this.GetRowForCellValue("ID", detail.ID, false);
                    ReturnWirelessDetail linkedProductDetail = GetLinkedProductDetail(detail);
                    if (linkedProductDetail != null)
                        SetProductQuantity(linkedProductDetail, linkedProductDetail.SerialList.Count);
                }
                SetProductQuantity(detail, detail.SerialList.Count);
                UpdateDetailsFlags();
                this.ActiveCell = this.GetRowForCellValue("ID", detail.ID, false).Cells["Cost"];
                this.ReactivateLostCell();
                this.PerformAction(UltraGridAction.LastRowInGrid);
                if (this.ActiveRow != null)
                {
                    this.ActiveRow.Cells["Lookup"].Activate();
                    this.PerformAction(UltraGridAction.EnterEditMode);
                }
                lookupCell = this.Rows.TemplateAddRow.Cells["Lookup"];
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// A cancelled scan leaves the detail and its linked detail with quantities equal to their
        /// serial counts, then returns the cursor to the Quantity cell.
        /// </summary>
        private void Scanner_OnCancelEvent(WirelessDetail Detail)
        {
            try
            {
                ReturnWirelessDetail detail = Detail as ReturnWirelessDetail;
                SetProductQuantity(detail, detail.SerialList.Count);
                ReturnWirelessDetail linkedProductDetail = GetLinkedProductDetail(detail);
                if (linkedProductDetail != null)
                {
                    SetProductQuantity(linkedProductDetail, linkedProductDetail.SerialList.Count);
                }
                this.ActiveCell = this.GetRowForCellValue("ID", detail.ID, false).Cells["Quantity"];
                this.ReactivateLostCell();
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Begin and End calls must pair up. UpdateDetailsFlags takes the count to 1,
        /// UpdateLookupColumn inside it takes it to 2 and back to 1, and OnAfterCellUpdate acts
        /// only at 0.
        /// </summary>
        protected bool IsAllowedProceed { get { return (proceedCount == 0); } }
        protected void BeginGridUpdate() { proceedCount++; }
        protected void EndGridUpdate() { proceedCount--; }

        /// <summary>
        /// Draws a category icon in band-0 row selectors and an arrow in the active row's selector.
        /// </summary>
        internal class ProductInventoryTypeIconDrawFilter : IUIElementDrawFilter
        {
            /// <summary>
            /// Holds one image per system category. A category missing here makes GetImageForRow
            /// return null, so no icon is drawn.
            /// </summary>
            private Dictionary<DictionarySource.SystemCategory, Image> imagesHash = new Dictionary<DictionarySource.SystemCategory, Image>();
            public ProductInventoryTypeIconDrawFilter()
            {
                imagesHash.Add(DictionarySource.SystemCategory.NotDefined, ImageHelper.GetImage16("Empty").ToBitmap());

                imagesHash.Add(DictionarySource.SystemCategory.PinsPhones, ImageHelper.GetImage16("Empty").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.Plan, ImageHelper.GetImage16("Empty").ToBitmap());

                imagesHash.Add(DictionarySource.SystemCategory.PreLoadedMinutes, ImageHelper.GetImage16("CellPhone").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.RemoteSoftwareMinutes, ImageHelper.GetImage16("Empty").ToBitmap());

                imagesHash.Add(DictionarySource.SystemCategory.Voucher, ImageHelper.GetImage16("Empty").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.Receiver, ImageHelper.GetImage16("EPins").ToBitmap());

                imagesHash.Add(DictionarySource.SystemCategory.Gear, ImageHelper.GetImage16("StandardProduct").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.SIM, ImageHelper.GetImage16("SIM").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.ICCard, ImageHelper.GetImage16("StandardProduct").ToBitmap());
            }

            private Image GetImageForRow(UltraGridRow Row)
            {
                if (null == Row)
                    return null;
                try
                {
                    if (null == Row.Cells["SystemCategory"].Value)
                        return null;
                    int iDescription = (int)Row.Cells["SystemCategory"].Value;
                    // The SystemCategory cell holds an int that is cast to the enum; a missing key
                    // or a bad value is caught and gives null.
                    return this.imagesHash[(DictionarySource.SystemCategory)iDescription];
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Only row selector elements are filtered, after their default drawing.
            /// </summary>
            public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                if (drawParams.Element is RowSelectorUIElement)
                    return DrawPhase.AfterDrawElement;
                return DrawPhase.None;
            }

            /// <summary>
            /// Band-0 rows get their category icon, and the active row additionally gets an arrow.
            /// </summary>
            public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                if (DrawPhase.AfterDrawElement == drawPhase && drawParams.Element is RowSelectorUIElement)
                {
                    UltraGridRow row = drawParams.Element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                    if (row == null)
                        return true;
                    if (row.Band.Index == 0)
                    {
                        Image img = this.GetImageForRow(row);
                        if (img != null)
                            drawParams.DrawImage(img, drawParams.Element.Rect, false, null);
                    }
                    // The band-0 arrow rectangle is built from the element rectangle moved 6
                    // pixels to the right. Serial rows use the rectangle grown by 10 pixels on
                    // each axis.
                    if (row.IsActiveRow)
                    {
                        if (row.Band.Index == 0)
                        {
                            drawParams.Element.Rect.Inflate(new Size(10, 10));
                            Rectangle rectWithArrowForFirstLevel = new Rectangle(drawParams.Element.Rect.X + 6, drawParams.Element.Rect.Y, drawParams.Element.Rect.Width, drawParams.Element.Rect.Height);
                            drawParams.DrawArrowIndicator(ScrollButton.Right, rectWithArrowForFirstLevel, UIElementButtonState.Selected);
                        }
                        else
                        {
                            Rectangle rectWithArrowForOtherLevel = drawParams.Element.Rect;
                            rectWithArrowForOtherLevel.Inflate(new Size(10, 10));
                            drawParams.DrawArrowIndicator(ScrollButton.Right, rectWithArrowForOtherLevel, UIElementButtonState.Selected);
                        }
                        return true;
                    }
                    return true;
                }
                return false;
            }
        }
        #endregion
    }
}

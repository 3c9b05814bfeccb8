/*
 * Hosts an editable UltraWinGrid for the detail lines of an invoicing document: band 0 rows are
 * bound to Document.Details, and for transfer documents a child band lists each line's serials. A
 * product code typed into the Lookup cell goes through OnAfterCellUpdate to lookupComponent. Its
 * OnProductSelected callback fills the row, adds serials and linked SIM lines, or opens the serial
 * scanner. The scanner callbacks add serials, split lines by cost and realign each quantity to its
 * serial count. The proceedCount counter, raised by BeginGridUpdate and lowered by EndGridUpdate,
 * marks programmatic edits so the cell handlers skip lookups and scans, and lastUsedDetail carries
 * the scanned line to the scanner callbacks. OnSetupGrid must run before editing, since it creates
 * lookupComponent, subscribes to Details.ListChanged and binds the status and add-item properties
 * to the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using ValnoLia.Client.ProductCatalog;
using ValnoLia.Document.Base;
using ValnoLia.Documents.Client.Common.Stock;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.Invoicing;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using static ValnoLia.Documents.UI.Dictionaries.DictionarySource;
using ValnoLia.Documents.UI.Properties;
using static ValnoLia.ProductCatalogService.Contract.ProductCatalogResponse;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using MelreVex.Wireless.Client;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using DocumentTypes = ValnoLia.Documents.Processes.DocumentTypes;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Represents specialized <see cref="DetailsGridBase"/> for <see cref="InvoicingDocument"/> details.
    /// </summary>
    public class InvoicingGrid : DocumentDetailsGridBase
    {
        #region Constructors & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InvoicingGrid"/> class.
        /// </summary>
        public InvoicingGrid()
        {
            // Switch the row separator
            this.DisplayLayout.Bands[0].Override.RowSpacingAfter = 2;

            // A header click selects the column. ResizeAllColumns scales the columns to fill the
            // grid width, and Synchronized column sizing keeps widths aligned across bands when
            // one is resized.
            this.DisplayLayout.Bands[0].Override.HeaderClickAction = HeaderClickAction.Select;
            this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.Override.AllowColSizing = AllowColSizing.Synchronized;

            // Prevent new columns to be added while load if change layout.
            this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;

            // Tab moves from cell to cell inside the grid rather than leaving the control;
            // OnSetupGrid later limits the tab stops to the Lookup and Quantity columns, and
            // OnKeyDown handles Tab and Return itself.
            this.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            // TabStop lets the grid receive focus through the form's tab order, which is when
            // OnEnter activates the first Lookup cell.
            this.TabStop = true;

            // Setup row colors
            this.DisplayLayout.Bands[0].Override.RowAlternateAppearance.BackColor =
                this.DisplayLayout.Bands[0].Override.RowAppearance.BackColor = FormBase.GridRowBackColor;

            // The 31-pixel row selector leaves room for the category icon and the active-row arrow
            // that ProductInventoryTypeIconDrawFilter paints into it.
            this.DisplayLayout.Bands[0].Override.RowSelectorWidth = 31;

            // Set up draw filter to draw product category icons and the active row marker
            this.DrawFilter = new ProductInventoryTypeIconDrawFilter();

            // The unlink manager is used only by DeleteRow, to release the stock lots of serials
            // whose link to another line is being removed.
            this.stockUnlinkLotsManager = new StockUnlinkLotsManager();

            // Serial status codes for the serial band's Status column; OnSetupGrid attaches this
            // list to OperationTypeColumnKey for transfer documents. The codes 0, -1, 1 and 2 all
            // display the same text.
            ValueList serialStatusValueList = this.DisplayLayout.ValueLists.Add(SerialStatusValueListKey);

            serialStatusValueList.ValueListItems.Add(0, "In-stock");
            serialStatusValueList.ValueListItems.Add(-1, "In-stock");
            serialStatusValueList.ValueListItems.Add(1, "In-stock");
            serialStatusValueList.ValueListItems.Add(2, "In-stock");

            // Product status codes for the Status column of band 0, attached in OnSetupGrid; a
            // cell value of 2 shows as Open and 4 as Closed.
            ValueList itemStatusValueList = this.DisplayLayout.ValueLists.Add(ProductStatusValueListKey);

            itemStatusValueList.ValueListItems.Add(2, "Open");
            itemStatusValueList.ValueListItems.Add(4, "Closed");
        }

        #endregion

        /// <summary>
        /// Product lookup component.
        /// </summary>
        private ProductLookupComponent lookupComponent;

        /// <summary>
        /// Manager used to unlink stock lots.
        /// </summary>
        private StockUnlinkLotsManager stockUnlinkLotsManager;

        /// <summary>
        /// Indicates whether the grid was already entered.
        /// </summary>
        private bool onceEntered;

        /// <summary>
        /// Initializes a value indicating whether cell updation process is executed.
        /// </summary>
        private bool cellUpdating;

        /// <summary>
        /// Initialized to the value of the cell currently validated.
        /// </summary>
        private UltraGridCell lookupCell;

        /// <summary>
        /// Last used detail instance.
        /// </summary>
        private InvoicingDetail lastUsedDetail;

        /// <summary>
        /// Nesting counter of grid updates.
        /// </summary>
        private int proceedCount;

        /// <summary>
        /// Bound to the document's DocumentStatusID in OnSetupGrid, so status changes on the
        /// document reach the grid through this setter; the setter does nothing when the value is
        /// unchanged.
        /// </summary>
        [Browsable(false)]
        public override int DocumentStatusID
        {
            get { return base.DocumentStatusID; }
            set
            {
                if (value != base.DocumentStatusID)
                {
                    base.DocumentStatusID = value;
                    // On the switch to Authorized, a selected row whose ProductID is 0 or below, a
                    // lookup that never resolved, is removed without a prompt, and editing ends,
                    // since UpdateRowFlags allows no edits in an authorized document. The cast
                    // requires the cell to hold an int.
                    if ((int)DocumentStatusId.Authorized == value)
                    {
                        // In case if product was enter but lookup was unsuccessfull -
                        // delete it and its serials.
                        if (0 < Selected.Rows.Count && (int)Selected.Rows[0].Cells[ProductIdColumnKey].Value <= 0)
                            Selected.Rows[0].Delete(false);

                        // Edit mode is left before the cell is deactivated so no open editor
                        // remains on a row that UpdateDetailsFlags is about to lock.
                        PerformAction(UltraGridAction.ExitEditMode);
                        PerformAction(UltraGridAction.DeactivateCell);
                    }

                    // Runs for every status change, not only Authorized, because UpdateRowFlags
                    // allows editing only while the document is Pending, Rejected or New.
                    UpdateDetailsFlags();
                }
            }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating
        /// whether adding a new item to the collection is allowed
        /// </summary>
        [Browsable(false)]
        public override bool AllowAddItem
        {
            get { return base.AllowAddItem; }
            // Bound to the document's IsAllowAddItem. The base value is applied first. The add row
            // is then switched off anyway for Authorized or Requested documents, and for transfer
            // documents with ReceiverID 0 or below. Because && binds tighter than ||, the
            // ReceiverID test applies only to the transfer case. Any exception, including one from
            // a null Document, is swallowed, and EndUpdate always restores painting.
            set
            {
                BeginUpdate();
                try
                {
                    base.AllowAddItem = value;
                    if ((int)DocumentStatusId.Authorized == this.Document.DocumentStatusID || (int)DocumentStatusId.Requested == this.Document.DocumentStatusID ||
                        (int)DocumentTypes.TransferDocument == this.Document.DocumentTypeID && this.Document.ReceiverID <= 0)
                        this.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                }
                catch
                {
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Gets the detail items count.
        /// </summary>
        public override int Count
        {
            // Every row is counted except a trailing row whose ProductID is null or 0 or below, an
            // entry still waiting for a lookup; for example five rows with the last ProductID -1
            // give 4. Only the last row is tested.
            get
            {
                if (Rows.Count == 0)
                    return 0;

                // Check whether the last row is due to product entry and exclude it from Details count
                if (Rows[Rows.Count - 1].Cells["ProductID"].Value == null || 
                    (int)Rows[Rows.Count - 1].Cells["ProductID"].Value <= 0)
                    return Rows.Count - 1;
                return Rows.Count;
            }
        }

        /// <summary>
        /// Gets associated document.
        /// </summary>
        public InvoicingDocument Document
        {
            // Null when the base document is not an InvoicingDocument.
            get { return base.Document as InvoicingDocument; }
        }

        /// <summary>
        /// Allows to set grid readonly
        /// </summary>
        /// <param name="IsEditable">true, if to allow edit</param>
        protected override void MakeGridEditable(bool IsEditable)
        {
            // Assigning the property its own value reruns the AllowAddItem setter, which reapplies
            // the status and receiver rules to AllowAddNew before the base class changes
            // editability.
            this.AllowAddItem = AllowAddItem;
            base.MakeGridEditable(IsEditable);
        }

        #region ProgressBar

        /// <summary>
        /// Owner window for the message boxes shown when a looked-up product is rejected in
        /// LookupComponent_OnProductSelected.
        /// </summary>
        public Form ProgressBarForm { get; set; }

        #endregion

        #region Supplemental methods

        /// <summary>
        /// Prepare grid layout
        /// </summary>
        public override void OnSetupGrid()
        {
            Update();
            try
            {
                FormBase form = Form as FormBase;

                // lookupComponent exists only after this line; OnAfterCellUpdate,
                // OnClickCellButton and the scanner callback all call it, so this method must run
                // before the user edits a row.
                this.lookupComponent = new ProductLookupComponent(form, Document.DocumentTypeID);

                // Lookup results arrive through these events rather than as return values: a
                // chosen product goes to LookupComponent_OnProductSelected, and closing the
                // product manager goes to LookupComponent_OnCloseProductManager.
                this.lookupComponent.OnProductSelected += LookupComponent_OnProductSelected;
                this.lookupComponent.OnCloseProductManager += LookupComponent_OnCloseProductManager;

                SetColumnVisible(IdColumnKey, false);
                SetColumnVisible(ProductIdColumnKey, false);
                SetColumnVisible(LastVersionIdColumnKey, false);

                // The configuration flag decides which description column is shown, full when true
                // and short otherwise; the same flag picks the column formatted below and the cell
                // that MakeRowsLinked marks with the link icon.
                if (WorkspaceCore.GetConfigurationParameterBool(FullDescriptionConfigurationKey))
                {
                    SetColumnVisible(ShortDescriptionColumnKey, false);
                }
                else
                {
                    SetColumnVisible(FullDescriptionColumnKey, false);
                }

                SetColumnVisible(IsAllowEditCostColumnKey, false);
                SetColumnVisible(IsAllowEditQuantityColumnKey, false);
                SetColumnVisible(IsAllowDeleteColumnKey, false);

                SetColumnVisible(InventoryTypeColumnKey, false);
                SetColumnVisible(SystemCostColumnKey, false);
                SetColumnVisible(SystemCategoryColumnKey, false);
                SetColumnVisible(RetailPriceColumnKey, false);
                SetColumnVisible(MinPriceColumnKey, false);
                SetColumnVisible(ParentItemIdColumnKey, false);

                SetColumnVisible(TaxColumnKey, true);
                SetColumnVisible(DiscountColumnKey, true);

                SetColumnVisible(ParentQuantityColumnKey, false);
                SetColumnVisible("ReceivedQuantity", false);
                SetColumnVisible(ParentDocNumberColumnKey, false);
                SetColumnVisible("BackQuantity", false);
                SetColumnVisible("Payment", false);

                // The status column is hidden while the document is new.
                if (this.Document.IsNew)
                {
                    SetColumnVisible(ItemStatusIdColumnKey, false);
                }

                // Setup column format
                FormatColumn(LookupColumnKey, "Lookup",
                             true, ColumnFormat.String, HAlign.Left, 0, 70);
                FormatColumn(UPCColumnKey, "UPC",
                             false, ColumnFormat.String, HAlign.Right, 1, 90);

                if (WorkspaceCore.GetConfigurationParameterBool(FullDescriptionConfigurationKey))
                {
                    FormatColumn(FullDescriptionColumnKey, "Description",
                             false, ColumnFormat.String, HAlign.Left, 2, 155, true);
                }
                else
                {
                    FormatColumn(ShortDescriptionColumnKey, "Description",
                             false, ColumnFormat.String, HAlign.Left, 2, 155, true);
                }

                FormatColumn(QuantityColumnKey, "Quantity", true, ColumnFormat.Int, HAlign.Left, 3, 60);
                FormatColumn(CostColumnKey, "Unit Price", true, ColumnFormat.Money, HAlign.Default, 4, 70);

                FormatColumn(ExtendedCostColumnKey, "Extended Cost", false, 
                    ColumnFormat.Money, HAlign.Default, 7, 90);

                FormatColumn(ParentQuantityColumnKey, "Parent Qty", false, ColumnFormat.Int, HAlign.Right, 8, 85);

                FormatColumn(ParentDocNumberColumnKey, "Parent Doc Num", false, ColumnFormat.String, HAlign.Right, 12, 70);
                FormatColumn(ItemStatusIdColumnKey, "Status", true, ColumnFormat.String, HAlign.Right, 13, 75);

                FormatColumn(IsAllowEditCostColumnKey, IsAllowEditCostColumnKey, false, ColumnFormat.String, HAlign.Right, 14, 65);
                FormatColumn(IsAllowEditQuantityColumnKey, IsAllowEditQuantityColumnKey, false, ColumnFormat.String, HAlign.Right, 15, 65);
                FormatColumn(IsAllowDeleteColumnKey, IsAllowDeleteColumnKey, false, ColumnFormat.Boolean, HAlign.Right, 16, 65);
                FormatColumn(DiscountColumnKey, "Discount", true, ColumnFormat.Money, HAlign.Default, 5, 70);
                FormatColumn(TaxColumnKey, "Tax", true, ColumnFormat.Decimal, HAlign.Default, 6, 70);
                FormatColumn("Payment", "Payment", false, ColumnFormat.Decimal, HAlign.Default, 9, 70);

                // Setup cost, quantity and product columns to have Tab key navigation only
                SetColumnTabOrder(LookupColumnKey, 0);
                // Only Lookup and Quantity keep tab stops, in that order; every other column
                // leaves the tab sequence, and OnKeyDown sends Tab from Quantity back to a Lookup
                // cell.
                SetColumnTabOrder(QuantityColumnKey, 1);
                SetUntabbedColumnsToNotTabStop();

                // Subscribing here makes Details_ListChanged refresh the lookup text and flags of
                // each detail added to the document, including the linked lines that the lookup
                // and scanner callbacks insert.
                Document.Details.ListChanged += Details_ListChanged;
                Document.Details.RaiseListChangedEvents = true;

                SetColumnValueList(ItemStatusIdColumnKey, ProductStatusValueListKey, ValueListType.Clipped);
                // The Status column shows the Open and Closed list with its dropdown button always
                // visible; a pick is committed at once by OnAfterCellListCloseUp and then
                // refreshes the row's flags through OnAfterCellUpdate.
                GetColumnByKey(ItemStatusIdColumnKey).ButtonDisplayStyle = ButtonDisplayStyle.Always;

                // Flags are computed once for the loaded rows before the bindings below start
                // feeding status changes.
                UpdateDetailsFlags();

                if (Document == null)
                    throw new DocumentsUIException("There is no valid document passed to InvoicingGrid class");

                // Both bindings update the document when the grid property changes and push the
                // document's values into the DocumentStatusID and AllowAddItem overrides, which is
                // how a status change relocks the rows.
                DataBindings.Add("DocumentStatusID", Document, "DocumentStatusID", true, DataSourceUpdateMode.OnPropertyChanged);
                DataBindings.Add("AllowAddItem", Document, "IsAllowAddItem", true, DataSourceUpdateMode.OnPropertyChanged);

                // Transfer documents show their serials: the view switches to multiple bands,
                // overriding the SingleBand set in the constructor, and the SerialList child band
                // is formatted. Of the serial columns formatted here, only Status and Serial are
                // left visible.
                if ((int)DocumentTypes.TransferDocument == Document.DocumentTypeID)
                {
                    SetColumnVisible(ParentQuantityColumnKey, true);
                    SetColumnVisible(ParentDocNumberColumnKey, true);

                    DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                    DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                    DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Always;
                    DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.Always;

                    UltraGridBand sBand = DisplayLayout.Bands[SerialBandKey];

                    FormatColumn(sBand, OperationTypeColumnKey, "Status", false,
                        ColumnFormat.String, HAlign.Left, 1, 100);
                    FormatColumn(sBand, Serial1ColumnKey, "Serial", false,
                        ColumnFormat.String, HAlign.Left, 2, 200);
                    FormatColumn(sBand, Serial2ColumnKey, "Serial 2", false,
                        ColumnFormat.String, HAlign.Left, 3, 100);
                    FormatColumn(sBand, Serial3ColumnKey, "Serial 3", false,
                        ColumnFormat.String, HAlign.Left, 4, 100);
                    FormatColumn(sBand, Serial4ColumnKey, "Serial 4", false,
                        ColumnFormat.String, HAlign.Left, 5, 100);
                    FormatColumn(sBand, SystemCostColumnKey, "System Cost", false,
                        ColumnFormat.Money, HAlign.Right, 6, 100);
                    FormatColumn(sBand, DetailIdColumn, "Detail", false,
                        ColumnFormat.String, HAlign.Right, 7, 100);

                    SetupDefaultSubBandAppearance(sBand);

                    SetColumnVisible(GetColumnByKey(IsDeleteSerialColumnKey, sBand), false);
                    SetColumnVisible(GetColumnByKey(LinkSerialColumnKey, sBand), false);

                    SetColumnVisible(GetColumnByKey(Serial2ColumnKey, sBand), false);
                    SetColumnVisible(GetColumnByKey(Serial3ColumnKey, sBand), false);
                    SetColumnVisible(GetColumnByKey(Serial4ColumnKey, sBand), false);
                    SetColumnVisible(GetColumnByKey(SystemCostColumnKey, sBand), false);
                    SetColumnVisible(GetColumnByKey(IdColumnKey, sBand), false);
                    SetColumnVisible(GetColumnByKey(SystemCostColumnKey, sBand), false);
                    SetColumnVisible(GetColumnByKey(DetailIdColumn, sBand), false);

                    // Serial operation codes in the child band are displayed through the serial
                    // status list.
                    SetColumnValueList(GetColumnByKey(OperationTypeColumnKey, sBand), SerialStatusValueListKey, ValueListType.NoClippedEmpty);
                }

                // Each loaded Quantity is stored as the cell's original value, giving the quantity
                // handling in OnAfterCellUpdate a starting point.
                if (DisplayLayout.Bands[0].Columns.Exists(QuantityColumnKey))
                {
                    foreach (UltraGridRow row in Rows)
                        StoreOriginalValue(row.Cells[QuantityColumnKey]);
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in setup is reported and the steps after it are skipped, so
                // the grid can be left only partly configured.
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Setup columns width and sort order before grid loading or relayouting
        /// </summary>
        public override void OnShownGrid()
        {
            // For Return, Init, Transfer and TransferDocument types the autofit style is set again
            // when the grid is shown; UpdateGridData and OnAfterRowsDeleted treat the same four
            // types as serial-tracked.
            if ((int)DocumentTypesEnum.Return == this.Document.DocumentTypeID ||
                (int)DocumentTypesEnum.Init == this.Document.DocumentTypeID ||
                (int)DocumentTypesEnum.Transfer == this.Document.DocumentTypeID ||
                (int)DocumentTypesEnum.TransferDocument == this.Document.DocumentTypeID)
            {
                DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            }
        }

        /// <summary>
        /// Gets whether specified row can be deleted
        /// </summary>
        /// <param name="Row">Checked row</param>
        /// <returns></returns>
        public override bool CanBeDeleted(UltraGridRow Row)
        {
            // Checks run in order and the first match decides. Nothing is deletable in an
            // authorized document. A product row with a null ProductID, or an int ProductID of 0
            // or below, is not deletable; otherwise a null, DBNull or empty IsAllowDelete means
            // yes and any other value is parsed as a bool. Serial rows use IsDeleteSerial the same
            // way; rows of other bands are never deletable. Example: ProductID 15 with
            // IsAllowDelete "False" gives false.
            try
            {
                if (Row == null)
                    return false;
                if ((int)DocumentStatusId.Authorized == this.Document.DocumentStatusID)
                    return false;
                if (Row.Band.Index == 0)
                {
                    if (Row.Cells[ProductIdColumnKey].Value == null)
                        return false;
                    if (typeof (int) == Row.Cells[ProductIdColumnKey].Value.GetType() && 0 >= int.Parse(Row.Cells[ProductIdColumnKey].Value.ToString()))
                        return false;
                    if (Row.Cells[IsAllowDeleteColumnKey].Value == null || System.DBNull.Value == Row.Cells[IsAllowDeleteColumnKey].Value)
                        return true;
                    if (string.Empty == Row.Cells[IsAllowDeleteColumnKey].Value.ToString())
                        return true;
                    return (bool.Parse(Row.Cells[IsAllowDeleteColumnKey].Value.ToString()));
                }
                else if (Row.Band.Index == 1) // Serial
                {
                    if (Row.Cells[IsDeleteSerialColumnKey].Value == null || 
                        System.DBNull.Value == Row.Cells[IsDeleteSerialColumnKey].Value)
                        return true;
                    if (string.Empty == Row.Cells[IsDeleteSerialColumnKey].Value.ToString())
                        return true;
                    return (bool.Parse(Row.Cells[IsDeleteSerialColumnKey].Value.ToString()));
                }
                return false;
            }
            catch (Exception ex)
            {
                // If any check throws, for example bool.Parse on text other than True or False,
                // the error is reported and the row is treated as deletable.
                WorkspaceCore.HandleException(ex);
                return true;
            }
        }

        /// <summary>
        /// Delete a row
        /// </summary>
        /// <param name="Row"></param>
        public override void DeleteRow(UltraGridRow Row)
        {
            // Deletes a product or serial row after asking the user and keeps the link fields of
            // the paired line consistent. Every Delete(false) call removes a row without the
            // grid's own delete prompt, since the prompts here take its place.
            switch (Row.Band.Index)
            {
                case 0:
                    // The partner line is found before any question is asked; a null result means
                    // the row is not linked and one confirmation is enough.
                    UltraGridRow linkedProductRow = GetLinkedProductRow(Row);
                    if (DialogResult.Yes ==
                        MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteCommodity), WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        if (linkedProductRow != null)
                        {
                            // For Transfer documents Yes keeps the partner line, clears its
                            // LinkRecord, releases the stock lots of its serials and deletes only
                            // this row; No deletes both rows; Cancel leaves everything.
                            if ((int)DocumentTypesEnum.Transfer == this.Document.DocumentTypeID)
                            {
                                DialogResult LogicalAnsver =
                                    MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteWords),
                                    ResManager.GetString(ResourceMessage.Warning), MessageBoxButtons.YesNoCancel,
                                    MessageBoxIcon.Asterisk);
                                switch (LogicalAnsver)
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.Yes:
                                        // Delete link between products
                                        Guid linkId = (Guid)linkedProductRow.Cells["ID"].Value;
                                        // The partner's ID cell is the key of its detail in
                                        // Document.Details.
                                        InvoicingDetail linkedDetail = Document.Details[linkId];

                                        if (linkedDetail != null)
                                        {
                                            linkedDetail.LinkRecord = Guid.Empty;

                                            List<string> serialsToUnlink = new List<string>();

                                            // Serial1 of each of the partner's serials is
                                            // collected and released against the partner's
                                            // ProductID.
                                            foreach (var serialProduct in linkedDetail.SerialList)
                                            {
                                                serialsToUnlink.Add(serialProduct.Serial1);
                                            }

                                            this.stockUnlinkLotsManager.StockUnlinkLots(serialsToUnlink.ToArray(), linkedDetail.ProductID);
                                        }

                                        Row.Delete(false);
                                        break;
                                    case DialogResult.No:
                                        Row.Delete(false);
                                        linkedProductRow.Delete(false);
                                        break;
                                }
                            }
                            else
                            {
                                // For other document types the answers work the other way round:
                                // Yes clears the partner's LinkRecord and deletes both rows, No
                                // deletes only this row, Cancel does nothing.
                                DialogResult Ans = MessageBox.Show(ResManager.GetString(ResourceMessage.QuationDeleteLinkedProducts),
                                    ResManager.GetString(ResourceMessage.Warning), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                switch (Ans)
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.Yes:
                                        // Delete link to the product row
                                        // Delete link between products
                                        Guid linkId = (Guid)linkedProductRow.Cells["ID"].Value;
                                        InvoicingDetail linkedDetail = Document.Details[linkId];
                                        if (linkedDetail != null)
                                        {
                                            linkedDetail.LinkRecord = Guid.Empty;
                                        }

                                        Row.Delete(false);
                                        linkedProductRow.Delete(false);
                                        break;
                                    case DialogResult.No:
                                        // Delete link from document
                                        Row.Delete(false);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            Row.Delete(false);
                        }
                    }
                    break;
                // For a serial row, the serial it is paired with in the partner line is looked up
                // first; GetLinkedSerialRow tries both link directions.
                case 1:
                    // Try to find linked serial row
                    UltraGridRow linkedSerialRow = GetLinkedSerialRow(Row);

                    if (DialogResult.Yes == MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteSerial),
                        WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        // isForcedDeleted records that the partner product row was already removed
                        // in the No branch, and parentRow keeps that partner row so its LinkRecord
                        // can be cleared later if it survives.
                        bool isForcedDeleted = false;
                        UltraGridRow parentRow = null;
                        if (linkedSerialRow != null) // This serial is linked to another serial of another product
                        {
                            parentRow = linkedSerialRow.ParentRow;

                            DialogResult answ = MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteWords),
                                WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            // Yes releases this serial's stock lot and clears the partner serial's
                            // LinkSerial, keeping it. No also removes the partner serial, lowering
                            // the partner's quantity by one and deleting the partner row when that
                            // reaches 0. Cancel stops before anything is removed.
                            switch (answ)
                            {
                                case DialogResult.Yes:
                                    // Delete link between serials
                                    if (Document != null)
                                        this.stockUnlinkLotsManager.StockUnlinkLots(new[] { Row.Cells[Serial1ColumnKey].Value.ToString() }, (int)Row.ParentRow.Cells[ProductIdColumnKey].Value);

                                    Guid firstProductId = (Guid)linkedSerialRow.ParentRow.Cells["ID"].Value;
                                    InvoicingDetail iForcedDetail = Document.Details[firstProductId];
                                    if (iForcedDetail != null)
                                    {
                                        iForcedDetail.SerialList[(Guid)linkedSerialRow.Cells["ID"].Value].LinkSerial = Guid.Empty;
                                    }

                                    break;
                                case DialogResult.Cancel:
                                    return;
                                case DialogResult.No:
                                    // Delete link from document
                                    Guid linkedProductId = (Guid)linkedSerialRow.ParentRow.Cells["ID"].Value;
                                    InvoicingDetail iLinkedDetail = Document.Details[linkedProductId];
                                    // SetProductQuantity raises proceedCount, so the Quantity
                                    // handling in OnAfterCellUpdate does not start a lookup or
                                    // open the scanner for this programmatic change.
                                    SetProductQuantity(iLinkedDetail, iLinkedDetail.Quantity - 1);

                                    // The partner product row is captured while linkedSerialRow is
                                    // still in the grid, then deleted after its serial once the
                                    // quantity has reached 0.
                                    UltraGridRow rowToDelete = null;
                                    if (0 == iLinkedDetail.Quantity)
                                    {
                                        rowToDelete = linkedSerialRow.ParentRow;
                                    }

                                    linkedSerialRow.Delete(false);

                                    if (rowToDelete != null)
                                    {
                                        rowToDelete.Delete(false);
                                        isForcedDeleted = true;
                                    }
                                    break;
                            }
                        }
                        // In every branch except Cancel this serial is then removed and its own
                        // line's quantity lowered by one; for example a line with Quantity 1 and
                        // one serial drops to 0 and its product row is deleted as well.
                        Guid productId = (Guid)Row.ParentRow.Cells["ID"].Value;
                        InvoicingDetail iDetail = Document.Details[productId];
                        SetProductQuantity(iDetail, iDetail.Quantity - 1);

                        UltraGridRow rowToDeleteProduct = null;

                        if (0 == iDetail.Quantity)
                        {
                            rowToDeleteProduct = Row.ParentRow;
                        }

                        Row.Delete(false);

                        if (rowToDeleteProduct != null)
                        {
                            // When this line disappears but the partner product row survived, the
                            // partner's LinkRecord is cleared so it no longer points at a deleted
                            // detail.
                            if (!isForcedDeleted && parentRow != null)
                            {
                                Guid pId = (Guid)parentRow.Cells["ID"].Value;
                                InvoicingDetail pDetail = Document.Details[pId];
                                if (pDetail != null)
                                    pDetail.LinkRecord = Guid.Empty;
                            }

                            rowToDeleteProduct.Delete(false);
                        }
                    }
                    break;
            } // switch
        }

        /// <summary>
        /// Updates the grid data before saving document
        /// </summary>
        /// <remarks>Allows controlling of grid editing modes</remarks>
        public override void UpdateGridData()
        {
            // Commits the cell being edited before the document is saved. With the Lookup cell
            // active the row is committed and the method returns early, skipping UpdateData and
            // CloseDropdown, while the finally block still runs.
            try
            {
                if (null != this.ActiveCell)
                {
                    switch (this.ActiveCell.Column.Key)
                    {
                        case "Lookup":
                            PerformAction(UltraGridAction.CommitRow);
                            return;
                        case "Quantity":
                            // In the four serial-tracked document types a Quantity edit on a
                            // serial row is committed with the row and returns early, and on other
                            // rows of those types nothing is done here; in all other types the
                            // Quantity edit is only ended.
                            if ((int)DocumentTypesEnum.Return == this.Document.DocumentTypeID ||
                                (int)DocumentTypesEnum.Init == this.Document.DocumentTypeID ||
                                (int)DocumentTypesEnum.Transfer == this.Document.DocumentTypeID ||
                                (int)DocumentTypesEnum.TransferDocument == this.Document.DocumentTypeID)
                            {
                                if (ProductInventoryType.Serial == this.GetRowInventoryType(this.ActiveCell.Row))
                                {
                                    PerformAction(UltraGridAction.CommitRow);
                                    return;
                                }
                            }
                            else
                                PerformAction(UltraGridAction.ExitEditMode);
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
                // NOTE: the method can be called before grid will have been initialized
                UpdateDetailsFlags();
            }
            // Pushes grid values into the bound data source, then closes any open dropdown.
            base.UpdateData();
            PerformAction(UltraGridAction.CloseDropdown);
        }

        #region Rows and cells manipulation

        /// <summary>
        /// Updates product and serial rows flags and appearance for the whole grid
        /// </summary>
        protected void UpdateDetailsFlags()
        {
            // BeginGridUpdate raises proceedCount so the Lookup writes made for each row do not
            // start lookups in OnAfterCellUpdate, and BeginUpdate suspends painting until all rows
            // are done; the two end in reverse order. An exception stops the loop, leaving later
            // rows with their old flags, and is reported.
            BeginGridUpdate();
            BeginUpdate();
            try
            {
                foreach (UltraGridRow row in Rows)
                {
                    UpdateLookupColumn(row);
                    UpdateRowFlags(row);
                    UpdateLink(row);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                EndUpdate();
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Updates single row flags, color and appearance
        /// </summary>
        /// <param name="Row"></param>
        protected void UpdateRowFlags(UltraGridRow Row)
        {
            // Null edit flags mean not allowed, while a null IsAllowDelete means allowed. A Closed
            // status blocks cost and quantity editing. A status other than Open or New, or a
            // document status other than Pending, Rejected or New, blocks everything, and a
            // non-editable status also tints the row. The (int) casts require the status cell to
            // hold an int.
            bool isAllowEditCost = Row.Cells[IsAllowEditCostColumnKey].Value != null && bool.Parse(Row.Cells[IsAllowEditCostColumnKey].Value.ToString());
            bool isAllowEditQuantity = Row.Cells[IsAllowEditQuantityColumnKey].Value != null && bool.Parse(Row.Cells[IsAllowEditQuantityColumnKey].Value.ToString());

            if ((int)ProductStatus.Closed == (int)Row.Cells[ItemStatusIdColumnKey].Value)
            {
                isAllowEditCost = isAllowEditQuantity = false;
            }

            bool isAllowDelete = Row.Cells[IsAllowDeleteColumnKey].Value == null || bool.Parse(Row.Cells[IsAllowDeleteColumnKey].Value.ToString());
            bool isAllowLookup = true;
            bool isAllowCellButton = isAllowDelete;
            bool isEditable = (int)ProductStatus.Open == (int)Row.Cells[ItemStatusIdColumnKey].Value || (int)ProductStatus.New == (int)Row.Cells[ItemStatusIdColumnKey].Value;

            // Set delete flag
            bool isAllowAdd = (int) DocumentStatusId.Pending == this.Document.DocumentStatusID ||
                              (int) DocumentStatusId.Rejected == this.Document.DocumentStatusID ||
                              (int) DocumentStatusId.New == this.Document.DocumentStatusID;

            if (!isAllowAdd)
            {
                isAllowEditCost = false;
                isAllowEditQuantity = false;
                isAllowEditCost = false;
                isAllowLookup = false;
                isAllowDelete = false;
                isAllowCellButton = false;
            }

            if (!isEditable)
            {
                isAllowEditCost = false;
                isAllowEditQuantity = false;
                isAllowEditCost = false;
                isAllowLookup = false;
                isAllowDelete = false;
                isAllowCellButton = false;
            }

            // The Lookup cell stays editable only while the row has no product yet (ProductID null
            // or 0 or below), and where IsAllowDelete permits its button follows the same rule.
            // Example: a new row with ProductID 0 in a New document keeps both; once a lookup
            // stores ProductID 42, the Lookup cell locks and loses its button.
            if (isAllowCellButton)
            {
                isAllowCellButton = Row.Cells[ProductIdColumnKey].Value == null || !(0 < (int)Row.Cells[ProductIdColumnKey].Value);
            }

            if (isAllowDelete)
            {
                isAllowDelete = isAllowCellButton;
            }

            // isAllowLookup controls the button on the Quantity cell: Return documents never show
            // it, and TransferDocument shows it only on serial-tracked rows, where a click leads
            // through OnClickCellButton to the quantity handling and the scanner.
            switch ((DocumentTypes)this.Document.DocumentTypeID)
            {
                case DocumentTypes.Return:
                    isAllowLookup = false;
                    break;
                case DocumentTypes.TransferDocument:
                    if (isAllowLookup)
                    {
                        isAllowLookup = (ProductInventoryType.Serial == GetRowInventoryType(Row));
                    }
                    break;
            }

            SetCellEditable(Row.Cells[CostColumnKey], isAllowEditCost);
            SetCellEditable(Row.Cells[QuantityColumnKey], isAllowEditQuantity);
            SetCellEditable(Row.Cells[LookupColumnKey], isAllowCellButton);

            SetCellEditButton(Row.Cells[QuantityColumnKey], isAllowLookup);
            SetCellEditButton(Row.Cells[LookupColumnKey], isAllowDelete);

            // Color.Empty drops the row override so the band's GridRowBackColor shows; locked rows
            // are painted light yellow.
            Row.Appearance.BackColor = isEditable ? Color.Empty : Color.LightYellow;
        }

        /// <summary>
        /// Updates single row flags, color and appearance
        /// </summary>
        /// <param name="Detail"></param>
        protected void UpdateDetailFlags(InvoicingDetail Detail)
        {
            // Finds the row bound to the detail by its ID and recomputes that row's flags.
            UltraGridRow row = this.GetRowForCellValue(IdColumnKey, Detail.ID, false);
            UpdateRowFlags(row);
        }

        /// <summary>
        /// Updates product row lookup column text by detail product id
        /// </summary>
        /// <param name="Row"></param>
        protected void UpdateLookupColumn(UltraGridRow Row)
        {
            // Copies a resolved ProductID into the Lookup text, so a row shows its product code
            // once a lookup or a programmatic build has set it: ProductID 1234 gives "1234", while
            // 0 or -1 leave the text as it is. The counter keeps this write from being handled as
            // user input. A null ProductID makes the parse fail, and the exception is reported.
            if (Row == null)
                return;
            BeginGridUpdate();
            try
            {
                int iproductid = int.Parse(Row.Cells[ProductIdColumnKey].Value.ToString());
                if (0 < iproductid)
                    Row.Cells[LookupColumnKey].Value = iproductid.ToString();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Updates product row lookup column text by detail product id
        /// </summary>
        /// <param name="Detail"></param>
        protected void UpdateLookupColumn(InvoicingDetail Detail)
        {
            // Resolves the detail's row by ID and delegates to the row overload.
            UltraGridRow row = this.GetRowForCellValue(IdColumnKey, Detail.ID, false);
            this.UpdateLookupColumn(row);
        }

        /// <summary>
        /// Adds product detail to related serial detail
        /// </summary>
        /// <param name="Row">Product row</param>
        protected void UpdateLink(UltraGridRow Row)
        { 
            // Marks a pair with the link icon, starting from the line that holds the LinkRecord; a
            // line that is only the target of a link is marked when its partner's row is
            // processed. A row with an empty ID returns at once.
            Guid productId = (Guid)Row.Cells["ID"].Value;

            if (productId.Equals(Guid.Empty))
                return;

            if (!((CommodityWirelessDetail)this.Document.Details[productId]).LinkRecord.Equals(Guid.Empty))
            {
                UltraGridRow tempRow = this.GetRowForCellValue(IdColumnKey, ((CommodityWirelessDetail)this.Document.Details[productId]).LinkRecord, false);
                if (null != tempRow)
                    this.MakeRowsLinked(Row, tempRow);
            }
        }

        /// <summary>
        /// Updates quantity color flags
        /// </summary>
        /// <param name="Row"></param>
        protected void UpdateQuantityFlags(UltraGridRow Row)
        {
            try
            {
                // Only Transfer documents and serial rows are coloured: the quantity turns royal
                // blue while it differs from the number of serial rows under it, for example
                // Quantity 3 with 2 serials, and returns to the default when they match.
                if ((int)DocumentTypesEnum.Transfer == this.Document.DocumentTypeID &&
                 (ProductInventoryType)Row.Cells[InventoryTypeColumnKey].Value == ProductInventoryType.Serial )
                {
                    if ((int)Row.Cells[QuantityColumnKey].Value != Row.ChildBands[0].Rows.Count)
                        Row.Cells[QuantityColumnKey].Appearance.ForeColor = Color.RoyalBlue;
                    else
                        Row.Cells[QuantityColumnKey].Appearance.ForeColor = Color.Empty;
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Adds product detail to related serial detail
        /// </summary>
        /// <param name="Product">Product's detail</param>
        /// <param name="SIM">SIM's detail</param>
        protected void MakeDetailsLinked(InvoicingDetail Product, InvoicingDetail SIM)
        {
            // Resolves both details to their rows by ID before marking them.
            UltraGridRow productRow = GetRowForCellValue(IdColumnKey, Product.ID, false);
            UltraGridRow SIMRow = GetRowForCellValue(IdColumnKey, SIM.ID, false);
            MakeRowsLinked(productRow, SIMRow);
        }

        /// <summary>
        /// Adds product row to related serial row
        /// </summary>
        /// <param name="ProductRow">Product row</param>
        /// <param name="SIMRow">SIM row</param>
        protected void MakeRowsLinked(UltraGridRow ProductRow, UltraGridRow SIMRow)
        {
            // Both rows get the link icon in whichever description column is visible. Setting the
            // product row's spacing to 0 removes the 2-pixel gap from the constructor, so a
            // partner inserted right after it reads as one block with it.
            if (WorkspaceCore.GetConfigurationParameterBool(FullDescriptionConfigurationKey))
            {
                ProductRow.Cells[FullDescriptionColumnKey].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
                SIMRow.Cells[FullDescriptionColumnKey].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
            }
            else
            {
                ProductRow.Cells[ShortDescriptionColumnKey].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
                SIMRow.Cells[ShortDescriptionColumnKey].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
            }
            ProductRow.RowSpacingAfter = 0;
        }

        /// <summary>
        /// Builds product row from the lookuped product row
        /// </summary>
        /// <param name="Row">Product's row</param>
        /// <param name="Product">Data Row from products lookup</param>
        /// <param name="Quantity">Value of the produced quantity</param>
        protected void BuildRowByProduct(UltraGridRow Row, ProductRow Product, int Quantity)
        {
            // Writes a looked-up product into the row's cells under the counter, so the Lookup and
            // Quantity writes do not start another lookup or scan. Product.Code must parse as an
            // int; otherwise the exception is reported and the cells after the failing one keep
            // their old values. Row.Tag keeps the product's Rest, which OnAfterCellUpdate compares
            // with a Return quantity, and selecting the row makes it the Selected.Rows[0] read by
            // the status setter and the key handling.
            BeginGridUpdate();
            try
            {
                Row.Cells[LookupColumnKey].Value = Product.Code.ToString();
                Row.Cells[LastVersionIdColumnKey].Value = Product.VersionID;
                Row.Cells[ProductIdColumnKey].Value = int.Parse(Product.Code);
                Row.Cells[UPCColumnKey].Value = Product.UPC;
                Row.Cells[FullDescriptionColumnKey].Value = Product.FullName;
                Row.Cells[ShortDescriptionColumnKey].Value = Product.ShortName;
                Row.Cells[QuantityColumnKey].Value = Quantity;
                Row.Cells[CostColumnKey].Value = Product.Price;
                Row.Cells[MinPriceColumnKey].Value = Product.MinPrice;
                Row.Cells[SystemCategoryColumnKey].Value = Product.SystemCategoryID;
                Row.Cells[InventoryTypeColumnKey].Value = Product.InventoryTypeID;
                Row.Cells[TaxColumnKey].Value = Convert.ToDecimal(Product.TaxValue);
                Row.Cells[DiscountColumnKey].Value = Product.Discount;

                Row.Tag = Product.Rest;
                Row.Selected = true;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Builds product detail from the lookuped product row
        /// </summary>
        /// <param name="Detail">Product's detail</param>
        /// <param name="Product">Data Row from products lookup</param>
        /// <param name="Quantity">Value of the produced quantity</param>
        protected void BuildDetailByProduct(InvoicingDetail Detail, ProductRow Product, int Quantity)
        {
            // Fills a detail object directly, for linked or split lines created in code rather
            // than typed by the user; tax, discount and lookup text are not set here, and callers
            // refresh the lookup text with UpdateLookupColumn afterwards. The counter is raised so
            // any cell updates these property changes cause skip the lookup and quantity handling.
            BeginGridUpdate();
            try
            {
                Detail.LastVersionID = Product.VersionID;
                Detail.ProductID = int.Parse(Product.Code);
                Detail.UPC = Product.UPC;
                Detail.FullDescription = Product.FullName;
                Detail.ShortDescription = Product.ShortName;
                Detail.Quantity = Quantity;
                Detail.Cost = Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.SystemCategory = Product.SystemCategoryID;
                Detail.InventoryType = Product.InventoryTypeID;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Sets quantity for detail
        /// </summary>
        /// <param name="Detail">The detail that should be modifyed</param>
        /// <param name="Quantity">The value to set in quantity</param>
        protected void SetProductQuantity(InvoicingDetail Detail, int Quantity)
        {
            // Used to realign a line's quantity, mostly to its serial count, without
            // OnAfterCellUpdate reacting to the change.
            BeginGridUpdate();
            Detail.Quantity = Quantity;
            EndGridUpdate();
        }

        /// <summary>
        /// Sets the quantity for row
        /// </summary>
        /// <param name="Row">The row that should be modifyed</param>
        /// <param name="Quantity"> The value to set in quantity</param>
        protected void SetProductQuantity(UltraGridRow Row, int Quantity)
        {
            // Row variant: sets the Quantity cell and refreshes the royal-blue mismatch colour.
            BeginGridUpdate();
            Row.Cells["Quantity"].Value = Quantity;
            UpdateQuantityFlags(Row);
            EndGridUpdate();
        }

        /// <summary>
        /// Gets cell line inventory type
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        protected ProductInventoryType GetRowInventoryType(UltraGridRow Row)
        {
            // The cell must hold a value castable to ProductInventoryType; a null cell throws.
            return (ProductInventoryType)Row.Cells[InventoryTypeColumnKey].Value;
        }

        /// <summary>
        /// Gets linked to the given product row
        /// </summary>
        /// <param name="Row">The product row to check</param>
        /// <returns>Detail of the linked product</returns>
        protected UltraGridRow GetLinkedProductRow(UltraGridRow Row)
        {
            // Goes through the document: the row's ID selects its detail, GetLinkedProductDetail
            // finds the partner in either link direction, and the partner's row is found by its
            // ID; null when there is no partner.
            Guid productId = (Guid)Row.Cells[IdColumnKey].Value;
            InvoicingDetail currentDetail = this.Document.Details[productId];

            InvoicingDetail linkedDetail = GetLinkedProductDetail(currentDetail);

            if (linkedDetail != null)
                return GetRowForCellValue(IdColumnKey, linkedDetail.ID, false);

            return null;
        }

        /// <summary>
        /// Gets the detail of the linked product
        /// </summary>
        /// <param name="Detail">Specified product's detail</param>
        /// <returns>Detail of the linked product</returns>
        protected InvoicingDetail GetLinkedProductDetail(InvoicingDetail Detail)
        {
            // Links are stored on one side only, so both directions are tried. A line with a
            // LinkRecord returns the detail it points to; otherwise the first detail whose
            // LinkRecord equals this line's ID is returned. Example: equipment E with LinkRecord
            // S.ID gives S, and S, whose LinkRecord is empty, gives E through the scan. Any
            // exception yields null.
            Guid thisId = Detail.ID;
            // If the detail contains linked product - check the link
            try
            {
                InvoicingDetail currentProductdetail = this.Document.Details[thisId];
                Guid linkId = currentProductdetail.LinkRecord;

                if (!linkId.Equals(Guid.Empty))
                {
                    return this.Document.Details[currentProductdetail.LinkRecord];
                }
                // The current product is linked to some product but not contain any link. We have to locate it.
                else
                {
                    foreach (InvoicingDetail itemDetail in this.Document.Details)
                    {
                        linkId = itemDetail.LinkRecord;
                        if (linkId.Equals(thisId))
                        {
                            return this.Document.Details[itemDetail.ID];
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
        /// Focuses the grid and enters active cell's edit mode
        /// </summary>
        protected void ReactivateLostCell()
        {
            // Used after the scanner closes: focus returns to the grid, and the cell the caller
            // set as ActiveCell is activated and opened for editing.
            this.Focus();
            this.PerformAction(UltraGridAction.ActivateCell);
            this.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Gets linked to the given product row
        /// </summary>
        /// <param name="Row">The product row to check</param>
        /// <returns>Detail of the linked product</returns>
        protected UltraGridRow GetLinkedSerialRow(UltraGridRow Row)
        {
            // Finds the serial paired with a serial row. When this serial's own LinkSerial is set,
            // the partner product comes from the parent line's LinkRecord and the serial with that
            // ID is looked up under it. Otherwise the partner product is found in either direction
            // and its serials are searched for one whose LinkSerial points back here. Null when no
            // pair exists.
            Guid selfSerialID = (Guid)Row.Cells[IdColumnKey].Value;
            Guid linkedSerialID = (Guid)Row.Cells[LinkSerialColumnKey].Value;
            Guid parentId = (Guid)Row.ParentRow.Cells[IdColumnKey].Value;

            if (!linkedSerialID.Equals(Guid.Empty))
            {
                InvoicingDetail parentDetail = this.Document.Details[parentId];
                UltraGridRow linkedRow = this.GetRowForCellValue(IdColumnKey, parentDetail.LinkRecord, false);
                if (linkedRow == null)
                    return null;
                return GetRowForCellValue(IdColumnKey, linkedSerialID, linkedRow, SerialBandKey); 
            }
            else
            {
                UltraGridRow MasterProductRow = GetLinkedProductRow(Row.ParentRow);
                if (MasterProductRow != null)
                {
                    Guid productId = (Guid)MasterProductRow.Cells[IdColumnKey].Value;
                    InvoicingDetail productDetail = this.Document.Details[productId];
                    foreach (SerialProduct sRow in productDetail.SerialList)
                    {
                        if (sRow.LinkSerial.Equals(selfSerialID))
                        {
                            return GetRowForCellValue(IdColumnKey, sRow.ID, MasterProductRow, SerialBandKey);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the serial scanner for a product row. lastUsedDetail is set first, because the
        /// scanner callbacks find their line through it, and only then do lines with ProductID 0 or
        /// -1 return without scanning.
        /// </summary>
        protected void InvokeSerialScanner(UltraGridRow ProductRow)
        {
            try
            {
                InvoicingDocument invoicingDocument = this.Document;
                InvoicingDetail invoicingDetail = invoicingDocument.Details[(Guid)ProductRow.Cells[IdColumnKey].Value];

                this.lastUsedDetail = invoicingDetail;

                if (invoicingDetail.ProductID == 0 || -1 == invoicingDetail.ProductID)
                    return; // Do not scan serials for non-existing items

                int requiredSerialCount = (int)ProductRow.Cells[QuantityColumnKey].Value;
                int productID = (int)ProductRow.Cells[ProductIdColumnKey].Value;
                string productName = ProductRow.Cells[ShortDescriptionColumnKey].Value.ToString();

                // A positive quantity asks only for the serials still missing: Quantity 5 with 2
                // serials requests 3. The absolute value is taken, so Quantity 1 with 3 serials
                // also requests 2; a quantity of 0 or below is passed unchanged.
                if (0 < requiredSerialCount) // new one was added
                {
                    requiredSerialCount = Math.Abs(requiredSerialCount - invoicingDetail.SerialList.Count);
                }

                // A new scanner is created on every call with both handlers attached, so each scan
                // reports through Scanner_OnGetSerialNumbersEvent or Scanner_OnCancelEvent.
                SerialInventoryScanner.SerialScanner scanner = new SerialInventoryScanner.SerialScanner();

                FormBase form = Form as FormBase;

                scanner.OnGetSerialNumbersEvent += Scanner_OnGetSerialNumbersEvent;
                scanner.OnCancelEvent += Scanner_OnCancelEvent;

                // The serials held by every line with the same ProductID are collected and passed
                // to the scanner as the used list.
                List<string> usedSerialsInDocument = new List<string>();
                foreach (InvoicingDetail tempInvoiceDetail in invoicingDocument.Details)
                {
                    if (tempInvoiceDetail.ProductID == productID)
                    {
                        foreach (SerialProduct serial in tempInvoiceDetail.SerialList)
                        {
                            usedSerialsInDocument.Add(serial.Serial1);
                        }
                    }
                }

                // The scan runs against the sender's stock, with the Stockless return option and
                // the grid's form as owner.
                scanner.OpenScannerSale(requiredSerialCount, productID, this.Document.SenderID, false, form, productName,
                    usedSerialsInDocument, SerialInventoryScanner.SerialReturnOption.Stockless);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        protected int GetRestForProduct(InvoicingDetail detail)
        {
            // Runs a full product lookup for the line's ProductID and filters the typed product
            // table by Code; the first match's Rest is returned, or 0 when nothing matches.
            // OnAfterCellUpdate caches the result in Row.Tag.
            ProductRow[] rows = ProductLookUpManager.InvoicingProductLookup(detail.ProductID.ToString(), this.Document.SenderID,
                this.Document.ReceiverID, this.Document.DocumentTypeID).Product.Select(string.Format("Code = '{0}'", detail.ProductID.ToString())) as ProductRow[];
            if (0 != rows.Length)
                return rows[0].Rest;
            return 0;
        }

        /// <summary>
        /// Get product info
        /// </summary>
        /// <param name="Lookup"></param>
        /// <returns></returns>
        protected ProductRow GetProductSyncronously(string Lookup)
        {
            // Same lookup as GetRestForProduct but keyed by the given code text, returning the
            // whole row or null; LookupComponent_OnProductSelected uses it to reload a product
            // whose TaxValue cannot be read.
            ProductRow[] rows = ProductLookUpManager.InvoicingProductLookup(Lookup, this.Document.SenderID,
                 this.Document.ReceiverID, this.Document.DocumentTypeID).Product.Select(string.Format("Code = '{0}'", Lookup)) as ProductRow[];

            if (0 != rows.Length)
                return rows[0];
            return null;
        }

        /// <summary>
        /// Subtracts from qty the quantities of every other line with the same ProductID; for
        /// example qty 10 with two other lines of 3 and 2 gives 5. The passed detail itself is
        /// skipped by reference.
        /// </summary>
        private int GetExistsProductQty(InvoicingDetail detail, int qty)
        {
            // Calculate real quantity
            foreach (InvoicingDetail idetail in this.Document.Details)
                if (!ReferenceEquals(detail, idetail) && detail.ProductID == idetail.ProductID)
                    qty -= idetail.Quantity;

            return qty;
        }

        /// <summary>
        /// True when some line whose LastVersionID equals the given value already holds the serial
        /// as Serial1. It is called with a product's VersionID, so the match is by version, not by
        /// ProductID.
        /// </summary>
        private bool InOrder(string serial, int product)
        {
            foreach (InvoicingDetail idetail in this.Document.Details)
                if (product == idetail.LastVersionID)
                    foreach (SerialProduct sproduct in idetail.SerialList)
                        if (serial == sproduct.Serial1)
                            return true;
            return false;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Event handler to process cell Update
        /// </summary>
        protected override void OnAfterCellUpdate(CellEventArgs e)
        {
            // Reacts to edits of band 0 cells; serial-band and disabled cells are ignored. The
            // lookup, quantity and status branches also require IsAllowedProceed, so writes made
            // under BeginGridUpdate are passed over.
            base.OnAfterCellUpdate(e);

            if (e.Cell.Row.Band.Index > 0)
                return;
            if (Activation.Disabled == e.Cell.Activation)
                return;

            // cellUpdating blocks re-entry: writes made inside this handler raise nested calls
            // that see the flag and return. ownsCellUpdating makes only the call that set the flag
            // clear it in finally, so the early return of a nested call cannot reset it.
            bool ownsCellUpdating = false;
            try
            {
                lock (this)
                {
                    if (cellUpdating)
                        return;
                    cellUpdating = true;
                    ownsCellUpdating = true;
                }
                if (e.Cell.Column.Key.CompareTo("Lookup") == 0 && IsAllowedProceed)
                {
                    string cellContent = e.Cell.Value.ToString().Trim();
                    if (0 < cellContent.Length)
                    {
                        // The result is delivered through the lookup component's events rather
                        // than returned here.
                        this.lookupComponent.LookupInvoicingProduct(this.Document, cellContent, this.Document.SenderID, this.Document.ReceiverCode);
                    }
                    else if (cellContent.Length == 0)
                    {
                        // Clearing the Lookup text discards the row: its values are zeroed and it
                        // is deleted, and any failure is ignored.
                        try
                        {
                            e.Cell.Row.Cells["ProductName"].Value = string.Empty;
                            e.Cell.Row.Cells[CostColumnKey].Value = 0;
                            e.Cell.Row.Cells[ExtendedCostColumnKey].Value = 0;
                            e.Cell.Row.Cells[QuantityColumnKey].Value = 0;

                            e.Cell.Row.Delete(false);
                        }
                        catch { }
                    }
                }
                if (e.Cell.Column.Key.CompareTo("Quantity") == 0 || e.Cell.Column.Key.CompareTo("Cost") == 0)
                {
                    try
                    {
                        // A negative cost is reset to 0 after either a Quantity or a Cost edit; if
                        // the cell does not hold a boxed decimal the cast fails and the check is
                        // skipped.
                        if (0 > (decimal)e.Cell.Row.Cells[CostColumnKey].Value) e.Cell.Row.Cells[CostColumnKey].Value = 0;
                    }
                    catch { }
                }
                if (e.Cell.Column.Key.CompareTo("Quantity") == 0 && IsAllowedProceed)
                {
                    // For Quantity edits the row's stock Rest is cached in Tag when absent; in
                    // Return documents a quantity above it only produces a warning, and the value
                    // itself is kept.
                    StoreOriginalValue(e.Cell);
                    int oldValue = (int)GetOriginalValue(e.Cell);

                    int newValue = (int)e.Cell.Value;

                    if (null == e.Cell.Row.Tag || !(e.Cell.Row.Tag is int))
                    {
                        e.Cell.Row.Tag = this.GetRestForProduct(this.Document.Details[(Guid)e.Cell.Row.Cells["Id"].Value]);
                    }

                    // Example: Rest 4 and a new quantity of 6 in a Return document shows the
                    // message.
                    if (newValue > (int)e.Cell.Row.Tag && (int)DocumentTypes.Return == this.Document.DocumentTypeID)
                    {
                        MessageBox.Show(String.Format(global::ValnoLia.Documents.UI.Properties.Resources.NumberOfInStockItemsOfProductIsLowerThanEnteredQuantityWords, e.Cell.Row.Cells[LookupColumnKey].Value.ToString()),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    StoreOriginalValue(e.Cell);

                    // Only serial-tracked lines in non-Return documents continue. A quantity below
                    // the current serial count is refused and reset to that count, so Quantity 1
                    // with 3 serials goes back to 3; otherwise the scanner opens for the
                    // difference.
                    if (ProductInventoryType.Serial != GetRowInventoryType(e.Cell.Row))
                        return;

                    if ((int)DocumentTypes.Return == this.Document.DocumentTypeID)
                        return;

                    int number = (int)e.Cell.Value;

                    Guid productId = (Guid)e.Cell.Row.Cells[IdColumnKey].Value;
                    InvoicingDetail detail = this.Document.Details[productId];

                    if (number < detail.SerialList.Count)
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.LowQuantity),
                            WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        SetProductQuantity(detail, detail.SerialList.Count);
                        return;
                    }

                    this.InvokeSerialScanner(e.Cell.Row);
                }
                // A new status choice recomputes that row's editability and colour.
                if (e.Cell.Column.Key.CompareTo("ItemStatusID") == 0 && IsAllowedProceed)
                {
                    UpdateRowFlags(e.Cell.Row);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                if (ownsCellUpdating)
                    cellUpdating = false;
            }
        }

        /// <summary>
        /// Raise click cell button event
        /// </summary>
        protected override void OnClickCellButton(CellEventArgs e)
        {
            // Read-only grids ignore button clicks entirely, including the base handler.
            if (this.ReadOnly)
                return;
            switch (e.Cell.Column.Key)
            {
                case LookupColumnKey:
                    string lookup = string.Empty;
                    if (e.Cell.Text != null)
                        lookup = e.Cell.Text.ToString();

                    // The Lookup button opens the product manager with the current text; its
                    // choice comes back through the lookup component's events.
                    this.lookupComponent.ShowProductManager(lookup, -1, -1);
                    break;
                case QuantityColumnKey:
                    // The Quantity button commits the edit by tabbing on. When the committed value
                    // equals the one before, OnAfterCellUpdate is called directly, so the quantity
                    // handling, such as opening the scanner, still runs for an unchanged quantity.
                    object orevValue = this.ActiveCell.Value;
                    PerformAction(UltraGridAction.NextCellByTab);

                    if (orevValue.Equals(this.ActiveCell.Row.Cells[QuantityColumnKey].Value))
                        OnAfterCellUpdate(new CellEventArgs(this.ActiveCell.Row.Cells[QuantityColumnKey]));
                    break;
            }
            base.OnClickCellButton(e);
        }

        /// <summary>
        /// Displays cell validation error
        /// </summary>
        protected override void OnCellDataError(CellDataErrorEventArgs e)
        {
            // Invalid input, such as text in the Quantity column, is reverted silently instead of
            // raising the grid's error event.
            base.OnCellDataError(e);
            // disable default CellDataError event result
            e.RaiseErrorEvent = false;
            // Cancel operation, restore cell to its original value
            e.RestoreOriginalValue = true;
            // Cancel the edit operation and exit edit mode as well.
            e.StayInEditMode = false;
        }

        /// <summary>
        /// Process the after cell activated event in the control
        /// </summary>
        protected override void OnAfterCellActivate()
        {
            try
            {
                // When a band 0 cell becomes active, a trailing row whose ProductID is -1, an
                // entry abandoned before lookup, is removed. OnLeave calls this too, so the same
                // row is dropped when focus leaves the grid. A ProductID that cannot be parsed is
                // reported.
                if (0 == Rows.Count || null == ActiveCell)
                    return;
                if (0 < ActiveCell.Row.Band.Index)
                    return;
                // Delete last row if no product was set and new record is done
                if (-1 == int.Parse(Rows[Rows.Count - 1].Cells[ProductIdColumnKey].Value.ToString()))
                    Rows[Rows.Count - 1].Delete(false);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                base.OnAfterCellActivate();
            }
        }

        /// <summary>
        /// Process the before row activated event in the control
        /// </summary>
        protected override void OnBeforeCellActivate(CancelableCellEventArgs e)
        {
            try
            {
                if (0 < e.Cell.Row.Band.Index)
                    return;
                // Moving from the Lookup cell to another cell of the same row is refused while the
                // Lookup text holds any non-number character, for example "ab12"; "1234" or empty
                // text pass. char.IsNumber also accepts Unicode numeric characters outside 0-9.
                // The base handler runs in every case.
                if (e.Cell.Column.Key.CompareTo("Lookup") != 0 && null != e.Cell.Row.Cells[LookupColumnKey].Value &&
                    string.Empty != e.Cell.Row.Cells[LookupColumnKey].Value.ToString())
                {
                    System.CharEnumerator digitCheck = e.Cell.Row.Cells[LookupColumnKey].Value.ToString().GetEnumerator();
                    while (digitCheck.MoveNext())
                    {
                        if (!char.IsNumber(digitCheck.Current))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                base.OnBeforeCellActivate(e);
            }
        }

        /// <summary>
        /// Process grid layout after-row-activated event
        /// </summary>
        protected override void OnAfterRowActivate()
        {
            try
            {
                // The active row's quantity is left-aligned while editing and set back to right by
                // OnBeforeRowDeactivate; failures, such as a null ActiveRow, are ignored.
                this.ActiveRow.Cells["Quantity"].Appearance.TextHAlign = HAlign.Left;
            }
            catch
            {
            }
            finally
            {
                base.OnAfterRowActivate();
            }
        }

        /// <summary>
        /// Process grid layout before-row-deactivate-event
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnBeforeRowDeactivate(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Only a row whose band has a Quantity column is realigned, so serial rows are
                // skipped.
                if (null != this.ActiveRow && this.ActiveRow.Band.Columns.Contains("Quantity"))
                    this.ActiveRow.Cells["Quantity"].Appearance.TextHAlign = HAlign.Right;
                base.OnBeforeRowDeactivate(e);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// The event process of initializing of a template addrow.
        /// </summary>
        protected override void OnInitializeTemplateAddRow(InitializeTemplateAddRowEventArgs e)
        {
            // Gives the add row an empty lookup, quantity 0 and an unspecified category. The
            // counter is raised so that, if these writes raise cell updates, OnAfterCellUpdate
            // does not treat the empty Lookup as a cleared entry and delete the row.
            if (0 < e.TemplateAddRow.Band.Index)
                return;
            try
            {
                BeginGridUpdate();
                e.TemplateAddRow.Cells[LookupColumnKey].Value = string.Empty;
                e.TemplateAddRow.Cells[QuantityColumnKey].Value = 0;
                e.TemplateAddRow.Cells[SystemCategoryColumnKey].Value = SystemCategory.NotSpecified;
            }
            catch
            {
            }
            finally
            {
                EndGridUpdate();
                base.OnInitializeTemplateAddRow(e);
            }
        }

        /// <summary>
        /// Updates serial datasource collection when some serial productuct is being deleted in a band layout
        /// </summary>
        protected override void OnAfterRowsDeleted()
        {
            // Outside the four serial-tracked document types only the base handler runs; inside
            // them, a serial line with Quantity 3 and 2 serials left is set to 2.
            if ((int)DocumentTypesEnum.Return != this.Document.DocumentTypeID &&
                (int)DocumentTypesEnum.Init != this.Document.DocumentTypeID &&
                (int)DocumentTypesEnum.Transfer != this.Document.DocumentTypeID &&
                (int)DocumentTypesEnum.TransferDocument != this.Document.DocumentTypeID)
            {
                base.OnAfterRowsDeleted();
                return;
            }
            // Correct quantity of products due to deletion of serials
            foreach (InvoicingDetail detail in this.Document.Details)
            {
                // After rows are deleted in serial-tracked document types, every serial line's
                // quantity is realigned to its serial count. This catches serials removed through
                // the grid's own delete.
                if (detail.InventoryType == (int)ProductInventoryType.Serial && detail.Quantity != detail.SerialList.Count)
                    this.SetProductQuantity(detail, detail.SerialList.Count);
            }
            base.OnAfterRowsDeleted();
        }

        /// <summary>
        /// Process the after row-update event in the control
        /// </summary>
        protected override void OnAfterRowUpdate(RowEventArgs e)
        {
            base.OnAfterRowUpdate(e);

            // After a row is committed it is removed if its ProductID is null, 0 or -1, so a line
            // without a resolved product does not survive a commit.
            object productId = e.Row.Cells[ProductIdColumnKey].Value;
            if (null == productId || 0 == (int)productId || -1 == (int)productId)
                e.Row.Delete(false);
        }
        

        #region Lookup

        /// <summary>
        /// Process the after cellListCloseUp event in the control
        /// </summary>
        protected override void OnAfterCellListCloseUp(CellEventArgs e)
        {
            // A value picked from a dropdown, such as the Status list, is committed to the data
            // source at once instead of when the row is left.
            base.UpdateData();
            base.OnAfterCellListCloseUp(e);
        }

        #endregion

        /// <summary>
        /// Process the enter event in the control
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            try
            {
                // Runs once per visit: onceEntered is set before activation and cleared by
                // OnLeave, and an empty grid leaves it unset. In New, Rejected or Pending
                // documents the first visible row's Lookup cell, or the existing active cell, is
                // activated and opened for editing. Any failure is ignored.
                if (onceEntered)
                    return;
                UltraGridRow firstRow = Rows.GetRowAtVisibleIndex(0);
                if (null == firstRow)
                    return;
                onceEntered = true;
                if ((int)DocumentStatusId.New == Document.DocumentStatusID ||
                    (int)DocumentStatusId.Rejected == Document.DocumentStatusID ||
                    (int)DocumentStatusId.Pending == Document.DocumentStatusID)
                {
                    if (null == ActiveCell)
                    {
                        firstRow.Activate();
                        this.ActiveCell = firstRow.Cells[LookupColumnKey];
                    }
                    else
                        PerformAction(UltraGridAction.ActivateCell);
                    PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch
            {
            }
            finally
            {
                base.OnEnter(e);
            }
        }

        /// <summary>
        /// Process the leave event in the control
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // Drops an abandoned trailing entry through OnAfterCellActivate and resets onceEntered
            // so the next entry positions the cursor again.
            OnAfterCellActivate();
            onceEntered = false;
            base.OnLeave(e);
        }

        /// <summary>
        /// Process the Key Down
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                case Keys.Return:
                    try
                    {
                        if (null != this.ActiveCell)
                        {
                            // ItemPermission is called with a fixed code before any navigation; an
                            // exception from it or from the steps below passes the original key to
                            // the base handler and is reported.
                            WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001");

                            string cellKey = "Quantity";
                            if (this.ActiveCell.Column.Key.Equals(cellKey))
                            {
                                // From Quantity on a row with a resolved product the cursor moves
                                // to a Lookup cell, as described below; with no product yet, focus
                                // leaves the grid for the next control.
                                if (null != this.ActiveRow.Cells[ProductIdColumnKey].Value &&
                                    0 < (int)this.ActiveRow.Cells[ProductIdColumnKey].Value)
                                {
                                    this.PerformAction(UltraGridAction.FirstCellInView);
                                    // After a quantity is committed, focus moves to the lookup
                                    // cell. Either the selected product row or, for a selected
                                    // serial row, the product row after its parent is used. After
                                    // the last product the add row is used.
                                    if (0 == this.Selected.Rows[0].Band.Index)
                                    {
                                        this.ActiveCell = this.Selected.Rows[0].Cells["Lookup"];
                                    }
                                    else
                                    {
                                        int index = this.Selected.Rows[0].ParentRow.Index;
                                        if (index + 1 < Rows.Count)
                                            this.ActiveCell = Rows[index + 1].Cells["Lookup"];
                                        else
                                            this.ActiveCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                                    }
                                    this.PerformAction(UltraGridAction.LastCellInView);
                                    this.PerformAction(UltraGridAction.EnterEditMode);
                                }
                                else
                                {
                                    Form.SelectNextControl(this, true, true, true, true);
                                }
                            }
                            else
                            {
                                // In other columns Return is turned into Tab before the base
                                // handler moves on. A pending lookupCell, set after a product with
                                // a serial was selected, sends the cursor once to the add row's
                                // Lookup cell; otherwise an empty Lookup in the active row is
                                // reopened for input.
                                KeyEventArgs args = new KeyEventArgs(Keys.Tab);
                                base.OnKeyDown(args);
                                if (null != this.lookupCell)
                                {
                                    this.lookupCell = null;
                                    PerformAction(UltraGridAction.FirstCellInView);
                                    ActiveCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                                    PerformAction(UltraGridAction.LastCellInView);
                                    PerformAction(UltraGridAction.EnterEditMode);
                                }
                                else
                                {
                                    if (null != ActiveRow.Cells["Lookup"].Value && string.Empty == ActiveRow.Cells["Lookup"].Value.ToString())
                                    {
                                        ActiveCell = ActiveRow.Cells["Lookup"];
                                        PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        base.OnKeyDown(e);
                        WorkspaceCore.HandleException(ex);
                    }
                    break;
                case System.Windows.Forms.Keys.Delete:
                    // Delete acts only on the first selected row, checked by CanBeDeleted and
                    // removed through DeleteRow and its prompts; with nothing selected the key
                    // goes to the base handler.
                    if (Selected.Rows.Count > 0)
                    {
                        UltraGridRow row = Selected.Rows[0];
                        if (CanBeDeleted(row))
                            DeleteRow(row);
                    }
                    else
                    {
                        base.OnKeyDown(e);
                    }
                    break;
                default:
                    {
                        base.OnKeyDown(e);
                    }
                    break;
            }
        }

        private void LookupComponent_OnCloseProductManager(object sender, EventArgs e)
        {
            // The product manager type is resolved by its assembly-qualified name. A null sender,
            // or a manager whose SelectedItem property is null, means no product was chosen: the
            // Lookup text is cleared and the cell reopened for input. If the type cannot be
            // resolved, a non-null sender changes nothing.
            Type productManagerType = Type.GetType("MelreVex.Manage.Product.ProductManager, ClientLibrary");

            if (sender == null)
            {
                UltraGridRow row = ActiveRow;
                row.Cells[LookupColumnKey].Value = string.Empty;
                PerformAction(UltraGridAction.ExitEditMode);
                row.Cells[LookupColumnKey].Activate();
                PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                if (sender.GetType() == productManagerType)
                {
                    PropertyInfo activeProductDescriptionProperty = productManagerType.GetProperty("SelectedItem");
                    if ((activeProductDescriptionProperty.GetValue(sender, null)) == null)
                    {
                        UltraGridRow row = ActiveRow;
                        row.Cells[LookupColumnKey].Value = string.Empty;
                        PerformAction(UltraGridAction.ExitEditMode);
                        row.Cells[LookupColumnKey].Activate();
                        PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a lookup result. A null product, a Service inventory item, a Forced, Cash,
        /// Membership or Rebate category, or a serial already held in the document for the same
        /// version is rejected by clearing the Lookup text and reopening it. Accepted products fill
        /// the active row with quantity 0 before serials decide the final quantity.
        /// </summary>
        private void LookupComponent_OnProductSelected(ProductRow Product, ProductRow LinkedSIM)
        {
            try
            {
                if (Product == null)
                {
                    UltraGridRow row = ActiveRow;
                    row.Cells[LookupColumnKey].Value = string.Empty;
                    PerformAction(UltraGridAction.ExitEditMode);
                    row.Cells[LookupColumnKey].Activate();
                    PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                if (Product.InventoryTypeID == (int)ProductInventoryType.Service ||
                    Product.SystemCategoryID == (int)SystemCategory.Forced ||
                    Product.SystemCategoryID == (int)SystemCategory.Cash ||
                    Product.SystemCategoryID == (int)SystemCategory.Membership ||
                    Product.SystemCategoryID == (int)SystemCategory.Rebate)
                {
                    // Application.DoEvents lets pending window messages be processed before the
                    // modal message box appears.
                    Application.DoEvents();
                    MessageBox.Show(this.ProgressBarForm, ResManager.GetString(ResourceMessage.ServiceNonSupported), WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UltraGridRow row = ActiveRow;
                    row.Cells[LookupColumnKey].Value = string.Empty;
                    PerformAction(UltraGridAction.ExitEditMode);
                    row.Cells[LookupColumnKey].Activate();
                    PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                // Example: a product with Rest 1 whose serial is already held by a line of the
                // same VersionID is refused.
                if (Product.Rest != 0 && "" != Product.Serial.Trim() && InOrder(Product.Serial.Trim(), Product.VersionID))
                {
                    MessageBox.Show(this.ProgressBarForm, ResManager.GetString(ResourceMessage.SerialInList), WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UltraGridRow row = ActiveRow;
                    row.Cells[LookupColumnKey].Value = string.Empty;
                    PerformAction(UltraGridAction.ExitEditMode);
                    row.Cells[LookupColumnKey].Activate();
                    PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                UltraGridRow gridRow = this.ActiveRow;

                int quantityDef = 0;
                try
                {
                    // Reading TaxValue is only a probe: if it throws, the product is fetched again
                    // by code through GetProductSyncronously before the row is built.
                    decimal testTaxValue = Product.TaxValue;
                }
                catch
                {
                    Product = this.GetProductSyncronously(Product.Code);
                }
                this.BuildRowByProduct(gridRow, Product, quantityDef);

                Guid rowID = (Guid)gridRow.Cells[IdColumnKey].Value;
                InvoicingDetail detail = this.Document.Details[rowID];

                UpdateRowFlags(gridRow);

                // Moves the cursor on from the Lookup cell once the row is filled.
                PerformAction(UltraGridAction.NextCellByTab);

                bool serialAdded = false;

                // A product that comes with its own serial becomes a one-serial line. With a
                // linked SIM, a new detail is inserted directly after it, filled from the SIM row,
                // linked, and given the SIM serial paired with the product's serial.
                if (string.Empty != Product.Serial.Trim())
                {
                    SerialProduct serialProduct = detail.SerialList.AddNew();
                    detail.Quantity = 1;
                    serialProduct.Serial1 = Product.Serial;

                    if (LinkedSIM != null)
                    {
                        int index = this.Document.Details.IndexOf(detail);
                        InvoicingDetail SIMDetail = ValnoLia.Documents.DocumentFactory.NewInvoicingDetail(this.Document);
                        this.Document.Details.Insert(++index, SIMDetail);

                        BuildDetailByProduct(SIMDetail, LinkedSIM, 0);

                        detail.LinkRecord = SIMDetail.ID;

                        MakeDetailsLinked(detail, SIMDetail);

                        UpdateDetailFlags(SIMDetail);
                        UpdateLookupColumn(SIMDetail);

                        UltraGridRow row = GetRowForCellValue(IdColumnKey, detail.ID, false);
                        UltraGridRow serialLinkRow = GetRowForCellValue(IdColumnKey, serialProduct.ID, row, SerialBandKey);
                        if (detail.LinkRecord.CompareTo(Guid.Empty) != 0)
                        {
                            Guid linkId = detail.LinkRecord;
                            SerialProduct sprod = this.Document.Details[linkId].SerialList.AddNew();
                            sprod.Serial1 = LinkedSIM.Serial;
                            serialProduct.LinkSerial = sprod.ID;

                            row = GetRowForCellValue(IdColumnKey, detail.LinkRecord, false);
                            serialLinkRow = GetRowForCellValue(IdColumnKey, sprod.ID, row, SerialBandKey);

                            UpdateDetailFlags(SIMDetail);
                            UpdateLookupColumn(SIMDetail);

                            serialAdded = true;

                            // When the selected product is itself a SIM, the link moves to the new
                            // line: the new detail's LinkRecord points at the selected line and
                            // its serial's LinkSerial at the selected serial, and the selected
                            // line's own links are cleared.
                            if ((int)SystemCategory.Sim == detail.SystemCategory)
                            {
                                SIMDetail.LinkRecord = detail.ID;
                                detail.LinkRecord = Guid.Empty;

                                sprod.LinkSerial = serialProduct.ID;
                                serialProduct.LinkSerial = Guid.Empty;
                            }
                        }
                    }
                    // Both lines' quantities are then set to their serial counts, the partner
                    // being found in either link direction, and lookupCell makes the next Tab or
                    // Return jump to the add row's Lookup cell.
                    if (serialAdded)
                    {
                        UltraGridRow row = GetRowForCellValue(IdColumnKey, detail.ID, false);
                        InvoicingDetail detail2 = this.GetLinkedProductDetail(detail);
                        SetProductQuantity(detail2, detail2.SerialList.Count);
                    }
                    SetProductQuantity(detail, detail.SerialList.Count);

                    this.PerformAction(UltraGridAction.FirstCellInView);

                    this.lookupCell = this.Rows.TemplateAddRow.Cells["Lookup"];
                }
                else if ((int)DocumentTypes.TransferDocument == this.Document.DocumentTypeID &&
                 ProductInventoryType.Serial == GetRowInventoryType(gridRow))
                {
                    // A serial-tracked product without a serial in a TransferDocument opens the
                    // scanner for its serials instead.
                    this.InvokeSerialScanner(gridRow);
                }

            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        private void Details_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // Reads the detail and row at NewIndex for every change type, but only additions
                // refresh the row's lookup text and flags. Any exception, such as an index with no
                // matching row, is ignored, and change events are switched back on in every case.
                InvoicingDocument doc = this.Document;
                InvoicingDetail detail = doc.Details[e.NewIndex];
                UltraGridRow changedRow = Rows[e.NewIndex];

                if (ListChangedType.ItemAdded == e.ListChangedType)
                {
                    UpdateLookupColumn(changedRow);
                    UpdateRowFlags(changedRow);
                }
            }
            catch { }
            finally
            {
                this.Document.Details.RaiseListChangedEvents = true;
            }
        }

        /// <summary>
        /// Serial capture return event.
        /// </summary>
        private void Scanner_OnGetSerialNumbersEvent(WirelessDetail Detail, DataTable v_DataTable)
        {
            try
            {
                // Works on lastUsedDetail set by InvokeSerialScanner; the Detail argument is not
                // read. An empty result only realigns the quantity to the serials already held.
                InvoicingDetail detail = this.lastUsedDetail;

                if (0 == v_DataTable.Rows.Count)
                {
                    this.SetProductQuantity(detail, detail.SerialList.Count);
                    return;
                }

                // serialColumAdd records that a Serial column was seen and decides whether the
                // Serial1 column stays visible; serialAdded asks for the partner line's quantity
                // to be realigned; isForced marks that SIM serials go to a partner line that holds
                // the link back to this one.
                bool serialColumAdd = false;
                bool serialAdded = false;
                bool isForced = false;

                for (int rowIterator = 0; rowIterator < v_DataTable.Rows.Count; rowIterator++)
                {
                    DataRow dtRow = v_DataTable.Rows[rowIterator];

                    decimal rowCost = Convert.ToDecimal(dtRow["Cost"]);
                    // A scanned cost that differs from the current line's cost starts a new line
                    // once the line already has serials, or for any row after the first. The
                    // current line is closed with its quantity realigned, and a copy of its
                    // product fields with the new cost is appended at the end; later serials go to
                    // the copy. For the first row on a line without serials the line's cost is
                    // simply replaced.
                    if ((0 < v_DataTable.Rows.Count && rowIterator > 0) || null != detail.SerialList && 0 != detail.SerialList.Count)
                    {
                        // Example: three serials costing 10, 10 and 12 scanned for an empty line
                        // costing 9: the first sets the cost to 10, the second joins that line,
                        // and the third starts a new line costing 12.
                        if (rowCost != detail.Cost)
                        {
                            UltraGridRow row;

                            row = GetRowForCellValue(IdColumnKey, detail.ID, false);
                            row.ChildBands[SerialBandKey].Band.Columns["Serial1"].Hidden = !serialColumAdd;

                            if (serialAdded)
                            {
                                row = GetRowForCellValue(IdColumnKey, detail.ID, false);
                                InvoicingDetail detail2 = this.GetLinkedProductDetail(detail);
                                if (null != detail2)
                                    SetProductQuantity(detail2, detail2.SerialList.Count);
                            }
                            
                            SetProductQuantity(detail, detail.SerialList.Count);

                            InvoicingDetail newDetail = ValnoLia.Documents.DocumentFactory.NewInvoicingDetail(detail.WirelessDocument as InvoicingDocument);
                            this.Document.Details.Add(newDetail);

                            newDetail.LastVersionID     = detail.LastVersionID;
                            newDetail.ProductID         = detail.ProductID;
                            newDetail.UPC               = detail.UPC;
                            newDetail.FullDescription   = detail.FullDescription;
                            newDetail.ShortDescription  = detail.ShortDescription;
                            newDetail.Quantity          = 0;
                            newDetail.Cost              = rowCost;
                            newDetail.MinPrice          = detail.MinPrice;
                            newDetail.SystemCategory    = detail.SystemCategory;
                            newDetail.InventoryType     = detail.InventoryType;

                            UpdateLookupColumn(newDetail);
                            detail = newDetail;
                        }
                    }
                    else
                        if (0 == rowIterator && rowCost != detail.Cost)
                            detail.Cost = rowCost;

                    SerialProduct serial = detail.SerialList.AddNew();
                    serial.SystemCost = rowCost;

                    // The Serial, Serial2, Serial3 and Serial4 columns of the scan fill the
                    // matching serial fields; a SIM column links a second line and gives it the
                    // SIM serial.
                    foreach (DataColumn column in v_DataTable.Columns)
                    {
                        if (column.ColumnName.CompareTo("Serial") == 0)
                        {
                            serialColumAdd = true;
                            serial.Serial1 = dtRow[column.ColumnName].ToString();
                        }
                        if (column.ColumnName.CompareTo("Serial2") == 0)
                            serial.Serial2 = dtRow[column.ColumnName].ToString();
                        if (column.ColumnName.CompareTo("Serial3") == 0)
                            serial.Serial3 = dtRow[column.ColumnName].ToString();
                        if (column.ColumnName.CompareTo("Serial4") == 0)
                            serial.Serial4 = dtRow[column.ColumnName].ToString();
                        if (column.ColumnName.CompareTo("SIM") == 0)
                        {
                            if (0 < v_DataTable.Rows.Count && 0 < dtRow[column.ColumnName].ToString().Length)
                            {
                                // Without a LinkRecord, the partner is found in either direction
                                // or created from SIMProductID and the SIM serial and inserted
                                // right after this line; an Equipment line holds the link itself,
                                // while any other line has it placed on the new partner. isForced
                                // is set when the partner is Equipment.
                                if (detail.LinkRecord.CompareTo(Guid.Empty) == 0)
                                {
                                    string newProductID = dtRow["SIMProductID"].ToString();
                                    InvoicingDetail linkedDetail = GetLinkedProductDetail(detail);
                                    if (null == linkedDetail)
                                    {
                                        ProductRow SIMProduct = lookupComponent.LookupProductByProductIdAndSerial(newProductID, dtRow[column.ColumnName].ToString(), this.Document.SenderID, this.Document.DocumentTypeID);
                                        // If the SIM product cannot be found, the rest of this
                                        // column's handling is skipped and the next column is
                                        // processed.
                                        if (null == SIMProduct)
                                            continue;
                                        int index = this.Document.Details.IndexOf(detail);
                                        linkedDetail = ValnoLia.Documents.DocumentFactory.NewInvoicingDetail(this.Document);
                                        this.Document.Details.Insert(++index, linkedDetail);
                                        BuildDetailByProduct(linkedDetail, SIMProduct, 0);

                                        if ((int)SystemCategory.Equipment == detail.SystemCategory)
                                        {
                                            detail.LinkRecord = linkedDetail.ID;
                                        }
                                        else
                                        {
                                            linkedDetail.LinkRecord = detail.ID;
                                        }

                                        MakeDetailsLinked(detail, linkedDetail);
                                        UpdateDetailFlags(linkedDetail);
                                        UpdateLookupColumn(linkedDetail);
                                    }

                                    isForced = (int)SystemCategory.Equipment == linkedDetail.SystemCategory;
                                    serialAdded = true;
                                }
                                else if (Convert.ToString(dtRow["SIMProductID"]).Length > 0)
                                {
                                    // This line already holds a LinkRecord and the scan names a
                                    // SIM product. With no partner found, a SIM line is inserted
                                    // after it, linking back to it. With a partner of a different
                                    // product, this serial moves to a new equipment line copied
                                    // from this one and appended at the end, and a new SIM line is
                                    // appended and linked to that copy.
                                    string newProductID = dtRow["SIMProductID"].ToString();
                                    InvoicingDetail linkedDetail = GetLinkedProductDetail(detail);
                                    if (null == linkedDetail)
                                    {
                                        ProductRow SIMProduct = lookupComponent.LookupProductByProductIdAndSerial(newProductID, dtRow[column.ColumnName].ToString(), this.Document.SenderID, this.Document.DocumentTypeID);
                                        if (null == SIMProduct)
                                            continue;
                                        InvoicingDetail iDetail = detail;
                                        int index = this.Document.Details.IndexOf(iDetail);
                                        InvoicingDetail SIMDetail = ValnoLia.Documents.DocumentFactory.NewInvoicingDetail(this.Document);
                                        this.Document.Details.Insert(++index, SIMDetail);
                                        BuildDetailByProduct(SIMDetail, SIMProduct, 0);

                                        SIMDetail.LinkRecord = detail.ID;

                                        MakeDetailsLinked(iDetail, SIMDetail);
                                        UpdateDetailFlags(SIMDetail);
                                        UpdateLookupColumn(SIMDetail);

                                        isForced = true;
                                        serialAdded = true;
                                    }
                                    else if (newProductID != linkedDetail.ProductID.ToString())
                                    {
                                        ProductRow SIMProduct = lookupComponent.LookupProductByProductIdAndSerial(newProductID, dtRow[column.ColumnName].ToString(), this.Document.SenderID, this.Document.DocumentTypeID);
                                        if (null == SIMProduct)
                                            continue;

                                        // Create one more detail of equipment kind
                                        InvoicingDetail newEquipmentDetail = ValnoLia.Documents.DocumentFactory.NewInvoicingDetail(this.Document, detail);
                                        this.Document.Details.Insert(this.Document.Details.Count, newEquipmentDetail);
                                        // The copy is detached from any parent item before it
                                        // takes this serial.
                                        newEquipmentDetail.ParentItemID = Guid.Empty;
                                        newEquipmentDetail.ParentID = Guid.Empty;

                                        // Remove SIM serial from the first product
                                        detail.SerialList.Remove(serial.ID);
                                        this.SetProductQuantity(detail, detail.SerialList.Count);
                                        detail = newEquipmentDetail;
                                        serial = detail.SerialList.AddNew();
                                        serial.SystemCost = rowCost;

                                        if (v_DataTable.Columns.Contains("Serial"))
                                            serial.Serial1 = dtRow["Serial"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial2"))
                                            serial.Serial2 = dtRow["Serial2"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial3"))
                                            serial.Serial3 = dtRow["Serial3"].ToString();
                                        if (v_DataTable.Columns.Contains("Serial4"))
                                            serial.Serial4 = dtRow["Serial4"].ToString();

                                        InvoicingDetail SIMDetail = ValnoLia.Documents.DocumentFactory.NewInvoicingDetail(this.Document);
                                        this.Document.Details.Insert(this.Document.Details.Count, SIMDetail);
                                        BuildDetailByProduct(SIMDetail, SIMProduct, 0);

                                        detail.LinkRecord = SIMDetail.ID;

                                        MakeDetailsLinked(newEquipmentDetail, SIMDetail);
                                        UpdateDetailFlags(newEquipmentDetail);
                                        UpdateLookupColumn(newEquipmentDetail);
                                        serialAdded = true;
                                    }
                                }
                            }
                            UltraGridRow tempRow = GetRowForCellValue(IdColumnKey, detail.ID, false);

                            InvoicingDocument currentDocument = detail.WirelessDocument as InvoicingDocument;
                            // The SIM serial itself goes to the partner. When this line holds the
                            // link, a serial is added to the linked line, this serial's LinkSerial
                            // points at it, and the partner's quantity follows its serial count.
                            // When the partner holds the link (isForced), the partner's new serial
                            // points back at this serial instead. Empty SIM values add nothing.
                            Guid linkRecord = detail.LinkRecord;
                            if (!linkRecord.Equals(Guid.Empty))
                            {
                                string serialValue = Convert.ToString(dtRow[column.ColumnName]);

                                if (0 < serialValue.Length)
                                {
                                    Guid detailId = detail.LinkRecord;
                                    InvoicingDetail productDetail = currentDocument.Details[detailId];

                                    SerialProduct sprod = productDetail.SerialList.AddNew();
                                    sprod.Serial1 = serialValue;
                                    serial.LinkSerial = sprod.ID;

                                    // SIM row that includes the data product
                                    UltraGridRow productRow = GetRowForCellValue(IdColumnKey, detail.LinkRecord, false);

                                    // Equipment data row
                                    UltraGridRow serialLinkRow = GetRowForCellValue(IdColumnKey, sprod.ID, productRow, SerialBandKey);

                                    UpdateDetailFlags(productDetail);
                                    UpdateLookupColumn(productDetail);

                                    SetProductQuantity(productDetail, productDetail.SerialList.Count);

                                    serialAdded = true;
                                }
                            }
                            else if (isForced)
                            {
                                string serialValue = Convert.ToString(dtRow[column.ColumnName]);

                                if (0 < serialValue.Length)
                                {
                                    InvoicingDetail simDetail = GetLinkedProductDetail(detail);
                                    SerialProduct sprod = simDetail.SerialList.AddNew();
                                    sprod.Serial1 = serialValue;
                                    sprod.LinkSerial = serial.ID;

                                    // Equipment row that includes the data product
                                    UltraGridRow productRow = GetRowForCellValue(IdColumnKey, simDetail.ID, false);

                                    // SIM row
                                    UltraGridRow serialLinkRow = GetRowForCellValue(IdColumnKey, sprod.ID, productRow, SerialBandKey);

                                    UpdateDetailFlags(simDetail);
                                    UpdateLookupColumn(simDetail);

                                    serialAdded = true;
                                }

                            }
                        }
                    }
                }

                // After all rows, the Serial1 column stays visible only if a Serial column was
                // scanned; the current line and its partner are realigned to their serial counts,
                // every row's flags are refreshed, and the cursor returns to the Cost cell of the
                // last line filled.
                UltraGridRow tempRow2 = GetRowForCellValue(IdColumnKey, detail.ID, false);

                tempRow2.ChildBands[SerialBandKey].Band.Columns["Serial1"].Hidden = !serialColumAdd;

                if (serialAdded)
                {
                    UltraGridRow productRow = GetRowForCellValue(IdColumnKey, detail.ID, false);

                    InvoicingDetail dimEquipment = GetLinkedProductDetail(detail);
                    if (null != dimEquipment)
                        SetProductQuantity(dimEquipment, dimEquipment.SerialList.Count);
                }

                SetProductQuantity(detail, detail.SerialList.Count);
                UpdateDetailsFlags();

                this.ActiveCell = GetRowForCellValue(IdColumnKey, detail.ID, false).Cells[CostColumnKey];
                ReactivateLostCell();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Serial capture cancel event.
        /// </summary>
        /// <param name="Detail">Last used detail.</param>
        private void Scanner_OnCancelEvent(WirelessDetail Detail)
        {
            // Cancelling discards the requested quantity: the scanned line and its partner, found
            // in either link direction, go back to their serial counts, and the Quantity cell is
            // reopened for editing.
            try
            {
                InvoicingDetail detail = this.lastUsedDetail;

                SetProductQuantity(detail, detail.SerialList.Count);
                InvoicingDetail linkedDetail = GetLinkedProductDetail(detail);

                if (null != linkedDetail)
                    SetProductQuantity(linkedDetail, linkedDetail.SerialList.Count);

                this.ActiveCell = GetRowForCellValue(IdColumnKey, detail.ID, false).Cells["Quantity"];
                ReactivateLostCell();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

        #region Property flags

        /// <summary>
        /// Nesting counter: each BeginGridUpdate must be paired with an EndGridUpdate. For example
        /// UpdateDetailsFlags raises it to 1 and UpdateLookupColumn inside it to 2, and handling of
        /// user edits resumes only when it is back to 0.
        /// </summary>
        protected bool IsAllowedProceed
        {
            get { return 0 == proceedCount; }
        }

        protected void BeginGridUpdate()
        {
            proceedCount++;
        }

        protected void EndGridUpdate()
        {
            proceedCount--;
        }

        #endregion

        #region Constants

        /// <summary>
        /// Key of the child band that lists a detail's SerialList, used with GetRowForCellValue to
        /// find serial rows.
        /// </summary>
        private const string SerialBandKey = "SerialList";
        private const string SerialStatusValueListKey = "SerialStatusCodeList";
        private const string ProductStatusValueListKey = "ProductStatusCodeList";
        /// <summary>
        /// Configuration key whose boolean value selects the full rather than the short description
        /// column.
        /// </summary>
        private const string FullDescriptionConfigurationKey = "Documents.FullDescription";

        /// <summary>
        /// Paints each product row's category icon, and an arrow on the active row, into the row
        /// selector after the grid has drawn it.
        /// </summary>
        internal class ProductInventoryTypeIconDrawFilter : IUIElementDrawFilter
        {
            #region Image Stock

            /// <summary>
            /// Maps each SystemCategory to a 16-pixel image; several categories share the Empty
            /// image, and a category missing from the map shows no icon.
            /// </summary>
            private Dictionary<SystemCategory, Image> imagesHash = new Dictionary<SystemCategory, Image>();

            #endregion

            public ProductInventoryTypeIconDrawFilter()
            {
                this.imagesHash.Add(SystemCategory.NotSpecified, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(SystemCategory.Membership, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(SystemCategory.Rebate, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(SystemCategory.Equipment, ImageHelper.GetImage16("CellPhone").ToBitmap());
                this.imagesHash.Add(SystemCategory.CallingCard, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(SystemCategory.Cash, ImageHelper.GetImage16("Empty").ToBitmap());
                this.imagesHash.Add(SystemCategory.Forced, ImageHelper.GetImage16("EPins").ToBitmap());
                this.imagesHash.Add(SystemCategory.Accessories, ImageHelper.GetImage16("StandardProduct").ToBitmap());
                this.imagesHash.Add(SystemCategory.Sim, ImageHelper.GetImage16("SIM").ToBitmap());
                this.imagesHash.Add(SystemCategory.PrePaid, ImageHelper.GetImage16("StandardProduct").ToBitmap());
            }

            /// <summary>
            /// Null when the row or its category cell is null; a value that is not a boxed int, or
            /// a category with no entry in the map, is caught and also yields null.
            /// </summary>
            private Image GetImageForRow(UltraGridRow Row)
            {
                if (Row == null)
                    return null;
                try
                {
                    if (Row.Cells[SystemCategoryColumnKey].Value == null)
                        return null;
                    int category = (int)Row.Cells[SystemCategoryColumnKey].Value;
                    return imagesHash[(SystemCategory)category];
                }
                catch
                {
                    return null;
                }
            }

            #region IUIElementDrawFilter Members

            /// <summary>
            /// Only row selector elements are filtered, and only after they have been drawn.
            /// </summary>
            DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                if (drawParams.Element is RowSelectorUIElement)
                {
                    return DrawPhase.AfterDrawElement;
                }
                return DrawPhase.None;
            }

            /// <summary>
            /// Band 0 rows get their category icon. The active row also gets a right-pointing
            /// arrow, drawn in a rectangle shifted 6 pixels right for product rows and in the
            /// rectangle enlarged by 10 pixels on each side for serial rows. Elements that are not
            /// row selectors return false.
            /// </summary>
            bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                if (drawPhase == DrawPhase.AfterDrawElement && drawParams.Element is RowSelectorUIElement)
                {
                    UltraGridRow row = (UltraGridRow)drawParams.Element.GetContext(typeof(UltraGridRow));
                    if (row == null)
                        return true;

                    if (row.Band.Index == 0)
                    {
                        Image img = GetImageForRow(row);
                        if (img != null)
                        {
                            drawParams.DrawImage(img, drawParams.Element.Rect, false, null);
                        }
                    }
                    // Draw marker to the row selector if the row is active
                    if (row.IsActiveRow)
                    {
                        if (row.Band.Index == 0)
                        {
                            drawParams.Element.Rect.Inflate(new Size(10, 10));
                            Rectangle indicatiorRect = new Rectangle(drawParams.Element.Rect.X + 6, drawParams.Element.Rect.Y, drawParams.Element.Rect.Width, drawParams.Element.Rect.Height);
                            drawParams.DrawArrowIndicator(ScrollButton.Right, indicatiorRect, UIElementButtonState.HotSelected);
                        }
                        else
                        {
                            Rectangle indicatiorRect = drawParams.Element.Rect;
                            indicatiorRect.Inflate(new Size(10, 10));
                            drawParams.DrawArrowIndicator(ScrollButton.Right, indicatiorRect, UIElementButtonState.HotSelected);
                        }
                        return true;
                    }
                    return true;
                }
                return false;
            }
            #endregion
        }
        #endregion
    }
}

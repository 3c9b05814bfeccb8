/*
 * Shows and edits the detail lines of an STDocument in an Infragistics grid. For STShipping and
 * STReceiving documents it adds a second band that lists each product's serials. A value typed
 * into the Lookup cell reaches OnAfterCellUpdate, which calls ProductLookupComponent. The
 * component raises OnProductSelected, and LookupComponent_OnProductSelected fills the row from the
 * product. For serialized products it then either stores the scanned serial, with an optional
 * linked partner detail, or opens a SerialScanner, whose events add serials and linked details.
 * UpdateDetailsFlags and UpdateRowFlags recompute what each row may edit from its flags, its item
 * status and the document's status and type. The proceedCount counter, raised by BeginGridUpdate
 * and lowered by EndGridUpdate, marks writes made by code so the cell handlers do not start
 * lookups or scanners for them. OnSetupGrid reads the attached document throughout, so a document
 * must be attached before it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinCalcManager;

using ValnoLia.Client.ProductCatalog;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents;
using ValnoLia.Documents.Client.Common.Stock;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using static ValnoLia.ProductCatalogService.Contract.ProductCatalogResponse;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.UI.Forms;
using ValnoLia.Client.Branding;
using ValnoLia.Documents.SerialInventoryScanner;
using DetailsGridBase = ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridBase;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Details grid of store transfer documents.
    /// </summary>
    public class STGrid : DocumentDetailsGridBase
    {
        #region Constructors

		/// <summary>
		/// Sets the band-0 display defaults, installs the category icon draw filter and creates the
		/// manager that DeleteRow uses to release serial stock lots. It also registers the three
		/// value lists that OnSetupGrid later attaches to the ItemStatusID column and to the serial
		/// OperationType column. Nothing here reads the document; everything that depends on the
		/// document type waits for OnSetupGrid. Any exception raised in the body goes to
		/// WorkspaceCore.HandleException instead of propagating to the caller.
		/// </summary>
		public STGrid():base()
		{
            try
            {
                // Each product row gets two pixels of spacing after it. MakeRowsLinked sets a
                // linked product row's spacing to 0, so that row shows no gap below it.
                DisplayLayout.Bands[0].Override.RowSpacingAfter = 2;
                DisplayLayout.Bands[0].Override.HeaderClickAction =
                    Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;

                DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
                // The grid starts in SingleBand view. OnSetupGrid switches to MultiBand only for
                // STShipping and STReceiving documents, which are the two types that show the
                // serial sub-band.
                DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
                
                // Tab moves cell by cell. OnSetupGrid then makes Lookup and Quantity the only tab
                // stops.
                DisplayLayout.TabNavigation = TabNavigation.NextCell;
                this.TabStop = true;

                // Plain rows and alternate rows get the same back color, so rows are not striped.
                // UpdateRowFlags later sets each row's own back color: empty for open items and
                // LightYellow for locked ones.
                DisplayLayout.Bands[0].Override.RowAlternateAppearance.BackColor =
                    DisplayLayout.Bands[0].Override.RowAppearance.BackColor =
                    FormBase.GridRowBackColor;
                DisplayLayout.Bands[0].Override.RowSelectorWidth = 41;

                // The filter paints an icon into each band-0 row selector, chosen by the row's
                // SystemCategory, and draws an arrow on the active row.
                DrawFilter = new ProductInventoryTypeIconDrawFilter();

                // This field is assigned only here. DeleteRow calls it to release stock lots for
                // serials that stay in the document after their link is removed.
                stockUnlinkLotsManager = new StockUnlinkLotsManager();

                // In the receiving serial status list, codes 0 and 3 display "Receiving" and codes
                // -1, 1 and 2 display "Received". The shipping list below uses the same five codes
                // with "In-Stock" and "Transferred". OnSetupGrid chooses one of the two lists for
                // the OperationType column according to the document type.
                ValueList SerialStatusValueListReceiving = DisplayLayout.ValueLists.Add(SerialStatusValueListReceivingKey);
                SerialStatusValueListReceiving.ValueListItems.Add(0, "Receiving");
                SerialStatusValueListReceiving.ValueListItems.Add(-1, "Received");
                SerialStatusValueListReceiving.ValueListItems.Add(1, "Received");
                SerialStatusValueListReceiving.ValueListItems.Add(2, "Received");
                SerialStatusValueListReceiving.ValueListItems.Add(3, "Receiving");

                ValueList SerialStatusValueListShipping = DisplayLayout.ValueLists.Add(SerialStatusValueListShippingKey);
                SerialStatusValueListShipping.ValueListItems.Add(0, "In-Stock");
                SerialStatusValueListShipping.ValueListItems.Add(-1, "Transferred");
                SerialStatusValueListShipping.ValueListItems.Add(1, "Transferred");
                SerialStatusValueListShipping.ValueListItems.Add(2, "Transferred");
                SerialStatusValueListShipping.ValueListItems.Add(3, "In-Stock");

                // The item status list for the ItemStatusID column maps 2 to Open, 3 to Partially
                // closed and 4 to Closed. OnSetupGrid makes that column read-only.
                ValueList ProductStatusValueList = DisplayLayout.ValueLists.Add(ProductStatusValueListKey);
                ProductStatusValueList.ValueListItems.Add(2, "Open");
                ProductStatusValueList.ValueListItems.Add(4, "Closed");
                ProductStatusValueList.ValueListItems.Add(3, "Partially closed");

                // Maps the Enter key to the grid action.
                GridKeyActionMapping key =
                    new GridKeyActionMapping(
                    Keys.Enter,
                    UltraGridAction.ExitEditModeAndEnterAddNewMode, 0, 0, 0, 0);
                // This mapping is added to the grid's existing key mappings. OnKeyDown also
                // handles Keys.Return itself, to commit the row and return to the Lookup cell.
                KeyActionMappings.Add(key);
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
        }

        #endregion

        #region Properties

        #region IsStoreTransferShipping
        /// <summary>
        /// Compares the attached document's type ID with STShipping. Because it dereferences
        /// Document, it can only be read after a document is attached.
        /// </summary>
        private bool IsStoreTransferShipping
        {
            get
            {
                return Document.DocumentTypeID == (int)DocumentTypes.STShipping;
            }
        }
        #endregion

        #region IsStoreTransferReceiving
        private bool IsStoreTransferReceiving
        {
            get
            {
                return Document.DocumentTypeID == (int)DocumentTypes.STReceiving;
            }
        }
        #endregion

        #region IsShippingOrReceiving
        /// <summary>
        /// True for STShipping or STReceiving. These are the types that get the serial sub-band,
        /// the scanner handling and row reuse in LookupComponent_OnProductSelected.
        /// </summary>
        private bool IsShippingOrReceiving
        {
            get
            {
                return IsStoreTransferShipping || IsStoreTransferReceiving;
            }
        }
        #endregion

        #region ScanEveryProduct
        /// <summary>
        /// Is true when the configuration value "StoreTransfer.ScanEnterQty" converts to false,
        /// meaning each unit is scanned on its own. STReceiving documents always count as
        /// scan-every-product, whatever the setting says. For example, with the setting "True", an
        /// STShipping document gives false and an STReceiving document gives true. A missing
        /// setting converts to false, which also gives true.
        /// </summary>
        private bool ScanEveryProduct
        {
            get
            {
                return !Convert.ToBoolean(WorkspaceCore.GetConfigurationParameter("StoreTransfer.ScanEnterQty")) || IsStoreTransferReceiving;
            }
        }
        #endregion

        #endregion

        #region Layout

        #region DocumentStatusID

        /// <summary>
        /// Gets / sets document status.
        /// </summary>
        [Browsable(false)]
        public override int DocumentStatusID
        {
            get { return base.DocumentStatusID; }
            // Returning early on an unchanged value keeps the data binding added in OnSetupGrid
            // from re-running the closing cleanup and the flag refresh.
            set
            {
                if (base.DocumentStatusID == value)
                    return;
                
                base.DocumentStatusID = value;
                // When the status becomes Closed, a selected entry row that has no product
                // (ProductID ≤ 0) is deleted without asking. Pending edits are then committed and
                // edit mode is left, so the closed document keeps no half-typed row.
                if (value == WirelessDocument.Closed)
                {
                    //Remove empty newly added row.
                    if (Selected.Rows.Count > 0)
                    {
                        if ((int)Selected.Rows[0].Cells["ProductID"].Value <= 0)
                        {
                            Selected.Rows[0].Delete(false);
                        }
                    }

                    PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.Update);
                    PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }

                // Runs after every real status change, because the editability computed in
                // UpdateRowFlags depends on the document status.
                UpdateDetailsFlags();
            }
        }

        #endregion DocumentStatusID

        #region AllowAddItem

        /// <summary>
        /// Gets / sets allow add item flag.
        /// </summary>
        [Browsable(false)]
        public override bool AllowAddItem
        {
            get { return base.AllowAddItem; }
            // Driven by the binding to Document.IsAllowAddItem set up in OnSetupGrid, and
            // re-applied by MakeGridEditable. BeginUpdate and EndUpdate suspend painting while the
            // layout changes. Exceptions are swallowed, so a failing configuration read leaves
            // whatever base.AllowAddItem already applied.
            set
            {
                this.BeginUpdate();
                try
                {
                    base.AllowAddItem = value;
                        
                    // For STReceiving documents, adding new rows is turned off when the document
                    // is Closed or Cancelled, or when ReceiveNotTransfering is "Disallow". This
                    // overrides the value base.AllowAddItem has just set; other document types
                    // keep the base setting.
                    if (Document.DocumentStatusID == WirelessDocument.Closed || Document.DocumentStatusID == WirelessDocument.Cancelled
                        ||WorkspaceCore.GetConfigurationParameter("StoreTransfer.ReceiveNotTransfering").ToString() == "Disallow")
                    {
                        if (Document.DocumentTypeID == (int)DocumentTypes.STReceiving)
                        {
                            DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                        }
                    }
                }
                catch
                {
                    //ignore 
                }
                finally
                {
                    this.EndUpdate();
                }
            }

        }

        #endregion AllowAddItem

        #region IsAllowReceiveAll
        /// <summary>
        /// A plain flag with no logic of its own. DeleteRow clears it once no detail in the
        /// document carries a parent document number.
        /// </summary>
        bool isAllowReceiveAll=false;
        public bool IsAllowReceiveAll
        {
            get
            {
                return isAllowReceiveAll;
            }
            set
            {
                isAllowReceiveAll = value;
            }
        }
        #endregion IsAllowReceiveAll

        #region IsAllowShipAll
        bool isAllowShipAll=false;
        public bool IsAllowShipAll
        {
            get 
            {
                // Applies the same per-row cap as ShipAll and returns true at the first row that
                // has a non-empty ParentItemID and a Quantity different from its cap. Rows with no
                // parent item are ignored. An empty grid returns false.
                foreach (UltraGridRow Row in Rows)
                {
                    int CurrentQuantity=System.Convert.ToInt32(Row.Cells["Quantity"].Value);
                    int OpQuantity=System.Convert.ToInt32(GetOriginalValue(Row.Cells["Quantity"]));
                    // The cap is the parent quantity still open (ParentQuantity minus
                    // ReceivedQuantity) plus this row's original Quantity, taken as an absolute
                    // value. A current quantity above the cap becomes the cap, so that row counts
                    // as already done. When nothing has been received, the cap is the full
                    // ParentQuantity instead. Example: ParentQuantity 10, ReceivedQuantity 4,
                    // original 0 and current 0 give |10 − 4 + 0| = 6. Since 6 differs from 0, the
                    // getter returns true.
                    int Cap = Math.Abs((int)Row.Cells["ParentQuantity"].Value - (int)Row.Cells["ReceivedQuantity"].Value + OpQuantity);
                    if (CurrentQuantity>Cap)
                    {
                        Cap=CurrentQuantity;
                    }
                    else if((int)Row.Cells["ReceivedQuantity"].Value==0)
                    {
                        Cap = (int)Row.Cells["ParentQuantity"].Value;                       
                    }
                    if (Cap != CurrentQuantity && (Row.Cells["ParentItemID"].Value != null && Guid.Empty != (Guid)Row.Cells["ParentItemID"].Value))
                    {

                        return true;
                    }
                }
                return false;
            }
        }
        #endregion IsAllowShipAll

        public override int Count
        {
            get 
            {
                // An empty grid counts zero items.
                if (Rows.Count == 0)
                    return 0;
                // The last row is left out of the count when its ProductID is null or ≤ 0, because
                // that is the entry row still waiting for a product. Example: five rows whose last
                // ProductID is -1 give a Count of 4.
                if (Rows[Rows.Count - 1].Cells["ProductID"].Value == null || (int)Rows[Rows.Count - 1].Cells["ProductID"].Value <= 0)
                    return Rows.Count - 1;
                return Rows.Count;
            }
        }

        public ValnoLia.Documents.Processes.StoreTransfer.STDocument Document
        {
            // Returns null when the base document is not an STDocument. Most members of this class
            // dereference the result without checking for null.
            get { return base.Document as ValnoLia.Documents.Processes.StoreTransfer.STDocument; }
        }


        #endregion Layout

        #region Protected Methods
        protected override void MakeGridEditable(bool IsEditable)
        {
            // Assigning AllowAddItem to itself re-runs the override setter, so the STReceiving
            // add-new restrictions are applied again before the base class changes editability.
            AllowAddItem = AllowAddItem;
            base.MakeGridEditable(IsEditable);
        }
		/// <summary>
		/// Applies the document-dependent layout in this order: column visibility and formats, tab
		/// order, list-change wiring, value lists, captions per document type, the property
		/// bindings, and for STShipping and STReceiving the serial sub-band. It also creates the
		/// ProductLookupComponent that the lookup and scanner paths use. An exception stops the
		/// remaining steps and is passed to WorkspaceCore.HandleException.
		/// </summary>
		public override void OnSetupGrid()
		{
            Update();
            try
            {
                // Maps the ReceiveNotTransfering setting onto DiscrProductOptions.
                // OnBeforeCellUpdate and LookupComponent_OnProductSelected read that option when
                // an STReceiving quantity goes above what is still open from the shipment. Text
                // that matches none of the three cases leaves the field unchanged.
                switch(WorkspaceCore.GetConfigurationParameter("StoreTransfer.ReceiveNotTransfering").ToString())
                {
                    case "Disallow":
                        DiscrProductOptions=DiscrepancyProductOptions.Disallow;
                        break;
                    case "Allow and warning":
                        DiscrProductOptions=DiscrepancyProductOptions.AllowAndWarning;
                        break;
                    case "Allow":
                        DiscrProductOptions=DiscrepancyProductOptions.Allow;
                        break;
                }
                
                FormBase form = Form as FormBase;
                // The component reports back through three events. OnProductSelected fills a row,
                // OnAddActiveRow asks for a fresh entry row, and OnCloseProductManager clears the
                // Lookup cell when the picker closes without a choice.
                lookupComponent = new ProductLookupComponent(
                    Form, Document.DocumentTypeID);
                lookupComponent.OnProductSelected += new ProductLookupComponent.ProductSelected(LookupComponent_OnProductSelected);
                lookupComponent.OnAddActiveRow += new EventHandler(ActivateRow);
                lookupComponent.OnCloseProductManager += new EventHandler(ProductManager_OnCancel);

                // Internal identifiers, flags and pricing columns are hidden. Only one description
                // column is shown: FullDescription when Documents.FullDescription is set,
                // ShortDescription otherwise.
                SetColumnVisible("ID", false);
                SetColumnVisible("ProductID", false);
                SetColumnVisible("LastVersionID", false);
                SetColumnVisible("ParentItemID", false);
                SetColumnVisible("SavedQuantity", false);
                if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
                {
                    SetColumnVisible("FullDescription", true);
                    SetColumnVisible("ShortDescription", false);
                }
                else
                {             
                    SetColumnVisible("FullDescription", false);
                    SetColumnVisible("ShortDescription", true);
                }
                SetColumnVisible("IsAllowEditCost", false);
                SetColumnVisible("IsAllowEditQuantity", false);
                SetColumnVisible("IsAllowDelete", false);
                SetColumnVisible("InventoryType", false);
                SetColumnVisible("SystemCategory", false);
                SetColumnVisible("ParentQuantity", false);
                SetColumnVisible("ReceivedQuantity", false);
                SetColumnVisible("ParentDocNumber", false);
                SetColumnVisible("AddQuantity1", false);
                SetColumnVisible("AddQuantity2", false);
                SetColumnVisible("AddQuantity3", false);
                SetColumnVisible("BackQuantity", false);
                SetColumnVisible("ApprovedQty", false);
                SetColumnVisible("Cost", false);
                SetColumnVisible("RetailPrice", false);
                SetColumnVisible("MinPrice", false);
                SetColumnVisible("ExtendedCost", false);
                SetColumnVisible("IsEOL", false);
				// The item status column is hidden while the document is new or still Open,
				// because items have no other status yet.
				if (this.Document.IsNew || this.Document.DocumentStatusID == WirelessDocument.Open)
				{
					SetColumnVisible("ItemStatusID",false);
				}

                FormatColumn("Lookup", "Lookup", true, ColumnFormat.Text, Infragistics.Win.HAlign.Center, 0, 70);
                FormatColumn("UPC", "UPC", false, ColumnFormat.Text, Infragistics.Win.HAlign.Left, 1, 100);
                FormatColumn("ShortDescription", "Description", false, ColumnFormat.Text, Infragistics.Win.HAlign.Center, 2, 165, true);
                FormatColumn("FullDescription", "Description", false, ColumnFormat.Text, Infragistics.Win.HAlign.Center, 3, 165, true);
                FormatColumn("Quantity", "Quantity", true, ColumnFormat.Integer,
                    Infragistics.Win.HAlign.Center, 4, 70);
                FormatColumn("Cost", "Unit Cost", true, ColumnFormat.Currency,
                    Infragistics.Win.HAlign.Right, 5, 70);

                FormatColumn("ParentQuantity", "Parent Qty",
                    false, ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 7, 75);
                FormatColumn("ReceivedQuantity", "Received Qty",
                    false, ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 8, 75);
                FormatColumn("ApprovedQty", "Approved Qty",
                    false, ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 9, 75);
                FormatColumn("ParentDocNumber", "Parent Doc #",
                    false, ColumnFormat.Text, Infragistics.Win.HAlign.Left, 10, 75);
                FormatColumn("IsAllowEditCost", "IsAllowEditCost",
                    false, ColumnFormat.Text, Infragistics.Win.HAlign.Left, 12, 75);
                FormatColumn("IsAllowEditQuantity", "IsAllowEditQuantity",
                    false, ColumnFormat.Text, Infragistics.Win.HAlign.Left, 13, 75);
                FormatColumn("IsAllowDelete", "IsAllowDelete",
                    false, ColumnFormat.Text, Infragistics.Win.HAlign.Left, 14, 75);
                FormatColumn("AddQuantity1", "Quantity",
                    false, ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 15, 75);
                FormatColumn("AddQuantity2", "Quantity",
                    false, ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 16, 75);
                FormatColumn("AddQuantity3", "Quantity",
                    false, ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 17, 75);
                FormatColumn("BackQuantity", "",
                    false, ColumnFormat.Integer, Infragistics.Win.HAlign.Left, 18, 75);
                FormatColumn("ItemStatusID", "Status",
                    true, ColumnFormat.List, Infragistics.Win.HAlign.Left, 20, 75);

                SetColumnVisible("ParentDocID", false);

                // Only Lookup and Quantity stay tab stops, so Tab alternates between entering a
                // product and entering its quantity.
                SetColumnTabOrder("Lookup", 0);
                SetColumnTabOrder("Quantity", 1);
                SetUntabbedColumnsToNotTabStop();

                // The handler refreshes the Lookup text and the row flags of detail rows added to
                // the document. Raising list change events is switched on here so that the handler
                // is actually called.
                Document.Details.ListChanged += new ListChangedEventHandler(Details_ListChanged);
                Document.Details.RaiseListChangedEvents = true;

                // ItemStatusID shows the item status list's text and cannot be edited in the cell.
                // Status changes made by code still reach OnAfterCellUpdate, which refreshes the
                // row flags.
                SetColumnValueList("ItemStatusID", ProductStatusValueListKey, ValueListType.Standard);
                GetColumnByKey("ItemStatusID").CellActivation = Activation.NoEdit;

				// First pass of per-row editability and link icons for the rows loaded with the
				// document.
				UpdateDetailsFlags();

                if (Document == null)
                {
                    throw new DocumentsUIException("There is no valid document passed to GoodsGrid class");

                }

                // Documents.STApproving decides the captions of the parent columns. With approving
                // on, a shipment's parent is an approval, so the captions read "Approved Qty" and
                // "Approval #". Otherwise they read "Requested Qty" and "Request #".
                bool approving = WorkspaceCore.GetConfigurationParameterBool(
                    "Documents.STApproving");

                // The parent quantity and parent number columns appear for every type except
                // STRequest, which is the first step and has no parent.
                SetColumnVisible("ParentQuantity", (Document.DocumentTypeID != (int)DocumentTypes.STRequest));
                SetColumnVisible("ParentDocNumber", (Document.DocumentTypeID != (int)DocumentTypes.STRequest));
                switch ((ValnoLia.Documents.Processes.DocumentTypes)Document.DocumentTypeID)
                {
                    // On an STRequest, BackQuantity appears only once the request is saved and
                    // past Open. It shows either the approved or the shipped amount, depending on
                    // the approving setting.
                    case DocumentTypes.STRequest:
                        SetColumnVisible("BackQuantity", 
                            !Document.IsNew && !(Document.DocumentStatusID==WirelessDocument.Open));
                        SetColumnCaption("BackQuantity", approving ? "Approved Qty" : "Shipped Qty");
                        SetColumnVisiblePosition(GetColumnByKey("BackQuantity"), 10);
                        break;
                    // On an STApproval, the parent is the request: ParentQuantity is captioned
                    // "Requested Qty" and BackQuantity shows what was shipped.
                    case DocumentTypes.STApproval:
                        SetColumnVisible("BackQuantity", true);
                        SetColumnCaption("BackQuantity", "Shipped Qty");
                        SetColumnVisiblePosition(GetColumnByKey("BackQuantity"), 10);
                        SetColumnCaption("ParentQuantity", "Requested Qty");
                        SetColumnCaption("ParentDocNumber", "Request #");
                        SetColumnVisiblePosition(GetColumnByKey("ParentQuantity"), 9);
                        break;
                    // On an STShipping, the parent captions follow the approving setting, and
                    // BackQuantity is shown as "Shipped Qty" in position 8.
                    case DocumentTypes.STShipping:
                        SetColumnCaption("ParentDocNumber", approving ? "Approval #" : "Request #");
                        SetColumnCaption("ParentQuantity", approving ? "Approved Qty" : "Requested Qty");
                        SetColumnVisible("BackQuantity", true);
                        SetColumnCaption("BackQuantity", "Shipped Qty");
                        SetColumnVisiblePosition(DisplayLayout.Bands[0].Columns["BackQuantity"], 8);
                        break;
                    // On an STReceiving, the parent is the shipment. ApprovedQty, ParentQuantity,
                    // ReceivedQuantity and ParentDocNumber are placed in positions 8 to 11 so the
                    // quantities read side by side.
                    case DocumentTypes.STReceiving:
                        SetColumnCaption("ParentDocNumber", "Shipping #");
                        SetColumnCaption("ParentQuantity", "Shipped Qty");
                        SetColumnVisible("ReceivedQuantity", true);
                        SetColumnCaption("ReceivedQuantity", "Received Qty");
                        SetColumnVisible("ApprovedQty", true);
                        SetColumnCaption("ApprovedQty", approving ? "Approved Qty" : "Requested Qty");
                        SetColumnVisiblePosition(GetColumnByKey("ApprovedQty"), 8);
                        SetColumnVisiblePosition(GetColumnByKey("ParentQuantity"), 9);
                        SetColumnVisiblePosition(GetColumnByKey("ReceivedQuantity"), 10);
                        SetColumnVisiblePosition(GetColumnByKey("ParentDocNumber"), 11);
                        break;
                }

                // With OnPropertyChanged, a change to the document's status or to its add-item
                // flag reaches the DocumentStatusID and AllowAddItem setters above at once.
                DataBindings.Add("DocumentStatusID", Document, "DocumentStatusID",
                    true, DataSourceUpdateMode.OnPropertyChanged);

                DataBindings.Add("AllowAddItem", Document, "IsAllowAddItem", 
                    true, DataSourceUpdateMode.OnPropertyChanged);

                // Only STShipping and STReceiving documents switch to MultiBand with expansion
                // indicators always shown, so every product row can be opened to reveal its
                // serials.
                if ((Document.DocumentTypeID == (int)DocumentTypes.STShipping) ||
                    (Document.DocumentTypeID == (int)DocumentTypes.STReceiving))
                {
                    //Set grid layout
                    DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                    DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                    DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Always;
                    DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.Always;
                    
                    // The serial band is found by the SerialList key. Its status and serial
                    // columns are formatted, then the internal columns and the extra serial and
                    // cost columns are hidden, leaving Status and Serial visible.
                    UltraGridBand band = DisplayLayout.Bands[SerialBandKey];
                    FormatColumn(band, "OperationType", "Status", false, ColumnFormat.Text,
                        Infragistics.Win.HAlign.Left, 1, 100);
                    FormatColumn(band, "Serial1", "Serial",
                        false, ColumnFormat.Text, Infragistics.Win.HAlign.Left, 2, 200);
                    FormatColumn(band, "Serial2", "Serial 2", false, ColumnFormat.Text,
                        Infragistics.Win.HAlign.Left, 3, 100);
                    FormatColumn(band, "Serial3", "Serial 3", false, ColumnFormat.Text,
                        Infragistics.Win.HAlign.Left, 4, 100);
                    FormatColumn(band, "Serial4", "Serial 4", false, ColumnFormat.Text,
                        Infragistics.Win.HAlign.Left, 5, 100);
                    FormatColumn(band, "SystemCost", "System Cost", false, ColumnFormat.Currency,
                        Infragistics.Win.HAlign.Right, 6, 100);
                    SetupDefaultSubBandAppearance(band);
                    
                    SetColumnVisible(GetColumnByKey("IsDeleteSerial", band), false);
                    SetColumnVisible(GetColumnByKey("LinkSerial",band), false);
                    SetColumnVisible(GetColumnByKey("Serial2",band), false);
                    SetColumnVisible(GetColumnByKey("Serial3",band), false);
                    SetColumnVisible(GetColumnByKey("Serial4",band), false);                    
                    SetColumnVisible(GetColumnByKey("ID",band), false);
                    SetColumnVisible(GetColumnByKey("SystemCost",band), false);


                    // The OperationType status column uses the shipping wording on STShipping and
                    // the receiving wording on STReceiving, both drawn from the lists built in the
                    // constructor.
                    if (Document.DocumentTypeID == (int)DocumentTypes.STShipping)
                    {
                        SetColumnValueList(GetColumnByKey("OperationType", band), SerialStatusValueListShippingKey, ValueListType.BorderedListWithEdit);
                    }
                    else
                    {
                        SetColumnValueList(GetColumnByKey("OperationType", band), SerialStatusValueListReceivingKey, ValueListType.BorderedListWithEdit);
                    }
                }

            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
		}

		/// <summary>
		/// Opens a new band-0 row and makes it active, so typing can start right away. Any failure
		/// is ignored.
		/// </summary>
		public override void OnShownGrid()
		{
            try
            {
                UltraGridRow Row = DisplayLayout.Bands[0].AddNew();
                ActiveRow = Row;
            }
            catch
            {
            }
        }


        #region ShipAll

        #region ShipAll
        /// <summary>
        /// Sets every row's Quantity to the cap described in IsAllowShipAll, skipping rows whose
        /// cap is 0. It returns at once for documents other than STShipping. Example:
        /// ParentQuantity 8, ReceivedQuantity 0, original and current Quantity 2 give an absolute
        /// cap of |8 − 0 + 2| = 10. Current 2 is not above it and nothing has been received, so the
        /// cap becomes 8, and Quantity is set to 8.
        /// </summary>
        public void ShipAll()
        {
            if (Document.DocumentTypeID != (int)DocumentTypes.STShipping)
            {
                return;
            }     
            try
            {
                BeginUpdate();
                // The document's bulk load and the grid's BeginUpdate are both closed in the
                // finally block. A failure on one row therefore still restores normal change
                // handling and painting.
                Document.BeginBulkLoad();
                foreach (UltraGridRow Row in Rows)
                {
                    int CurrentQuantity = System.Convert.ToInt32(Row.Cells["Quantity"].Value);
                    int OpQuantity = System.Convert.ToInt32(GetOriginalValue(Row.Cells["Quantity"]));
                    int Cap = Math.Abs((int)Row.Cells["ParentQuantity"].Value - (int)Row.Cells["ReceivedQuantity"].Value + OpQuantity);
                    if (CurrentQuantity > Cap)
                    {
                        Cap = CurrentQuantity;
                    }
                    else if ((int)Row.Cells["ReceivedQuantity"].Value==0)
                    {
                        Cap = (int)Row.Cells["ParentQuantity"].Value;
                    }
                    if (Cap != 0)
                    {
                        // SetProductQuantity raises proceedCount around the write. Any cell-update
                        // handling that runs meanwhile sees IsAllowedProceed false and does not
                        // open a serial scanner for each row.
                        SetProductQuantity(Row, Cap);
                    }
                }

            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
            finally
            {
                Document.EndBulkLoad();
                EndUpdate();
            }
        }
        #endregion ShipAll

        #region Import
        /// <summary>
        /// Works only on STShipping documents. It lets the user pick a spreadsheet or CSV file,
        /// shows a progress form while ImportData runs, and closes that form in the finally block.
        /// Exceptions from the dialog or the import are swallowed here.
        /// </summary>
        public void Import()
        {
            if (Document.DocumentTypeID != (int)DocumentTypes.STShipping)
            {

                return;
            }

            try
            {
                string filePath = "";
                using (OpenFileDialog dlgFileOpen = new
                    OpenFileDialog())
                {
                    dlgFileOpen.Multiselect = false;
                    dlgFileOpen.RestoreDirectory = true;
                    dlgFileOpen.Filter =
                        "Excel files 2007 (*.xlsx)|*.xlsx|Excel files (*.xls)|*.xls|CSV files (*.csv)|*.csv|All files (*.*)|*.*";

                    if (dlgFileOpen.ShowDialog() == DialogResult.OK)
                    {
                        filePath = dlgFileOpen.FileName;
                        LoadingProgressForm loadingForm = null;
                        try
                        {
                            loadingForm = new LoadingProgressForm();
                            loadingForm.TopMost = false;
                            // The progress form is shown modeless with the grid as owner.
                            // ImportData also stores it in ProgressBarForm, which
                            // LookupComponent_OnProductSelected uses as the owner of its message
                            // boxes.
                            loadingForm.Show(this);

                            ImportData(filePath, loadingForm);

                        }
                        finally
                        {
                            loadingForm.Close();
                        }
                    }
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Returns without doing anything when the path is empty or the file does not exist.
        /// Otherwise it passes the whole file content and its bare file name, with the document's
        /// sender ID, to the lookup component. Products found by the component arrive through
        /// OnProductSelected like typed lookups. Errors are shown in a message box captioned with
        /// the branded application name.
        /// </summary>
        private void ImportData(string filePath, Form progressBarForm)
        {
            if (string.IsNullOrEmpty(filePath) || !System.IO.File.Exists(filePath))
            {
                return;
            }
            try
            {
                // The file is read only when the document is an STShipping; other STDocument types
                // leave it untouched.
                if (Document is STShipping)
                {
                    byte[] uploadFile = System.IO.File.ReadAllBytes(filePath);
                    string fileName = System.IO.Path.GetFileName(filePath);

                    // Painting is suspended while the lookup may add many rows, and it resumes in
                    // the finally block even if the lookup throws.
                    BeginUpdate();
                    try
                    {
                    ProgressBarForm = progressBarForm;
                    lookupComponent.LookupProductSerialList(Document, uploadFile, fileName, -1, Document.SenderID, progressBarForm);
                    }
                    finally
                    {
                    EndUpdate();
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message,
                BrandingManager.BrandModel.ApplicationName + " Message");
            }
        }

        /// <summary>
        /// Reads a whole file opened read-only into an array sized to the stream length, using one
        /// Read call.
        /// </summary>
        public byte[] ReadAllBytes(string fileName)
        {
            byte[] fileBytes = null;
            using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                fileBytes = new byte[fileStream.Length];
                fileStream.Read(fileBytes, 0, (int)fileStream.Length);
            }
            return fileBytes;
        }

        #endregion Import



        #endregion ShipAll

        #region CanBeDeleted
        /// <summary>
		/// Whether this row can be deleted by DEL key.
		/// </summary>
        /// <param name="Row">Grid row.</param>
		/// <returns>True if this row can be deleted by DEL key, false otherwise.</returns>
        public override bool CanBeDeleted(UltraGridRow Row)
        {
            // Deleting is open only to the logged-in store that owns the document side: the sender
            // of an STShipping or the receiver of an STReceiving. For any other store the method
            // returns false before looking at the row.
            bool canBeDeleted = true;

            if (this.Document is STShipping)
            {
                if (((STShipping)Document).SenderCode != WorkspaceCore.GetCurrentLoginedStoreID())
                {
                canBeDeleted = false;
            }
            }
            if (this.Document is STReceiving)
            {
                if (((STReceiving)Document).ReceiverCode != WorkspaceCore.GetCurrentLoginedStoreID())
                {
                    canBeDeleted = false;
                }
            }
            if (!canBeDeleted)
            {
                return false;
            }
            
            try
            {
                // A null row is never deletable.
                if (Row == null)
                    return false;
                // Rows can be deleted only while the document is Open, AwaitingForApproval or
                // AwaitingForShipping. Every other status falls through to return false.
                if ((Document.DocumentStatusID == WirelessDocument.Open)
                    || (Document.DocumentStatusID == WirelessDocument.AwaitingForApproval)
                    || (Document.DocumentStatusID == WirelessDocument.AwaitingForShipping))
                {
                    if (Row.Band.Index == 0)
                    {
                        // The empty entry row and the template add row are not offered for
                        // deletion.
                        if (Row.IsEmptyRow
                            || Row.IsTemplateAddRow
                            || Row.IsUnmodifiedTemplateAddRow)
                        {
                            return false;
                        }
                        // A missing, DBNull or blank IsAllowDelete flag counts as permission. Any
                        // other text is parsed as a Boolean, so "False" blocks deletion. Text that
                        // is not a Boolean makes the parse throw, and the catch below then reports
                        // the row as deletable.
                        if (Row.Cells["IsAllowDelete"].Value == null || DBNull.Value == Row.Cells["IsAllowDelete"].Value)
                        {
                            return true;
                        }
                        if (string.Empty == Row.Cells["IsAllowDelete"].Value.ToString())
                        {
                            return true;
                        }
                        return Boolean.Parse(Row.Cells["IsAllowDelete"].Value.ToString());

                    }
                    else if (Row.Band.Index == 1)
                    {
                        // Serial rows in band 1 are decided the same way from their IsDeleteSerial
                        // flag.
                        if (Row.Cells["IsDeleteSerial"].Value == null || DBNull.Value == Row.Cells["IsDeleteSerial"].Value)
                        {
                            return true;
                        }
                        if (string.Empty == Row.Cells["IsDeleteSerial"].Value.ToString())
                        {
                            return true;
                        }
                        return Boolean.Parse(Row.Cells["IsDeleteSerial"].Value.ToString());
                    }
                }
                return false;

            }
            catch (Exception e)
            {
                // After logging, a failure in the checks answers true, so the caller goes on to
                // DeleteRow.
                WorkspaceCore.HandleException(e);
                return true;
            }
        }
        #endregion CanBeDeleted

        #region DeleteRow
        /// <summary>
        /// Deletes a product row (band 0) or a serial row (band 1) after confirmation. It also asks
        /// what to do with the linked partner row, because a product and its linked partner, or a
        /// serial and its linked serial, are connected through one-sided ID fields. At the end it
        /// clears the receive-all and ship-all flags when no detail keeps a parent document number.
        /// </summary>
        public override void DeleteRow(UltraGridRow Row)
        {
            int bandIndex = Row.Band.Index;
            switch(bandIndex)
            {
                case 0: //Product
                {
                    // The linked partner is resolved before anything is deleted, since the lookup
                    // goes through this row's detail in Document.Details.
                    UltraGridRow linkedSIMRow = GetLinkedProductRow(Row);
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteRowConfirm),
                                            WorkspaceCore.MessageBoxCaption,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2))
                    {
                        if (linkedSIMRow != null)
                        {
                            // On STShipping, Yes keeps the linked partner. It clears the partner's
                            // LinkRecord, releases the stock lots of the partner's serials (by
                            // Serial1) for the partner's product, then deletes only this row. No
                            // deletes both rows. Cancel leaves everything in place.
                            if ((int)DocumentTypes.STShipping == Document.DocumentTypeID)
                            {
                                switch (MessageBox.Show(ResManager.GetString(ResourceMessage.UpdateSerialQsn),
                                                        ResManager.GetString(ResourceMessage.Message),
                                                        MessageBoxButtons.YesNoCancel,
                                                        MessageBoxIcon.Information))
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.Yes:
                                        Guid LinkedSimRowID = (Guid)linkedSIMRow.Cells["ID"].Value;
                                        
                                        STDetail detail = Document.Details[LinkedSimRowID];
                                        if (detail != null)
                                        {
                                            detail.LinkRecord = Guid.Empty;
                                            var serialStockLotIds = new List<string>();
                                            foreach(Documents.SerialProduct serial in detail.SerialList)
                                            {
                                                serialStockLotIds.Add(serial.Serial1);
                                            }
                                            stockUnlinkLotsManager.StockUnlinkLots(serialStockLotIds.ToArray(), detail.ProductID);
                                        }
                                        Row.Delete(false);
                                        break;
                                    case DialogResult.No:
                                        Row.Delete(false);
                                        linkedSIMRow.Delete(false);
                                        break;
                                }
                            }
                            else
                            {
                                // On other document types the question is about deleting the
                                // linked product, so the answers are reversed. Yes clears the
                                // partner's LinkRecord and deletes both rows; No deletes only this
                                // row.
                                switch (MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteLinkedProductQsn),
                                                        ResManager.GetString(ResourceMessage.Message),
                                                        MessageBoxButtons.YesNoCancel,
                                                        MessageBoxIcon.Question))
                                {
                                    case DialogResult.Cancel:
                                        return;
                                    case DialogResult.Yes:
                                        Guid LinkedSimRowID = (Guid)linkedSIMRow.Cells["ID"].Value;

                                        STDetail deleteDetail = Document.Details[LinkedSimRowID];
                                        if (deleteDetail != null)
                                        {
                                            deleteDetail.LinkRecord = Guid.Empty;
                                        }
                                        Row.Delete(false);
                                        linkedSIMRow.Delete(false);
                                        break;
                                    case DialogResult.No:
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
                }
                case 1: //SERIAL/SIM
                {
                // The linked serial is searched in both link directions by GetLinkedSerialRow. Its
                // parent row is kept so its detail can be unlinked later.
                UltraGridRow linkedSIMRow = GetLinkedSerialRow(Row);

                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteSerialQsn),
                                        WorkspaceCore.MessageBoxCaption,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2))
                {
                    bool linkedProductDeleted = false;
                    UltraGridRow linkedProductRow = null;
                    // Asks before unlinking or deleting the connected product
                    if (linkedSIMRow != null)
                    {
                        linkedProductRow = linkedSIMRow.ParentRow;
                        // Yes keeps the linked serial but clears its LinkSerial; on STShipping it
                        // also releases the deleted serial's stock lot. No deletes the linked
                        // serial and lowers its product's quantity by one, deleting that product
                        // row when the quantity reaches 0. Cancel aborts the whole deletion.
                        switch (MessageBox.Show(ResManager.GetString(ResourceMessage.UpdateSerialQsn),
                                   WorkspaceCore.MessageBoxCaption,
                                   MessageBoxButtons.YesNoCancel,
                                   MessageBoxIcon.Question))
                        {
                            case DialogResult.Yes:
                                {
                                    // Need to unlink Serials stock lot
                                    if (Document is STShipping)
                                    {
                                        stockUnlinkLotsManager.StockUnlinkLots(new string[] { Row.Cells["Serial1"].Value.ToString() }, (int)Row.ParentRow.Cells["ProductID"].Value);
                                    }
                                    Guid linkedRowId = (Guid)linkedSIMRow.ParentRow.Cells["ID"].Value;

                                        STDetail detail = Document.Details[linkedRowId];
                                    if (detail != null)
                                    {
                                        detail.SerialList[(Guid)linkedSIMRow.Cells["ID"].Value].LinkSerial =
                                            Guid.Empty;
                                    }
                                    break;
                                }
                            case DialogResult.Cancel:
                                return;
                            case DialogResult.No:
                                {
                                    // Example for No: a linked product holding one serial drops to
                                    // quantity 0. Its row is captured before the serial is deleted
                                    // and then removed, and linkedProductDeleted records this for
                                    // the step below.
                                    var parentID = (Guid)linkedSIMRow.ParentRow.Cells["ID"].Value;
                                    STDetail parentDetail = Document.Details[parentID];
                                    SetProductQuantity(parentDetail, 
                                        parentDetail.Quantity - 1);
                                    UltraGridRow ParenProductRow = null;
                                    if (parentDetail.Quantity == 0)
                                    {
                                        ParenProductRow = linkedSIMRow.ParentRow;
                                    }
                                    linkedSIMRow.Delete(false);
                                    if (ParenProductRow != null)
                                    {
                                        ParenProductRow.Delete(false);
                                        linkedProductDeleted = true;
                                    }
                                    break;
                                }
                        }

                    }
                    //decrease own product quantity                    
                        var ownParentID = (Guid)Row.ParentRow.Cells["ID"].Value;
                        STDetail ownParentDetail = Document.Details[ownParentID];
                    // The serial's own product is then lowered by one as well. Example: a product
                    // with 3 serials goes to 2 and stays; one with 1 serial goes to 0, and its row
                    // is deleted after the serial row.
                    SetProductQuantity(ownParentDetail, 
                        ownParentDetail.Quantity - 1);

                    UltraGridRow ownProductRow = null;
                        if (ownParentDetail.Quantity == 0)
                        {
                            ownProductRow = Row.ParentRow;
                        }
                        Row.Delete(false);
                    if (ownProductRow != null)
                    {
                        // When the own product row disappears but the linked product survives, the
                        // survivor's LinkRecord is cleared so it no longer points at a removed
                        // detail.
                        if (!linkedProductDeleted && linkedProductRow != null)
                        {
                            var linkedParentId = (Guid)linkedProductRow.Cells["ID"].Value;
                            STDetail linkedParentDetail = Document.Details[linkedParentId];
                            if (linkedParentDetail != null)
                            {
                                linkedParentDetail.LinkRecord = Guid.Empty;
                            }
                        }
                        ownProductRow.Delete(false);
                    }
                }
                break;
                }
            }

            //clean parent document no if necessary
            foreach (STDetail detail in Document.Details)
            {
                // Any detail that still carries a parent document number keeps both flags
                // unchanged. Only when none does are the receive-all and ship-all flags reset.
                if (detail.ParentDocNumber != string.Empty)
                {
                    return;
                }
            }
            isAllowReceiveAll = false;
            isAllowShipAll = false;
        }



	    #endregion

        /// <summary>
        /// Commits the active cell's data, depending on its column. A Lookup cell only leaves edit
        /// mode and returns without base.UpdateData, as do Quantity cells of serialized rows on
        /// STShipping or STReceiving. Quantity on other types is committed with the Update action
        /// first. Cost, non-serialized Quantity on STShipping or STReceiving, and the case of no
        /// active cell fall through to base.UpdateData. Any other column returns without it.
        /// </summary>
        public override void UpdateGridData()
        {
            try
            {
                if (ActiveCell != null)
                {
                    switch (ActiveCell.Column.Key)
                    {
                    case "Lookup":
                        PerformAction(UltraGridAction.ExitEditMode);
                        return;
                    case "Quantity":
                            if (Document.DocumentTypeID == (int)DocumentTypes.STShipping ||
                            Document.DocumentTypeID == (int)DocumentTypes.STReceiving)
                                    {
                            if (DictionarySource.ProductInventoryType.Serialized != GetRowInventoryType(ActiveCell.Row))
                            {
                                break;
                            }
                            PerformAction(UltraGridAction.ExitEditMode);
                            return;
                    }
                        PerformAction(UltraGridAction.Update);
                        break;
                    case "Cost":
                        break;
                    default:
                        return;
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so the row flags are refreshed
                // even when base.UpdateData is skipped.
                UpdateDetailsFlags();
            }
            base.UpdateData();
        }

        /// <summary>
        /// Updates rows flags based on actual
        /// values obtained from the detail objects
        /// connected to the grid.
        /// </summary>
        protected void UpdateDetailsFlags()
        {
            // Two separate counters are raised. proceedCount keeps the cell handlers from reacting
            // to the Lookup values that UpdateLookupColumn writes, and BeginUpdate suspends
            // painting. Both are restored in the finally block.
            BeginGridUpdate();
            this.BeginUpdate();

            try
            {
                foreach (UltraGridRow Row in Rows)
                {
                    // For each band-0 row, the Lookup text is filled in first, then editability is
                    // computed, then link icons are drawn.
                    UpdateLookupColumn(Row);
                    UpdateRowFlags(Row);
                    UpdateLink(Row);
                }
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
            finally
            {
                this.EndUpdate();
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Updates row flags based on actual
        /// values obtained from the detail object
        /// for this row.
        /// </summary>
        protected void UpdateRowFlags(UltraGridRow Row)
        {          
            bool editCost = Row.Cells["IsAllowEditCost"].Value != null && bool.Parse(Row.Cells["IsAllowEditCost"].Value.ToString());

            // Quantity is editable only when the row's IsAllowEditQuantity flag parses as true and
            // the item is not PartiallyClosed. A null flag means not editable.
            bool editQuantity = Row.Cells["IsAllowEditQuantity"].Value != null && bool.Parse(Row.Cells["IsAllowEditQuantity"].Value.ToString());
            if ((int)(Row.Cells["ItemStatusID"].Value) == (int)ProductStatusType.PartiallyClosed)
                editQuantity = false;
            // Unlike the edit flag, a null IsAllowDelete counts as allowed.
            bool allowDelete = Row.Cells["IsAllowDelete"].Value == null 
                || bool.Parse(Row.Cells["IsAllowDelete"].Value.ToString());
            bool allowLookup = true;
            bool allowEditDeleteByRule = allowDelete;
            // An item that is Open or ClosingInProgress counts as new. Any other item status locks
            // the row and tints it LightYellow below.
            bool isNewRow = (int)Row.Cells["ItemStatusID"].Value == (int)ProductStatusType.Open 
                || (int)Row.Cells["ItemStatusID"].Value == (int)ProductStatusType.ClosingInProgress;
            bool allowOperation = Document.DocumentStatusID == WirelessDocument.Open
                || Document.DocumentStatusID == WirelessDocument.AwaitingForApproval
                || Document.DocumentStatusID == WirelessDocument.AwaitingForShipping;
            bool allowLookupDelete = allowDelete;
            bool allowChangeStatus = false;

            // A document outside Open, AwaitingForApproval and AwaitingForShipping locks quantity,
            // lookup and delete on every row. A row that is not new is locked the same way below.
            if (!allowOperation)
            {
                editQuantity = false;
                allowLookup = false;
                allowEditDeleteByRule = false;
                allowLookupDelete = false;
            }
            if (!isNewRow)
            {
                editQuantity = false;
                allowLookup = false;
                allowEditDeleteByRule = false;
                allowLookupDelete = false;
            }
            // The Lookup cell stays editable only for a row without a product yet (ProductID null
            // or ≤ 0), and its button needs both permissions. Example: an Open document, an Open
            // item, IsAllowDelete null and ProductID 0 give an editable Lookup with its button
            // shown.
            if (allowLookupDelete)
            {
                allowLookupDelete = Row.Cells["ProductID"].Value == null 
                    || !((int)Row.Cells["ProductID"].Value > 0);
            }
            if (allowEditDeleteByRule)
            {
                allowEditDeleteByRule = allowLookupDelete;
            }
            // The Quantity cell button, which OnClickCellButton uses to reopen the serial scanner,
            // is removed for STRequest and STApproval. For STShipping and STReceiving the switch
            // replaces the earlier result, so the button then depends only on the inventory type
            // not being Standard.
            switch ((DocumentTypes)Document.DocumentTypeID)
            {
                case DocumentTypes.STRequest:
                case DocumentTypes.STApproval:
                    allowLookup = false;
                    break;
                case DocumentTypes.STShipping:
                    allowLookup =GetRowInventoryType(Row)
                        != DictionarySource.ProductInventoryType.Standard;
                    break;
                case DocumentTypes.STReceiving:
                    allowLookup = GetRowInventoryType(Row)
                        != DictionarySource.ProductInventoryType.Standard;                    
                    break;
            }

            // The two buttons are crossed on purpose in the results: the Quantity button follows
            // allowLookup, and the Lookup button follows allowEditDeleteByRule. The ItemStatusID
            // cell is always made non-editable here.
            SetCellEditable(Row.Cells["Quantity"], editQuantity);
            SetCellEditable(Row.Cells["Lookup"], allowLookupDelete);
            SetCellEditButton(Row.Cells["Quantity"], allowLookup);  
            SetCellEditButton(Row.Cells["Lookup"], allowEditDeleteByRule); 
            SetCellEditable(Row.Cells["ItemStatusID"], allowChangeStatus);
            
            
            // Open and closing-in-progress items keep the default row color, and all other items
            // turn LightYellow.
            Row.Appearance.BackColor = isNewRow ? Color.Empty : (Color.LightYellow);
        }

        /// <summary>
        /// Updates row flags based on actual
        /// values obtained from the detail object
        /// for this row.
        /// </summary>
        protected void UpdateDetailFlags(CommodityWirelessDetail Detail)
        {
            // Finds the detail's row by its ID cell and applies UpdateRowFlags to it. Callers pass
            // details they have just inserted into the document.
            UltraGridRow Row = GetRowForCellValue("ID", Detail.ID, false);
            UpdateRowFlags(Row);
        }

        protected void UpdateLookupColumn(UltraGridRow Row)
        {
            // A null row, which a failed ID lookup in the Detail overload can produce, is ignored.
            if (Row == null)
                return;
            BeginGridUpdate();

            try
            {
                // Copies ProductID into the Lookup text so a filled row shows its product code.
                // Rows with ProductID ≤ 0 keep the text the user typed. proceedCount is raised so
                // OnAfterCellUpdate does not take this write as a new lookup.
                int productID = int.Parse(Row.Cells["ProductID"].Value.ToString());
                if (productID <= 0)
                {
                    return;
                }
                Row.Cells["Lookup"].Value = productID.ToString();
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
            finally
            {
                EndGridUpdate();
            }
        }

        protected void UpdateLookupColumn(CommodityWirelessDetail Detail)
        {
            UltraGridRow Row = GetRowForCellValue("ID", Detail.ID, false);
            UpdateLookupColumn(Row);
        }

        protected void UpdateLink(UltraGridRow Row)
        {
            // Rows whose ID is still empty have no detail to check yet. Otherwise, when the row's
            // detail has a LinkRecord and the linked row is found, both rows get the link icon.
            Guid ID = (Guid)Row.Cells["ID"].Value;

            if (ID.Equals(Guid.Empty))
                return;
            if (!Document.Details[ID].LinkRecord.Equals(Guid.Empty))
            {
                UltraGridRow LinkRow = GetRowForCellValue("ID", Document.Details[ID].LinkRecord, false);

                if (LinkRow != null)
                    MakeRowsLinked(Row, LinkRow);
            }           
        }

        protected void UpdateQuantityFlags(UltraGridRow Row)
        {
            try
            {
                // On STShipping only, a serialized row's Quantity turns RoyalBlue while it differs
                // from the number of serial child rows. Example: Quantity 3 with 2 serials is
                // blue, and it returns to the default color at 3 serials.
                if (Document.DocumentTypeID == (int)DocumentTypes.STShipping)
                {

                    if ((DictionarySource.ProductInventoryType)Row.Cells["InventoryType"].Value == DictionarySource.ProductInventoryType.Serialized)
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
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
        }

        /// <summary>
        /// Makes the specified product row and serial row behave as linked.
        /// </summary>
        /// <param name="ProductRow"></param>
        /// <param name="SIMRow"></param>
        protected void MakeRowsLinked(UltraGridRow ProductRow, UltraGridRow SIMRow)
        {
            
            ProductRow.Cells["ShortDescription"].Appearance.Image =
                ImageHelper.GetImage16("LinkProductSign").ToBitmap();            
          SIMRow.Cells["ShortDescription"].Appearance.Image = 
                ImageHelper.GetImage16("LinkProductSign").ToBitmap();

            // Setting the product row's spacing to 0 removes the two-pixel gap the constructor
            // gives product rows.
            ProductRow.RowSpacingAfter = 0;
        }

        /// <summary>
        /// Makes the specified product object and serial object behave as linked.
        /// </summary>
        /// <param name="Product">Product detail object.</param>
        /// <param name="SIM">Serial detail object.</param>
        protected void MakeDetailsLinked(STDetail Product, STDetail SIM)
        {
            // Resolves both band-0 rows by their detail IDs before marking them. The lookups are
            // by ID, so the first argument does not have to be the product side.
            UltraGridRow ProductRow = GetRowForCellValue("ID", Product.ID, false);
            UltraGridRow SIMRow = GetRowForCellValue("ID", SIM.ID, false);

            MakeRowsLinked(ProductRow, SIMRow);
        }

#endregion Protected Methods

        #region Populating methods

        /// <summary>
        /// Writes the product's fields into the row's cells while proceedCount is raised, so the
        /// Lookup write does not start another lookup. It then selects the row and runs the product
        /// whitelist check. Exceptions are swallowed. A Product.Code that is not an integer makes
        /// the ProductID parse throw, and the cells after that point stay unchanged.
        /// </summary>
        protected void BuildRowByProduct(UltraGridRow Row, ProductRow Product, int quantity)
        {
            BeginGridUpdate();            
            try
            {
                Row.Cells["Lookup"].Value = Product.Code.ToString();
                Row.Cells["LastVersionID"].Value = Product.VersionID;
                Row.Cells["ProductID"].Value = Int32.Parse(Product.Code);
                Row.Cells["UPC"].Value = Product.UPC;
                Row.Cells["ShortDescription"].Value = Product.ShortName;
                Row.Cells["FullDescription"].Value = Product.FullName;
                Row.Cells["Quantity"].Value = quantity;
                Row.Cells["Cost"].Value = Product.Cost;
                Row.Cells["MinPrice"].Value = Product.MinPrice;
                Row.Cells["RetailPrice"].Value = Product.Price;
                Row.Cells["SystemCategory"].Value = Product.SystemCategoryID;
                Row.Cells["InventoryType"].Value = Product.InventoryTypeID;
                Row.Tag = Product.Rest;
                Row.Selected = true;

                ProductLookUpManager.CheckProductInWhiteList(Product.SystemCategoryID, Product.UPC, Product.Code, Document);
            }
            catch
            {
            }
            finally
            {
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Writes the same product fields straight into a detail object instead of grid cells. It
        /// is used for linked partner details created by code, and it sets no Lookup text and no
        /// row Tag.
        /// </summary>
        protected void BuildDetailByProduct(CommodityWirelessDetail Detail, ProductRow Product, int Quantity)
        {
            BeginGridUpdate();
            try
            {
                Detail.LastVersionID = Product.VersionID;
                Detail.ProductID = Int32.Parse(Product.Code);
                Detail.UPC = Product.UPC;
                Detail.ShortDescription = Product.ShortName;
                Detail.FullDescription = Product.FullName;
                Detail.Quantity = Quantity;
                Detail.Cost = Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.RetailPrice = Product.Price;
                Detail.SystemCategory = Product.SystemCategoryID;
                Detail.InventoryType = Product.InventoryTypeID;
            }
            catch
            {
            }
            finally
            {
                EndGridUpdate();
            }
        }

        protected void BuildDetailByProduct(CommodityWirelessDetail Detail, ProductRow Product, int Quantity, bool IsLinked)
        {
            BeginGridUpdate();
            try
            {
                Detail.LastVersionID = Product.VersionID;
                Detail.ProductID = Int32.Parse(Product.Code);
                Detail.UPC = Product.UPC;
                Detail.ShortDescription = Product.ShortName;
                Detail.FullDescription = Product.FullName;
                Detail.Quantity = Quantity;
                // A linked detail takes the product's LinkedReceivingCost instead of its normal
                // Cost; every other field matches the three-argument overload.
                Detail.Cost = IsLinked ? Product.LinkedReceivingCost : Product.Cost;
                Detail.MinPrice = Product.MinPrice;
                Detail.RetailPrice = Product.Price;
                Detail.SystemCategory = Product.SystemCategoryID;
                Detail.InventoryType = Product.InventoryTypeID;
            }
            catch
            {
            }
            finally
            {
                EndGridUpdate();
            }
        }

        /// <summary>
        /// Sets the detail's Quantity under a raised proceedCount, so cell handlers skip the
        /// scanner. It then refreshes the STShipping quantity color of the detail's row.
        /// </summary>
        protected void SetProductQuantity(CommodityWirelessDetail Detail, int Quantity)
        {
            BeginGridUpdate();
            Detail.Quantity = Quantity;
            UpdateQuantityFlags(GetRowForCellValue("ID", Detail.ID, false));
            EndGridUpdate();
        }

        /// <summary>
        /// This overload writes the grid cell directly instead of the detail, with the same
        /// proceedCount protection and color refresh.
        /// </summary>
        protected void SetProductQuantity(UltraGridRow Row, int Quantity)
        {
            BeginGridUpdate();
            Row.Cells["Quantity"].Value = Quantity;
            UpdateQuantityFlags(Row);
            EndGridUpdate();
        }

        #endregion Populating methods

        #region Inventory

        protected DictionarySource.ProductInventoryType GetRowInventoryType(UltraGridRow Row)
        {
            // Unboxes the InventoryType cell. A null cell throws, so
            // LookupComponent_OnProductSelected checks for null before calling this.
            return (DictionarySource.ProductInventoryType)Row.Cells["InventoryType"].Value;
        }

        #endregion Inventory

        #region Link methods

        /// <summary>
        /// Maps a product row to its detail, finds the linked partner detail, and returns the
        /// partner's row. It returns null when there is no partner.
        /// </summary>
        protected UltraGridRow GetLinkedProductRow(UltraGridRow Row)
        {
            Guid ID = (Guid)Row.Cells["ID"].Value;
            CommodityWirelessDetail Detail = Document.Details[ID];
            CommodityWirelessDetail LinkedProductDetail = GetLinkedProductDetail(Detail);
            if (LinkedProductDetail != null)
            {
                return GetRowForCellValue("ID", LinkedProductDetail.ID, false);
            }

            return null;
        }

        /// <summary>
        /// A link between two details is stored on only one side, in LinkRecord. The method first
        /// follows this detail's own LinkRecord. Otherwise it scans for the detail whose LinkRecord
        /// points back here. Example: if A.LinkRecord = B.ID, asking for A returns B, and asking
        /// for B finds A by the scan. It returns null when there is no partner or when any lookup
        /// fails.
        /// </summary>
        protected CommodityWirelessDetail GetLinkedProductDetail(CommodityWirelessDetail Detail)
        {
            Guid ID = Detail.ID;
            try
            {
                CommodityWirelessDetail SelectedDetail = Document.Details[ID];
                Guid linkID = SelectedDetail.LinkRecord;
                if (!linkID.Equals(Guid.Empty))
                {
                    return Document.Details[SelectedDetail.LinkRecord];
                }
                foreach (CommodityWirelessDetail LinkedDetail in Document.Details)
                {
                    linkID = LinkedDetail.LinkRecord;
                    if (linkID.Equals(ID))
                    {
                        return Document.Details[LinkedDetail.ID];
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        #endregion Link methods

        #region IDrawFilter

        /// <summary>
        /// Draw filter for the row selectors. It paints an icon by SystemCategory on product rows
        /// and a right arrow on the active row of either band.
        /// </summary>
        internal class ProductInventoryTypeIconDrawFilter : IUIElementDrawFilter
        {
            /// <summary>
            /// One 16-pixel image per SystemCategory value. Several categories share the "Empty"
            /// image, and MP3 and Others share "StandardProduct".
            /// </summary>
            private Dictionary<DictionarySource.SystemCategory, Image> imagesHash
                = new Dictionary<DictionarySource.SystemCategory, Image>();
            
            public ProductInventoryTypeIconDrawFilter()
            {
                imagesHash.Add(DictionarySource.SystemCategory.Undefined, ImageHelper.GetImage16("Empty").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.Voucher, ImageHelper.GetImage16("Empty").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.Component, ImageHelper.GetImage16("Empty").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.CellPhone, ImageHelper.GetImage16("CellPhone").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.PhoneCard, ImageHelper.GetImage16("Empty").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.Accessory, ImageHelper.GetImage16("Empty").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.EPin, ImageHelper.GetImage16("EPins").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.MP3, ImageHelper.GetImage16("StandardProduct").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.SIM, ImageHelper.GetImage16("SIM").ToBitmap());
                imagesHash.Add(DictionarySource.SystemCategory.Others, ImageHelper.GetImage16("StandardProduct").ToBitmap());
            }

            /// <summary>
            /// Returns null for a null row, a missing or non-integer SystemCategory cell, or a
            /// category with no entry in the map. DrawImage then receives null.
            /// </summary>
            private Image GetImageForRow(UltraGridRow Row)
            {
                if (Row == null)
                    return null;
                try
                {
                    int systemCategoryID = (int)Row.Cells["SystemCategory"].Value;
                    return imagesHash[(DictionarySource.SystemCategory)systemCategoryID];
                }
                catch
                {
                    return null;
                }
            }

            #region IUIElementDrawFilter Members

            /// <summary>
            /// Only row selector elements are filtered, and only after their normal drawing, so the
            /// icon and arrow are painted on top.
            /// </summary>
            public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                if (drawParams.Element is RowSelectorUIElement)
                {
                    return DrawPhase.AfterDrawElement;
                }
                return DrawPhase.None;
            }

            public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                if (drawPhase == DrawPhase.AfterDrawElement && drawParams.Element is RowSelectorUIElement)
                {                    

                    // Row selectors that belong to no data row are left as drawn.
                    UltraGridRow row = (UltraGridRow)drawParams.Element.GetContext(typeof(UltraGridRow));
                    // no data row
                    if (row == null)
                    {
                        return true;
                    }
                    
                    // The category icon is drawn only for product rows; serial rows get no icon.
                    if (row.Band.Index == 0)
                    {
                        drawParams.DrawImage(GetImageForRow(row), drawParams.Element.Rect, false, null);                       
                    }
                    if (row.IsActiveRow)
                    {
                        if (row.Band.Index == 0)
                        {
                            drawParams.Element.Rect.Inflate(new Size(10, 10));
                            // On a product row the arrow rectangle is shifted six pixels right,
                            // keeping it clear of the category icon in the same selector.
                            Rectangle Rect = new Rectangle(drawParams.Element.Rect.X + 6, drawParams.Element.Rect.Y,
                                             drawParams.Element.Rect.Width, drawParams.Element.Rect.Height);
                            drawParams.DrawArrowIndicator(ScrollButton.Right, Rect, UIElementButtonState.Selected);
                        }
                        else
                        {
                            // Serial rows draw the arrow in a copy of the selector rectangle,
                            // grown by ten pixels on each side.
                            Rectangle Rect = drawParams.Element.Rect;
                            Rect.Inflate(new Size(10, 10));
                            drawParams.DrawArrowIndicator(ScrollButton.Right, Rect, UIElementButtonState.Selected);
                        }                       
                        return true;
                    }                                     
                    return true;
                }
                return false;
            }

            #endregion IUIElementDrawFilter Members
        }

        #endregion IDrawFilter
        #region ProductComponent Connection

		#region Fields

		/// <summary>
		/// Holds the template add row's Lookup cell after code has opened a new entry row.
		/// OnKeyDown clears it at the next Tab or Return and skips the usual jump back to Lookup
		/// that one time.
		/// </summary>
		Infragistics.Win.UltraWinGrid.UltraGridCell lookupCell;
		private ProductLookupComponent lookupComponent;
		private const string SerialBandKey = "SerialList";
		private const string SerialStatusValueListShippingKey = "SerialStatusCodeListShipping";
		private const string SerialStatusValueListReceivingKey = "SerialStatusCodeListReceiving";
		private const string ProductStatusValueListKey = "ProductStatusCodeList";
		/// <summary>
		/// Set by OnEnter the first time the grid receives focus while it has a visible row, so the
		/// automatic move into edit mode happens only once.
		/// </summary>
		private bool onceEntered;
		/// <summary>
		/// Re-entry guard for OnAfterCellUpdate. It stays true while a call is running, so cell
		/// writes made by that call do not run the handler again.
		/// </summary>
		private bool cellUpdating = false;
        private StockUnlinkLotsManager stockUnlinkLotsManager;
        /// <summary>
        /// Filled from the ReceiveNotTransfering setting in OnSetupGrid. It controls how far an
        /// STReceiving quantity may go above what was shipped.
        /// </summary>
        private DiscrepancyProductOptions DiscrProductOptions;

        #endregion

        /// <summary>
        /// Gets or sets the progress bar form.
        /// </summary>
        /// <value>The progress bar form.</value>
        public System.Windows.Forms.Form ProgressBarForm
        {
            // Owner for the message boxes shown in LookupComponent_OnProductSelected. ImportData
            // sets it to the import's progress form, and it stays set after the import ends.
            get;
            set;
        }

        #region ProductLookupComponent.OnProductSelected

        /// <summary>
        /// Handles a product delivered by the lookup component. It rejects some products, picks or
        /// reuses a row, decides the quantity and fills the row. On STReceiving it checks the
        /// quantity against the shipment. For serialized products on STShipping or STReceiving it
        /// either opens the serial scanner or stores the scanned serial, together with an optional
        /// LinkedSIM partner. It normally ends on a fresh entry row with Lookup in edit mode.
        /// </summary>
        private void LookupComponent_OnProductSelected(ProductRow Product, ProductRow LinkedSIM)
        {
            try
            {
                bool activeRowCreated = false;
                // Products with the listed inventory-type or system-category codes are refused
                // with the NotEPin message. The Lookup cell is cleared, committed and put back
                // into edit mode for another entry.
                if (Product.InventoryTypeID == 3
                    || Product.SystemCategoryID == 3
                    || Product.SystemCategoryID == 8
                    || Product.SystemCategoryID == 4
                    || Product.SystemCategoryID == 5)
                {
                    Application.DoEvents();
                    MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.NotEPin),
                        WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UltraGridRow Row = ActiveRow;
                    Row.Cells["Lookup"].Value = string.Empty;
                    PerformAction(UltraGridAction.Update);
                    Row.Cells["Lookup"].Activate();
                    PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }
                else if (string.Empty != Product.Serial.Trim() && InOrder(Product.Serial.Trim(), Product.VersionID))
                {
                    MessageBox.Show(ProgressBarForm, ResManager.GetString(ResourceMessage.NotSerial),
                        WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    UltraGridRow Row = ActiveRow;
                    Row.Cells["Lookup"].Value = string.Empty;
                    PerformAction(UltraGridAction.Update);
                    Row.Cells["Lookup"].Activate();
                    PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }

                // On STShipping and STReceiving, an existing row counts only if
                // GetRowForCellValueValid accepts it, that is, if its Quantity is still below
                // ParentQuantity or it has no parent quantity. A full row is therefore not reused.
                // Other types match on ProductID alone.
                UltraGridRow ExistingRow = IsShippingOrReceiving
                                            ? GetRowForCellValueValid("ProductID", Product.Code)
                                            : GetRowForCellValue("ProductID", Product.Code, false);
                // Products whose InventoryTypeID is 1 always move to the existing row when there
                // is one. Others move there only on STShipping or STReceiving in
                // scan-every-product mode, and otherwise stay on the current entry row.
                bool isSearchProductRow = (Product.InventoryTypeID == 1);
                if (!isSearchProductRow)
                {
                    ActiveRow = ExistingRow == null || !IsShippingOrReceiving || !ScanEveryProduct ? ActiveRow : ExistingRow;
                }
                else
                {
                    ActiveRow = ExistingRow == null
                                    ? ActiveRow
                                    : ExistingRow;
                }

                bool ExistingRowChanged = ExistingRow != null;

                // The quantity starts at 1. On STShipping and STReceiving, a new row takes
                // Product.Quantity and an existing row keeps its current Quantity. A
                // Product.Quantity above 1 overrides both. Example: STShipping, a new row and
                // Product.Quantity 3 give 3.
                int quantityToAdd = 1;
                if (IsShippingOrReceiving)
                {
                    if (!ExistingRowChanged)
                    {
                        quantityToAdd = Product.Quantity;
                    }
                    else
                    {
                        quantityToAdd = Convert.ToInt32(ActiveRow.Cells["Quantity"].Value);
                    }
                }

                    if (Product.Quantity > 1)
                    {
                        quantityToAdd = Product.Quantity;
                    }

                // The row is rebuilt from the product unless an existing row is being counted up
                // in scan-every-product mode for an InventoryTypeID 1 product; in that case only
                // the quantity changes below.
                if (!(ExistingRowChanged && isSearchProductRow && ScanEveryProduct))
                {
                BuildRowByProduct(ActiveRow, Product, quantityToAdd);
                }

                Guid ID = (Guid)ActiveRow.Cells["ID"].Value;
                STDetail Detail = Document.Details[ID];

                // A product that reports quantity 0 counts as one unit from here on. Example: an
                // existing row at 4 with Product.Quantity 0 becomes 5 in the branch below.
                if (Product.Quantity == 0)
                {
                    quantityToAdd = 1;
                }
                // Counting mode for InventoryTypeID 1 products on STShipping or STReceiving: an
                // existing row's detail is raised by the step, and a new one is set to it. A new
                // entry row is then opened with Lookup in edit mode and remembered in lookupCell.
                if (isSearchProductRow && ScanEveryProduct && IsShippingOrReceiving)
                {
                    if (ExistingRowChanged)
                    {
                        SetProductQuantity(Detail,
                                           Detail.Quantity + quantityToAdd);
                    }
                    else
                    {
                        if (ScanEveryProduct)
                        {
                            SetProductQuantity(Detail,
                                               quantityToAdd);
                        }
                    }
                    PerformAction(UltraGridAction.AddNewRow);
                    if (ActiveRow != null)
                    {
                        ActiveRow.Cells["Lookup"].Activate();
                        PerformAction(UltraGridAction.EnterEditMode);
                    }
                    lookupCell = Rows.TemplateAddRow.Cells["Lookup"];
                }
                else if (!ExistingRowChanged)
                {
                    // A freshly filled row gets its flags and leaves the Lookup cell by toggling
                    // cell selection.
                    UpdateRowFlags(ActiveRow);
                    PerformAction(UltraGridAction.ToggleCellSel);
                }
                else
                {
                   
                        // An existing row is looked up again and its Lookup cell activated.
                        // activeRowCreated stops the final step from opening another entry row.
                        ActiveRow = GetRowForCellValueValid("ProductID", Product.Code);
                        ActiveRow.Cells["Lookup"].Activate();
                        activeRowCreated = true;
                   
                }
                // The quantity still allowed is ParentQuantity − ReceivedQuantity + SavedQuantity.
                // Example: 10 − 6 + 2 = 6. An STReceiving row at 7 with AllowAndWarning then shows
                // the OnlyShipQty question. Cancel takes the unit back: it lowers a counted-up row
                // by one, or deletes the row otherwise.
                int parentQty = (int)ActiveRow.Cells["ParentQuantity"].Value - (int)ActiveRow.Cells["ReceivedQuantity"].Value +(int)ActiveRow.Cells["SavedQuantity"].Value;
                if (Document is STReceiving
                    && DiscrProductOptions == DiscrepancyProductOptions.AllowAndWarning
                    && ((int)ActiveRow.Cells["Quantity"].Value) > parentQty)
                {
                    if (DialogResult.Cancel == MessageBox.Show(ProgressBarForm,
                                            ResManager.GetString(ResourceMessage.OnlyShipQty),
                                            WorkspaceCore.MessageBoxCaption,
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question))
                    {
                        if (isSearchProductRow && ScanEveryProduct && IsShippingOrReceiving)
                        {
                            if (ExistingRowChanged)
                            {
                                SetProductQuantity(Detail,
                                                   Detail.Quantity - 1);
                            }
                            else
                            {
                                ActiveRow.Delete(false);
                            }
                        }
                        else
                        {
                            ActiveRow.Delete(false);
                        }
                        return;
                    }
                }
                
                // A serialized product found without a serial opens the serial scanner for its row
                // and returns. The scanner's events add the serials later.
                if (Document.DocumentTypeID == (int)DocumentTypes.STShipping ||
                    Document.DocumentTypeID == (int)DocumentTypes.STReceiving)
                {
                    if (ActiveRow.Cells["InventoryType"].Value != null)
                    {
                        if (GetRowInventoryType(ActiveRow) == DictionarySource.ProductInventoryType.Serialized)
                        {
                            if (Product.Serial == string.Empty)
                            {
                                InvokeSerialScanner(ActiveRow);
                                return;
                            }
                            else
                            {
                                // A serial made only of spaces adds nothing and leaves the row as
                                // it is.
                                if (Product.Serial.Trim() == string.Empty)
                                {
                                    return;
                                }

                                bool hasLinkedRow = false;
                                // The scanned serial becomes a child row of the product. Quantity
                                // is set to 1 for now and recomputed from the serial count further
                                // down.
                                SerialProduct SerialObject = Detail.SerialList.AddNew();
                                Detail.Quantity = 1;
                                SerialObject.Serial1 = Product.Serial;

                                if (LinkedSIM != null)
                                {
                                    // A LinkedSIM partner gets a new detail inserted right after
                                    // this one, built with quantity 0 and linked through
                                    // Detail.LinkRecord. Both rows are marked and their flags and
                                    // Lookup text refreshed.
                                    int index = Document.Details.IndexOf(Detail);
                                    STDetail LinkedDetail = ValnoLia.Documents.DocumentFactory.NewSTDetail(Document);
                                    Document.Details.Insert(++index, LinkedDetail);

                                    BuildDetailByProduct(LinkedDetail, LinkedSIM, 0);

                                    Detail.LinkRecord = LinkedDetail.ID;

                                    MakeDetailsLinked(Detail, LinkedDetail);

                                    UpdateDetailFlags(LinkedDetail);
                                    UpdateLookupColumn(LinkedDetail);

                                    UltraGridRow ProductRow = GetRowForCellValue("ID", Detail.ID, false);
                                    UltraGridRow SerialRow = GetRowForCellValue("ID", SerialObject.ID, ProductRow, SerialBandKey);

                                    // The partner receives a serial carrying LinkedSIM.Serial, and
                                    // this serial's LinkSerial points at it, so the two scanned
                                    // items are paired.
                                    Guid LinkRecord = Detail.LinkRecord;
                                    if (Detail.LinkRecord.CompareTo(Guid.Empty) != 0)
                                    {
                                        SerialProduct ChildSerialObject = Document.Details[LinkRecord].SerialList.AddNew();
                                        ChildSerialObject.Serial1 = LinkedSIM.Serial;
                                        SerialObject.LinkSerial = ChildSerialObject.ID;

                                        UltraGridRow LinkRow = GetRowForCellValue("ID", Detail.LinkRecord, false);
                                        UltraGridRow ChildRow = GetRowForCellValue("ID", ChildSerialObject.ID, LinkRow, SerialBandKey);
                                        UpdateDetailFlags(LinkedDetail);
                                        UpdateLookupColumn(LinkedDetail);
                                        hasLinkedRow = true;

                                        // When this detail's category is SIM, both links are
                                        // turned around: the partner detail and its serial hold
                                        // the pointers, and this side's are cleared. Either way
                                        // only one side stores each link, which
                                        // GetLinkedProductDetail and GetLinkedSerialRow search in
                                        // both directions.
                                        if (Detail.SystemCategory == (int)DictionarySource.SystemCategory.SIM)
                                        {
                                            LinkedDetail.LinkRecord = Detail.ID;
                                            Detail.LinkRecord = Guid.Empty;

                                            ChildSerialObject.LinkSerial = SerialObject.ID;
                                            SerialObject.LinkSerial = Guid.Empty;
                                        }
                                    }
                                }
                                // Both quantities are set from their serial counts, so each pair
                                // stays balanced. Example: one serial each gives Quantity 1 on
                                // both details.
                                if (hasLinkedRow)
                                {
                                    GetRowForCellValue("ID", Detail.ID, false);
                                    STDetail LinkedProduct = (STDetail)GetLinkedProductDetail(Detail);
                                    SetProductQuantity(LinkedProduct, LinkedProduct.SerialList.Count);
                                }
                                //update quantity from serial collection
                                SetProductQuantity(Detail,
                                    Detail.SerialList.Count);

                                PerformAction(UltraGridAction.AddNewRow);
                                if (ActiveRow != null)
                                {
                                    ActiveRow.Cells["Lookup"].Activate();
                                    PerformAction(UltraGridAction.EnterEditMode);
                                }
                                lookupCell = Rows.TemplateAddRow.Cells["Lookup"];
                                
                                return;
                            }
                        }
                    }
                }

                // Unless an existing row was activated above, a new entry row is opened with
                // Lookup in edit mode.
                if (!activeRowCreated)
                {
                    PerformAction(UltraGridAction.AddNewRow);
                    if (ActiveRow != null)
                    {
                        ActiveRow.Cells["Lookup"].Activate();
                        PerformAction(UltraGridAction.EnterEditMode);
                    }
                    lookupCell = Rows.TemplateAddRow.Cells["Lookup"];
                }
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
        }

        #endregion

        #region GetRowForCellValueValid
        /// <summary>
        /// Returns the first top-level row whose named cell text equals the value's text and that
        /// can still take units: Quantity below ParentQuantity, or ParentQuantity 0. Example: rows
        /// for product 55 at 5 of 5 and 2 of 5 return the second. Any exception, such as a null
        /// cell value, returns null.
        /// </summary>
        public UltraGridRow GetRowForCellValueValid(string CellName, object Value)
        {
            // Enumerate all the rows in the grid.
            try
            {
                foreach (UltraGridRow Row in Rows)
                {
                    // Compare the value of the cell in the desired column to
                    // to the value for which we're looking. If the values
                    // are equal return the row. 
                    if (Row.Cells[CellName].Value.ToString().CompareTo(Value.ToString()) == 0)
                    {
                        if ((int)Row.Cells["Quantity"].Value < (int)Row.Cells["ParentQuantity"].Value
                            || (int)Row.Cells["ParentQuantity"].Value == 0)
                        {
                            return Row;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            // If we haven't found the row with a value that
            // we need, return null.
            return null;
        }

        #endregion GetRowForCellValueValid

        private void ActivateRow(object sender, EventArgs e)
        {
            // Handles the component's OnAddActiveRow event by opening a new band-0 row and making
            // it active.
            UltraGridRow Row = DisplayLayout.Bands[0].AddNew();
            ActiveRow = Row;
        }

        #endregion ProductComponent Connection


        #region Serials

        private void Details_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                STDocument document = Document;
                // The changed detail and the grid row are taken at the same index, so this relies
                // on the grid rows keeping the order of Document.Details. Only added items are
                // refreshed; other change types do nothing, and any exception is swallowed.
                STDetail changedDetail = document.Details[e.NewIndex];
                UltraGridRow Row = Rows[e.NewIndex];
                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    UpdateLookupColumn(Row);
                    UpdateRowFlags(Row);
                }
            }
            catch
            {
                return;
            }
            finally
            {
                // Raising list change events is switched back on at every exit.
                Document.Details.RaiseListChangedEvents = true;
            }
        }

        #endregion Serials

        #region Product manager

        private void ProductManager_OnCancel(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The ProductManager type is resolved by name from ClientLibrary; if it cannot be
            // loaded, Type.GetType returns null and this test is false. When the closed manager
            // has no SelectedItem, the Lookup cell is cleared and put back into edit mode.
            Type type = Type.GetType("MelreVex.Manage.Product.ProductManager, ClientLibrary");
            if (sender.GetType() == type)
            {
                object result = type.GetProperty("SelectedItem").GetValue(sender, null);
                if (result == null)
                {
                    UltraGridRow Row = ActiveRow;
                    Row.Cells["Lookup"].Value = string.Empty;
                    PerformAction(UltraGridAction.Update);
                    Row.Cells["Lookup"].Activate();
                    PerformAction(UltraGridAction.EnterEditMode);
                }
            }

            // A closing ProductSelectorForm always clears the Lookup cell this way, whatever was
            // chosen in it.
            if (sender.GetType().FullName == "ValnoLia.Client.ProductCatalog.ProductSelectorForm")
            {
                UltraGridRow Row = ActiveRow;
                Row.Cells["Lookup"].Value = string.Empty;
                PerformAction(UltraGridAction.Update);
                Row.Cells["Lookup"].Activate();
                PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion Product manager

        #region Scanner

        /// <summary>
        /// Receives the serials read by the scanner for one detail. Phase one, for STReceiving with
        /// "Disallow", drops serials missing from the parent document. Phase two adds each
        /// remaining row as a serial and uses its SIM columns to create, reuse or switch a linked
        /// partner detail. Finally quantities are recomputed from serial counts and a new entry row
        /// is opened.
        /// </summary>
        private void Scanner_OnGetSerialNumbersEvent(WirelessDetail Detail, DataTable v_DataTable)
        {
            #region Check serial number
            try
            {
                // Each serial not found in the parent document for this product gets its own
                // message and is removed from the table. AcceptChanges drops the deleted rows, so
                // phase two no longer sees them.
                if (Document.DocumentTypeID == (int)DocumentTypes.STReceiving
                    && WorkspaceCore.GetConfigurationParameter("StoreTransfer.ReceiveNotTransfering").ToString() == "Disallow")
                {
                    STReceiving doc = Document as STReceiving;
                    List<string> isNotExistSerialList = new List<string>();
                    foreach (object item in v_DataTable.Rows)
                    {
                        string tempSerial = Convert.ToString((item as DataRow)["Serial"]);
                        if (!doc.IsSerialInParentDocument(Detail.ProductID, tempSerial))
                        {
                            isNotExistSerialList.Add(tempSerial);
                        }
                    }

                    foreach (var item in isNotExistSerialList)
                    {
                        MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.SerialIsNotExistInParentDocument), item),
                            ResManager.GetString(ResourceMessage.Message)
                            );
                    }

                    foreach (DataRow dr in v_DataTable.Rows)
                    {
                        if (isNotExistSerialList.Contains(Convert.ToString(dr["Serial"])))
                        {
                            dr.Delete();
                        }
                    }
                    v_DataTable.AcceptChanges();
                }
            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }

            #endregion

            try
            {
                // `detail` can be replaced below by a copy of the detail when a row's SIM belongs
                // to a different product. Later rows and the final linked-quantity recount then
                // work on that copy.
                STDetail detail = Detail as STDetail;
                bool hasLinkedRow = false;
                foreach (DataRow row in v_DataTable.Rows)
                {
                    SerialProduct SerialObject = detail.SerialList.AddNew();

                    // The system cost comes from the row's Cost column. When that column is
                    // missing or cannot be converted, the Cost cell of the active row is used, or
                    // that of the first selected row when nothing is active.
                    decimal systemCost;
                    systemCost = default(decimal);
                    try
                    {
                        systemCost = Convert.ToDecimal(row["Cost"]);
                    }
                    catch
                    {
                        UltraGridRow productRow = ActiveRow;
                        if (productRow == null)
                            productRow = Selected.Rows[0];
                        systemCost = (decimal)productRow.Cells["Cost"].Value;
                    }

                    // copy provided data to the new row
                    foreach (DataColumn Column in v_DataTable.Columns)
                    {
                        // Serial, Serial2, Serial3 and Serial4 are copied into the new serial's
                        // four fields. The SIM column is handled within the same column loop.
                        if (Column.ColumnName.CompareTo("Serial") == 0)
                        {
                            SerialObject.Serial1 = row[Column.ColumnName].ToString();
                        }

                        if (Column.ColumnName.CompareTo("Serial2") == 0)
                        {
                            SerialObject.Serial2 = row[Column.ColumnName].ToString();
                        }

                        if (Column.ColumnName.CompareTo("Serial3") == 0)
                        {
                            SerialObject.Serial3 = row[Column.ColumnName].ToString();
                        }

                        if (Column.ColumnName.CompareTo("Serial4") == 0)
                        {
                            SerialObject.Serial4 = row[Column.ColumnName].ToString();
                        }
                        if (Column.ColumnName.CompareTo("SIM") == 0)
                        {
                            // A non-empty SIM on a detail that holds no LinkRecord looks up the
                            // SIM product by SIMProductID and serial at the sender. On
                            // STReceiving, when that search fails, it falls back to a lookup by ID
                            // alone and stamps the serial on the result.
                            if (row[Column.ColumnName].ToString().Length > 0)
                            {
                                if (detail.LinkRecord.CompareTo(Guid.Empty) == 0)
                                {
                                    string SIMProductID = row["SIMProductID"].ToString(); //SIM Product id.
                                    ProductRow SIMProductRow = lookupComponent.LookupProductByProductIdAndSerial(SIMProductID, row[Column.ColumnName].ToString(),
                                        Document.SenderID, Document.DocumentTypeID);
                                    if (SIMProductRow == null && Document is STReceiving)
                                    {
                                        SIMProductRow = lookupComponent.LookupProductByID(SIMProductID, -1);
                                        SIMProductRow.Serial = row[Column.ColumnName].ToString();
                                    }
                                    if (SIMProductRow != null)
                                    {
                                        STDetail LinkedDetail = null;
                                        //find linked row
                                        foreach (STDetail detailItem in Document.Details)
                                        {
                                            // The existing partner is the detail that points here
                                            // or that this detail points to.
                                            if (detailItem.LinkRecord.CompareTo(detail.ID) == 0
                                                || detail.LinkRecord.CompareTo(detailItem.ID) == 0)
                                            {
                                                LinkedDetail = detailItem;
                                                break;
                                            }
                                        }
                                        if (LinkedDetail != null)
                                        {
                                            // A partner of a different product moves this serial
                                            // to a copy of the detail, appended at the end with
                                            // ParentItemID and ParentID cleared. The original is
                                            // reduced to its remaining serial count, and a detail
                                            // for the new SIM product is linked to the copy. If
                                            // the new product cannot be found, `break` ends this
                                            // row's column loop.
                                            if (LinkedDetail.ProductID != Convert.ToInt32(SIMProductRow.Code))
                                            {
                                                ProductRow newSIMProductRow = lookupComponent.LookupProductByProductIdAndSerial(SIMProductID, row[Column.ColumnName].ToString(),
                                                    Document.SenderID, Document.DocumentTypeID);
                                                if (newSIMProductRow == null)
                                                {
                                                    break;
                                                }
                                                //change link from already existing to the new one
                                                STDetail tempDetail = ValnoLia.Documents.DocumentFactory
                                                    .NewSTDetail(Document, detail);

                                                Document.Details.Insert(
                                                    Document.Details.Count, tempDetail);
                                                tempDetail.ParentItemID = Guid.Empty;
                                                tempDetail.ParentID = Guid.Empty;

                                                detail.SerialList.Remove(SerialObject.ID);
                                                SetProductQuantity(detail,
                                                    detail.SerialList.Count);

                                                // From here, the later columns of this row and the
                                                // final recount use the copy.
                                                detail = tempDetail;
                                                SerialObject = detail.SerialList.AddNew();

                                                SerialObject.SystemCost = systemCost;
                                                if (v_DataTable.Columns.Contains("Serial"))
                                                {
                                                    SerialObject.Serial1 = row["Serial"].ToString();
                                                }
                                                if (v_DataTable.Columns.Contains("Serial2"))
                                                {
                                                    SerialObject.Serial2 = row["Serial2"].ToString();
                                                }
                                                if (v_DataTable.Columns.Contains("Serial3"))
                                                {
                                                    SerialObject.Serial3 = row["Serial3"].ToString();
                                                }
                                                if (v_DataTable.Columns.Contains("Serial4"))
                                                {
                                                    SerialObject.Serial4 = row["Serial4"].ToString();
                                                }

                                                //Create a new sim row
                                                UltraGridRow existingProductRow = GetRowForCellValue("ProductID", newSIMProductRow.Code, false);

                                                STDetail LinkedDetail2 = null;
                                                // On STShipping and STReceiving, an existing row for
                                                // the new SIM product supplies its detail. Otherwise
                                                // a new detail is created. In both cases the detail
                                                // is inserted at the end and its LinkRecord points
                                                // at the copy.
                                                if (existingProductRow != null &&
                                                    IsShippingOrReceiving)
                                                {
                                                    LinkedDetail2 = existingProductRow.ListObject as STDetail;
                                                }
                                                else
                                                {
                                                    LinkedDetail2 = ValnoLia.Documents.DocumentFactory.NewSTDetail(Document);
                                                }


                                                Document.Details.Insert(Document.Details.Count, LinkedDetail2);

                                                BuildDetailByProduct(LinkedDetail2, newSIMProductRow, 0);

                                                LinkedDetail2.LinkRecord = detail.ID;

                                                MakeDetailsLinked(LinkedDetail2, detail);

                                                UpdateDetailFlags(LinkedDetail2);
                                                UpdateLookupColumn(LinkedDetail2);

                                            }
                                        }
                                        else
                                        {
                                            //save product
                                            int index = Document.Details.IndexOf(detail);
                                            // With no partner yet, a new detail for the SIM
                                            // product is inserted right after this one. A detail
                                            // whose SystemCategory is 1 holds the LinkRecord
                                            // itself; otherwise the new detail points back.
                                            LinkedDetail = STDetail.NewSTDetail();
                                            Document.Details.Insert(++index, LinkedDetail);

                                            BuildDetailByProduct(LinkedDetail, SIMProductRow, 0);
                                            SetProductQuantity(LinkedDetail,
                                                LinkedDetail.SerialList.Count);

                                            if (1 == detail.SystemCategory)
                                            {
                                                detail.LinkRecord = LinkedDetail.ID;
                                            }
                                            else
                                            {
                                                LinkedDetail.LinkRecord = detail.ID;
                                            }

                                            MakeDetailsLinked(detail, LinkedDetail);

                                            UpdateDetailFlags(LinkedDetail);
                                            UpdateLookupColumn(LinkedDetail);
                                        }
                                        // hasLinkedRow is true only when the detail's
                                        // SystemCategory is 2. It decides whether the SIM value is
                                        // later written onto the partner found by
                                        // GetLinkedProductDetail.
                                        hasLinkedRow = 2
                                                       == detail.SystemCategory;
                                    }
                                    else
                                    {
                                        //SIM product was not found by serial
                                        ProductRow productRow = lookupComponent.LookupProductSynchronous(SIMProductID, Document.ReceiverID);
                                        // When the SIM serial is not found, the product is looked
                                        // up by SIMProductID at the receiver. A miss skips to the
                                        // next column. A hit creates a partner detail only if none
                                        // exists, and marks the pair as linked.
                                        if (productRow == null)
                                        {
                                            continue;
                                        }
                                        if (!(GetLinkedProductDetail(detail) is STDetail))
                                        {
                                            STDetail tempDetail = detail;
                                            int index = Document.Details.IndexOf(tempDetail);
                                            STDetail opDetail = STDetail.NewSTDetail();
                                            Document.Details.Insert(++index, opDetail);

                                            BuildDetailByProduct(opDetail, productRow, 0);
                                            opDetail.LinkRecord = detail.ID;

                                            MakeDetailsLinked(tempDetail, opDetail);

                                            UpdateDetailFlags(opDetail);
                                            UpdateLookupColumn(opDetail);
                                        }
                                        hasLinkedRow = true;
                                    }
                                }
                                else
                                {
                                    // A detail that already holds a LinkRecord uses SIMProductID
                                    // to check its partner. With no partner found, one is created
                                    // after it. A partner of another product is switched as above,
                                    // except that a new SIM detail is always created.
                                    if (Convert.ToString(row["SIMProductID"]).Length > 0)
                                    {
                                        string SIMProductID = row["SIMProductID"].ToString(); //SIM Product id.
                                        STDetail existingLinkedDetail = GetLinkedProductDetail(detail) as STDetail;
                                        if (existingLinkedDetail == null)
                                        {
                                            ProductRow SIMProductRow = lookupComponent.LookupProductByProductIdAndSerial(SIMProductID, row[Column.ColumnName].ToString(),
                                    Document.SenderID, Document.DocumentTypeID);
                                            if (SIMProductRow == null)
                                            {
                                                continue;
                                            }
                                            STDetail tempDetail = detail;
                                            int index = Document.Details.IndexOf(tempDetail);
                                            STDetail opDetail = STDetail.NewSTDetail();
                                            Document.Details.Insert(++index, opDetail);

                                            BuildDetailByProduct(opDetail, SIMProductRow, 0);
                                            opDetail.LinkRecord = detail.ID;

                                            MakeDetailsLinked(tempDetail, opDetail);

                                            UpdateDetailFlags(opDetail);
                                            UpdateLookupColumn(opDetail);
                                            hasLinkedRow = true;
                                        }
                                        else
                                        {

                                            if (SIMProductID != existingLinkedDetail.ProductID.ToString())
                                            {
                                                ProductRow newSIMProductRow = lookupComponent.LookupProductByProductIdAndSerial(SIMProductID, row[Column.ColumnName].ToString(),
                                                    Document.SenderID, Document.DocumentTypeID);
                                                if (newSIMProductRow == null)
                                                {
                                                    continue;
                                                }
                                                //change link from already existing to the new one
                                                STDetail tempDetail = ValnoLia.Documents.DocumentFactory
                                                    .NewSTDetail(Document, detail);

                                                Document.Details.Insert(
                                                    Document.Details.Count, tempDetail);
                                                tempDetail.ParentItemID = Guid.Empty;
                                                tempDetail.ParentID = Guid.Empty;

                                                detail.SerialList.Remove(SerialObject.ID);
                                                SetProductQuantity(detail,
                                                    detail.SerialList.Count);

                                                detail = tempDetail;
                                                SerialObject = detail.SerialList.AddNew();

                                                SerialObject.SystemCost = systemCost;
                                                if (v_DataTable.Columns.Contains("Serial"))
                                                {
                                                    SerialObject.Serial1 = row["Serial"].ToString();
                                                }
                                                if (v_DataTable.Columns.Contains("Serial2"))
                                                {
                                                    SerialObject.Serial2 = row["Serial2"].ToString();
                                                }
                                                if (v_DataTable.Columns.Contains("Serial3"))
                                                {
                                                    SerialObject.Serial3 = row["Serial3"].ToString();
                                                }
                                                if (v_DataTable.Columns.Contains("Serial4"))
                                                {
                                                    SerialObject.Serial4 = row["Serial4"].ToString();
                                                }

                                                //Create a new sim row
                                                STDetail linkedDetail2 = ValnoLia.Documents.DocumentFactory.NewSTDetail(Document);

                                                Document.Details.Insert(Document.Details.Count, linkedDetail2);

                                                BuildDetailByProduct(linkedDetail2, newSIMProductRow, 0);

                                                linkedDetail2.LinkRecord = detail.ID;

                                                MakeDetailsLinked(linkedDetail2, detail);

                                                UpdateDetailFlags(linkedDetail2);
                                                UpdateLookupColumn(linkedDetail2);
                                            }
                                        }
                                    }
                                }
                            }

                            GetRowForCellValue("ID", detail.ID, false);
                            STDocument thisDocument = detail.WirelessDocument as STDocument;
                            // When this detail holds the LinkRecord, the SIM value becomes a
                            // serial on the partner, and this serial's LinkSerial points to it.
                            // The partner's flags, Lookup text and quantity are then refreshed.
                            if (detail.LinkRecord.CompareTo(Guid.Empty) != 0)
                            {
                                string SIM = Convert.ToString(row[Column.ColumnName]);
                                if (SIM.Length != 0)
                                {
                                    //Write the SIM column value to linked row
                                    Guid LinkRecord = detail.LinkRecord;
                                    STDetail Detail2 = thisDocument.Details[LinkRecord];
                                    SerialProduct SerialObject2 = Detail2.SerialList.AddNew();
                                    SerialObject2.Serial1 = SIM;
                                    SerialObject.LinkSerial = SerialObject2.ID;
                                    UpdateDetailFlags(Detail2);
                                    UpdateLookupColumn(Detail2);
                                    SetProductQuantity(Detail2, Detail2.SerialList.Count);
                                }
                            }
                            else if (hasLinkedRow)
                            {
                                // When the partner holds the link instead, the SIM serial added to
                                // it points back to this serial through its own LinkSerial.
                                string SIM = Convert.ToString(row[Column.ColumnName]);
                                if (SIM.Length != 0)
                                {
                                    //Write the SIM column value to linked row
                                    STDetail LinkedDetail = GetLinkedProductDetail(detail) as STDetail;
                                    SerialProduct SerialObject2 = LinkedDetail.SerialList.AddNew();
                                    SerialObject2.Serial1 = SIM;
                                    SerialObject2.LinkSerial = SerialObject.ID;
                                    UltraGridRow SIMRow = GetRowForCellValue("ID", LinkedDetail.ID, false);
                                    GetRowForCellValue("ID", SerialObject2.ID, SIMRow, SerialBandKey);
                                    UpdateDetailFlags(LinkedDetail);
                                    UpdateLookupColumn(LinkedDetail);
                                }
                            }
                        }
                    }
                }
                // After all rows, the linked partner's quantity is set from its serial count.
                GetRowForCellValue("ID", detail.ID, false);
                GetRowForCellValue("ID", detail.ID, false);
                STDetail LinkedProduct = (STDetail)GetLinkedProductDetail(detail);
                if (LinkedProduct != null)
                {
                    SetProductQuantity(LinkedProduct, LinkedProduct.SerialList.Count);
                }
                // On STShipping only the scanned detail itself, the event argument rather than a
                // replacement copy, is recounted. On other types every serialized detail gets
                // Quantity equal to its serial count.
                if (Document.DocumentTypeID == (int)DocumentTypes.STShipping)
                {
                    foreach (STDetail detailItem in Document.Details)
                    {
                        if (detailItem.InventoryType == (int)DictionarySource.ProductInventoryType.Serialized && detailItem == Detail)
                        {
                            SetProductQuantity(detailItem, detailItem.SerialList.Count);
                        }
                    }
                }
                else
                {
                    foreach (STDetail detailItem in Document.Details)
                    {
                        if (detailItem.InventoryType == (int)DictionarySource.ProductInventoryType.Serialized)
                        {
                            SetProductQuantity(detailItem, detailItem.SerialList.Count);
                        }
                    }
                }
                // A new entry row is opened and its Lookup cell put into edit mode, with
                // lookupCell recorded for OnKeyDown.
                PerformAction(UltraGridAction.AddNewRow);
                if (ActiveRow != null)
                {
                    ActiveRow.Cells["Lookup"].Activate();
                    PerformAction(UltraGridAction.EnterEditMode);
                }
                lookupCell = Rows.TemplateAddRow.Cells["Lookup"];
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
        }

        /// <summary>
        /// When scanning is cancelled, the detail and its partner are reset to their serial counts,
        /// so a typed quantity with no serials behind it is dropped. Focus then returns to the
        /// row's Quantity cell in edit mode.
        /// </summary>
        private void Scanner_OnCancelEvent(WirelessDetail Detail)
        {
            try
            {
                STDetail thisDetail = (STDetail)Detail;
                SetProductQuantity(thisDetail, thisDetail.SerialList.Count);
                //set linked row
                STDetail LinkedDetail = GetLinkedProductDetail(thisDetail) as STDetail;
                if (LinkedDetail != null)
                {
                    SetProductQuantity(LinkedDetail, LinkedDetail.SerialList.Count);
                }

                ActiveCell = GetRowForCellValue("ID", thisDetail.ID, false).Cells["Quantity"];
                ReactivateLostCell();
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
        }

        protected void ReactivateLostCell()
        {
            // Focuses the grid, activates the current ActiveCell and enters edit mode, restoring
            // keyboard editing after the scanner.
            Focus();
            PerformAction(UltraGridAction.ActivateCell);
            PerformAction(UltraGridAction.EnterEditMode);
        }

        #endregion Scanner

        /// <summary>
        /// Finds the serial row paired with a serial row. The link may be stored on either side, so
        /// both directions are checked.
        /// </summary>
        protected UltraGridRow GetLinkedSerialRow(UltraGridRow Row)
        {
            Guid ID = (Guid)Row.Cells["ID"].Value;
            Guid LinkID = (Guid)Row.Cells["LinkSerial"].Value;
            Guid ParentID = (Guid)Row.ParentRow.Cells["ID"].Value;

            // When this serial holds LinkSerial, its partner lives under the row that the parent
            // detail's LinkRecord points at. If that row is missing, the result is null.
            if (!LinkID.Equals(Guid.Empty))
            {
                CommodityWirelessDetail ParentObject = Document.Details[ParentID];
                UltraGridRow LinkedRow = GetRowForCellValue("ID", ParentObject.LinkRecord, false);
                if (LinkedRow == null)
                    return null;
                return GetRowForCellValue("ID", LinkID, LinkedRow, SerialBandKey);
            }
            // Otherwise the linked product's serials are searched for the one whose LinkSerial
            // equals this serial's ID.
            UltraGridRow LinkedProductRow = GetLinkedProductRow(Row.ParentRow);
            if (LinkedProductRow != null)
            {
                Guid ProductRowID = (Guid)LinkedProductRow.Cells["ID"].Value;
                foreach (var SerialDetail in Document.Details[ProductRowID].SerialList)
                {
                    if (SerialDetail.LinkSerial.Equals(ID))
                    {
                        return GetRowForCellValue("ID", SerialDetail.ID, LinkedProductRow, SerialBandKey);
                    }
                }    
            }
            return null;
        }

        #region Serials Scanner

        /// <summary>
        /// Opens the serial scanner for the units of a product row that still lack serials, and
        /// subscribes to its result and cancel events.
        /// </summary>
        protected void InvokeSerialScanner(UltraGridRow ProductRow)
        {
            try
            {
                STDocument doc = Document;
                LocationItem loc = DictionarySource.LookupDictionaryObject("Stores", doc.SenderID, true) as LocationItem;
                STDetail detail = doc.Details[(Guid)ProductRow.Cells["ID"].Value];
                // Rows whose detail has no product yet (ProductID 0 or -1) open no scanner.
                if (detail.ProductID == 0 || detail.ProductID == -1)
                {
                    return;
                }
                int Quantity = (int)ProductRow.Cells["Quantity"].Value;
                int productID = (int)ProductRow.Cells["ProductID"].Value;
                // The document's SenderCode is used when it is positive; otherwise the ID of the
                // sender store from the Stores dictionary.
                int senderID = Document.SenderCode > 0 ? Document.SenderCode : loc.ID;
                string description = ProductRow.Cells["ShortDescription"].Value.ToString();
                // The requested count is the distance between Quantity and the serials already
                // present. Example: Quantity 5 with 2 serials asks for 3. A Quantity of 0 or below
                // is passed on unchanged.
                if (Quantity > 0)
                {
                    Quantity = System.Math.Abs(Quantity - detail.SerialList.Count);
                }

                SerialScanner Scanner = new SerialScanner();
                FormBase parentForm = Form as FormBase;
                Scanner.OpenScanner(detail, Quantity, productID, description, senderID, parentForm);
                Scanner.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate
                    (Scanner_OnGetSerialNumbersEvent);
                Scanner.OnCancelEvent += new OnCancelDelegate(Scanner_OnCancelEvent);
            }
            catch (Exception Exception)
            {
                WorkspaceCore.HandleException(Exception);
            }
        }

        #endregion Serials Scanner

		#region Events handlers

		/// <summary>
		/// Checks a changed received quantity against the shipped quantity.
		/// </summary>
		protected override void OnBeforeCellUpdate(BeforeCellUpdateEventArgs e)
		{
            if (Document.DocumentTypeID == (int)DocumentTypes.STReceiving
                && e.Cell.Column.Key.Equals("Quantity"))
            {
                UltraGridRow Row = e.Cell.Row;
                STDetail detail = (STDetail)Row.ListObject;
                // Only the quantity still open from the shipment may be received: ParentQuantity −
                // ReceivedQuantity + SavedQuantity. Example: 10 − 7 + 3 = 6. A new value of 7 is
                // then over the limit.
                int RowParentQty = ((int)Row.Cells["ParentQuantity"].Value) - ((int)Row.Cells["ReceivedQuantity"].Value)+((int)Row.Cells["SavedQuantity"].Value);
                switch(DiscrProductOptions)
                {
                    // Disallow shows the limit and cancels the edit. It resets the detail to the
                    // limit for Standard and NonInventory items, or to the serial count for other
                    // items.
                    case DiscrepancyProductOptions.Disallow:

                        if ((int)(e.NewValue) > RowParentQty)
                        {
                            MessageBox.Show(this, 
                                string.Format(ResManager.GetString(ResourceMessage.CanNotIncreaseQTYtoDiscrepancies),RowParentQty.ToString()),
                                WorkspaceCore.MessageBoxCaption
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (detail.InventoryType == (int)DictionarySource.ProductInventoryType.Standard || detail.InventoryType==(int)DictionarySource.ProductInventoryType.NonInventory)
                            {
                                e.Cancel = true;
                                Document.Details[(Guid)Row.Cells["ID"].Value].Quantity = RowParentQty;
                            }
                            else
                            {
                                e.Cancel = true;
                                Document.Details[(Guid)Row.Cells["ID"].Value].Quantity = detail.SerialList.Count;
                            }
                            
                        }
                        break;
                    // AllowAndWarning asks once: OK keeps the larger value and Cancel rejects it.
                    // Allow needs no case and accepts any value.
                    case DiscrepancyProductOptions.AllowAndWarning:
                        if ((int)(e.NewValue) > RowParentQty)
                        {
                            e.Cancel = MessageBox.Show(this,ResManager.GetString(ResourceMessage.OnlyShipQty),
                                WorkspaceCore.MessageBoxCaption
                                , MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel;
                        }
                        break;
                }              
            }
            base.OnBeforeCellUpdate(e);
		}

		/// <summary>
		/// When cell has been updated.
		/// </summary>
		/// <returns></returns>
		protected override void OnAfterCellUpdate(CellEventArgs e)
		{
            // Runs after the base handling and only for product rows; serial rows are left alone.
            base.OnAfterCellUpdate(e); 
            // No correction on the sub grid.
            if (e.Cell.Row.Band.Index > 0)
            {
                return;
            }

            var doc = Document;
            bool guardSetHere = false;
			try
			{
                // The first call sets cellUpdating; nested calls caused by its own cell writes
                // return at once. guardSetHere lets only the call that set the flag clear it in
                // the finally block.
                lock (this)
				{
					if (cellUpdating)
						return;
					cellUpdating = true;
					guardSetHere = true;
				}

				// A user edit of Lookup (IsAllowedProceed) starts a lookup by product on STRequest
				// and STApproval, and by product or serial at the sender on STShipping and
				// STReceiving. Results arrive in LookupComponent_OnProductSelected.
				if (e.Cell.Column.Key.CompareTo("Lookup") == 0 && IsAllowedProceed)
				{
					string Content = e.Cell.Value.ToString().Trim();
					if (Content.Length > 0)
					{
                        if (Document is STRequest || Document is STApproval)
                        {
                            lookupComponent.LookupProduct(Content, -1);
                        }
                        else if (Document is STShipping || Document is STReceiving)
                        {
                            lookupComponent.LookupProductSerial(Document, Content, -1, Document.SenderID);
                        }
                    }
                    else if (Content.Length == 0)
					{
                        // Clearing Lookup empties the row's values and deletes the row without
                        // asking. Errors here are ignored.
                        try
						{
                            e.Cell.Row.Cells["ProductName"].Value = string.Empty;
							e.Cell.Row.Cells["Cost"].Value = 0;
							e.Cell.Row.Cells["ExtendedCost"].Value = 0;
							e.Cell.Row.Cells["Quantity"].Value = 0;
							e.Cell.Row.Delete(false);
						}
						catch
						{
							// ignore
						}
					}
				}

				// A negative Cost is reset to 0 after a Quantity or Cost change, and the quantity
				// color is refreshed.
				if (e.Cell.Column.Key.CompareTo("Quantity") == 0 ||
					 e.Cell.Column.Key.CompareTo("Cost") == 0)
				{
					try
					{
						// Fix negative cost value.
						if ((decimal)e.Cell.Row.Cells["Cost"].Value < 0)
						{
							e.Cell.Row.Cells["Cost"].Value = 0;
						}
                        UpdateQuantityFlags(e.Cell.Row);
					}
					catch
					{
						// ignore
					}
				}
                // On STShipping and STReceiving, a user change to the Quantity of a serialized row
                // is checked against the serials already scanned.
                if (e.Cell.Column.Key.CompareTo("Quantity") == 0)
                {
                    if (Document.DocumentTypeID == (int)DocumentTypes.STShipping
                        || Document.DocumentTypeID == (int)DocumentTypes.STReceiving)
                    {
                        if (IsAllowedProceed)
                        {
                            try
                            {
                                if (DictionarySource.ProductInventoryType.Serialized != GetRowInventoryType(e.Cell.Row))
                                    return;

                                //Change Quantity then recalc by serial collection count
                                int changedQuantity = (int)e.Cell.Value;
                                Guid ParentRowId = (Guid)e.Cell.Row.Cells["ID"].Value;
                                STDetail detail = doc.Details[ParentRowId];
                                // A quantity below the serial count is refused and set back to the
                                // count. A higher value opens the scanner for the difference.
                                // Example: 2 serials and a new value of 4 ask for 2 more serials.
                                if (changedQuantity < detail.SerialList.Count)
                                {
                                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.SerialcountMorethangoodsQty),
                                        WorkspaceCore.MessageBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    SetProductQuantity(detail,detail.SerialList.Count);
                                }
                                else
                                {
                                    InvokeSerialScanner(e.Cell.Row);                                    
                                }
                            }
                            catch (Exception Exception)
                            {
                                WorkspaceCore.HandleException(Exception);
                            }
                        }
                    }
                }
                

				// A status change refreshes the row's editability and color.
				if (e.Cell.Column.Key.CompareTo("ItemStatusID") == 0 && IsAllowedProceed)
				{
					UpdateRowFlags(e.Cell.Row);
				}
			}
			catch (Exception Exception)
			{
				WorkspaceCore.HandleException(Exception);
			}
			finally
			{
				if (guardSetHere)
					cellUpdating = false;
			}
		}
		
		/// <summary>
        /// Handles the lookup and quantity cell buttons.
		/// </summary>
		protected override void OnClickCellButton(CellEventArgs e)
		{
            // A read-only grid ignores cell buttons.
            if (ReadOnly)
                return;

            switch (e.Cell.Column.Key)
            {
                case "Lookup":
                    {
                        string lookupValue = string.Empty;
                        if (e.Cell.Text != null)
                        {
                            lookupValue = e.Cell.Text.ToString();
                        }

                        var currentDocument = Document;
                        // The Lookup button opens the product manager with the text typed so far.
                        // Its result comes back through OnProductSelected or
                        // OnCloseProductManager.
                        lookupComponent.ShowProductManager(lookupValue, -1, -1);
                        break;
                    }
                case "Quantity":
                    {
                        // The old quantity is kept so that an unchanged value can still trigger
                        // the update logic.
                        object value = ActiveCell.Value;  //old quantity
                        PerformAction(UltraGridAction.ToggleCellSel);

                        // Toggling cell selection commits the cell. If the value did not change,
                        // the update handler is called directly, so the button still reaches the
                        // serial check and the scanner.
                        if(value.Equals(ActiveCell.Row.Cells["Quantity"].Value))
                            OnAfterCellUpdate(new CellEventArgs(ActiveCell.Row.Cells["Quantity"]));
                        break;
                    }
            }
            
			base.OnClickCellButton(e);
		}

		/// <summary>
		/// Handles error while entering value in cell (ignores)
		/// </summary>
		protected override void OnCellDataError(CellDataErrorEventArgs e)
		{
			// Invalid input is reverted silently and edit mode is left, with no error dialog.
			base.OnCellDataError(e);
			e.RaiseErrorEvent = false;
			e.RestoreOriginalValue = true;
			e.StayInEditMode = false;
		}

		/// <summary>
		/// Removes the last row when it has no product.
		/// </summary>
		protected override void OnAfterCellActivate()
		{
			try
			{
                if (Rows.Count == 0)
					return;
                // No correction on the sub grid.
                if (ActiveCell.Row.Band.Index > 0)
                {
                    return;
                }
                

				// A last row whose ProductID is -1 is deleted whenever a product cell is
				// activated. An empty grid, a serial-band cell or a failed parse skips this, and
				// the base handler runs in every case.
				if (int.Parse(Rows[Rows.Count - 1].Cells["ProductID"].Value.ToString()) == -1)
				{
					Rows[Rows.Count - 1].Delete(false);
				}
			}
			catch
			{
				//ignore
			}
			finally
			{
				base.OnAfterCellActivate();
			}
		}

		/// <summary>
		/// Cancels activation of cells of a row without a product.
		/// </summary>
		protected override void OnBeforeCellActivate(CancelableCellEventArgs e)
		{
			try
			{
                // No correction on the sub grid.
                if (e.Cell.Row.Band.Index > 0)
                {
                    return;
                }
                // Cells other than Lookup cannot be activated while the row's Lookup parses to 0.
                // Lookup text that is not a number fails to parse, the exception is ignored, and
                // activation proceeds.
                if (e.Cell.Column.Key.CompareTo("Lookup") != 0	//product value column
					&& int.Parse(e.Cell.Row.Cells["Lookup"].Value.ToString()) == 0)
				{
					e.Cancel = true;
				}
			}
			catch
			{
				//ignore
			}
			finally
			{
				base.OnBeforeCellActivate(e);
			}
		}

        protected override void OnAfterRowActivate()
        {
            try
            {
                // On STShipping and STReceiving, every product row's Quantity text is centered
                // again after a row is activated. Other types go straight to the base handler.
                if (((Document.DocumentTypeID != (int)DocumentTypes.STShipping))
                    && ((Document.DocumentTypeID != (int)DocumentTypes.STReceiving)))
                    return;
                foreach (UltraGridRow Row in Rows)
                {
                    Row.Cells["Quantity"].Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                }
            }
            catch
            {
            }
            
            base.OnAfterRowActivate();
        }
        /// <summary>
		/// Sets default values of the row used to enter new data.
		/// </summary>
		/// <param name="e">Row event args.</param>
		protected override void OnInitializeTemplateAddRow(InitializeTemplateAddRowEventArgs e)
		{
            // No correction on the sub grid.
            if (e.TemplateAddRow.Band.Index > 0)
            {
                return;
            }
			try
			{
				BeginGridUpdate();

				// A new entry row starts with empty Lookup text, Quantity 0 and the Undefined
				// category, which makes the draw filter show the "Empty" image.
				e.TemplateAddRow.Cells["Lookup"].Value = string.Empty;
				e.TemplateAddRow.Cells["Quantity"].Value = 0;
                e.TemplateAddRow.Cells["SystemCategory"].Value = DictionarySource.SystemCategory.Undefined;
			}
			catch
			{
				// ignore
			}
			finally
			{
				EndGridUpdate();
				base.OnInitializeTemplateAddRow(e);
			}
		}

		/// <summary>
		/// This event happen when row(s) has been deleteted from DataGridView.
		/// </summary>
		protected override void OnAfterRowsDeleted()
		{
            if ((Document.DocumentTypeID != (int)DocumentTypes.STShipping)
                && (Document.DocumentTypeID != (int)DocumentTypes.STReceiving))
            {
                base.OnAfterRowsDeleted();
                return;
            }
            // After rows are deleted on STShipping or STReceiving, each serialized detail whose
            // Quantity differs from its serial count is set to the count. Example: 3 serials with
            // one serial row removed gives Quantity 2.
            foreach (STDetail detailItem in Document.Details)
            {
                if (detailItem.InventoryType == (int)DictionarySource.ProductInventoryType.Serialized && detailItem.Quantity != detailItem.SerialList.Count)
                {
                    SetProductQuantity(detailItem, detailItem.SerialList.Count);
                }
            }
            base.OnAfterRowsDeleted();
        }

		/// <summary>
        /// Deletes a row that has no product.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnAfterRowUpdate(RowEventArgs e)
		{
            base.OnAfterRowUpdate(e);
            
            // A committed row whose ProductID is null, 0 or -1 is deleted, so an unfilled entry
            // row does not stay in the document.
            object objProductID = e.Row.Cells["ProductID"].Value;
            if (objProductID == null || (int)objProductID == 0 || (int)objProductID == -1)
			{
				e.Row.Delete(false);					
			}
		}

		/// <summary>
		/// Updates data when a cell list has been closed.
		/// </summary>
		protected override void OnAfterCellListCloseUp(CellEventArgs e)
		{
            // The value chosen in a dropdown, such as the item status, is committed as soon as the
            // list closes.
            UpdateData();
			base.OnAfterCellListCloseUp(e);
        }
		#endregion

		#region Overrides

		/// <summary>
		/// Whether the grid is entered or left first time.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			try
			{
				// Put grid in edit state for the first uncompleted row.
				
				if (onceEntered)
					return;

				// onceEntered is set only after a first visible row exists, so an empty grid tries
				// again on its next entry.
				UltraGridRow Row = Rows.GetRowAtVisibleIndex(0);
				if (Row == null)
					return;

				onceEntered = true;
				// In editable document statuses, the first row's Lookup cell is activated when no
				// cell is active; otherwise the current cell is reactivated. Either way editing
				// starts. Failures are ignored, and the base handler always runs.
				if ((Document.DocumentStatusID == WirelessDocument.Open)
                    || (Document.DocumentStatusID == WirelessDocument.AwaitingForApproval)
                    || (Document.DocumentStatusID == WirelessDocument.AwaitingForShipping))
				{
					if (ActiveCell == null)
					{
						Row.Activate();
						ActiveCell = Row.Cells["Lookup"];
                    }
                    else
                    {
                        PerformAction(UltraGridAction.ActivateCell);
                    }
                        PerformAction(UltraGridAction.EnterEditMode);
				}
			}
			catch { }

			base.OnEnter(e);
		}

		/// <summary>
		/// Whether the grid has been left.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
            // Leaving the grid runs the same cleanup as cell activation, so a trailing row with
            // ProductID -1 is removed.
            OnAfterCellActivate();
            base.OnLeave(e);
        }

		/// <summary>
		/// Whether a key has been pressed.
		/// </summary>
		/// <param name="e">Key event args.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Tab:
				case Keys.Return:
					try
					{
						// Move selection to next cell, row or control on form.
                        if (ActiveCell != null)
                        {
                            if (ActiveCell.Column.Key.Equals("Quantity"))
                            {
                                // Tab or Return on the Quantity cell of a row with no product
                                // moves focus to the next control on the form.
                                if (ActiveRow.Cells["ProductID"].Value == null || ((int) ActiveRow.Cells["ProductID"].Value) <= 0)
                                {
                                    Form.SelectNextControl(this, true, true, true, true);
                                }
                                else
                                {
                                    // Otherwise the row is committed and focus goes back to a
                                    // Lookup cell: that of the selected product row, or that of
                                    // the active row when it is in band 0. When a serial row is
                                    // selected, it goes to the Lookup of the product row after the
                                    // serial's parent. Edit mode is left and entered again, so the
                                    // caret starts fresh.
                                    PerformAction(UltraGridAction.Update);
                                    if (Selected.Rows.Count > 0 && Selected.Rows[0].Band.Index == 0)
                                    {
                                        ActiveCell = Selected.Rows[0].Cells["Lookup"];
                                    }
                                    else if (ActiveCell != null && ActiveCell.Band.Index == 0)
                                    {
                                        ActiveCell = ActiveCell.Row.Cells["Lookup"];

                                    }
                                    else
                                    {
                                        var selectedRowIndex = Selected.Rows[0].ParentRow.Index;
                                        ActiveCell = Rows[selectedRowIndex + 1].Cells["Lookup"];
                                    }
                                    PerformAction(UltraGridAction.ExitEditMode);
                                    PerformAction(UltraGridAction.EnterEditMode);
                                }
                                
                                
                            }
                            else
                            {
                                // Other cells get normal Tab handling. The first key after code
                                // opened a new entry row only clears lookupCell. Otherwise an
                                // empty Lookup on the active row takes focus back for input.
                                KeyEventArgs args = new KeyEventArgs(Keys.Tab);
                                base.OnKeyDown(args);
                                // Lookup cell is in editing mode, so we reset flag 
                                // that would make us propagate Quantity cell 
                                // on after cell activation event.
                                if (lookupCell != null)
                                {
                                    lookupCell = null;
                                }
                                else if (ActiveRow.Cells["Lookup"].Value != null && string.Empty == ActiveRow.Cells["Lookup"].Value.ToString())
                                {
                                    ActiveCell = ActiveRow.Cells["Lookup"];
                                    PerformAction(UltraGridAction.EnterEditMode);
                                }
                                // Return in scan-every-product mode on STShipping or STReceiving
                                // commits the row and returns to its Lookup cell for the next
                                // scan. When no row is active, the last row is used.
                                if (e.KeyCode == Keys.Return && ScanEveryProduct && IsShippingOrReceiving)
                                {
                                    if (ActiveRow == null && Rows.Count > 0)
                                    {
                                        ActiveRow = Rows[Rows.Count - 1];
                                    }
                                    PerformAction(UltraGridAction.CommitRow);
                                    ActiveRow.Cells["Lookup"].Activate();
                                    PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                        }
					}
					catch (Exception)
					{
                        // If anything above fails, the original key goes to the base handler.
                        base.OnKeyDown(e);
					}
					break;

                // Delete acts on the first selected row, after CanBeDeleted allows it. With no
                // selection, the base handler moves focus on.
                case Keys.Delete:                    
                    if (Selected.Rows.Count > 0)
					{
                        UltraGridRow Row = Selected.Rows[0];
						if(CanBeDeleted(Row) ) 
                           DeleteRow(Row);
					}
					else
					{
						// call base function of delete row that shift focus on next avaliable object.
						base.OnKeyDown(e);
                        return;
					}
					break;
                default:
				    base.OnKeyDown(e);
					break;
            }
		}

		#endregion Overrides

        #region Utility methods

        /// <summary>
        /// True when any detail whose LastVersionID equals the given version already holds a serial
        /// with exactly this Serial1; the comparison is case-sensitive.
        /// LookupComponent_OnProductSelected uses it to refuse a serial scanned twice.
        /// </summary>
        private bool InOrder(string serial, int product)
        {
            foreach (STDetail Detail in Document.Details)
            {
                if (product == Detail.LastVersionID)
                {
                    foreach (SerialProduct Serial in Detail.SerialList)
                    {
                        if (serial == Serial.Serial1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
	    #endregion

	    #region Proceed count test
        /// <summary>
        /// Depth of nested code-driven updates. Every BeginGridUpdate is paired with an
        /// EndGridUpdate. For example, UpdateDetailsFlags calling UpdateLookupColumn brings it to 2
        /// and back to 0.
        /// </summary>
        int proceedCount = 0;

        #region IsAllowedProceed
        /// <summary>
        /// Returns true if the grid is not
        /// being updated by code now.
        /// </summary>
        protected bool IsAllowedProceed
        {
            // Only at depth 0 do OnAfterCellUpdate's lookup, scanner and flag refresh paths act on
            // a cell change.
            get { return proceedCount == 0; }
        }
        #endregion

        #region BeginGridUpdate
        /// <summary>
        /// Begin grid update.
        /// </summary>
        protected void BeginGridUpdate()
        {
            // Calls nest, so each call needs its own matching EndGridUpdate.
            proceedCount++;
        }
        #endregion

        #region EndGridUpdate
        /// <summary>
        /// End grid update.
        /// </summary>
        protected void EndGridUpdate()
        {
            // Must follow each BeginGridUpdate exactly once; a missing call leaves
            // IsAllowedProceed false and stops all later lookups from the Lookup cell.
            proceedCount--;
        }
        #endregion

        #endregion
    }

}

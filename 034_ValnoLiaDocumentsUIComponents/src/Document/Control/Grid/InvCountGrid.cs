/*
 * Specializes the detail grid of an inventory count document. It lays out a product band with a
 * nested serial band and chooses between a blind-count layout and a full layout with system and
 * physical quantities, based on configuration flags. It also keeps each row's editability in step
 * with the product's inventory type. OnSetupGrid has to run first: it reads the store location and
 * settings, formats the columns, subscribes to the document's detail list and binds
 * DocumentStatusID and AllowAddItem to the document, so those setters run again on each change.
 * Cell and row events send quantity edits on serial products to the serial scanner, and deletion,
 * link lookup and serial counting work against the InvCount document's Details collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;
using ValnoLia.Client.Common;
using ValnoLia.Documents.UI.Components.Document.Control.Grid.Forms;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.UI.Dictionaries;
using static ValnoLia.ProductCatalogService.Contract.ProductCatalogResponse;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    public partial class InvCountGrid : DocumentDetailsGridBase
    {
        /// <summary>
        /// Stores the stock snapshot that LoadStock4Product reads from its second table. Until this
        /// is called, LoadStock4Product returns without doing anything.
        /// </summary>
        public void SetCurrentStock(DataSet currentStock)
        {
            _currentStock = currentStock;
        }

        #region settings

        /// <summary>
        /// Key of the child band that holds serial rows. SetupColumns formats this band, and
        /// GetLinkedSerialRow passes the key to GetRowForCellValue to search it.
        /// </summary>
        const string SerialBandKey = "SerialList";
        /// <summary>
        /// Key of the location child band. SetupColumns stops rows being added to it and shows it
        /// without an expansion indicator.
        /// </summary>
        const string LocationBandKey = "StockLocationList";

        /// <summary>
        /// Location of the store the user is logged into, looked up in OnSetupGrid.
        /// InvokeSerialScanner opens the scanner only when this is non-null, and passes its ID.
        /// </summary>
        LocationItem _currentLocation;
        /// <summary>
        /// Becomes true in OnShownGrid. Until then OnAfterCellUpdate ignores every cell change,
        /// including the base handler, so values written while the grid is being built never open
        /// the scanner.
        /// </summary>
        bool _initFinished;
        /// <summary>
        /// Guard for UpdateStdProductQty: while it is set, any further call returns at once instead
        /// of merging rows again.
        /// </summary>
        bool _updatingStdQuantities;

        /// <summary>
        /// These flags are read once by LoadConfigurationSettings during OnSetupGrid. Blind count
        /// switches to a single lookup column plus physical quantity and skips the product-based
        /// rules in UpdateRowFlags and UpdateLookupColumn.
        /// </summary>
        bool _invAdjustmentBlindCount;
        /// <summary>
        /// Scanning fill-in mode. When false, the check-list flags below decide whether system
        /// quantity and system serials are shown, and OnShownGrid recalculates row flags.
        /// </summary>
        bool _invAdjustmentFillInModeScanning;
        bool _invAdjustmentFillInModeScanHideSystemQuantity;
        bool _invAdjustmentFillInModeCheckListHideSystemQuantity;
        bool _invAdjustmentFillInModeCheckListPrefillQuantity;
        /// <summary>
        /// When set, rows for simple (non-serial) products get a read-only BackQuantity in
        /// UpdateRowFlags.
        /// </summary>
        bool _invAdjustmentDataEntryScanning;
        /// <summary>
        /// Chooses whether SetupColumns shows FullDescription or ShortDescription; the two columns
        /// share the caption "Description".
        /// </summary>
        bool _documentsFullDescription;
        DataSet _currentStock;
        /// <summary>
        /// Product whose row the focus timer tries to activate. Each tick clears it, except when
        /// that row was found and the tick returned early.
        /// </summary>
        ProductRow _lastProduct;

        /// <summary>
        /// Set by OnAfterCellUpdate just before the scanner opens. While it is true, BackQuantity
        /// and ItemStatusID updates are not acted on, and OnAfterRowUpdate does not delete empty
        /// rows.
        /// </summary>
        internal bool ChildDialogOpened { get; set; }
        /// <summary>
        /// One-shot timer: its Tick handler stops it first, so each Start produces a single delayed
        /// focus move.
        /// </summary>
        private System.Windows.Forms.Timer _focusTimer = new System.Windows.Forms.Timer();
        #endregion
        /// <summary>
        /// Designer constructor. It registers the grid with the container so the container disposes
        /// it, then applies the designer appearances. It skips the band, key and timer setup done
        /// by the parameterless constructor.
        /// </summary>
        public InvCountGrid(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// Layout setup runs before InitializeComponent inside its own try, so a failure is
        /// reported through HandleException and the control is still created.
        /// </summary>
        public InvCountGrid()
        {
            try
            {
                DisplayLayout.Bands[0].Override.RowSpacingAfter = 2;
                DisplayLayout.Bands[0].Override.HeaderClickAction = HeaderClickAction.Select;
                DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
                DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                DisplayLayout.TabNavigation = TabNavigation.NextCell;
                // Maps the Return key to NextCell with no required or disallowed grid states and
                // no modifier keys, so Enter moves across cells the way Tab does.
                KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.NextCell, 0, 0, 0, 0));
                TabStop = true;
                // Alternate rows get the same back colour as normal rows, so rows are not striped.
                DisplayLayout.Bands[0].Override.RowAlternateAppearance.BackColor = DisplayLayout.Bands[0].Override.RowAppearance.BackColor = FormBase.GridRowBackColor;
                DisplayLayout.Bands[0].Override.RowSelectorWidth = 31;
                // Draws inventory-type icons; SetupColumns removes this filter in blind-count
                // mode.
                DrawFilter = new ProductInventoryTypeIconDrawFilter();
                // Timer interval is in milliseconds, so a tick fires 150 ms after the timer
                // starts.
                _focusTimer.Interval = 150;
                _focusTimer.Tick += new EventHandler(_focusTimer_Tick);
                _focusTimer.Stop();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            InitializeComponent();
        }

        /// <summary>
        /// Moves focus to where the next entry goes, leaving the first cell, or BackQuantity for a
        /// matched product, in edit mode. If a simple product is remembered and DataEntry_Scanning
        /// is off, it goes to that product's row; otherwise it goes to the last row or the add-new
        /// template row.
        /// </summary>
        void _focusTimer_Tick(object sender, EventArgs e)
        {
            Try(() =>
            {
                this._focusTimer.Stop();
                // Reads the DataEntry_Scanning parameter again here rather than using the cached
                // _invAdjustmentDataEntryScanning field.
                if (null != _lastProduct && _lastProduct.InventoryTypeID == (int)DictionarySource.ProductInventoryType.Simple && !WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_Scanning"))
                {
                    // Matches rows by comparing the ProductID cell's text with the product Code: a
                    // ProductID of 1234 matches Code "1234". The first matching row is used.
                    var newRow = this.Rows.ToList().Find(r => Convert.ToString(r.Cells["ProductID"].Value) == _lastProduct.Code);
                    if (null != newRow)
                    {
                        this.ActiveRow = newRow;
                        this.ActiveCell = newRow.Cells["BackQuantity"];

                        // Processes pending window messages so the row and cell activation takes
                        // effect before the grid enters edit mode.
                        Application.DoEvents();
                        this.PerformAction(UltraGridAction.ActivateCell);
                        this.PerformAction(UltraGridAction.EnterEditMode);
                        // Returns before _lastProduct is cleared below, so the field keeps its
                        // value on this path.
                        return;
                    }
                }
                // With two or more rows, the last row is activated. With zero or one row, the
                // template add-row is activated so a new product can be typed.
                if (Rows.Count > 1)
                {
                    this.PerformAction(UltraGridAction.LastRowInGrid);
                    this.PerformAction(UltraGridAction.FirstCellInRow);

                    this.PerformAction(UltraGridAction.ActivateCell);
                    this.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    ActiveRow = Rows.TemplateAddRow;
                    this.PerformAction(UltraGridAction.FirstCellInRow);

                    this.PerformAction(UltraGridAction.ActivateCell);
                    this.PerformAction(UltraGridAction.EnterEditMode);
                }
                _lastProduct = null;
            });
        }

        #region Properties
        /// <summary>
        /// Bound to the document in OnSetupGrid, so every status change restyles BackQuantity
        /// before the base stores the value. Status value 4 gets a plain editor; every other status
        /// gets an edit button.
        /// </summary>
        [Browsable(false)]
        public override int DocumentStatusID
        {
            get { return base.DocumentStatusID; }
            set
            {
                Try(() =>
                {
                    GetColumnByKey("BackQuantity").Style = value == 4 ? Infragistics.Win.UltraWinGrid.ColumnStyle.Edit : Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                    base.DocumentStatusID = value;
                });
            }
        }

        /// <summary>
        /// Bound to the document's IsAllowAddItem. Whatever value arrives, the add-new row is
        /// turned off in EditQuantity and FromAccessoryLocation status and on in every other
        /// status.
        /// </summary>
        [Browsable(false)]
        public override bool AllowAddItem
        {
            get { return base.AllowAddItem; }
            set
            {
                Try(() =>
                {
                    // Painting is suspended while AllowAddNew changes. Exceptions are swallowed,
                    // and EndUpdate always runs in finally so painting resumes.
                    BeginUpdate();
                    try
                    {
                        base.AllowAddItem = value;

                        if (Document.DocumentStatusID == (int)DocumentStatusEnum.EditQuantity ||
                            Document.DocumentStatusID == (int)DocumentStatusEnum.FromAccessoryLocation)
                        {
                            DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                        }
                        else
                        {
                            DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                        }
                    }
                    catch { }
                    finally { EndUpdate(); }
                });
            }
        }

        /// <summary>
        /// Count products quantity
        /// </summary> 
        public override int Count
        {
            // Sums BackQuantity over the top-level rows rather than counting rows: rows with 2, 0
            // and 5 give 7. Convert.ToInt32 turns a null cell into 0; a value it cannot convert
            // throws, and Try then returns 0.
            get
            {
                return Try(() =>
                {
                    if (Rows.Count == 0) return 0;
                    var qty = 0;
                    Rows.ToList().ForEach(k => qty += Convert.ToInt32(k.Cells["BackQuantity"].Value));
                    return qty;
                });
            }
        }

        /// <summary>
        /// The base document cast to InvCount; it is null when the base holds another document
        /// type.
        /// </summary>
        public InvCount Document
        {
            get { return base.Document as InvCount; }
        }

        /// <summary>
        /// Scanner that InvokeSerialScanner uses to open serial entry; this class never assigns it.
        /// </summary>
        internal SerialInventoryScanner.SerialScanner Scanner { get; set; }

        #endregion

        #region OnSetupGrid

        /// <summary>
        /// Order matters: the settings loaded here drive SetupColumns, and the list subscription
        /// and the first UpdateDetailsFlags come before the bindings that push status into the
        /// overridden setters.
        /// </summary>
        public override void OnSetupGrid()
        {
            Try(() =>
            {
                Update();
                try
                {
                    // Looks up the current store as a location. If the lookup result is not a
                    // LocationItem, the field stays null and the scanner never opens.
                    _currentLocation = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;
                    // Must run before SetupColumns, which reads every flag to choose the layout.
                    LoadConfigurationSettings();
                    SetupColumns();
                    // From here on, each detail added to the document gets its Lookup text and
                    // flags through Details_ListChanged.
                    Document.Details.ListChanged += new ListChangedEventHandler(Details_ListChanged);
                    Document.Details.RaiseListChangedEvents = true;
                    // Fills Lookup and sets the flags for the rows that already exist.
                    UpdateDetailsFlags();
                    if (Document == null)
                        throw new DocumentsUIException("There is no valid document passed to GoodsGrid class");
                    // For an already saved document, adding rows is enabled on both the grid and
                    // the document, then PrevRow moves the active row back by one.
                    if (!Document.IsNew)
                    {
                        DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                        Document.IsAllowAddItem = true;
                        PerformAction(UltraGridAction.PrevRow);
                    }
                    // Adding a binding pushes the document's current value into the overridden
                    // setter right away, and again on each property change. This keeps the
                    // BackQuantity style and the add-new row in line with the status.
                    DataBindings.Add("DocumentStatusID", Document, "DocumentStatusID", true, DataSourceUpdateMode.OnPropertyChanged);
                    DataBindings.Add("AllowAddItem", Document, "IsAllowAddItem", true, DataSourceUpdateMode.OnPropertyChanged);
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            });
        }

        /// <summary>
        /// Hides every column, then shows either the blind-count layout, which returns early, or
        /// the full layout. After the full layout it formats the serial band and sets column
        /// visibility from the fill-in mode flags.
        /// </summary>
        private void SetupColumns()
        {
            Try(() =>
            {
                HideAllColumns(this);

                // Each call that uses visibleIndex++ takes the next position. In the full layout,
                // Lookup gets 0, UPC 1, the two descriptions 2 and 3, Quantity 4 and BackQuantity
                // 5; in blind count, Lookup gets 0 and BackQuantity 1.
                int visibleIndex = 0;
                DisplayLayout.Bands[LocationBandKey].Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                DisplayLayout.Bands[LocationBandKey].Override.AllowAddNew = AllowAddNew.No;

                if (_invAdjustmentBlindCount)
                {
                    // Blind count drops the icon filter and widens Lookup so it can take typed
                    // serial, UPC or SKU text.
                    DrawFilter = null;
                    FormatColumn("Lookup", "Serial / UPC / SKU", true, ColumnFormat.String, HAlign.Left, visibleIndex++, 335);
                    FormatColumn("BackQuantity", "Physical  Qty", true, ColumnFormat.Integer, HAlign.Left, visibleIndex, 70);

                    SetColumnTabOrder("Lookup", 0);
                    SetColumnVisible("BackQuantity", true);

                    DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                    DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                    // Returns before the serial band is configured, so blind count keeps the
                    // ResizeAllColumns fit set in the constructor and the CheckOnExpand indicators
                    // set above.
                    return;
                }
                else
                {
                    FormatColumn("Lookup", "Product ID", true, ColumnFormat.String, HAlign.Left, visibleIndex++, 70);
                    FormatColumn("UPC", "UPC", false, ColumnFormat.String, HAlign.Right, visibleIndex++, 100);
                    // Both description columns are formatted. Only one is made visible below,
                    // chosen by Documents.FullDescription.
                    FormatColumn("ShortDescription", "Description", false, ColumnFormat.String, HAlign.Left, visibleIndex++, 165, true);
                    FormatColumn("FullDescription", "Description", false, ColumnFormat.String, HAlign.Left, visibleIndex++, 165, true);
                    FormatColumn("Quantity", "System  Qty", false, ColumnFormat.Integer, HAlign.Right, visibleIndex++, 70);
                    FormatColumn("BackQuantity", "Physical  Qty", true, ColumnFormat.Integer, HAlign.Left, visibleIndex, 70);

                    SetColumnTabOrder("Lookup", 0);
                    // Tab moves only between Lookup and BackQuantity; the read-only columns below
                    // are taken out of the tab order.
                    SetColumnTabOrder("BackQuantity", 1);

                    SetColumnTabStop("UPC", false);
                    SetColumnTabStop("ShortDescription", false);
                    SetColumnTabStop("FullDescription", false);
                    SetColumnTabStop("Quantity", false);

                    SetColumnVisible("UPC", true);
                    if (_documentsFullDescription)
                        SetColumnVisible("FullDescription", true);
                    else
                        SetColumnVisible("ShortDescription", true);
                    SetColumnVisible("Quantity", true);
                    SetColumnVisible("BackQuantity", true);
                }

                // Serial band setup: columns are hidden first so only the ones shown below appear.
                var serialBand = DisplayLayout.Bands[SerialBandKey];
                HideAllColumns(serialBand);

                DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                // Automatic fitting stays off while the layout is built; OnShownGrid turns
                // ResizeAllColumns back on.
                DisplayLayout.AutoFitStyle = AutoFitStyle.None;

                DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;


                // Serial band columns take positions 1 to 6 in a fixed order: status, system
                // serial, physical serial, two extra serial columns, then cost.
                FormatColumn(serialBand, "OperationType", "Status", false, ColumnFormat.String, HAlign.Left, 1, 100);
                FormatColumn(serialBand, "Serial1", "Serials in System Stock", false, ColumnFormat.String, HAlign.Left, 2, 100);
                FormatColumn(serialBand, "Serial2", "Serials in Physical Stock", false, ColumnFormat.String, HAlign.Left, 3, 100);
                FormatColumn(serialBand, "Serial3", "Serial 3", false, ColumnFormat.String, HAlign.Left, 4, 100);
                FormatColumn(serialBand, "Serial4", "Serial 4", false, ColumnFormat.String, HAlign.Left, 5, 100);
                FormatColumn(serialBand, "SystemCost", "System Cost", false, ColumnFormat.Currency, HAlign.Right, 6, 100);

                SetupDefaultSubBandAppearance(serialBand);


                // Physical serials (Serial2) are always visible. In scanning mode, system serials
                // are hidden and system quantity follows ScanHideSystemQuantity. In check-list
                // mode, both follow CheckList_HideSystemQuantity.
                SetColumnVisible(GetColumnByKey("Serial2", serialBand), true);
                if (_invAdjustmentFillInModeScanning)
                {
                    SetColumnVisible("Quantity", !_invAdjustmentFillInModeScanHideSystemQuantity);
                    SetColumnVisible(GetColumnByKey("Serial1", serialBand), false);
                }
                else
                {
                    SetColumnVisible("Quantity", !_invAdjustmentFillInModeCheckListHideSystemQuantity);
                    SetColumnVisible(GetColumnByKey("Serial1", serialBand), !_invAdjustmentFillInModeCheckListHideSystemQuantity);
                }
            });
        }

        #endregion

        #region overrides
        /// <summary>
        /// Get the grids configuration parameters
        /// </summary>
        private void LoadConfigurationSettings()
        {
            // Each parameter is read once per OnSetupGrid call. Later configuration changes are
            // not seen by this grid until setup runs again.
            Try(() =>
            {
                _invAdjustmentBlindCount = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.BlindCount");
                _invAdjustmentFillInModeScanning = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_Scanning");
                _invAdjustmentFillInModeScanHideSystemQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_ScanHideSystemQuantity");
                _invAdjustmentFillInModeCheckListHideSystemQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_HideSystemQuantity");
                _invAdjustmentFillInModeCheckListPrefillQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_PrefillQuantity");

                _invAdjustmentDataEntryScanning = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_Scanning");

                _documentsFullDescription = WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription");
            });
        }

        #endregion

        #region OnShownGrid

        /// <summary>
        /// Runs after the grid is displayed. It enables the cell-update handling blocked by
        /// _initFinished and restores automatic column fitting.
        /// </summary>
        public override void OnShownGrid()
        {
            Try(() =>
            {
                _initFinished = true;
                DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                // In check-list mode the row flags are recalculated once the grid is visible. In
                // scanning mode, the flags set during setup and on each row addition are kept.
                if (!_invAdjustmentFillInModeScanning)
                    UpdateRowFlags4All();
            });
        }

        #endregion

        /// <summary>
        /// Assigning AllowAddItem to itself runs its setter again, which reapplies the status-based
        /// AllowAddNew rule before the base changes editability.
        /// </summary>
        protected override void MakeGridEditable(bool isEditable)
        {
            Try(() =>
            {
                AllowAddItem = AllowAddItem;
                base.MakeGridEditable(isEditable);
            });
        }

        /// <summary>
        /// Recalculates Lookup text and editability for every top-level row, with painting
        /// suspended. BeginGridUpdate and EndGridUpdate keep _proceedCount raised for the whole
        /// loop and are paired in finally.
        /// </summary>
        internal void UpdateDetailsFlags()
        {
            Try(() =>
            {
                BeginGridUpdate();
                this.BeginUpdate();
                try
                {
                    foreach (var r in Rows)
                    {
                        UpdateLookupColumn(r);
                        UpdateRowFlags(r);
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
            });
        }

        /// <summary>
        /// Updates flags of all detail rows
        /// </summary>
        /// 
        private void UpdateRowFlags4All()
        {
            // Recalculates only the editability flags, not the Lookup text, and does not suspend
            // painting.
            Try(() =>
            {
                foreach (var r in Rows)
                {
                    UpdateRowFlags(r);
                }
            });
        }

        /// <summary>
        /// Updates flags of the certain row by the products attributes
        /// </summary>
        /// <param name="row">A grid row</param>
        internal void UpdateRowFlags(UltraGridRow row)
        {
            // Sets the buttons and editability of BackQuantity and Lookup from the row's
            // ProductID, its inventory type and two flags.
            Try(() =>
            {
                // In blind count all three values stay false: BackQuantity gets no button and is
                // read-only, and Lookup is locked without a button.
                var lookedUp = false;
                var editButton = false;
                var cellEditable = false;
                if (!_invAdjustmentBlindCount)
                {
                    // A null, zero or negative ProductID means no product has been chosen yet, so
                    // Lookup stays editable with a search button. Once a positive ID is set,
                    // Lookup locks.
                    lookedUp = row.Cells["ProductID"].Value == null || ((int)row.Cells["ProductID"].Value <= 0);
                    var rowInventoryType = (int)GetRowInventoryType(row);
                    // Serial products get an edit button on BackQuantity, which OnClickCellButton
                    // turns into a scanner call.
                    editButton = rowInventoryType == (int)DictionarySource.ProductInventoryType.Serial;
                    // BackQuantity is editable unless DataEntry_Scanning is on and the product is
                    // not Simple. With scanning on, a Serial row is editable and a Simple row is
                    // read-only.
                    cellEditable = !_invAdjustmentDataEntryScanning || (rowInventoryType != (int)DictionarySource.ProductInventoryType.Simple);
                }

                SetCellEditButton(row.Cells["BackQuantity"], editButton);
                SetCellEditable(row.Cells["BackQuantity"], cellEditable);
                SetCellEditable(row.Cells["Lookup"], lookedUp);
                SetCellEditButton(row.Cells["Lookup"], lookedUp);
            });
        }

        /// <summary>
        /// Assumes the list index of an item equals its top-level row index. Only ItemAdded changes
        /// update the new row's Lookup and flags.
        /// </summary>
        private void Details_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // For changes whose NewIndex is not a row position, such as -1, this throws and
                // the empty catch skips the event. List change events are switched back on in
                // finally either way.
                UltraGridRow r = Rows[e.NewIndex];
                if (ListChangedType.ItemAdded == e.ListChangedType)
                {
                    UpdateLookupColumn(r);
                    UpdateRowFlags(r);
                }
            }
            catch (Exception) { }
            finally
            {
                Document.Details.RaiseListChangedEvents = true;
            }
        }


        /// <summary>
        /// Fills the Lookup cell from the row's data. It raises _proceedCount for the duration, and
        /// errors are reported rather than thrown.
        /// </summary>
        protected void UpdateLookupColumn(UltraGridRow row)
        {
            if (row == null) return;
            BeginGridUpdate();
            try
            {
                if (!_invAdjustmentBlindCount)
                {
                    // Shows the ProductID number in Lookup, so 1234 becomes "1234". IDs of zero or
                    // less leave Lookup as typed. A null or non-numeric ProductID makes the line
                    // throw, and the error is reported.
                    var productID = int.Parse(row.Cells["ProductID"].Value.ToString());
                    if (productID > 0)
                    {//do not show calculated productID = 0
                        row.Cells["Lookup"].Value = productID.ToString();
                    }
                }
                else if (row.Cells["Lookup"].Value == null && row.Cells["BlindLookUp"].Value != null)
                {
                    row.Cells["Lookup"].Value = row.Cells["BlindLookUp"].Value;
                }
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
        /// Commits pending edits before the base updates data. With a Lookup cell active, or a
        /// column not handled here, it returns after at most leaving edit mode. BackQuantity or
        /// Cost on a physical inventory with a serial product also just leaves edit mode. On other
        /// document types the row is committed and the method goes on. Flags are refreshed in
        /// finally on every path, but base.UpdateData runs only when no early return happened.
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
                        case "BackQuantity":
                        case "Cost":
                            if (InvAdjustmentDocument.DocumentTypeEnum.PhysicalInventory == (InvAdjustmentDocument.DocumentTypeEnum)Document.DocumentTypeID)
                            {
                                if (DictionarySource.ProductInventoryType.Serial == GetRowInventoryType(ActiveCell.Row))
                                {
                                    PerformAction(UltraGridAction.ExitEditMode);
                                    return;
                                }
                            }
                            else
                            {
                                PerformAction(UltraGridAction.CommitRow);
                            }
                            break;
                        default:
                            return;
                    }
                }
            }
            finally
            {
                UpdateDetailsFlags();
            }
            base.UpdateData();
        }

        /// <summary>
        /// Returns the seleceted product inventory type
        /// </summary>
        /// <returns></returns>
        protected DictionarySource.ProductInventoryType GetRowInventoryType(UltraGridRow row)
        {
            // Unboxes the InventoryType cell as the enum; a null row gives Undefined. A cell that
            // cannot be unboxed is reported, and Try returns the enum's default.
            return Try(() => row != null ? (DictionarySource.ProductInventoryType)row.Cells["InventoryType"].Value : DictionarySource.ProductInventoryType.Undefined);
        }

        /// <summary>
        /// Writes through the detail object rather than the cell, relying on the binding to show
        /// the value in the grid. The write is wrapped in a _proceedCount increment and decrement.
        /// </summary>
        internal void SetProductQuantity(InvAdjustmentDetail detail, int actualQuantity)
        {
            Try(() =>
            {
                BeginGridUpdate();
                detail.BackQuantity = actualQuantity;
                EndGridUpdate();
            });
        }

        #region Events

        /// <summary>
        /// When focus arrives, picks a row: the active row, else the last row, else the row at
        /// visible index 0. In editable statuses it also opens a cell for typing. Every exception
        /// is swallowed, which also skips base.OnEnter.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            try
            {
                var curr_row = ActiveRow;
                if (curr_row == null)
                {
                    if (Rows.Count > 0)
                    {
                        curr_row = Rows[Rows.Count - 1];
                    }
                    else
                    {
                        curr_row = Rows.GetRowAtVisibleIndex(0);
                    }
                }
                if (curr_row == null) return;

                if (Document.DocumentStatusID == (int)DocumentStatusEnum.NewDocument ||
                    Document.DocumentStatusID == (int)DocumentStatusEnum.GeneratedFromScanner ||
                    Document.DocumentStatusID == (int)DocumentStatusEnum.EditDocument)
                {
                    // With no active cell, the chosen row's Lookup is activated so typing starts
                    // with a product search; otherwise the existing active cell is activated
                    // again.
                    if (ActiveCell == null)
                    {
                        curr_row.Activate();
                        ActiveCell = curr_row.Cells["Lookup"];
                    }
                    else
                    {
                        PerformAction(UltraGridAction.ActivateCell);
                    }
                    PerformAction(UltraGridAction.EnterEditMode);
                }
                base.OnEnter(e);
            }
            catch { }
        }


        /// <summary>
        /// Tab and Return both move to the next cell in tab order. On BackQuantity the key also
        /// reaches the base handler; on any other column it is marked handled and the base is
        /// skipped.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Try(() =>
            {
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.Return:
                        try
                        {
                            if (ActiveCell != null)
                            {
                                if (ActiveCell.Column.Key.Equals("BackQuantity"))
                                {
                                    PerformAction(UltraGridAction.NextCellByTab);
                                }
                                else
                                {
                                    e.Handled = true;
                                    this.PerformAction(UltraGridAction.NextCellByTab);
                                    return;
                                }
                            }
                        }
                        catch { }
                        break;
                }
                base.OnKeyDown(e);
            });
        }

        /// <summary>
        /// Only serial rows show a button on BackQuantity, set by UpdateRowFlags, so a click there
        /// opens serial entry for that row.
        /// </summary>
        protected override void OnClickCellButton(CellEventArgs e)
        {
            Try(() =>
            {
                if (e.Cell.Column.Key == "BackQuantity")
                {
                    InvokeSerialScanner(e.Cell.Row);
                }
                base.OnClickCellButton(e);
            });
        }

        /// <summary>
        /// On top-level rows, every cell except Lookup refuses activation while Lookup parses to 0:
        /// Lookup "0" blocks BackQuantity. A null Lookup converts to an empty string, which
        /// int.Parse rejects; the catch swallows that and activation proceeds. Child-band cells
        /// return before the check, and the base handler still runs in finally.
        /// </summary>
        protected override void OnBeforeCellActivate(CancelableCellEventArgs e)
        {
            try
            {
                if (e.Cell.Row.Band.Index > 0) return;
                if (!String.Equals(e.Cell.Column.Key, "Lookup", StringComparison.Ordinal) &&
                    int.Parse(Convert.ToString(e.Cell.Row.Cells["Lookup"].Value)) == 0)
                    e.Cancel = true;
            }
            catch { }
            finally
            {
                Try(() =>
                {
                    base.OnBeforeCellActivate(e);
                });
            }
        }

        /// <summary>
        /// Each time a top-level cell activates, removes a trailing row whose ProductID is -1,
        /// without the grid's delete prompt. A null ActiveCell throws, which the empty catch
        /// absorbs; the base handler still runs.
        /// </summary>
        protected override void OnAfterCellActivate()
        {
            try
            {
                if (Rows.Count == 0) return;
                if (ActiveCell.Row.Band.Index > 0) return;

                if (int.Parse(Rows[Rows.Count - 1].Cells["ProductID"].Value.ToString()) == -1)
                    Rows[Rows.Count - 1].Delete(false);
            }
            catch { }
            finally
            {
                Try(() =>
                {
                    base.OnAfterCellActivate();
                });
            }
        }

        /// <summary>
        /// Left-aligns BackQuantity on the row being left; OnAfterRowActivate does the same for the
        /// row being entered.
        /// </summary>
        protected override void OnBeforeRowDeactivate(CancelEventArgs e)
        {
            Try(() =>
            {
                if (ActiveRow.Cells.Exists("BackQuantity"))
                {
                    ActiveRow.Cells["BackQuantity"].Appearance.TextHAlign = HAlign.Left;
                }
                base.OnBeforeRowDeactivate(e);
            });
        }

        /// <summary>
        /// Leaves edit mode so no cell stays in editing state after focus moves out of the grid.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            Try(() =>
            {
                this.PerformAction(UltraGridAction.ExitEditMode);
                base.OnLeave(e);
            });
        }


        /// <summary>
        /// Acts only after initialization and only on top-level rows. The base handler runs first,
        /// even for child-band rows.
        /// </summary>
        protected override void OnAfterCellUpdate(CellEventArgs e)
        {
            Try(() =>
            {
                if (!_initFinished) return;
                base.OnAfterCellUpdate(e);
                if (e.Cell.Row.Band.Index > 0) return;

                var doc = Document;
                try
                {
                    if (0 == String.Compare(e.Cell.Column.Key, "BackQuantity", StringComparison.Ordinal))
                    {
                        if (!ChildDialogOpened)
                        {
                            try
                            {
                                // Only serial products go on to the scanner check; other types
                                // return here.
                                if (DictionarySource.ProductInventoryType.Serial != GetRowInventoryType(e.Cell.Row)) return;

                                var value = (int)e.Cell.Value;
                                var id = (Guid)e.Cell.Row.Cells["ID"].Value;
                                var detail = doc.Details[id];

                                // The physical quantity may not drop below the physical serials
                                // already entered. With 3 Serial2 entries, typing 2 shows a
                                // warning, sets BackQuantity back to 3 and does not open the
                                // scanner.
                                if (value < GetSerialsCount(detail, 2))
                                {
                                    MessageBox.Show(this,
                                                    ResManager.GetString(ResourceMessage.Inv_Warning_Quality2Low),
                                                    WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                                    SetProductQuantity(detail, GetSerialsCount(detail, 2));
                                    return;
                                }
                                // Set before the scanner opens, so BackQuantity changes made while
                                // it is open do not start another scanner.
                                ChildDialogOpened = true;
                                InvokeSerialScanner(e.Cell.Row);
                            }
                            catch (Exception ex)
                            {
                                WorkspaceCore.HandleException(ex);
                            }
                        }
                    }

                    // A status change on a row recalculates its editability, unless the scanner
                    // dialog is open.
                    if (0 == String.Compare(e.Cell.Column.Key, "ItemStatusID", StringComparison.Ordinal))
                    {
                        if (!ChildDialogOpened)
                        {
                            UpdateRowFlags(e.Cell.Row);
                        }
                    }
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            });
        }

        /// <summary>
        /// The base handler runs first. Then BackQuantity is left-aligned if the row has that cell,
        /// and any error there is ignored.
        /// </summary>
        protected override void OnAfterRowActivate()
        {
            Try(() =>
            {
                base.OnAfterRowActivate();
                try
                {
                    if (ActiveRow.Cells.Exists("BackQuantity"))
                    {
                        ActiveRow.Cells["BackQuantity"].Appearance.TextHAlign = HAlign.Left;
                    }
                }
                catch { }
            });
        }

        /// <summary>
        /// After a top-level row is committed, it is removed if it has no product, except while the
        /// scanner dialog is open.
        /// </summary>
        protected override void OnAfterRowUpdate(RowEventArgs e)
        {
            Try(() =>
            {
                base.OnAfterRowUpdate(e);

                if (e.Row.Band.Index > 0) return;

                if (ChildDialogOpened) return;
                DeleteEmptyRow(e.Row);
            });
        }

        /// <summary>
        /// Deletes a row whose ProductID is null, blank, 0 or -1, without the delete prompt. Rows
        /// with Index -1 are skipped. A non-integer value makes the cast throw, and the caller's
        /// Try reports it.
        /// </summary>
        protected void DeleteEmptyRow(UltraGridRow row)
        {
            if (row == null) return;
            if (row.Index == -1) return;
            object value = row.Cells["ProductID"].Value;
            if (value == null || value.ToString().Trim() == "")
            {
                row.Delete(false);
                return;
            }

            if ((int)value == 0 || (int)value == -1)
            {
                row.Delete(false);
            }
        }

        /// <summary>
        /// Wraps the base change in Try; if it throws, the error is reported and false is returned.
        /// </summary>
        protected override bool OnActiveRowChange(UltraGridRow newActiveRow, bool scrollIntoView)
        {
            return Try(() =>
            {
                return base.OnActiveRowChange(newActiveRow, scrollIntoView);
            });
        }

        /// <summary>
        /// Passes straight to the base handler inside Try, so exceptions are reported rather than
        /// thrown.
        /// </summary>
        protected override void OnBeforeRowActivate(RowEventArgs e)
        {
            Try(() =>
            {
                var bandIndex = e.Row.Band.Index;
                base.OnBeforeRowActivate(e);
            });
        }


        /// <summary>
        /// Invalid input, such as letters in an integer column, reverts to the previous value and
        /// keeps the cell in edit mode, without the grid's own error event.
        /// </summary>
        protected override void OnCellDataError(CellDataErrorEventArgs e)
        {
            Try(() =>
            {
                e.RaiseErrorEvent = false;
                e.RestoreOriginalValue = true;
                e.StayInEditMode = true;
                base.OnCellDataError(e);
            });
        }
        #endregion

        #region scanner

        /// <summary>
        /// Opens serial entry for a product row. It works out how many serials are still needed and
        /// calls the scanner with the detail, product ID, short description, current location and
        /// host form.
        /// </summary>
        internal void InvokeSerialScanner(UltraGridRow productRow)
        {
            try
            {
                // Set on every call, before any of the checks below.
                IsScannerRunning = true;
                var doc = Document;
                if (doc != null)
                {
                    var detail = doc.Details[(Guid)(productRow.Cells["ID"].Value)];

                    if (detail != null)
                    {
                        // Rows without a real product (ID 0 or -1) never open the scanner.
                        if (detail.ProductID == 0 || -1 == detail.ProductID)
                        {
                            return;
                        }
                    }
                    // For a positive quantity, the count asked for is the gap from the physical
                    // serials already entered: BackQuantity 5 with 2 Serial2 entries asks for 3,
                    // and Math.Abs turns 1 with 3 entries into 2. A zero or negative BackQuantity
                    // is passed unchanged.
                    int serialsToOpenScanner = (int)productRow.Cells["BackQuantity"].Value;
                    int productId = (int)productRow.Cells["ProductID"].Value;
                    string description = productRow.Cells["ShortDescription"].Value.ToString();

                    if (serialsToOpenScanner > 0)
                    {
                        serialsToOpenScanner = Math.Abs(serialsToOpenScanner - GetSerialsCount(detail, 2));
                    }

                    FormBase invCount = this.Form as FormBase;
                    // Without a resolved store location the scanner is not opened.
                    if (_currentLocation != null)
                    {
                        Scanner.OpenScanner(detail, serialsToOpenScanner, productId, description, _currentLocation.ID,
                                            invCount);
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        internal bool IsScannerRunning { get; set; }

        /// <summary>
        /// Returns true when any detail whose LastVersionID equals product already lists the serial
        /// as physical (Serial2), using exact ordinal string matching. On an exception it returns
        /// false.
        /// </summary>
        internal bool InOrder(string serial, int product)
        {
            return this.Try(() =>
            {
                foreach (InvAdjustmentDetail d in Document.Details)
                {
                    if (product == d.LastVersionID)
                        foreach (var sp in d.SerialList)
                        {
                            if (serial == sp.Serial2)
                            {
                                return true;
                            }
                        }
                }
                return false;
            });
        }

        #endregion

        #region SerialStockLoad During Scanner Open

        /// <summary>
        /// Loads stock serials for the detail bound to the given grid row.
        /// </summary>
        internal void LoadStock4Product(UltraGridRow row)
        {
            Try(() =>
            {
                var detail = row.ListObject as InvAdjustmentDetail;
                LoadStock4Product(detail);
            });
        }

        /// <summary>
        /// Copies every serial-type stock row for the same product from table 1 of the snapshot
        /// into the detail's serial list. ProductID is compared as text, so 57 matches a stock row
        /// whose ProductID prints as "57".
        /// </summary>
        private void LoadStock4Product(InvAdjustmentDetail detail)
        {
            if (_currentStock == null) return;
            Try(() =>
            {
                foreach (DataRow r in _currentStock.Tables[1].Rows)
                {
                    if ((int)r["inventoryType"] == (int)DictionarySource.ProductInventoryType.Serial)
                        if (detail.ProductID.ToString() == r["ProductID"].ToString())
                        {
                            AddSerialFromStockRow(detail, r);
                        }
                }
            });
        }

        /// <summary>
        /// Adds one serial carrying the system serial, bin and grade. Quantity then becomes the
        /// list's count: after three calls on an empty list it is 3.
        /// </summary>
        private void AddSerialFromStockRow(InvAdjustmentDetail detail, DataRow r)
        {
            Try(() =>
            {
                var newSerialProduct = detail.SerialList.AddNew();
                if (newSerialProduct != null)
                {
                    newSerialProduct.Serial1 = (string)r["Serial"];
                    newSerialProduct.BinId = (int)r["BinId"];
                    newSerialProduct.GradeCodeId = (int)r["GradeCodeId"];
                    detail.Quantity = detail.SerialList.Count;

                    // In check-list mode with prefill, the physical serial is copied from the
                    // system serial, so the item starts out as already counted.
                    if (!_invAdjustmentFillInModeScanning && _invAdjustmentFillInModeCheckListPrefillQuantity)
                    {
                        newSerialProduct.Serial2 = newSerialProduct.Serial1;
                    }
                }

                // BackQuantity is reset on every call, even when AddNew returned null. It equals
                // Quantity when prefill is on, which also applies in scanning mode where Serial2
                // stays empty; otherwise it is 0.
                if (_invAdjustmentFillInModeCheckListPrefillQuantity)
                {
                    detail.BackQuantity = detail.Quantity;
                }
                else
                {
                    detail.BackQuantity = 0;
                }
            });
        }

        /// <summary>
        /// Compares each ProductID's text with productId exactly, so "0123" does not match 123. On
        /// an exception the result is false.
        /// </summary>
        internal bool ProductExists(string productId)
        {
            return Try(() =>
            {
                var existingDetail = Document.Details.FirstOrDefault(det => det.ProductID.ToString().Equals(productId));
                return null != existingDetail;
            });
        }
        #endregion

        /// <summary>
        /// First removes details marked -997, which UpdateStdProductQty writes into rows merged
        /// into an existing row, then deletes every row that is still hidden. Items are collected
        /// into lists first so the collections are not changed while being enumerated.
        /// </summary>
        public void RemoveHiddenRows()
        {
            Try(() =>
            {
                // With no rows it returns before BeginUpdate, so no EndUpdate is needed.
                if (Rows.Count == 0)
                    return;
                this.BeginUpdate();
                var detailsToDelete = new List<InvAdjustmentDetail>();
                foreach (InvAdjustmentDetail detail in Document.Details)
                {
                    if (detail.ProductID == -997)
                    {
                        detailsToDelete.Add(detail);
                    }
                }

                foreach (var detail in detailsToDelete)
                {
                    Document.Details.Remove(detail.ID);
                }

                var rowsToBeDeleted = new List<UltraGridRow>();
                foreach (UltraGridRow row in Rows)
                {
                    if (row.Hidden)
                    {
                        rowsToBeDeleted.Add(row);
                    }
                }

                foreach (var row in rowsToBeDeleted)
                {
                    row.Delete(false);
                }
                EndUpdate();
            });
        }

        /// <summary>
        /// Merges a newly entered simple product into an existing row with the same ProductID. The
        /// existing row's BackQuantity goes up by one, the new row is hidden and marked -997 for
        /// RemoveHiddenRows, and the existing row is selected and activated. With no match, the new
        /// row starts at 1, so three scans of one item end as a single row with 3.
        /// </summary>
        internal void UpdateStdProductQty(UltraGridRow productRow)
        {
            Try(() =>
            {
                if (_updatingStdQuantities) return;
                _updatingStdQuantities = true;
                foreach (UltraGridRow r in Rows)
                {
                    if ((int)productRow.Cells["ProductID"].Value == (int)r.Cells["ProductID"].Value && productRow != r)
                    {
                        r.Cells["BackQuantity"].Value = (int)r.Cells["BackQuantity"].Value + 1;
                        productRow.Hidden = true;
                        productRow.Cells["ProductID"].Value = -997;    // temporary row
                        // The active row is cleared before the selection changes, so the hidden
                        // row stops being the active one.
                        ActiveRow = null;

                        Selected.Rows.Clear();
                        r.Selected = true;
                        r.Activate();
                        _updatingStdQuantities = false;
                        return;
                    }
                }

                productRow.Cells["BackQuantity"].Value = 1;
                _updatingStdQuantities = false;
            });
        }

        /// <summary>
        /// Fills a row's cells from a catalog product and selects the row. ProductID comes from
        /// parsing the product Code. Any exception is swallowed without a report, leaving the cells
        /// set so far; _proceedCount is restored in finally.
        /// </summary>
        internal void BuildRowByProduct(UltraGridRow row, ProductRow product, int quantity)
        {
            try
            {
                BeginGridUpdate();
                if (_invAdjustmentBlindCount)
                {
                    // Blind count stores the blind lookup text in both Lookup and BlindLookup, so
                    // UpdateLookupColumn can refill Lookup from it later.
                    row.Cells["Lookup"].Value = product.BlindLookup;
                    row.Cells["BlindLookup"].Value = product.BlindLookup;
                }
                else
                {
                    row.Cells["Lookup"].Value = product.Code;
                }
                row.Cells["LastVersionID"].Value = product.VersionID;
                row.Cells["ProductID"].Value = int.Parse(product.Code);
                row.Cells["UPC"].Value = product.UPC;
                row.Cells["ShortDescription"].Value = product.ShortName;
                row.Cells["FullDescription"].Value = product.FullName;
                row.Cells["Quantity"].Value = product.Rest;
                row.Cells["Cost"].Value = product.Cost;
                row.Cells["MinPrice"].Value = product.MinPrice;
                row.Cells["SystemCategory"].Value = product.SystemCategoryID;
                row.Cells["InventoryType"].Value = product.InventoryTypeID;

                row.Selected = true;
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
        /// Deletes a product or serial row after asking the user. When the row has a linked
        /// partner, a dedicated confirmation form is shown and both rows are deleted on Yes.
        /// </summary>
        public override void DeleteRow(UltraGridRow row)
        {
            Try(() =>
            {
                switch (row.Band.Index)
                {
                    case 0:
                        {
                            UltraGridRow linkedRow = GetLinkedProductRow(row);
                            if (linkedRow != null)
                            {
                                // confirm deleting a dpendent product
                                var messageConfirmationForm = new DeletionConfirmationForm(row, linkedRow);
                                if ((messageConfirmationForm.ShowDialog(this) == DialogResult.Yes))
                                {
                                    if (_invAdjustmentBlindCount)
                                    {
                                        // In blind count, the matching undefined-product record is
                                        // removed as well; ?. makes a missing record a no-op.
                                        Document.UndefinedProducts.FirstOrDefault(up => up.Id.Equals(row.Cells["ID"].Value))?.Delete();
                                    }
                                    row.Delete(false);
                                    linkedRow.Delete(false);
                                }
                            }
                            else
                            {
                                if (MessageBox.Show(ResManager.GetString(ResourceMessage.ConfirmRowDelete), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    if (_invAdjustmentBlindCount)
                                    {
                                        Document.UndefinedProducts.FirstOrDefault(up => up.Id.Equals(row.Cells["ID"].Value))?.Delete();
                                    }
                                    row.Delete(false);
                                }
                            }
                            break;
                        }
                    case 1:// band - serials
                        {
                            UltraGridRow linkedRow = GetLinkedSerialRow(row);
                            if (linkedRow != null)
                            {
                                // confirm deleting a dpendent product
                                var messageConfirmationForm = new DeletionConfirmationForm(row.ParentRow, linkedRow.ParentRow, row, linkedRow);
                                if (messageConfirmationForm.ShowDialog(this) == DialogResult.Yes)
                                {
                                    row.Delete(false);
                                    linkedRow.Delete(false);
                                }
                            }
                            else
                            {
                                if (MessageBox.Show(ResManager.GetString(ResourceMessage.ConfirmRowDelete), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // In check-list mode with prefill and system quantity shown, a
                                    // serial that has a system value keeps its row: only the
                                    // physical serial is cleared, and the quantities are
                                    // recalculated.
                                    if (!_invAdjustmentFillInModeScanning && _invAdjustmentFillInModeCheckListPrefillQuantity &&
                                        !_invAdjustmentFillInModeCheckListHideSystemQuantity && row.Cells["Serial1"].Value.ToString() != "")
                                    {
                                        row.Cells["Serial2"].Value = "";
                                        RecalculateQuantites(row.ParentRow);
                                    }
                                    else
                                    {
                                        // The parent row is made active before the delete. After
                                        // recalculating, ExpandRow reopens that parent so its
                                        // remaining serials stay in view.
                                        ActiveRow = row.ParentRow;
                                        row.Delete(false);
                                        RecalculateQuantites(row.ParentRow);
                                        PerformAction(UltraGridAction.ExpandRow);
                                    }
                                }
                            }
                            break;
                        }
                }
            });
        }

        /// <summary>
        /// Counts the serials whose chosen column (1 to 4) is non-empty: Serial2 values "A", "" and
        /// "B" give 2. Any other index gives 0. A null serial value throws, and Try then returns 0.
        /// </summary>
        internal int GetSerialsCount(InvAdjustmentDetail product, int serialIndex)
        {
            return Try(() =>
            {
                int count = 0;
                for (int i = 0; i < product.SerialList.Count; i++)
                {
                    if (serialIndex == 1 && product.SerialList[i].Serial1.Length > 0)
                    {
                        ++count;
                    }
                    if (serialIndex == 2 && product.SerialList[i].Serial2.Length > 0)
                    {
                        ++count;
                    }
                    if (serialIndex == 3 && product.SerialList[i].Serial3.Length > 0)
                    {
                        ++count;
                    }
                    if (serialIndex == 4 && product.SerialList[i].Serial4.Length > 0)
                    {
                        ++count;
                    }

                }
                return count;
            });
        }

        /// <summary>
        /// Recalculates quantities for the detail bound to the given grid row.
        /// </summary>
        private void RecalculateQuantites(UltraGridRow row)
        {
            Try(() =>
            {
                var detail = row.ListObject as InvAdjustmentDetail;
                RecalculateQuantites(detail);
            });
        }

        /// <summary>
        /// System quantity becomes the count of system serials (Serial1) and physical quantity the
        /// count of physical serials (Serial2).
        /// </summary>
        private void RecalculateQuantites(InvAdjustmentDetail detail)
        {
            Try(() =>
            {
                detail.Quantity = GetSerialsCount(detail, 1);
                detail.BackQuantity = GetSerialsCount(detail, 2);
            });
        }

        /// <summary>
        /// Checks is it allowed to delete a row
        /// </summary>
        /// <param name="row">The row</param>
        /// <returns></returns>
        public override bool CanBeDeleted(UltraGridRow row)
        {
            // Rows can be deleted only in NewDocument, EditDocument and GeneratedFromScanner
            // status. Product rows defer to IsAllowDelete, serial rows to IsDeleteSerial, and
            // other bands or unbound rows return false. If an exception occurs, it is reported and
            // true is returned.
            try
            {
                if (row == null) return false;
                if (Document.DocumentStatusID == (int)DocumentStatusEnum.NewDocument ||
                    Document.DocumentStatusID == (int)DocumentStatusEnum.EditDocument ||
                    Document.DocumentStatusID == (int)DocumentStatusEnum.GeneratedFromScanner)
                {
                    if (row.Band.Index == 0)
                    {
                        var detail = row.ListObject as InvAdjustmentDetail;
                        if (detail != null)
                            return detail.IsAllowDelete;
                        return false;
                    }

                    if (1 == row.Band.Index)
                    {
                        var serial = row.ListObject as InvSerialProduct;
                        if (serial != null)
                            return serial.IsDeleteSerial;
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return true;
            }
        }

        /// <summary>
        /// Finds the grid row whose ID matches the detail and refreshes its Lookup text; a null
        /// detail does nothing.
        /// </summary>
        protected void UpdateLookupColumn(InvAdjustmentDetail detail)
        {
            Try(() =>
            {
                if (detail != null)
                {
                    var r = GetRowForCellValue("ID", detail.ID, false);
                    UpdateLookupColumn(r);
                }
            });
        }

        /// <summary>
        /// If the row's detail has a non-empty LinkRecord and the partner row is in the grid, both
        /// rows are marked as linked. An empty row ID stops the method early.
        /// </summary>
        protected void UpdateLink(UltraGridRow row)
        {
            Try(() =>
            {
                if (row != null)
                {
                    var newId = (Guid)(row.Cells["ID"].Value);
                    if (newId.Equals(Guid.Empty))
                        return;

                    if (!Document.Details[newId].LinkRecord.Equals(Guid.Empty))
                    {
                        var linkedRow = GetRowForCellValue("ID", Document.Details[newId].LinkRecord, false);
                        if (linkedRow != null)
                        {
                            MakeRowsLinked(row, linkedRow);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Puts the link icon on both description cells of both rows. It also removes the product
        /// row's bottom spacing, set to 2 in the constructor, so the linked pair sits together.
        /// </summary>
        protected void MakeRowsLinked(UltraGridRow productRow, UltraGridRow simRow)
        {
            Try(() =>
            {
                productRow.Cells["ShortDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
                productRow.Cells["FullDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();

                simRow.Cells["ShortDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
                simRow.Cells["FullDescription"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();

                productRow.RowSpacingAfter = 0;
            });
        }

        /// <summary>
        /// Marks the two detail rows as linked only when both details are non-null.
        /// </summary>
        protected void MakeDetailsLinked(InvAdjustmentDetail product, InvAdjustmentDetail sim)
        {
            Try(() =>
            {
                if (product != null)
                {
                    var productRow = GetRowForCellValue("ID", product.ID, false);
                    if (sim != null)
                    {
                        var simRow = GetRowForCellValue("ID", sim.ID, false);
                        MakeRowsLinked(productRow, simRow);
                    }
                }
            });
        }

        /// <summary>
        /// Focuses the grid, then activates the current cell and enters edit mode again.
        /// </summary>
        internal void ReactivateLostCell()
        {
            Try(() =>
            {
                this.Focus();
                this.PerformAction(UltraGridAction.ActivateCell);
                this.PerformAction(UltraGridAction.EnterEditMode);
            });
        }

        /// <summary>
        /// Goes from the row to its detail, from the detail to its linked product detail, and from
        /// that detail back to a grid row. It returns null when any step finds nothing.
        /// </summary>
        protected UltraGridRow GetLinkedProductRow(UltraGridRow row)
        {
            return Try(() =>
            {
                if (row != null)
                {
                    var rowId = (Guid)(row.Cells["ID"].Value);
                    var detail = Document.Details[rowId];
                    var productDetail = GetLinkedProductDetail(detail);
                    return productDetail != null ? GetRowForCellValue("ID", productDetail.ID, false) : null;
                }
                return null;
            });
        }

        /// <summary>
        /// Follows links in both directions. If A.LinkRecord is B's ID, asking for A returns B.
        /// Asking for B, whose own LinkRecord is empty, scans for A pointing back and returns A. A
        /// failed indexer lookup returns null.
        /// </summary>
        internal InvAdjustmentDetail GetLinkedProductDetail(InvAdjustmentDetail adjustmentDetail)
        {
            if (adjustmentDetail != null)
            {
                var detailId = adjustmentDetail.ID;
                try
                {
                    var detail = Document.Details[detailId];
                    var linkedRecordId = detail.LinkRecord;
                    if (!linkedRecordId.Equals(Guid.Empty))
                    {
                        return Document.Details[detail.LinkRecord];
                    }
                    foreach (var det in Document.Details)
                    {
                        linkedRecordId = det.LinkRecord;
                        if (linkedRecordId.Equals(detailId))
                        {
                            return Document.Details[det.ID];
                        }
                    }
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// A serial with a non-empty LinkSerial is found in the serial band of the product its
        /// parent links to, by that LinkSerial ID. Otherwise the linked product's serials are
        /// searched for one whose LinkSerial points back to this row.
        /// </summary>
        protected UltraGridRow GetLinkedSerialRow(UltraGridRow row)
        {
            return Try(() =>
            {
                if (row != null)
                {
                    var rowId = (Guid)(row.Cells["ID"].Value);
                    var linkRowId = (Guid)(row.Cells["LinkSerial"].Value);
                    var parentId = (Guid)(row.ParentRow.Cells["ID"].Value);
                    if (!linkRowId.Equals(Guid.Empty))//linked SIM-card
                    {
                        var detail = Document.Details[parentId];
                        var prodRow = GetRowForCellValue("ID", detail.LinkRecord, false);
                        return prodRow != null ? GetRowForCellValue("ID", linkRowId, prodRow, SerialBandKey) : null;
                    }
                    else // try to find linked product
                    {
                        var productRow = GetLinkedProductRow(row.ParentRow);
                        if (productRow != null)
                        {
                            var parentProdID = (Guid)(productRow.Cells["ID"].Value);
                            foreach (var serial in Document.Details[parentProdID].SerialList)
                            {
                                if (serial.LinkSerial.Equals(rowId))
                                {
                                    return GetRowForCellValue("ID", serial.ID, productRow, SerialBandKey);
                                }
                            }
                        }
                    }
                }
                return null;
            });
        }

        /// <summary>
        /// Nesting counter for BeginGridUpdate and EndGridUpdate; IsAllowedProceed is true only
        /// when every Begin has been matched. UpdateDetailsFlags calling UpdateLookupColumn raises
        /// it to 2, then back to 0.
        /// </summary>
        int _proceedCount;
        protected bool IsAllowedProceed { get { return _proceedCount == 0; } }
        protected void BeginGridUpdate() { _proceedCount++; }
        protected void EndGridUpdate() { _proceedCount--; }

        /// <summary>
        /// Runs the action and reports any exception, so the caller carries on as if it had
        /// completed.
        /// </summary>
        private void Try(Action f)
        {
            try
            {
                f();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        /// <summary>
        /// Same as Try, but on failure returns default(T): 0 for Count and GetSerialsCount, false
        /// for the checks, null for rows.
        /// </summary>
        private T Try<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            return default(T);
        }
    }
}

/*
 * Drives the serial-number entry grid on a SerialScannerScreen for one product line of a document.
 * It builds the grid columns from serial options fetched from the service. Each typed or pasted
 * serial is checked for length, pattern, duplicates in the grid, use elsewhere in the same
 * document and an allowed list, and the cell is marked with a SerialState icon. Initialize wires
 * the handlers. OnLoad runs SetUpDataColumns, which also sends two asynchronous requests whose
 * responses fill local caches of disallowed serials. _screen_BeforeCellUpdate validates and raises
 * _stayOnCurrentCell so that _screen_BeforeCellDeactivate keeps focus and reports the error, and
 * _screen_OKClick trims _tblItems to accepted rows and hands it to OnGetSerialNumbersEvent.
 */
namespace ValnoLia.Documents.SerialInventoryScanner
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
  
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DaldeNo.Api;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Service.Facade.Interfaces;
    using ValnoLia.Documents.Processes.PurchaseOrder;
    using ValnoLia.Documents.Processes.InvAdjustment;
    using ValnoLia.Documents.SerialInventoryScanner.EventArguments;
    using ValnoLia.Documents.SerialInventoryScanner.Properties;
    using ValnoLia.SerialInventoryScanner.Contract;
    using wscommon;
    using Resources = ValnoLia.Documents.SerialInventoryScanner.Properties.Resources;

    /// <summary>
    /// Driver that validates the serial numbers entered or pasted
    /// into the serial scanner grid.
    /// </summary>
    internal class PurchaseOrderScannerDriver : ISerialScannerDriver
    {
        #region Constants and Fields

        /// <summary>
        /// Document line being scanned for: its WirelessDocument supplies DocumentTypeID for every
        /// request and the details that InOrder searches, and it is passed back to both the cancel
        /// and the result handlers.
        /// </summary>
        private readonly WirelessDetail _detail;
        /// <summary>
        /// Initial row count; OnLoad assigns it to the screen's NumberItems only after
        /// SetUpDataColumns has bound the data source.
        /// </summary>
        private readonly int _number;
        /// <summary>
        /// Product whose serial columns are shown; IsSerialAllowedCached compares against it to
        /// tell this product's serials from serials of the linked SIM product.
        /// </summary>
        private readonly int _product;

        private readonly SerialScannerScreen _screen;
        /// <summary>
        /// Store id sent with the options request, both allowed-list requests and every service
        /// check.
        /// </summary>
        private readonly int _store;

        /// <summary>
        /// List of cached serials.
        /// </summary>
        private readonly ArrayList _cachedSerialsHashes = new ArrayList();

        /// <summary>
        /// One editor instance shared by every visible serial column and the SIM column;
        /// MessageOfErrorValue redraws it through ReshowTextBox after clearing a rejected value.
        /// </summary>
        private readonly UGTextEditor _gluckEditor = new UGTextEditor();

        /// <summary>
        /// Product serial information.
        /// </summary>
        private readonly List<ProductSerialInfo> _serialInfo = new List<ProductSerialInfo>();

        /// <summary>
        /// Grid data source: serial columns are added per product option, then fixed hidden
        /// columns; on OK, rows that are not accepted are removed and the remaining table is handed
        /// to OnGetSerialNumbersEvent.
        /// </summary>
        private readonly DataTable _tblItems = new DataTable("ProductSerialInfo");
        /// <summary>
        /// Per-paste result of the batch AreSerialsAllowed call, indexed by clipboard position. It
        /// is read only while a paste runs without the cache, through IsSerialAllowed with an index
        /// or directly in _screen_BeforeCellUpdate.
        /// </summary>
        private bool[] _areSerialsAllowedResult;
        /// <summary>
        /// Set when a message box has already been shown for the current failure, so the next
        /// MessageOfErrorValue call skips its own box; that call always resets it to false.
        /// </summary>
        private bool _bAlreadyMsgBox;
        /// <summary>
        /// Set for a duplicate in a non-required additional column so the following blocked
        /// deactivation does not raise _lastError; _screen_BeforeCellDeactivate clears it again.
        /// </summary>
        private bool _ignoreLastError;
        private GridKeyActionMapping _keyMappingEnterSetEditMode;
        private bool _lastError;
        /// <summary>
        /// Cell to return to after an error box; Grid_AfterCellActivate moves the active cell back
        /// here and clears it.
        /// </summary>
        private UltraGridCell _lastcell;
        private bool _primarySerialUpdate;
        /// <summary>
        /// Serials of the linked SIM product returned by the SIM allowed-list request;
        /// IsSerialAllowedCached rejects any SIM serial found here.
        /// </summary>
        private ArrayList _simSerials = new ArrayList();
        /// <summary>
        /// Hand-off flag from the update handlers to _screen_BeforeCellDeactivate: when set, the
        /// next deactivation is cancelled and the error is shown, after which the flag is always
        /// cleared.
        /// </summary>
        private bool _stayOnCurrentCell;
        /// <summary>
        /// True only after the allowed-list response carried a data table; it switches
        /// IsSerialAllowed from service calls to the lookup in _cachedSerialsHashes.
        /// </summary>
        private bool _useCachedSerials;
        /// <summary>
        /// True only after the SIM allowed-list response carried rows, enabling the _simSerials
        /// lookup.
        /// </summary>
        private bool _useCachedSerialsSim;
        private bool _validationEnabled = true;
        /// <summary>
        /// Decides what OK does when more rows were scanned than remain in the parent document:
        /// Deny blocks, AllowWarning asks, and any other mode continues silently.
        /// </summary>
        private DescrMode _descrMode;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Convenience constructor that uses DescrMode.Allow, so the remaining-quantity check on OK
        /// never stops or prompts.
        /// </summary>
        internal PurchaseOrderScannerDriver(
            SerialScannerScreen screen, WirelessDetail detail, int num, int product, string productShortDescription, int store)
            : this(screen, detail, num, product, productShortDescription, store, DescrMode.Allow)
        {
        }

        internal PurchaseOrderScannerDriver(
            SerialScannerScreen screen, WirelessDetail detail, int num, int product, 
            string productShortDescription, int store, DescrMode descrMode)
        {
            _screen = screen;
            _detail = detail;
            _number = num;
            _product = product;
            _store = store;
            // The short description goes straight to the screen; the driver keeps no copy of it.
            _screen.ProductShortDescription = productShortDescription;
            _descrMode = descrMode;
            // Only hooks events here; columns, services and caches are loaded later, when the
            // screen raises Load.
            Initialize();
        }

        private PurchaseOrderScannerDriver()
        {
        }

        #endregion

        /// <summary>
        /// Stored in each cell's Tag; for every value except Unknown the same integer is also set
        /// as the cell's appearance image, so Allowed, Unallowed and Wrong show images 0, 1 and 2.
        /// </summary>
        private enum SerialState
        {
            Unknown = -1,
            Allowed = 0,
            Unallowed = 1,
            Wrong = 2
        }

        /// <summary>
        /// Raised through DynamicInvoke with _detail as the only argument when the user cancels and
        /// a handler is attached.
        /// </summary>
        public event OnCancelDelegate OnCancelEvent;

        /// <summary>
        /// Raised with _detail and the trimmed _tblItems once OK has accepted the rows.
        /// </summary>
        public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;

        public event EventHandler PreSelectData;
        
        #region Properties

        /// <summary>
        /// Asks the current wireless session manager for a fresh service client on every access; no
        /// client is kept in the driver.
        /// </summary>
        private DaldeNo.Api.WirelessSvcClient<ISerialScannerService> Service
        {
            get
            {
                return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ISerialScannerService>();
            }
        }

        /// <summary>
        /// Signatures used to hand the response handlers to SendRequest, which calls them back with
        /// the raw response string.
        /// </summary>
        private delegate void MessageOfErrorValueDelegate(UltraGridCell activeCell);

        private delegate void OnResponseFunctionPointer(string message);

        #endregion

        #region Public methods

        /// <summary>
        /// Order matters: SetUpDataColumns must create and bind the columns before NumberItems is
        /// assigned and before any cell handler can run against them.
        /// </summary>
        public void OnLoad(object sender, EventArgs e)
        {
            _screen.SetMode(Resources.AddWord);
            _screen.Product = _product;
            _screen.Store = _store;
            SetUpDataColumns();
            _screen.NumberItems = _number;
            _stayOnCurrentCell = false;
        }

        /// <summary>
        /// Fills _cachedSerialsHashes with four string lists, one per serial slot;
        /// IsSerialAllowedCached later indexes them by the digit in a column name such as
        /// "Serial2". A response that TryResponse rejects leaves the cache empty and
        /// _useCachedSerials false.
        /// </summary>
        public void OnResponseInitSerialAllowedRoutinies(string response)
        {
            if (!_screen.TryResponse(response))
            {
                return;
            }

            try
            {
                var sm = ResponseMessage.RestoreObject(response);
                var ds = new DataSet();
                ds.ReadXml(new StringReader(sm.Data));
                // An empty result still adds four empty lists so the slot indexes stay valid, but
                // keeps the cache switched off, so checks go to the service.
                if (ds.Tables.Count == 0)
                {
                    _cachedSerialsHashes.Add(new ArrayList());
                    _cachedSerialsHashes.Add(new ArrayList());
                    _cachedSerialsHashes.Add(new ArrayList());
                    _cachedSerialsHashes.Add(new ArrayList());
                    _useCachedSerials = false;
                    return;
                }

                // A first column named "outofrange" leaves both the lists and the flag untouched,
                // so validation keeps using the service or the batch result.
                if (ds.Tables[0].Columns[0].ColumnName == "outofrange")
                {
                    return;
                }

                ArrayList l = new ArrayList(), q = new ArrayList(), st = new ArrayList(), a = new ArrayList();

                // Each row spreads its first four fields across the slot lists; a row
                // ("A1","B1","C1","D1") puts "A1" in list 0, which is checked for column
                // "Serial1", and "D1" in list 3 for "Serial4".
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    l.Add(dr.ItemArray[0].ToString());
                    q.Add(dr.ItemArray[1].ToString());
                    st.Add(dr.ItemArray[2].ToString());
                    a.Add(dr.ItemArray[3].ToString());
                }

                _cachedSerialsHashes.Add(l);
                _cachedSerialsHashes.Add(q);
                _cachedSerialsHashes.Add(st);
                _cachedSerialsHashes.Add(a);
                _useCachedSerials = true;
            }
            catch (Exception e)
            {
                // A parse failure is only logged; the flag keeps its earlier value and the entry
                // screen continues.
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }
        }

        /// <summary>
        /// Loads the serials of the linked SIM product into _simSerials, using only the first field
        /// of each row; the list is replaced as a whole rather than appended to.
        /// </summary>
        public void OnResponseInitSimSerialAllowedRoutinies(string response)
        {
            if (!_screen.TryResponse(response))
            {
                return;
            }

            try
            {
                var sm = ResponseMessage.RestoreObject(response);
                var ds = new DataSet();
                ds.ReadXml(new StringReader(sm.Data));
                if (ds.Tables.Count == 0)
                {
                    _useCachedSerialsSim = false;
                    return;
                }

                // An "outofrange" table leaves _simSerials and its flag unchanged.
                if (ds.Tables[0].Columns[0].ColumnName.CompareTo("outofrange") == 0)
                {
                    return;
                }

                _simSerials = new ArrayList();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    _simSerials.Add(dr.ItemArray[0].ToString());
                }

                _useCachedSerialsSim = true;
            }
            catch (Exception e)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }
        }

        /// <summary>
        /// Sets DialogResult.OK before calling the handler; because DynamicInvoke is used, a
        /// handler exception arrives wrapped in TargetInvocationException, which _screen_OKClick
        /// logs.
        /// </summary>
        public void RaiseOnGetSerialNumbersEvent(DataTable data)
        {
            _screen.DialogResult = DialogResult.OK;
            if (OnGetSerialNumbersEvent != null)
            {
                OnGetSerialNumbersEvent.DynamicInvoke(_detail, data);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null and disposed cells are ignored, and any error while setting the appearance is
        /// swallowed, so marking a cell never interrupts validation.
        /// </summary>
        private static void ApplySerialState(UltraGridCell cell, SerialState state)
        {
            // PS_00002103: For some reason the very first call to ApplySerailState 
            // coming from the _screen_OnSerialPaste  method triggers the 
            //  "AppearanceBase - Value can't be null" exception, even cell != null. 
            // All following calls goes OK.
            if (cell != null)
            {
                if (cell.Disposed)
                {
                    return;
                }

                try
                {
                    // The Tag is written before the image, so GetSerialState sees the new state
                    // even if the appearance assignment throws.
                    cell.Tag = state;
                    if (SerialState.Unknown == state)
                    {
                        cell.Appearance.Image = null;
                    }
                    else
                    {
                        // The enum value doubles as the image index, so reordering SerialState
                        // members changes the icons.
                        cell.Appearance.Image = (int)state;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Blanks only visible cells and resets their icons; hidden bookkeeping columns such as
        /// ProductID and Cost keep their values.
        /// </summary>
        private static void ClearRow(UltraGridRow row)
        {
            foreach (UltraGridCell cell in row.Cells)
            {
                if (!cell.Column.Hidden)
                {
                    cell.Value = string.Empty;
                    ApplySerialState(cell, SerialState.Unknown);
                }
            }
        }

        /// <summary>
        /// A missing Tag counts as Unknown; any other Tag is cast directly, so only SerialState
        /// values may ever be stored in a cell Tag.
        /// </summary>
        private static SerialState GetSerialState(UltraGridCell cell)
        {
            if (cell.Tag == null)
            {
                return SerialState.Unknown;
            }

            return (SerialState)cell.Tag;
        }

        /// <summary>
        /// Convert.ToString returns an empty string for null and DBNull, so a row whose visible
        /// cells are all null, DBNull or "" counts as empty; hidden columns are ignored.
        /// </summary>
        private static bool IsLineEmpty(UltraGridRow row)
        {
            return row.Cells.Cast<UltraGridCell>().All(cell => cell.Column.Hidden || !(Convert.ToString(cell.Value).Length > 0));
        }

        /// <summary>
        /// Runs after an error box stored _lastcell: it refocuses the grid, processes pending
        /// messages, enters edit mode and moves back to the failed cell. Clearing _lastcell stops
        /// the reactivation from looping, because setting ActiveCell fires this event again.
        /// </summary>
        private void Grid_AfterCellActivate(object sender, EventArgs e)
        {
            if (_lastcell != null)
            {
                _screen.Grid.Focus();
                Application.DoEvents();
                _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
                _screen.Grid.ActiveCell = _lastcell;
                _lastcell = null;
            }
        }

        /// <summary>
        /// Skips empty rows and the primary and SIM columns, which the update handlers already
        /// cover; for additional columns it only marks a blank required cell and never cancels the
        /// move.
        /// </summary>
        private void Grid_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (IsLineEmpty(_screen.Grid.ActiveCell.Row))
            {
                return;
            }
            else
            {
                if (_screen.Grid.ActiveCell.Column.Key == "SIM" ||
                   _screen.Grid.ActiveCell.Column.Key == "Serial")
                {
                    return;
                }
            }

            // The value must be DBNull, so a cell holding an empty string is not marked here even
            // though its length test passes.
            if (_screen.Grid.ActiveCell.Column.Tag is ProductSerialInfo productSerialInfo
                && !productSerialInfo.IsPrimary && Convert.ToString(_screen.Grid.ActiveCell.Value).Length == 0
                && productSerialInfo != null && _screen.Grid.ActiveCell != null
                && DBNull.Value == _screen.Grid.ActiveCell.Value && productSerialInfo.IsRequired)
            {
                ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                _screen.Grid.Invalidate(true);
            }
        }

        /// <summary>
        /// Looks for the serial in all four serial slots of every adjustment detail for _product,
        /// using case-sensitive string equality.
        /// </summary>
        private bool InAdjustmentAdd(InvAdjustmentAdd document, string serial)
        {
            foreach (InvAdjustmentDetail detail in document.Details)
            {
                if (_product == detail.ProductID)
                {
                    foreach (InvSerialProduct serials in detail.SerialList)
                    {
                        if (serial == serials.Serial1)
                        {
                            return true;
                        }

                        if (serial == serials.Serial2)
                        {
                            return true;
                        }

                        if (serial == serials.Serial3)
                        {
                            return true;
                        }

                        if (serial == serials.Serial4)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reports a serial already used for _product anywhere in the current document, so the same
        /// unit cannot be entered twice across lines; commodity documents and adjustment-add
        /// documents are searched.
        /// </summary>
        private bool InOrder(string serial)
        {
            if (_detail != null)
            {
                if (_detail.WirelessDocument is CommodityWirelessDocument commodityDoc)
                {
                    var result = commodityDoc.Details
                        .Where(detail => detail.ProductID == _product)
                        .SelectMany(detail => detail.SerialList)
                        .Any(serials => serial == serials.Serial1 ||
                                        serial == serials.Serial2 ||
                                        serial == serials.Serial3 ||
                                        serial == serials.Serial4);

                    if (result)
                    {
                        return true;
                    }
                }
            }

            if (_detail.WirelessDocument is InvAdjustmentAdd invAdjustmentAdd && InAdjustmentAdd(invAdjustmentAdd, serial))
                return true;

            return false;
        }

        /// <summary>
        /// Sends the allowed-list request for _product asynchronously; until
        /// OnResponseInitSerialAllowedRoutinies runs, _useCachedSerials stays false and checks go
        /// to the service. The inventory status "I" matches the value used by every other check
        /// here.
        /// </summary>
        private void InitSerialAllowedRoutinies()
        {
            RequestMessage sm = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
            sm.addParameter("productID", _product);
            sm.addParameter("inventoryStatus", "I");
            sm.addParameter("storeID", _store);
            sm.addParameter("DocumentTypeID", _detail.WirelessDocument.DocumentTypeID);
            sm.addReturnTable("customers");

            _screen.SendRequest(new OnResponseFunctionPointer(OnResponseInitSerialAllowedRoutinies), sm.ToString());
        }

        /// <summary>
        /// Same request as above, but for the linked SIM product, answered by
        /// OnResponseInitSimSerialAllowedRoutinies.
        /// </summary>
        private void InitSimSerialAllowedRoutinies(int productid)
        {
            RequestMessage sm = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
            sm.addParameter("productID", productid);
            sm.addParameter("inventoryStatus", "I");
            sm.addParameter("storeID", _store);
            sm.addParameter("DocumentTypeID", _detail.WirelessDocument.DocumentTypeID);
            sm.addReturnTable("customers");
            _screen.SendRequest(new OnResponseFunctionPointer(OnResponseInitSimSerialAllowedRoutinies), sm.ToString());
        }

        /// <summary>
        /// Hooks the screen-level handlers that _screen_CancelClick later removes, plus grid-level
        /// and paste handlers, and attaches the screen's menu to the grid.
        /// </summary>
        private void Initialize()
        {
            _screen.Load += OnLoad;
            _screen.OKClick += _screen_OKClick;
            _screen.InitializeLayout += _screen_InitializeLayout;
            _screen.BeforeCellUpdate += _screen_BeforeCellUpdate;
            _screen.BeforeCellDeactivate += _screen_BeforeCellDeactivate;
            _screen.AfterCellUpdate += _screen_AfterCellUpdate;
            _screen.CancelClick += _screen_CancelClick;

            _screen.Grid.AfterCellActivate += Grid_AfterCellActivate;
            _screen.Grid.BeforeCellDeactivate += Grid_BeforeCellDeactivate;
            _screen.OnSerialPaste += _screen_OnSerialPaste;

            _screen.Grid.ContextMenuStrip = _screen.GridMenu;
        }

        /// <summary>
        /// Check whether a product serial is allowed
        /// </summary>
        /// <param name="productId">
        /// The product id.
        /// </param>
        /// <param name="productSerialColumn">
        /// The product serial column.
        /// </param>
        /// <param name="productSerial">
        /// The product serial.
        /// </param>
        /// <param name="serialIndex">
        /// The index for serial string in the list of serial strings passed to the serial scanner form.
        /// </param>
        /// <returns>
        /// True if the serial is allowed. 
        /// </returns>
        private bool IsSerialAllowed(int productId, string productSerialColumn, string productSerial, int? serialIndex = null)
        {
            // A serial already in the document is rejected before any cache or service lookup.
            if (this.InOrder(productSerial))
            {
            	return false;
            }
            
            // Once the cache is loaded, every check, typed or pasted, is answered locally.
            if (_useCachedSerials)
            {
                return IsSerialAllowedCached(productId, productSerialColumn, productSerial, "I", _store);
            }

            // Without an index the serial does not come from a paste: ask the service.
            if (!serialIndex.HasValue)
            {
                // Blocking service round trip for a single serial, passing the document type id
                // along with the product, column, serial, status and store.
                return TransportFacade.GetProductManager().ServiceOperation<bool>(o => o.IsSerialAllowed(productId, productSerialColumn, productSerial, "I", _store, _detail.WirelessDocument.DocumentTypeID));
            }

            // Paste path: reads the batch answer for this clipboard position, so
            // _areSerialsAllowedResult must already hold the results of the current paste.
            return _areSerialsAllowedResult[serialIndex.Value];
        }

        /// <summary>
        /// The is serial allowed cached.
        /// </summary>
        /// <param name="product">
        /// The product.
        /// </param>
        /// <param name="productSerialColumn">
        /// The product serial column.
        /// </param>
        /// <param name="productSerial">
        /// The product serial.
        /// </param>
        /// <param name="inventoryTypeStringValue">
        /// The inventory type string value.
        /// </param>
        /// <param name="storeId">
        /// The store id.
        /// </param>
        /// <returns>
        ///   <c>true</c> if serial is allowed; otherwise, <c>false</c>.
        /// </returns>
        private bool IsSerialAllowedCached(
            int product, 
            string productSerialColumn,
            string productSerial, 
            string inventoryTypeStringValue, 
            object storeId)
        {
            // A product other than _product means the SIM column: the serial is refused only when
            // the SIM cache is loaded and contains it, so without that cache every SIM serial
            // passes here.
            if (product != _product)
            {
                if (_useCachedSerialsSim && _simSerials.Contains(productSerial))
                {
                    return false;
                }

                return true;
            }

            // The character at index 6 selects the slot list: "Serial3" gives '3', so list 2 is
            // searched. The serial is allowed when no cached string compares equal to it.
            var indexSerialCahece = int.Parse(productSerialColumn[6].ToString());
            return !(from string serial in (ArrayList)_cachedSerialsHashes[indexSerialCahece - 1] where serial.CompareTo(productSerial) == 0 select serial).Any();
        }

        /// <summary>
        /// Used by OK to decide whether a row blocks confirmation. A column that is not in the band
        /// gives false, either through the IndexOf check or through the catch.
        /// </summary>
        private bool IsSerialWrong(string cellName, UltraGridRow row)
        {
            try
            {
                var productSerialInfo = row.Cells[cellName].Column.Tag as ProductSerialInfo;
                if (_screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf(cellName) == -1)
                {
                    return false;
                }

                // A blank required cell is marked and focused in edit mode as a side effect, so
                // the OK loop leaves the user on the missing value.
                if (productSerialInfo != null && row.Cells[cellName].Value.ToString().Length == 0 && productSerialInfo.IsRequired)
                {
                    ApplySerialState(row.Cells[cellName], SerialState.Unallowed);
                    Application.DoEvents();
                    _screen.Grid.Focus();
                    _screen.Grid.ActiveCell = row.Cells[cellName];
                    _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
                    return true;
                }

                // Otherwise only an explicit Unallowed tag counts as wrong; Unknown, Allowed and
                // Wrong cells pass.
                if (row.Cells[cellName].Tag == null || SerialState.Unallowed != (SerialState)row.Cells[cellName].Tag)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Ends editing, marks the cell Unallowed, resets it to DBNull and redraws the shared
        /// editor, then shows the generic not-allowed box unless one was already shown, and
        /// reactivates the cell in edit mode. With a null cell only the message part runs.
        /// </summary>
        private void MessageOfErrorValue(UltraGridCell activeCell)
        {
            if (activeCell != null)
            {
                if (activeCell.Disposed)
                {
                    return;
                }

                activeCell.EditorResolved.ExitEditMode(true, false);
                ApplySerialState(activeCell, SerialState.Unallowed);
                if (activeCell.Value != DBNull.Value)
                {
                    activeCell.Value = DBNull.Value;
                }

                if (activeCell.EditorResolved is UGTextEditor gtbe)
                {
                    gtbe.ReshowTextBox();
                }
            }

            var sError = ResManager.GetString(ResourceMessage.SerialValueIsNotAllowed);
            if (!_bAlreadyMsgBox)
            {
                MessageBox.Show(sError, ResManager.GetString(ResourceMessage.Exclamation), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Stored so Grid_AfterCellActivate can bring the user back to this cell once the
                // box closes.
                _lastcell = _screen.Grid.ActiveCell;
            }

            // Cleared on every call, so a suppressed box only skips one message.
            _bAlreadyMsgBox = false;
            if (activeCell != null)
            {
                _screen.Grid.ActiveCell = activeCell;
                _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Initializes the serial number data columns.
        /// </summary>
        private void SetUpDataColumns()
        {
            // Synchronous call for this product's serial options, available quantity and linked
            // SIM options; the typed OptionsDataSchema gives the rows as typed tables.
            var dataSetResponce = Service.ServiceOperation(o => o.GetScannerOptionsData(new ScannerSetUpRequest(_product, _store, _detail.WirelessDocument.DocumentTypeID)));
            var dataSetRequest = new OptionsDataSchema();

            try
            {
                dataSetRequest.Merge(dataSetResponce);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            // The first response row supplies the available quantity; with no rows the screen
            // shows 0.
            if (0 <  dataSetRequest.OptionsDataResponse.Count)
            {
                var optionsDataResponceRow = dataSetRequest.OptionsDataResponse.Rows[0] as OptionsDataSchema.OptionsDataResponseRow;
                _screen.SetAvailableCount(optionsDataResponceRow.ProductQuantity);
            }
            else
            {
                _screen.SetAvailableCount(0);
            }

            // Becomes true only when this product has a primary serial option, which also creates
            // the SIM column.
            var hasSimSerials = false;
            if (0 <  dataSetRequest.Products_SerialInfo.Count)
            {
                foreach (OptionsDataSchema.Products_SerialInfoRow p_SerialRow in dataSetRequest.Products_SerialInfo)
                {
                    var product_SerialInfo = new ProductSerialInfo
                        {
                            ID = p_SerialRow.ID,
                            MinLength = p_SerialRow.MinLength,
                            MaxLength = p_SerialRow.MaxLength,
                            Type = p_SerialRow.Type,
                            IsUnique = p_SerialRow.IsUnique,
                            IsRequired = p_SerialRow.IsRequired,
                            Label = p_SerialRow.Label,
                            IsPrimary = p_SerialRow.IsPrimary,
                            Active = p_SerialRow.Active,
                            Description = p_SerialRow.Description,
                            Number = p_SerialRow.Number,
                            ProductID = p_SerialRow.ProductID,
                            SerialID = p_SerialRow.SerialID
                        };
                        _serialInfo.Add(product_SerialInfo);
                }

                // First pass creates the columns: the primary option becomes "Serial" and the
                // others "Serial" plus Number+1, so Number 1 gives "Serial2". Options of other
                // products create no columns.
                foreach (ProductSerialInfo info in _serialInfo)
                {
                    if (_product == info.ProductID)
                    {
                        string name = "Serial";
                        if (!info.IsPrimary)
                        {
                            name += (info.Number + 1);
                        }

                        if (!_tblItems.Columns.Contains(name))
                        {
                            _tblItems.Columns.Add(name, typeof(string));
                        }

                        if (info.IsPrimary && !_tblItems.Columns.Contains("SIM"))
                        {
                            _tblItems.Columns.Add("SIM", typeof(string));
                            hasSimSerials = true;
                        }
                    }
                }

                // Bookkeeping columns are added after the serial columns; _screen_InitializeLayout
                // hides them, and the data source is bound only once all columns exist.
                _tblItems.Columns.Add("SIMProductID", typeof(int));
                _tblItems.Columns.Add("ProductID", typeof(int));
                _tblItems.Columns.Add("UPC", typeof(string));
                _tblItems.Columns.Add("ShortDescription", typeof(string));
                _tblItems.Columns.Add("InventoryType", typeof(int));
                _tblItems.Columns.Add("Cost", typeof(decimal));
                _screen.SetDataSource(_tblItems);

                // Second pass, after binding, configures the grid columns: the caption is the
                // label, or the description when the label is empty, and the Tag holds the option
                // object that the validation handlers read.
                foreach (ProductSerialInfo info in _serialInfo)
                {
                    if (_product == info.ProductID)
                    {
                        string name = "Serial";
                        if (!info.IsPrimary)
                        {
                            name += (info.Number + 1);
                        }

                        string caption = info.Label.Length > 0 ? info.Label : info.Description;

                        _screen.Grid.DisplayLayout.Bands[0].Columns[name].Header.Caption = caption;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[name].Tag = info;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[name].Width = 250;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[name].Editor = _gluckEditor;
                    } else if (info.IsPrimary)
                    {
                        // A primary option of another product is attached to the SIM column,
                        // marking that product as the linked SIM.
                        _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Tag = info;
                    }
                }

                // SIM starts hidden and is shown again below only when a linked SIM option was
                // attached.
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden = true;
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIMProductID"].Hidden = true;

                // Set section "SIMAssociate"
                int ind = _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf("SIM");
                // IndexOf guards the products without a primary option, where no SIM column
                // exists.
                if (-1 != ind)
                {
                    var simSerialColumn = _screen.Grid.DisplayLayout.Bands[0].Columns[ind];
                    if (simSerialColumn.Tag != null)
                    {
                        simSerialColumn.Header.Caption = Resources.LinkedSIMWords;
                        simSerialColumn.Width = 250;
                        simSerialColumn.Editor = _gluckEditor;
                        simSerialColumn.Hidden = false;
                    }
                }

                // Enter is mapped to entering edit mode on the active cell.
                _keyMappingEnterSetEditMode = new GridKeyActionMapping(
                    Keys.Return,
                    UltraGridAction.EnterEditMode,
                    0,
                    0,
                    0,
                    0);

                _screen.Grid.KeyActionMappings.Add(_keyMappingEnterSetEditMode);

                // Visible columns upper-case typed input; the duplicate checks compare
                // upper-invariant values as well.
                foreach (var column in _screen.Grid.DisplayLayout.Bands[0].Columns)
                {
                    if (!column.Hidden)
                    {
                        column.CharacterCasing = CharacterCasing.Upper;
                    }
                }
            }

            // The allowed-list request is sent whether or not any serial options came back.
            InitSerialAllowedRoutinies();
            // The SIM request runs only when the SIM column is visible, which requires its Tag, so
            // the cast below has an option object to read the SIM product id from.
            if (hasSimSerials)
            {
                if (!_screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden)
                {
                    var tag = _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Tag as ProductSerialInfo;
                    InitSimSerialAllowedRoutinies(tag.ProductID);
                }
            }

            // The window gets 225 pixels per visible column and is centred on the main form; three
            // visible columns give a width of 675.
            int columns = _screen.Grid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Count(column => !column.Hidden);

            _screen.Width = 225 * columns;
            _screen.Left = WirelessClient.ApplicationClient._MainForm.Width / 2 - _screen.Width / 2;
        }
        #endregion
        /// <summary>
        /// After a cell changes, keeps the row consistent. A primary cell left Unknown clears the
        /// row's other tagged columns and SIM; a primary cell with a known state marks other
        /// primary required columns that are still Unknown. It also flags failed additional cells,
        /// blank required cells and hyphen-edged values.
        /// </summary>
        private void _screen_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var productSerialInfo = e.Cell.Column.Tag as ProductSerialInfo;

            // update state of all other serials
            if (productSerialInfo != null && productSerialInfo.IsPrimary)
            {
                // Unknown here means the primary value was cleared or its update was rejected.
                if (e.Cell.Tag == null || SerialState.Unknown == (SerialState)e.Cell.Tag)
                {
                    // clear all other columns
                    foreach (var column in _screen.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        // Targets every other column that carries an option Tag, plus the SIM
                        // column.
                        if ((column != e.Cell.Column && column.Tag != null) || !("SIM" != column.Key))
                        {
                            e.Cell.Row.Cells[column.Key].Value = string.Empty;
                            ApplySerialState(e.Cell.Row.Cells[column.Key], SerialState.Unknown);
                        }
                    }
                }
                else
                {
                    // invalidate all other columns
                    foreach (var column in _screen.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        // Skips the edited column and SIM; only other primary required columns are
                        // examined.
                        if (column == e.Cell.Column || column.Key.Equals("SIM")) continue;

                        var tag = column.Tag as ProductSerialInfo;
                        if (tag != null && tag.IsPrimary && tag.IsRequired)
                        {
                            if (e.Cell.Row.Cells[column.Key].Tag == null ||
                                SerialState.Unknown == (SerialState)e.Cell.Row.Cells[column.Key].Tag)
                            {
                                ApplySerialState(e.Cell.Row.Cells[column.Key], SerialState.Unallowed);
                            }
                        }
                    }
                }
            }

            // An additional serial that holds a value but is not Allowed keeps focus on the cell
            // at the next deactivation.
            if (productSerialInfo != null
                && !productSerialInfo.IsPrimary
                && null != _screen.Grid.ActiveCell
                && DBNull.Value != _screen.Grid.ActiveCell.Value
                && (int)_screen.Grid.ActiveCell.Tag != (int)SerialState.Allowed)
            {
                _stayOnCurrentCell = true;
            }

            // A blank required primary cell is marked Unallowed even though the update handler let
            // the change through.
            if (productSerialInfo != null && productSerialInfo.IsPrimary && null != _screen.Grid.ActiveCell && DBNull.Value == _screen.Grid.ActiveCell.Value && productSerialInfo.IsRequired)
            {
                ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
            }

            // Same check for any required column, followed by a repaint so the icon appears at
            // once.
            if (productSerialInfo != null && _screen.Grid.ActiveCell != null
                && DBNull.Value == _screen.Grid.ActiveCell.Value && productSerialInfo.IsRequired)
            {
                ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                _screen.Grid.Invalidate(true);
            }
            // A required value starting or ending with '-' is marked Unallowed, so "-AB12" and
            // "AB12-" fail while "AB-12" does not.
            if (productSerialInfo != null && _screen.Grid.ActiveCell != null && productSerialInfo.IsRequired
                && _screen.Grid.ActiveCell.Value != null && _screen.Grid.ActiveCell.Value is string)
            {
                string s = (string)_screen.Grid.ActiveCell.Value;
                if (s.Length > 0)
                {
                    if (s[0] == '-' || s[s.Length - 1] == '-')
                    {
                        ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                        _screen.Grid.Invalidate(true);
                    }
                }
            }
        }

        /// <summary>
        /// The _screen_ before cell deactivate.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void _screen_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // Turns a failed update into a blocked move: deactivation is cancelled, the cell is
            // remembered for Grid_AfterCellActivate and MessageOfErrorValue clears it and reports.
            // The finally block resets the flag, so each failed update blocks only one move.
            if (_stayOnCurrentCell)
            {
                try
                {
                    e.Cancel = true;
                    _lastcell = _screen.Grid.ActiveCell;
                    try
                    {
                        this.MessageOfErrorValue(_screen.Grid.ActiveCell);
                    }
                    catch
                    {
                    }

                    // _ignoreLastError suppresses _lastError for this one move only and is cleared
                    // right after.
                    if (!_ignoreLastError)
                    {
                        _lastError = true;
                    }

                    _ignoreLastError = false;
                }
                catch (Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
                finally
                {
                    _stayOnCurrentCell = false;
                }
            }
        }

        /// <summary>
        /// Central validation for the serial and SIM columns. Every non-DBNull value either ends
        /// with an Allowed cell and the edit kept, or with the edit cancelled, usually with
        /// _stayOnCurrentCell raised so the next deactivation reports the error. DBNull values skip
        /// the checks and only reset the flags at the end.
        /// </summary>
        private void _screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.NewValue != DBNull.Value)
            {
                _stayOnCurrentCell = false;
                if ("Serial" == e.Cell.Column.Key && _primarySerialUpdate)
                {
                    return;
                }

                // Any column other than the four serial columns and SIM is not validated.
                if (e.Cell.Column.Key != "Serial" && e.Cell.Column.Key != "Serial2" && e.Cell.Column.Key != "Serial3" && e.Cell.Column.Key != "Serial4" && e.Cell.Column.Key != "SIM")
                {
                    return;
                }

                if (!this._validationEnabled)
                {
                    return;
                }

                var activeCell = e.Cell;
                if (activeCell == null)
                {
                    activeCell = e.Cell;
                }

                // The Tag set in SetUpDataColumns holds the option: length limits, uniqueness,
                // requirement and the column name used for cache and service lookups.
                ProductSerialInfo productSerialInfo = e.Cell.Column.Tag as ProductSerialInfo;

                // For SIM the Tag holds the linked product's primary option; without one the SIM
                // value is not validated.
                if ("SIM" == e.Cell.Column.Key)
                {
                    productSerialInfo = e.Cell.Column.Tag as ProductSerialInfo;

                    if (productSerialInfo == null)
                    {
                        return;
                    }

                    if (e.Cell.Row.Cells["SIMProductID"].Value != null &&
                        DBNull.Value != e.Cell.Row.Cells["SIMProductID"].Value)
                    {
                        productSerialInfo.ProductID = productSerialInfo.ProductID;
                    } else
                    {
                        productSerialInfo.ProductID = productSerialInfo.ProductID;
                    }
                }

                // A serial column without an option object is not validated.
                if (productSerialInfo == null)
                {
                    return;
                }

                // we require queries when we have to check uniqueness on server.
                if (productSerialInfo.IsUnique)
                {
                    // Unique serials go through, in order: blank handling, length limits,
                    // duplicates elsewhere in the grid, use in the document and the allowed-list
                    // check; the first failure cancels the edit.
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (productSerialInfo.IsPrimary && productSerialInfo.IsRequired)
                        {
                            ApplySerialState(activeCell, SerialState.Unallowed);
                        }
                        else
                        {
                            ApplySerialState(activeCell, SerialState.Unknown);
                        }
                    }
                    else
                    {
                        // With MinLength 15 a value "12345" of length 5 shows a box here, marks
                        // the cell and cancels the edit.
                        if (((string)e.NewValue).Length < productSerialInfo.MinLength)
                        {
                            this._bAlreadyMsgBox = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.SerialIsNotAllowed), ResManager.GetString(ResourceMessage.Exclamation));
                            ApplySerialState(activeCell, SerialState.Unallowed);
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }

                        // Catches values over MaxLength; with MaxLength 20 a 21-character value
                        // stops here.
                        if (e.NewValue.ToString().Length > productSerialInfo.MaxLength ||
                            e.NewValue.ToString().Length < productSerialInfo.MinLength)
                        {
                            this._bAlreadyMsgBox = true;
                            MessageBox.Show(ResManager.GetString(ResourceMessage.SerialIsNotAllowed), ResManager.GetString(ResourceMessage.Exclamation));
                            ApplySerialState(activeCell, SerialState.Unallowed);
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }

                        // Compares against the same column in every other row, upper-invariant, so
                        // "ab1" and "AB1" are duplicates.
                        if (_screen.Grid.Rows.Where(row => row != e.Cell.Row && row.Cells[e.Cell.Column.Key].Value.ToString().ToUpperInvariant() == e.NewValue.ToString().ToUpperInvariant()).Any())
                        {
                            if (e.Cell.Column.Key == "Serial")
                            {
                                // A primary duplicate in a row with no other visible non-empty
                                // cell after the first column is reported right away; the flags
                                // are then cleared so no second report follows.
                                if (!e.Cell.Row.Cells.Cast<UltraGridCell>().
                                        Where(cell => cell.Value.ToString().Length > 0 &&
                                                      cell.Column.Index > 0 &&
                                                      !cell.Column.Hidden).Any())
                                {
                                    _stayOnCurrentCell = true;

                                    this.MessageOfErrorValue(null);
                                    _stayOnCurrentCell = false;
                                    _lastError = false;
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                // A duplicate in a non-required additional column still blocks the
                                // move but will not raise _lastError.
                                if (productSerialInfo.IsRequired == false)
                                    _ignoreLastError = true;
                            }

                            // Other duplicates cancel and leave the report to
                            // _screen_BeforeCellDeactivate.
                            e.Cancel = true;
                            _stayOnCurrentCell = true;
                            _lastError = false;
                            return;
                        }

                        // A serial already used in the document is marked and cancelled without
                        // its own box; the blocked move shows the generic message.
                        if (InOrder(e.NewValue as string))
                        {
                            ApplySerialState(activeCell, SerialState.Unallowed);
                            _stayOnCurrentCell = true;
                            _lastError = false;
                            e.Cancel = true;
                            return;
                        }

                        // check cached serial numbers
                        // check serial using web service
                        if (!_useCachedSerials && _serialPaste && _areSerialsAllowedResult[this._serialPasteIdx] ||
                            (!_serialPaste || _useCachedSerials) &&
                            IsSerialAllowed(productSerialInfo.ProductID, productSerialInfo.SerialColName, (string)e.NewValue))
                        {
                            // Reached during a non-cached paste when the batch result at
                            // _serialPasteIdx is true; in every other case IsSerialAllowed
                            // decides, using the cache or a single service call.
                            ApplySerialState(activeCell, SerialState.Allowed);
                        }
                        else
                        {
                            // The box is shown here, and _bAlreadyMsgBox prevents
                            // MessageOfErrorValue from repeating it; only required primary cells
                            // are marked Unallowed at this point.
                            MessageBox.Show(ResManager.GetString(ResourceMessage.SerialIsNotAllowed), ResManager.GetString(ResourceMessage.Exclamation));
                            _bAlreadyMsgBox = true;

                            if (productSerialInfo.IsPrimary && productSerialInfo.IsRequired)
                            {
                                ApplySerialState(activeCell, SerialState.Unallowed);
                            }
                        }
                    }
                }
                else //* if serial is not unique *//
                {
                    // Non-unique serials get only the length checks; failures cancel silently and
                    // the blocked move reports them.
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (productSerialInfo.IsPrimary && productSerialInfo.IsRequired)
                        {
                            ApplySerialState(activeCell, SerialState.Unallowed);
                        }
                        else
                        {
                            ApplySerialState(activeCell, SerialState.Unknown);
                        }
                    }
                    else
                    {
                        if (((string)e.NewValue).Length < productSerialInfo.MinLength)
                        {
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }

                        if (e.NewValue.ToString().Length > productSerialInfo.MaxLength ||
                            e.NewValue.ToString().Length < productSerialInfo.MinLength)
                        {
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }

                        ApplySerialState(activeCell, SerialState.Allowed);
                    }
                }

                // Final gate: any cell not Allowed, including one just given an empty string, has
                // its edit cancelled and its icon reset to Unknown, and required primary cells
                // also hold focus.
                if (e.Cell.Tag == null || (int)e.Cell.Tag != (int)SerialState.Allowed)
                {
                    e.Cancel = true;
                    if (productSerialInfo.IsPrimary && productSerialInfo.IsRequired)
                    {
                        _stayOnCurrentCell = true;
                    }

                    ApplySerialState(activeCell, SerialState.Unknown);
                    return;
                }
            }

            // Reached for DBNull values and accepted serials, so nothing blocks the next move.
            _lastError = false;
            _stayOnCurrentCell = false;
        }

        /// <summary>
        /// Detaches the screen-level handlers and raises OnCancelEvent only when a handler is
        /// attached; the screen is closed in both cases.
        /// </summary>
        private void _screen_CancelClick(object sender, EventArgs e)
        {
            if (this.OnCancelEvent != null)
            {
                _screen.Load -= OnLoad;
                _screen.OKClick -= _screen_OKClick;
                _screen.InitializeLayout -= _screen_InitializeLayout;
                _screen.BeforeCellUpdate -= _screen_BeforeCellUpdate;
                _screen.BeforeCellDeactivate -= _screen_BeforeCellDeactivate;
                _screen.AfterCellUpdate -= _screen_AfterCellUpdate;
                _screen.CancelClick -= _screen_CancelClick;
                this.OnCancelEvent.DynamicInvoke(_detail);
            }
            _screen.Close();
        }

        /// <summary>
        /// Hides the bookkeeping columns so only the serial columns, and SIM when linked, stay
        /// visible.
        /// </summary>
        private void _screen_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Hide common:
            e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
            e.Layout.Bands[0].Columns["UPC"].Hidden = true;
            e.Layout.Bands[0].Columns["ShortDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["InventoryType"].Hidden = true;
            e.Layout.Bands[0].Columns["Cost"].Hidden = true;
        }
        
        /// <summary>
        /// Commits any pending edit, which runs the update validation, then checks each row. Empty
        /// rows are blanked. A row with an Allowed primary serial is counted unless its SIM is
        /// wrong, and any row with a wrong serial stops OK with a message.
        /// </summary>
        private void _screen_OKClick(object sender, EventArgs e)
        {
            int presentSerialSatates = 0;
            _screen.Grid.UpdateData();
            foreach (UltraGridRow row in _screen.Grid.Rows)
            {
                if (IsLineEmpty(row))
                {
                    ClearRow(row);
                }
                else
                {
                    if (GetSerialState(row.Cells["Serial"]) == SerialState.Allowed)
                    {
                        // A wrong SIM skips the row without a message, so it is simply not
                        // counted; IsSerialWrong may also move focus to a blank required SIM cell.
                        if (IsSerialWrong("SIM", row))
                        {
                            continue;
                        }

                        if (row.Cells["Serial"].Value.ToString().Length == 0)
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseEnterTheSerial), ResManager.GetString(ResourceMessage.Exclamation), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            row.Cells["Serial"].Selected = true;
                            _lastError = true;
                            return;
                        }

                        // Any wrong additional serial aborts OK; for a blank required one
                        // IsSerialWrong has already focused that cell.
                        if (IsSerialWrong("Serial2", row) || IsSerialWrong("Serial3", row) || IsSerialWrong("Serial4", row))
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.AdditionalSerialIsNotAllowed), ResManager.GetString(ResourceMessage.Exclamation), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            _lastError = true;
                            return;
                        }

                        presentSerialSatates++;
                    } else
                    {
                        // A row whose primary serial is not Allowed blocks OK only when that
                        // serial is blank and required or marked Unallowed; otherwise it is
                        // neither counted nor blocking.
                        if (IsSerialWrong("Serial", row))
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.CurrentSerialIsNotAllowedNotYouShouldRemove), ResManager.GetString(ResourceMessage.Exclamation));
                            _lastError = true;
                            return;
                        }
                    }
                }
            }

            // Asks whether to continue when fewer rows were accepted than exist; with 5 rows and 3
            // accepted, answering No sets Cancel on the event arguments when they carry a dialog
            // result, and the screen stays open.
            if (_screen.Grid.Rows.Count != presentSerialSatates)
            {
                if (MessageBox.Show(ResManager.GetString(ResourceMessage.BadNumberOfSerialNumbers, presentSerialSatates, _screen.Grid.Rows.Count), ResManager.GetString(ResourceMessage.Exclamation), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) !=
                    DialogResult.Yes)
                {
                    if (e is DialogResultEventArgs dialogResultEventArgs)
                    {
                        dialogResultEventArgs.DialogResult = DialogResult.Cancel;
                    }

                    return;
                }
            }

            // For document type id 2, read as PurchaseOrderReceiving, without express receiving,
            // the grid's row count is compared with the quantity still open on the parent document
            // for _product.
            if (_detail.WirelessDocument.DocumentTypeID == 2 &&
                !((PurchaseOrderReceiving)_detail.WirelessDocument).IsExpressReceiving)
            {
                if (((PurchaseOrderReceiving)_detail.WirelessDocument).RemainingQuantityInParentDocument(_product) < _screen.Grid.Rows.Count)
                {
                    if (_descrMode == DescrMode.Deny)
                    {
                        MessageBox.Show(
                            ResManager.GetString(
                                ResourceMessage.AmountOfScannedItemsShouldNotExceedAmountInSupportingPurchaseOrderFormat,
                                ((PurchaseOrderReceiving) _detail.WirelessDocument).RemainingQuantityInParentDocument(_product)),
                            ResManager.GetString(ResourceMessage.Exclamation));

                        return;
                    }
                    else if (_descrMode == DescrMode.AllowWarning)
                    {
                        if (
                            MessageBox.Show(
                                ResManager.GetString(ResourceMessage.SupportingPurchaseOrderNotExists),
                                ResManager.GetString(ResourceMessage.Exclamation), MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
            }

            // Trimming runs only when table and grid have the same number of rows, so grid row j
            // matches table row j. Decrementing j after RemoveAt makes the row that moves into
            // position j the next one checked, and the loop bound is re-read on each pass.
            if (0 < _screen.Grid.Rows.Count && _tblItems.Rows.Count == _screen.Grid.Rows.Count)
            {
                for (int j = 0; j < _screen.Grid.Rows.Count; j++)
                {
                    if (GetSerialState(_screen.Grid.Rows[j].Cells["Serial"]) != SerialState.Allowed || IsSerialWrong("SIM", _screen.Grid.Rows[j]))
                    {
                        _tblItems.Rows.RemoveAt(j--);
                    }
                }

                // Commits the pending row states before the table is handed on, so the handler
                // receives Unchanged rows.
                _tblItems.AcceptChanges();
                try
                {
                    // A handler exception is logged and the screen still closes.
                    RaiseOnGetSerialNumbersEvent(_tblItems);
                }
                catch (Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
            }

            _screen.Close();
        }

        /// <summary>
        /// Pattern for paste type 0: letters and digits as char.IsLetterOrDigit defines them, not
        /// only ASCII, plus '-'; "AB-12" passes and "AB_12" fails.
        /// </summary>
        private bool IsAlphaNumericSerrialSymbol(char c)
        {
            // WP_00017740 SIR BTB00077916, SIR BTB00077917: Added checks for minus and underscore symbols
            if (c == '_') return false;
            if (char.IsLetterOrDigit(c)) return true;
            if (c == '-') return true;

            return false;
        }

        /// <summary>
        /// Clipboard position of the serial currently being written during a paste, used by
        /// _screen_BeforeCellUpdate to pick its batch result.
        /// </summary>
        private int _serialPasteIdx;
        
        /// <summary>
        /// Pastes newline-separated serials into the "Serial" column starting at the active row.
        /// Each is filtered by pattern, length, service or cache check and duplicates, rejects are
        /// shown with reasons before anything is written, and the rest are written one per row so
        /// the normal update validation runs for each.
        /// </summary>
        private void _screen_OnSerialPaste(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                string[] serials;
                var serial = new ProductSerialInfo();
                // Only "Serial" supplies real options; pasting into a required additional column
                // is refused, and other columns continue with a new, empty ProductSerialInfo.
                switch (_screen.Grid.ActiveCell.Column.Key)
                {                   
                    case "Serial":
                        serial = (ProductSerialInfo)_screen.Grid.ActiveCell.Column.Tag;
                        break;
                    case "Serial2":
                    case "Serial3":
                    case "Serial4":
                        if (((ProductSerialInfo)(_screen.Grid.ActiveCell.Column.Tag)).IsRequired)
                        {                            
                            MessageBox.Show(string.Format(Resources.SerialItemOptionsOfProductDeclineAddingOfEmptySerialWords, _screen.Grid.ActiveCell.Column.Header.Caption));
                            return;
                        }

                        break;
                }

                try
                {
                    // Spaces are removed and the text is split on Environment.NewLine with empty
                    // lines dropped, so "A 1\r\nB2\r\n\r\n" gives "A1" and "B2"; lines separated
                    // by a bare "\n" stay joined.
                    serials = Clipboard.GetText().Replace(" ", "").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                }
                catch (Exception)
                {
                    return;
                }

                var irregularSerials = new List<string>();
                var irregularResons = new List<string>();

                // Type 1 accepts digits only; a rejected entry is set to null rather than removed,
                // so every later index still matches its clipboard position.
                if (serial.Type == 1)
                {
                    for (int i = 0; i < serials.Length; i++)
                    {
                        string s = serials[i];
                        if (s.Any(c => !Char.IsDigit(c)))
                        {
                            irregularSerials.Add(s);
                            irregularResons.Add(ResManager.GetString(ResourceMessage.AllowedPatternIsNotCollowed));
                            serials[i] = null;
                        }
                    }
                }

                // Type 0 accepts letters, digits and '-', as IsAlphaNumericSerrialSymbol defines
                // them.
                if (serial.Type == 0)
                {
                    for (int i = 0; i < serials.Length; i++)
                    {
                        string s = serials[i];
                        if (s.Any(c => !IsAlphaNumericSerrialSymbol(c)))
                        {
                            irregularSerials.Add(s);
                            irregularResons.Add(ResManager.GetString(ResourceMessage.AllowedPatternIsNotCollowed));
                            serials[i] = null;
                        }
                    }
                }

                // Applies the option's length limits to the survivors, giving separate reasons for
                // too long and too short.
                for (int i = 0; i < serials.Length; i++)
                {
                    string serial1 = serials[i];
                    if (serial1 != null)
                    {
                        if (serial1.Length > serial.MaxLength || serial1.Length < serial.MinLength)
                        {
                            irregularSerials.Add(serial1);
                            irregularResons.Add(serial1.Length > serial.MaxLength ?
                                ResManager.GetString(ResourceMessage.WrongSerialLengthMore) :
                                ResManager.GetString(ResourceMessage.WrongSerialLengthLess)
                                );
                            serials[i] = null;
                        }
                    }
                }

                // The array is fetched for every paste, so each index matches the position in
                // the current pasted list.
                if (!_useCachedSerials)
                {
                    // One batch call covers the whole array, nulls included, so result index i
                    // answers clipboard position i.
                    _areSerialsAllowedResult = TransportFacade.GetProductManager().ServiceOperation<bool[]>(o => o.AreSerialsAllowed(_product, "Serial1", serials, "I", _store, _detail.WirelessDocument.DocumentTypeID));
                }

                // Serials refused by the check or already in the grid's "Serial" column, compared
                // upper-invariant, are dropped with the same reason text.
                for (int i = 0; i < serials.Length; i++)
                {
                    string serial1 = serials[i];
                    if (serial1 != null)
                    {
                        if (this.IsSerialAllowed(_product, "Serial1", serial1, i))
                        {
                            if (_screen.Grid.Rows.Any(row => row.Cells["Serial"].Value.ToString().ToUpperInvariant().Equals(serial1.ToUpperInvariant())))
                            {
                                irregularSerials.Add(serial1);
                                irregularResons.Add(ResManager.GetString(ResourceMessage.issetLocally));
                                serials[i] = null;
                            }
                        }
                        else
                        {
                            irregularSerials.Add(serial1);
                            irregularResons.Add(ResManager.GetString(ResourceMessage.issetLocally));
                            serials[i] = null;
                        }
                    }
                }

                // Keeps the first occurrence of each remaining serial and reports later copies as
                // duplicates in the pasted range.
                var removedSerials = new List<string>(serials.Length - irregularSerials.Count);

                foreach (string serial1 in serials.Where(serial1 => serial1 != null))
                {
                    if (!removedSerials.Contains(serial1))
                    {
                        removedSerials.Add(serial1);
                    }
                    else
                    {
                        irregularSerials.Add(serial1);
                        irregularResons.Add(ResManager.GetString(ResourceMessage.DuplicatedSerialInThePasteRange));
                    }
                }

                // The user sees every rejected serial with its reason; any result other than OK
                // abandons the whole paste.
                if (irregularSerials.Count != 0)
                {
                    var dialih = new ValnoLia.Documents.SerialInventoryScanner.RoutineForms.IrregularSerialsForm(irregularSerials, irregularResons)
                    {
                        MdiParent = null
                    };
                    if (dialih.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Writing starts at the active row; when the rows run out NumberItems grows, so
                // active index 3 with 4 serials in a 5-row grid gives NumberItems 7.
                int currentLineIndex = _screen.Grid.ActiveRow.Index;

                if (_screen.Grid.Rows.Count < _screen.Grid.ActiveRow.Index + removedSerials.Count)
                {
                    _screen.NumberItems = _screen.Grid.ActiveRow.Index + removedSerials.Count;
                }

                // Reset before writing rows; each pasted serial then reads the batch result at
                // its clipboard position.
                _serialPasteIdx = 0;

                try
                {
                    _screen.SuspendLayout();
                    // While set, _screen_BeforeCellUpdate uses the batch result at _serialPasteIdx
                    // instead of calling the service per serial.
                    _serialPaste = true;

                    foreach (string serial1 in removedSerials)
                    {
                        // The kept copy is the first occurrence, so this is its clipboard position.
                        _serialPasteIdx = Array.IndexOf(serials, serial1);
                        // Assigning the value fires the update validation for this serial, and
                        // Update commits the row before the next one.
                        _screen.Grid.Rows[currentLineIndex].Cells["Serial"].Value = serial1;
                        _screen.Grid.Rows[currentLineIndex].Update();
                        currentLineIndex++;
                        // The index is set again from the clipboard position before the next
                        // serial is written.
                        _serialPasteIdx++;
                    }
                }
                finally
                {
                    // The flag is cleared even if a write throws, so later typed edits go back to
                    // single checks.
                    _serialPaste = false;
                    _screen.ResumeLayout();
                }                
            }
            else
            {
                // Non-text clipboard content only produces a message; the grid is unchanged.
                var message = Resources.YouTryingPasteNonStringInformationWords;
                MessageBox.Show(message, ResManager.DefaultMessageCaption);
            }
        }

        /// <summary>
        /// True only while the paste loop writes serials into the grid.
        /// </summary>
        private bool _serialPaste;
    }
}

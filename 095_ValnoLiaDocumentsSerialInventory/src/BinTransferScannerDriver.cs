/*
 * Runs a serial-number entry dialog for one product in a bin transfer. It builds the grid's
 * columns from scanner options fetched for the product, store and bin, and checks each serial as
 * it is typed, scanned or picked from an inventory viewer. On OK it passes the rows whose primary
 * serial was accepted to OnGetSerialNumbersEvent subscribers. The constructor wires the screen's
 * events, and Load builds the table and grid. After that, the grid handlers share state through
 * each cell's Tag, which holds a SerialState, and through the flags _stayOnCurrentCell, LastError,
 * IgnoreLastError and bAlreadyMsgBox. These flags are set in one handler and read in a later one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using wscommon;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Business;
using Infragistics.Win.UltraWinGrid;

using WirelessClient;
using WirelessClient.Manage.Inventory;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.SerialInventoryScanner.Contract;
using ValnoLia.Client.ProductCatalog;
using DaldeNo.Api;
using ValnoLia.Documents.SerialInventoryScanner.Properties;
using System.Drawing;
using Infragistics.Win;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Resources = ValnoLia.Documents.SerialInventoryScanner.Properties.Resources;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    using SerialProduct = WirelessClient.Manage.Inventory.SerialProduct;

    /// <summary>
    /// One instance serves one SerialScannerScreen and one product. The private parameterless
    /// constructor leaves the full constructor as the only way for callers to create one.
    /// </summary>
    internal class BinTransferScannerDriver
    {
        #region Types
        /// <summary>
        /// Lets BeforeCellDeactivate queue MessageOfErrorValue through BeginInvoke, so that it runs
        /// after the current grid event has finished.
        /// </summary>
        private delegate void MessageOfErrorValueDelegate(UltraGridCell activeCell);
        /// <summary>
        /// Callback type handed to _screen.SendRequest. It receives the raw response string.
        /// </summary>
        private delegate void onResponseFunctionPointer(string message);

        /// <summary>
        /// Stored in each cell's Tag. ApplySerialState hides the cell image for Unknown and
        /// otherwise uses the numeric value (Allowed 0, Unallowed 1, Wrong 2) as the image.
        /// </summary>
        private enum SerialState
        {
            Unknown = -1,
            Allowed = 0,
            Unallowed,
            Wrong
        }

        /// <summary>
        /// Set once by the constructor. It is passed to the scanner-options request and to the
        /// inventory viewer.
        /// </summary>
        private readonly int _Bin = -1;
        #endregion
        #region Fields

        /// <summary>
        /// Filled by SetUpDataColumns with every definition returned for the request. This includes
        /// definitions whose ProductID differs from this product, and those are used for the SIM
        /// column.
        /// </summary>
        private readonly List<ProductSerialInfo> _serialInfo = new List<ProductSerialInfo>();
        /// <summary>
        /// Backing table for the grid, bound in SetUpDataColumns. On OK, rows whose Serial state is
        /// not Allowed are removed and the rest are sent to subscribers.
        /// </summary>
        private readonly DataTable _tblItems = new DataTable("ProductSerialInfo");
        private readonly SerialScannerScreen _screen;
        /// <summary>
        /// Mapping that makes Enter behave like Tab. It is added to the grid once in
        /// SetUpDataColumns.
        /// </summary>
        private GridKeyActionMapping _keyMappingEnterSetEditMode;

        /// <summary>
        /// Starting row count, applied to _screen.NumberItems on Load.
        /// </summary>
        private int _number;
        private readonly ProductCatalogResponse.ProductRow _product;
        private readonly int _store;
        private readonly int _storeVersionID;
        /// <summary>
        /// While false, BeforeCellUpdate returns before any serial check.
        /// </summary>
        private bool _validationEnabled = true;
        /// <summary>
        /// Becomes true only after onResponseInitSerialAllowedRoutinies fills CachedSerialsHashes.
        /// From then on IsSerialAllowed checks that cache instead of calling the service for this
        /// product.
        /// </summary>
        private bool IsUseCachedSerials = false;
        private bool _primarySerialUpdate;
        /// <summary>
        /// Set by the update handlers when the cell must keep focus. BeforeCellDeactivate reads it
        /// to cancel leaving the cell and then resets it.
        /// </summary>
        private bool _stayOnCurrentCell;
        /// <summary>
        /// Set when a duplicate is entered in an optional column. The next blocked deactivation
        /// then skips setting LastError, and the flag is cleared there.
        /// </summary>
        private bool IgnoreLastError = false;

        /// <summary>
        /// Holds four ArrayLists, one for each of the first four response columns.
        /// IsSerialAllowedCached picks a list by the digit in the serial column name minus one.
        /// </summary>
        private ArrayList CachedSerialsHashes = new ArrayList();
        /// <summary>
        /// Serials supplied by the caller. The list reference is kept as given. InOrder rejects an
        /// entered serial found here, and its count is subtracted from the available quantity.
        /// </summary>
        private List<SerialProduct> SerialsFilter = new List<SerialProduct>();
        /// <summary>
        /// True while a validation failure is still open. The next OK click then only shows the
        /// error message and stops.
        /// </summary>
        private bool LastError = false;
        /// <summary>
        /// Set right after a message box was already shown, so the next MessageOfErrorValue call
        /// skips its own box. That call always resets it.
        /// </summary>
        private bool bAlreadyMsgBox = false;

        /// <summary>
        /// Default text, replaced with the localized resource string in Initialize.
        /// </summary>
        private String SIS_ENTER_INVALID_SERIAL = "This serial not found in the stock.\n\nYou can use Stock Viewer to find the proper serial product.";
        private string[] _onOrderSerials = null;
        private ProductLookupComponent lookupComponent = null;
        #endregion

        #region Public Routinies
        /// <summary>
        /// Raised by RaiseOnGetSerialNumbersEvent with a null sender and the filtered table.
        /// </summary>
        public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
        /// <summary>
        /// Invoked by the Cancel handler with a single null argument, but only when it has a
        /// subscriber.
        /// </summary>
        public event OnCancelDelegate OnCancelEvent;

        private BinTransferScannerDriver() { }

        /// <summary>
        /// product.Code is converted with Convert.ToInt32 here and throughout, so it must hold an
        /// integer value. Nothing touches the grid yet; that waits for the screen's Load event.
        /// </summary>
        internal BinTransferScannerDriver(SerialScannerScreen screen, int num, ProductCatalogResponse.ProductRow product, int store, int storeVersionID, int Bin, List<SerialProduct> Serials)
        {
            _screen = screen;
            _screen.Product = Convert.ToInt32(product.Code);
            _number = num;
            _product = product;
            _store = store;
            _storeVersionID = storeVersionID;
            _Bin = Bin;
            SerialsFilter = Serials;

            Initialize();
        }
        #endregion

        #region Private Routinies
        /// <summary>
        /// Subscribes every screen handler and creates the lookup component. All of these are wired
        /// before the screen loads, so no grid event is missed.
        /// </summary>
        private void Initialize()
        {
            _screen.Load += new EventHandler(OnLoad);

            _screen.OKClick += _screen_OKClick;
            _screen.InitializeLayout += _screen_InitializeLayout;
            _screen.ClickCellButton += _screen_ClickCellButton;
            _screen.BeforeCellUpdate += _screen_BeforeCellUpdate;
            _screen.BeforeEnterEditMode += _screen_BeforeEnterEditMode;
            _screen.BeforeCellDeactivate += new CancelEventHandler(_screen_BeforeCellDeactivate);
            _screen.AfterCellUpdate += _screen_AfterCellUpdate;
            _screen.CancelClick += new EventHandler(_screen_CancelClick);

            lookupComponent = new ProductLookupComponent(_screen);
            lookupComponent.OnProductSelected += LookupComponent_OnProductSelected;

            // Replaces the built-in English text with the localized resource used for the
            // too-short-serial message.
            SIS_ENTER_INVALID_SERIAL = Resources.ThisSerialNotFoundInTheStockYouCanUseStockViewerToFindTheProperSerialProductWords;
        }

        /// <summary>
        /// Validates every row before accepting. Each failure shows a message, sets LastError and
        /// returns without closing, so the user can correct the row and press OK again.
        /// </summary>
        private void _screen_OKClick(object sender, EventArgs e)
        {
            int numOfNull = 0;
            int numOfSerialInUse = 0;

            // Committing the pending edit runs the cell-update handlers first, so the states
            // checked below include the value still being typed.
            _screen.Grid.UpdateData(); // Commit previous Cell

            // An error left open by an earlier edit blocks acceptance. With a null cell,
            // MessageOfErrorValue only shows its message.
            if (LastError == true)
            {
                MessageOfErrorValue(null);
                return;
            }

            // We need check SIM card
            foreach (UltraGridRow row in _screen.Grid.Rows)
            {
                // Only rows whose primary Serial cell is Allowed are checked further and counted.
                if (GetSerialState(row.Cells["Serial"]) == SerialState.Allowed)
                {
                    // IsSerialWrong returns true only when the column exists and its cell is
                    // tagged Unallowed.
                    if (IsSerialWrong("SIM", row) == true)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.BadSIM), ResManager.GetString(ResourceMessage.Attention));
                        LastError = true;
                        return;
                    }
                    if (row.Cells["Serial"].Value.ToString().Length == 0)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.ESNHasFocus), ResManager.GetString(ResourceMessage.Attention), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        row.Cells["Serial"].Selected = true;

                        LastError = true;
                        return;
                    }
                    // Additional serial columns are checked only if they exist in the grid.
                    // IsSerialWrong returns false for a missing column.
                    if (IsSerialWrong("Serial2", row) == true
                        || IsSerialWrong("Serial3", row) == true
                        || IsSerialWrong("Serial4", row) == true)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.AdditionalSerialIsRequired), ResManager.GetString(ResourceMessage.Attention), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        LastError = true;
                        return;
                    }
                    numOfSerialInUse++;
                }

                else if (IsSerialWrong("Serial", row) == true)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.PrimarySerialIsRequired), ResManager.GetString(ResourceMessage.Attention));
                    LastError = true;
                    return;
                }
            }
            // numOfNull stays 0, so the prompt appears whenever some rows, but not all, are
            // accepted. Example: 3 accepted of 5 rows asks about 3 of 5, and answering No keeps
            // the dialog open.
            if (numOfSerialInUse != 0 && numOfSerialInUse + numOfNull != _screen.Grid.Rows.Count)
            {
                if (MessageBox.Show(ResManager.GetString(ResourceMessage.ntsSelectedOfquantityOrderSure, numOfSerialInUse, _screen.Grid.Rows.Count), ResManager.GetString(ResourceMessage.Attention), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                    != DialogResult.Yes)
                {
                    return;
                }
            }

            // Subscribers are notified only when the table and grid row counts match. Otherwise
            // the dialog still closes below, without raising the event.
            if (0 < _screen.Grid.Rows.Count)
            {
                if (_tblItems.Rows.Count == _screen.Grid.Rows.Count)
                {
                    // Remove null serial
                    for (int i = 0; i < _screen.Grid.Rows.Count; ++i)
                    {
                        if (GetSerialState(_screen.Grid.Rows[i].Cells["Serial"]) != SerialState.Allowed)
                        {
                            // The grid shows _tblItems, so rows are matched by index. After a
                            // removal the next row shifts into position i, and the decrement makes
                            // the loop check that position again.
                            _tblItems.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                    // Commits the deletions, so subscribers receive only the remaining Allowed
                    // rows with no pending changes.
                    _tblItems.AcceptChanges();

                    try
                    {
                        // A failing subscriber is logged, and the dialog still closes afterwards.
                        RaiseOnGetSerialNumbersEvent(_tblItems);
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                }
            }

            // Reached on every path that gets past the checks, including a grid with no rows.
            _screen.Close();
        }

        /// <summary>
        /// Does nothing when no one listens to OnCancelEvent. Otherwise it detaches every handler
        /// wired in Initialize before notifying, so the grid events no longer reach this driver.
        /// </summary>
        private void _screen_CancelClick(object sender, EventArgs e)
        {
            if (null != OnCancelEvent)
            {
                // Removing through new delegate instances works because delegates compare equal
                // when target and method match.
                _screen.Load -= new EventHandler(OnLoad);
                _screen.OKClick -= _screen_OKClick;
                _screen.InitializeLayout -= _screen_InitializeLayout;
                _screen.ClickCellButton -= _screen_ClickCellButton;
                _screen.BeforeCellUpdate -= _screen_BeforeCellUpdate;
                _screen.BeforeEnterEditMode -= _screen_BeforeEnterEditMode;
                _screen.BeforeCellDeactivate -= new CancelEventHandler(_screen_BeforeCellDeactivate);
                _screen.AfterCellUpdate -= _screen_AfterCellUpdate;
                _screen.CancelClick -= new EventHandler(_screen_CancelClick);
                // DynamicInvoke requires the subscribed delegate to take exactly one parameter,
                // which receives null.
                OnCancelEvent.DynamicInvoke(new object[] { null });
            }
        }

        /// <summary>
        /// Fills the screen header from the product and store, then builds the columns. The row
        /// count is applied only after that, once the data source exists.
        /// </summary>
        public void OnLoad(object sender, EventArgs e)
        {
            _screen.SetMode(Resources.TakeWord);
            _screen.Product = Convert.ToInt32(_product.Code);
            _screen.ProductShortDescription = _product.ShortName;
            _screen.Store = _store;
            SetUpDataColumns();

            _screen.NumberItems = _number;
        }

        // Open Serial Selection Form
        private void _screen_ClickCellButton(object sender, CellEventArgs e)
        {
            // The viewer type is resolved by assembly-qualified name at run time, and its
            // selection event is attached through reflection. Both fail if the name or event name
            // does not match.
            Type classType = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");
            // Passes -11 when a visible SIM column exists and 11 otherwise, followed by store,
            // bin, product, the combined serial filter from MakeFullFilter, and multiple-selection
            // mode.
            WirelessBaseForm viewer = TaskManager.Instance.CreateForm(
                                                            classType,
                                                            _screen.Grid.DisplayLayout.Bands[0].Columns.Exists("SIM") && !_screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden ? -11 : 11,
                                                            _store,
                                                            _Bin,
                                                            _product,
                                                            MakeFullFilter(SerialsFilter),
                                                            SelectModeState.SELECT_MULTIPLE) as WirelessBaseForm;

            classType.GetEvent("OnSelectSerialItemEvent").AddEventHandler(viewer, new OnSelectSerialItemDelegate(viewer_OnSelectSerialItemEvent));

            // Records the active row and activates it again before the dialog opens, so the
            // serials picked in the viewer start filling from that row.
            int rowIndex = _screen.Grid.ActiveRow.Index;
            // The viewer is detached from any MDI parent, because WinForms does not show an MDI
            // child modally.
            viewer.MdiParent = null;
            _screen.Grid.Rows[rowIndex].Activate();

            viewer.ShowDialog();
        }

        /// <summary>
        /// Writes the picked serials into consecutive rows starting at the active row, adding rows
        /// when needed. Example: active index 3, four picks, five rows gives NumberItems 7, and
        /// rows 3 to 6 are filled.
        /// </summary>
        private void viewer_OnSelectSerialItemEvent(DataRow[] v_DataRow)
        {
            int _rowIndex = _screen.Grid.ActiveRow.Index;
            if (_screen.Grid.ActiveRow.Index + v_DataRow.Length > _screen.Grid.Rows.Count)
            {
                _screen.NumberItems = _screen.Grid.ActiveRow.Index + v_DataRow.Length;
            }
            _screen.Grid.ActiveRow = _screen.Grid.Rows[_rowIndex];
            _screen.Grid.ActiveCell = _screen.Grid.ActiveRow.Cells["Serial"];

            foreach (DataRow r in v_DataRow)
            {
                // Each target cell is first flagged Unallowed, so it stays flagged unless the
                // handlers run on the new value set a different state.
                ApplySerialState(_screen.Grid.Rows[_rowIndex].Cells["Serial"], SerialState.Unallowed);
                _primarySerialUpdate = true;

                _screen.Grid.ActiveRow = _screen.Grid.Rows[_rowIndex];
                _screen.Grid.Rows[_rowIndex].Cells["Serial"].Value = r["Serial"];
                _rowIndex++;
            }
            _primarySerialUpdate = false;
        }
        /// <summary>
        /// Only Serial shows an edit button, which raises ClickCellButton, and enters edit mode on
        /// click. Other cells are select-only, and the bookkeeping columns filled by lookups stay
        /// hidden.
        /// </summary>
        private void _screen_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;

            e.Layout.Bands[0].Columns["Serial"].Style = ColumnStyle.EditButton;
            e.Layout.Bands[0].Columns["Serial"].CellClickAction = CellClickAction.Edit;

            e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
            e.Layout.Bands[0].Columns["UPC"].Hidden = true;
            e.Layout.Bands[0].Columns["ShortDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["FullDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["GC"].Hidden = true;
            e.Layout.Bands[0].Columns["RC"].Hidden = true;
            e.Layout.Bands[0].Columns["BinID"].Hidden = true;
            e.Layout.Bands[0].Columns["SystemCategory"].Hidden = true;
            e.Layout.Bands[0].Columns["InventoryType"].Hidden = true;

            e.Layout.Bands[0].Columns["LinkedUPC"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedFullDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedGC"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedRC"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedBinID"].Hidden = true;
            e.Layout.Bands[0].Columns["ProductVersionID"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedProductVersionID"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedSystemCategory"].Hidden = true;
            e.Layout.Bands[0].Columns["LinkedInventoryType"].Hidden = true;
        }

        // Validation for serial or primary serial
        private void _screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // A DBNull value skips every check and only clears LastError at the end.
            if (DBNull.Value != e.NewValue)
            {
                _stayOnCurrentCell = false;

                if (e.Cell.Column.Key != "Serial" && e.Cell.Column.Key != "Serial2" && e.Cell.Column.Key != "Serial3"
                    && e.Cell.Column.Key != "Serial4" && e.Cell.Column.Key != "SIM")
                {
                    return;
                }

                if (!_validationEnabled)
                {
                    return;
                }

                UltraGridCell originalCell = e.Cell;

                // The tag is the ProductSerialInfo that SetUpDataColumns placed on the column. A
                // SIM column without a definition is never validated.
                ProductSerialInfo type = e.Cell.Column.Tag as ProductSerialInfo;
                if (e.Cell.Column.Key == "SIM")
                {
                    type = e.Cell.Column.Tag as ProductSerialInfo;
                    if (type == null)
                    {
                        return;
                    }
                    if (e.Cell.Row.Cells["SIMProductID"].Value != null && DBNull.Value != e.Cell.Row.Cells["SIMProductID"].Value)
                    {
                        type.ProductID = type.ProductID;
                    }
                    else
                    {
                        type.ProductID = type.ProductID;
                    }
                }
                if (type == null)
                {
                    return;
                }

                // Unique serials must be long enough, must not repeat in another row, and must not
                // be in SerialsFilter. Non-unique serials are checked for length only.
                if (type.IsUnique)
                {
                    // DBNull was already excluded above, so only an empty string reaches this
                    // branch. A required primary becomes Unallowed; any other column becomes
                    // Unknown.
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (type.IsPrimary && type.IsRequired)
                        {
                            ApplySerialState(originalCell, SerialState.Unallowed);
                        }
                        else
                        {
                            ApplySerialState(originalCell, SerialState.Unknown);
                        }
                    }
                    else
                    {
                        if (((string)e.NewValue).Length < type.MinLength)
                        {
                            // bAlreadyMsgBox stops the MessageOfErrorValue call queued by
                            // BeforeCellDeactivate from showing a second box for the same failure.
                            bAlreadyMsgBox = true;
                            MessageBox.Show(SIS_ENTER_INVALID_SERIAL,
                                            ResManager.GetString(ResourceMessage.Attention));
                            ApplySerialState(originalCell, SerialState.Unallowed);
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }

                        // The duplicate check ignores case. Example: "ab12" typed while another
                        // row holds "AB12" counts as a match.
                        foreach (UltraGridRow row in _screen.Grid.Rows)
                        {
                            // if a row other the one we're editing has a match then cancel the update and set the appropriate state and switch promptly back to the cell in question
                            if (DBNull.Value != row.Cells[e.Cell.Column.Key].Value && row != e.Cell.Row && (row.Cells[e.Cell.Column.Key].Value).ToString().ToUpper().CompareTo(e.NewValue.ToString().ToUpper()) == 0)
                            {
                                if ("Serial" == e.Cell.Column.Key)
                                {
                                    // Despite its name, allNull becomes true as soon as any
                                    // visible cell after the first column in this row has text.
                                    bool allNull = false;
                                    foreach (UltraGridCell cell in e.Cell.Row.Cells)
                                    {
                                        if (cell.Value.ToString().Length > 0 && cell.Column.Index > 0 && !cell.Column.Hidden)
                                        {
                                            allNull = true; break;
                                        }
                                    }

                                    // A duplicate primary serial in an otherwise blank row is
                                    // reported at once, and LastError is cleared. Otherwise the
                                    // update is cancelled without a message and focus stays on the
                                    // cell.
                                    if (!allNull)
                                    {
                                        _stayOnCurrentCell = true;
                                        MessageOfErrorValue(null);
                                        _stayOnCurrentCell = false;
                                        LastError = false;
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                                else if (!type.IsRequired)
                                {
                                    // For an optional column the following deactivation keeps
                                    // focus but does not raise LastError.
                                    IgnoreLastError = true;
                                }
                                // LastError is cleared here, but BeforeCellDeactivate sets it
                                // again unless IgnoreLastError is set.
                                e.Cancel = true;
                                _stayOnCurrentCell = true;
                                LastError = false;
                                return;
                            }

                        }
                        // Serials already listed in SerialsFilter are rejected in the same way as
                        // an invalid serial.
                        if (InOrder(e.NewValue as string))
                        {
                            _stayOnCurrentCell = true;
                            MessageOfErrorValue(null);
                            ApplySerialState(originalCell, SerialState.Unallowed);

                            _stayOnCurrentCell = true;
                            LastError = false;
                            e.Cancel = true;
                            return;
                        }

                        // Passing every check is the only way a unique column reaches Allowed.
                        ApplySerialState(originalCell, SerialState.Allowed);
                    }
                }
                else // !type.IsUnique
                {
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (type.IsPrimary && type.IsRequired)
                        {
                            ApplySerialState(originalCell, SerialState.Unallowed);
                        }
                        else
                        {
                            ApplySerialState(e.Cell, SerialState.Unknown);
                        }
                    }
                    else
                    {
                        if (((string)e.NewValue).Length < type.MinLength)
                        {
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }
                        ApplySerialState(e.Cell, SerialState.Allowed);
                    }
                }

                // Any state other than Allowed cancels the update, including Unknown from an empty
                // optional value, so the cell keeps its previous value. Only a required primary
                // column also keeps focus.
                if (e.Cell.Tag == null || (SerialState)e.Cell.Tag != SerialState.Allowed)
                {
                    e.Cancel = true;
                    if (type.IsPrimary && type.IsRequired)
                    {
                        _stayOnCurrentCell = true;
                    }
                    ApplySerialState(e.Cell, SerialState.Unknown);
                    return;
                }
            }
            // Reached only after a DBNull value or a value that passed, so LastError is cleared
            // only on those paths.
            LastError = false;
        }

        /// <summary>
        /// Only the Serial column can be typed into. The other serial columns and SIM are filled
        /// only by code.
        /// </summary>
        private void _screen_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ("Serial" != _screen.Grid.ActiveCell.Column.Key)
            {
                e.Cancel = true;
                return;
            }
        }


        /// <summary>
        /// Consumes _stayOnCurrentCell once: it cancels leaving the cell and queues
        /// MessageOfErrorValue. The finally block clears the flag, so only one deactivation is
        /// blocked for each request.
        /// </summary>
        private void _screen_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (_stayOnCurrentCell)
            {
                try
                {
                    e.Cancel = true;
                    try
                    {
                        // BeginInvoke defers the message and cell reset until the grid has
                        // finished this event. Any failure to queue it is swallowed.
                        _screen.BeginInvoke(new MessageOfErrorValueDelegate(MessageOfErrorValue), new object[] { _screen.Grid.ActiveCell });
                    }
                    catch { }
                    if (!IgnoreLastError)
                    {
                        LastError = true;
                    }
                    IgnoreLastError = false;
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
                finally
                {
                    _stayOnCurrentCell = false;
                }
            }
        }

        /// <summary>
        /// Keeps a row's other serial cells consistent with its primary cell. It also flags
        /// leftovers, starts the product lookup for a new Serial value, and rejects required values
        /// that begin or end with a hyphen.
        /// </summary>
        private void _screen_AfterCellUpdate(object sender, CellEventArgs e)
        {
            ProductSerialInfo item = (ProductSerialInfo)e.Cell.Column.Tag;
            if (item != null && item.IsPrimary)
            {
                // A primary cell without an accepted or rejected state wipes the row's other
                // tagged columns and SIM to empty and Unknown.
                if (e.Cell.Tag == null || (SerialState)e.Cell.Tag == SerialState.Unknown)
                {
                    foreach (UltraGridColumn itemInfo in _screen.Grid.DisplayLayout.Bands[0].Columns)
                    {

                        // && binds tighter than ||, so SIM is always cleared, while other columns
                        // are cleared only when tagged and not the edited column.
                        if (itemInfo != e.Cell.Column && itemInfo.Tag != null || "SIM" == itemInfo.Key)
                        {
                            e.Cell.Row.Cells[itemInfo.Key].Value = string.Empty;
                            ApplySerialState(e.Cell.Row.Cells[itemInfo.Key], SerialState.Unknown);
                        }
                    }
                }
                else
                {
                    // Once the primary has a state, any other required primary column still
                    // untouched is flagged Unallowed. Bookkeeping columns are skipped by key.
                    foreach (UltraGridColumn itemInfo in _screen.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        if (itemInfo != e.Cell.Column
                            && !itemInfo.Key.Equals("SIM")
                            && !itemInfo.Key.Equals("SIMProductID")
                            && !itemInfo.Key.Equals("BinID")
                            && !itemInfo.Key.Equals("GC")
                            && !itemInfo.Key.Equals("RC")
                            && !itemInfo.Key.Equals("ShortDescription")
                            && !itemInfo.Key.Equals("FullDescription")
                            && !itemInfo.Key.Equals("UPC")
                            && !itemInfo.Key.Equals("LinkedBinID")
                            && !itemInfo.Key.Equals("LinkedGC")
                            && !itemInfo.Key.Equals("LinkedRC")
                            && !itemInfo.Key.Equals("LinkedDescription")
                            && !itemInfo.Key.Equals("LinkedFullDescription")
                            && !itemInfo.Key.Equals("LinkedUPC")
                            && !itemInfo.Key.Equals("ProductVersionID")
                            && !itemInfo.Key.Equals("LinkedProductVersionID")
                            && !itemInfo.Key.Equals("SystemCategory")
                            && !itemInfo.Key.Equals("LinkedSystemCategory")
                            && !itemInfo.Key.Equals("InventoryType")
                            && !itemInfo.Key.Equals("LinkedInventoryType"))
                        {
                            ProductSerialInfo item2 = (ProductSerialInfo)itemInfo.Tag;
                            if (item2 != null && item2.IsPrimary && item2.IsRequired)
                            {
                                if (e.Cell.Row.Cells[itemInfo.Key].Tag == null || (int)e.Cell.Row.Cells[itemInfo.Key].Tag == (int)SerialState.Unknown)
                                {
                                    ApplySerialState(e.Cell.Row.Cells[itemInfo.Key], SerialState.Unallowed);
                                }
                            }
                        }
                    }
                }
            }
            // A filled non-primary cell that is not Allowed keeps focus through the next
            // deactivation.
            if (item != null && !item.IsPrimary && _screen.Grid.ActiveCell != null && DBNull.Value != _screen.Grid.ActiveCell.Value
                && (SerialState)_screen.Grid.ActiveCell.Tag != SerialState.Allowed)
            {
                _stayOnCurrentCell = true;
            }
            if (item != null && item.IsPrimary && _screen.Grid.ActiveCell != null && DBNull.Value == _screen.Grid.ActiveCell.Value && item.IsRequired)
            {
                ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
            }

            if ("Serial" == e.Cell.Column.Key)
            {
                // Hands the new serial to the lookup component with this product's code, -1, the
                // store version and 17. The OnProductSelected handler wired in Initialize fills
                // the row from the result.
                lookupComponent.LookupSerialFromScanner(e.Cell.Value.ToString(), Convert.ToInt32(_product.Code), -1, _storeVersionID, 17);
            }

            if (item != null && _screen.Grid.ActiveCell != null && item.IsRequired && _screen.Grid.ActiveCell.Value != null && _screen.Grid.ActiveCell.Value is string)
            {
                string str = _screen.Grid.ActiveCell.Value as string;
                if (str.Length > 0)
                {
                    // Example: "-123" or "123-" in a required column is flagged Unallowed, and the
                    // grid is redrawn to show it.
                    if (str[0] == '-' || str[str.Length - 1] == '-')
                    {
                        ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                        _screen.Grid.Invalidate(true);
                    }
                }
            }

        }

        // Save product attributes that comming from ProductLookup
        private void LookupComponent_OnProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
        {
            // Fills the active row from a lookup result. A missing product or a different product
            // code clears the row's serials instead. Any exception is logged, which leaves the
            // cells written before it in place.
            try
            {
                if (null == Product)
                {
                    ClearSerials(_screen.Grid.ActiveRow);
                    return;
                }
                if (Convert.ToInt32(_product.Code) != Convert.ToInt32(Product.Code))
                {
                    ClearSerials(_screen.Grid.ActiveRow);
                    return;
                }

                UltraGridRow currentRow = _screen.Grid.ActiveRow;
                _primarySerialUpdate = true;

                // Read but not used further in this method.
                ProductSerialInfo serialInfoTag = (ProductSerialInfo)_screen.Grid.ActiveRow.Cells["Serial"].Column.Tag;

                // Valid the serial that user entered
                ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"], SerialState.Allowed);

                // Extra serial columns exist only when the product defines them, so each is filled
                // only if present, from AdditionSerial1 to AdditionSerial3.
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial2"))
                {
                    currentRow.Cells["Serial2"].Value = Product.AdditionSerial1;
                }
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial3"))
                {
                    currentRow.Cells["Serial3"].Value = Product.AdditionSerial2;
                }
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial4"))
                {
                    currentRow.Cells["Serial4"].Value = Product.AdditionSerial3;
                }

                // These casts throw if the product row lacks the value. The catch below then logs
                // it, leaving the row partly filled.
                currentRow.Cells["BinID"].Value = (int)Product["BinID"];
                currentRow.Cells["GC"].Value = (int)Product["GradeCodeID"];
                currentRow.Cells["RC"].Value = (Guid)Product["ReasonCodeID"];
                currentRow.Cells["ProductID"].Value = Convert.ToInt32(Product.Code);
                currentRow.Cells["ProductVersionID"].Value = Product.VersionID;
                currentRow.Cells["UPC"].Value = (string)Product["UPC"];
                currentRow.Cells["ShortDescription"].Value = Product.ShortName;
                currentRow.Cells["FullDescription"].Value = Product.FullName;
                currentRow.Cells["SystemCategory"].Value = Product.SystemCategoryID;

                // Save SIM data if there is
                if (null != LinkedSIM)
                {
                    // The linked SIM is looked up again by its code and serial to get its full
                    // row. Writing to SIM needs that column, which exists only when this product
                    // has a primary serial definition.
                    ProductCatalogResponse.ProductRow productRow = lookupComponent.LookupProductByProductIdAndSerial(LinkedSIM.Code, LinkedSIM.Serial, _storeVersionID, 17);

                    currentRow.Cells["SIMProductID"].Value = Convert.ToInt32(productRow.Code);
                    currentRow.Cells["SIM"].Value = productRow.Serial;

                    currentRow.Cells["LinkedBinID"].Value = (int)productRow["BinID"];
                    currentRow.Cells["LinkedGC"].Value = (int)productRow["GradeCodeID"];
                    currentRow.Cells["LinkedRC"].Value = (Guid)productRow["ReasonCodeID"];
                    currentRow.Cells["LinkedUPC"].Value = productRow.UPC;
                    currentRow.Cells["LinkedDescription"].Value = productRow.ShortName;
                    currentRow.Cells["LinkedFullDescription"].Value = productRow.FullName;
                    currentRow.Cells["LinkedProductVersionID"].Value = productRow.VersionID;
                    currentRow.Cells["LinkedSystemCategory"].Value = productRow.SystemCategoryID;
                }
                _primarySerialUpdate = false;
                // Moves on after filling, so scanning can continue into the next cell.
                _screen.Grid.PerformAction(UltraGridAction.NextCellByTab);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Cells whose key contains "Serial" are emptied and flagged Unallowed, while SIM is
        /// emptied and set to Unknown. DBNull is not equal to an empty string, so DBNull cells are
        /// rewritten as empty too.
        /// </summary>
        private void ClearSerials(UltraGridRow row)
        {
            if (null == row)
            {
                return;
            }

            foreach (UltraGridCell cell in row.Cells)
            {
                if (cell.Column.Key.Contains("Serial") && !cell.Value.Equals(string.Empty))
                {
                    cell.Value = string.Empty;
                    ApplySerialState(cell, SerialState.Unallowed);
                }
                else if (cell.Column.Key.Equals("SIM") && !cell.Value.Equals(string.Empty))
                {
                    cell.Value = string.Empty;
                    ApplySerialState(cell, SerialState.Unknown);
                }
            }
        }

        /// <summary>
        /// Builds everything from one scanner-options call for product code, store, 17 and bin.
        /// When no serial definitions come back, no columns are added and no data source is set
        /// here; only the width is recalculated.
        /// </summary>
        private void SetUpDataColumns()
        {
            DataSet optionsData = Service.ServiceOperation(o => o.GetScannerOptionsData(new ScannerSetUpRequest(Convert.ToInt32(_product.Code), _store, 17,  _Bin)), null);
            OptionsDataSchema dataSchema = new OptionsDataSchema();
            try
            {
                // Any merge failure is rethrown from this method, so Load fails instead of showing
                // an unbuilt grid.
                dataSchema.Merge(optionsData);
            }
            catch (Exception e)
            {
                throw e;
            }

            // Set working product
            if (0 < dataSchema.OptionsDataResponse.Count)
            {
                OptionsDataSchema.OptionsDataResponseRow optionsDataResponseRow = dataSchema.OptionsDataResponse.Rows[0] as OptionsDataSchema.OptionsDataResponseRow;
                // Example: ProductQuantity 10 with 3 serials in SerialsFilter shows 7 available.
                // SerialsFilter must not be null here.
                _screen.SetAvailableCount(optionsDataResponseRow.ProductQuantity - SerialsFilter.Count);
            }
            else
            {
                _screen.SetAvailableCount(0);
            }

            // Save serial infos
            if (0 < dataSchema.Products_SerialInfo.Count)
            {
                foreach (OptionsDataSchema.Products_SerialInfoRow row in dataSchema.Products_SerialInfo)
                {
                    // Length limits are fixed at 0 to 32767 and are not taken from the returned
                    // row.
                    var classProduct = new ProductSerialInfo()
                    {
                        ID = row.ID,
                        MinLength = 0,
                        MaxLength = 32767,
                        Type = row.Type,
                        IsUnique = row.IsUnique,
                        IsRequired = row.IsRequired,
                        Label = row.Label,
                        IsPrimary = row.IsPrimary,
                        Active = row.Active,
                        Description = row.Description,
                        Number = row.Number,
                        ProductID = row.ProductID,
                        SerialID = row.SerialID
                    };
                    _serialInfo.Add(classProduct);
                }

                foreach (var pschema in _serialInfo)
                {
                    // Definitions for other product IDs get no column of their own. They are used
                    // below only to configure SIM.
                    if (Convert.ToInt32(_product.Code) != pschema.ProductID)
                    {
                        continue;
                    }

                    String name = "Serial";
                    if (!pschema.IsPrimary)
                    {
                        // Number is incremented before being appended. Example: a definition with
                        // Number 1 produces the column "Serial2".
                        name += pschema.Number + 1;
                    }

                    // Availability of data column for iterating purpose
                    if (!_tblItems.Columns.Contains(name))
                    {
                        _tblItems.Columns.Add(name, typeof(string));
                    }
                    // A SIM column is created only when this product has a primary serial
                    // definition.
                    if (pschema.IsPrimary && !_tblItems.Columns.Contains("SIM"))
                    {
                        _tblItems.Columns.Add("SIM", typeof(string));
                    }
                }

                // General data column
                _tblItems.Columns.Add("SIMProductID", typeof(int));
                // These fixed columns are added without a Contains check, so a second run on the
                // same instance would throw DuplicateNameException.
                _tblItems.Columns.Add("ProductID", typeof(int));
                _tblItems.Columns.Add("UPC", typeof(string));
                _tblItems.Columns.Add("ShortDescription", typeof(string));
                _tblItems.Columns.Add("FullDescription", typeof(string));
                _tblItems.Columns.Add("GC", typeof(int));
                _tblItems.Columns.Add("BinID", typeof(int));
                _tblItems.Columns.Add("RC", typeof(Guid));
                _tblItems.Columns.Add("SystemCategory", typeof(int));
                _tblItems.Columns.Add("InventoryType", typeof(int));
                _tblItems.Columns.Add("LinkedUPC", typeof(string));
                _tblItems.Columns.Add("LinkedDescription", typeof(string));
                _tblItems.Columns.Add("LinkedFullDescription", typeof(string));
                _tblItems.Columns.Add("LinkedGC", typeof(int));
                _tblItems.Columns.Add("LinkedBinID", typeof(int));
                _tblItems.Columns.Add("LinkedRC", typeof(Guid));
                _tblItems.Columns.Add("ProductVersionID", typeof(int));
                _tblItems.Columns.Add("LinkedProductVersionID", typeof(int));
                _tblItems.Columns.Add("LinkedSystemCategory", typeof(int));
                _tblItems.Columns.Add("LinkedInventoryType", typeof(int));

                // Binding must come before the column setup below, because the grid columns exist
                // only once the table is bound.
                _screen.SetDataSource(_tblItems);

                foreach (var serialSchema in _serialInfo)
                {
                    if (Convert.ToInt32(_product.Code) == serialSchema.ProductID)
                    {
                        string glyphName = "Serial";
                        if (!serialSchema.IsPrimary)
                        {
                            glyphName += serialSchema.Number + 1;
                        }
                        // The caption falls back to Description when Label is empty.
                        string caption = serialSchema.Label.Length > 0 ? serialSchema.Label : serialSchema.Description;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[glyphName].Header.Caption = caption;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[glyphName].MaxLength = serialSchema.MaxLength;
                        // The validation and update handlers read this tag to decide uniqueness,
                        // requirement and primary status.
                        _screen.Grid.DisplayLayout.Bands[0].Columns[glyphName].Tag = serialSchema;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[glyphName].Width = 250;
                    }
                    else if (serialSchema.IsPrimary) // SIM Card Properties
                    {
                        // A primary definition for another product configures SIM. Columns["SIM"]
                        // therefore must exist, which depends on this product having a primary
                        // definition.
                        _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Tag = serialSchema;
                        _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].MaxLength = serialSchema.MaxLength;
                    }
                }
                // SIM starts hidden and is shown below only if a definition was attached to it.
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden = true;
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIMProductID"].Hidden = true;

                {
                    int simIndex = _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf("SIM");
                    if (-1 != simIndex)
                    {
                        UltraGridColumn column = _screen.Grid.DisplayLayout.Bands[0].Columns[simIndex];
                        if (null != column.Tag)
                        {
                            column.Header.Caption = Resources.LinkedSIMWords;
                            // A MaxLength of 0 or -1 is replaced with 30.
                            if (-1 == column.MaxLength || 0 == column.MaxLength)
                            {
                                column.MaxLength = 30;
                            }
                            column.Width = 250;
                            column.Hidden = false;
                        }
                    }
                }

                // Overriding a key mapping [Enter] to move to the next cell (setting at the InitialLayout is not nessesary)
                _keyMappingEnterSetEditMode = new GridKeyActionMapping(Keys.Return, UltraGridAction.NextCellByTab, UltraGridState.None, UltraGridState.None, SpecialKeys.None, SpecialKeys.None);
                // Enter moves to the next cell like Tab instead of starting edit mode, so scanned
                // input flows from cell to cell.
                _screen.Grid.KeyActionMappings.Add(_keyMappingEnterSetEditMode);
                foreach (UltraGridColumn col in _screen.Grid.DisplayLayout.Bands[0].Columns)
                {
                    if (!col.Hidden)
                    {
                        // Visible columns upper-case typed input, which fits the case-insensitive
                        // duplicate check.
                        col.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                    }
                }
            }

            //CalculateScreenWidth
            int nOfColumns = 0;
            // Sizes and centers the screen for whatever columns ended up visible, whether or not
            // serial definitions were found.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugc in _screen.Grid.DisplayLayout.Bands[0].Columns)
            {
                if (!ugc.Hidden)
                {
                    nOfColumns++;
                }
            }
            // Example: three visible columns give a width of 675, centered on the main form.
            _screen.Width = 225 * nOfColumns;
            _screen.Left = ApplicationClient._MainForm.Width / 2 - _screen.Width / 2;
        }

        private void InitSerialAllowedRoutinies()
        {
            // Builds a stored-procedure request for product, inventory status "I", store and
            // document type 17. The reply goes to onResponseInitSerialAllowedRoutinies.
            RequestMessage request = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
            request.addParameter("productID", Convert.ToInt32(_product.Code));
            request.addParameter("inventoryStatus", "I");
            request.addParameter("storeID", _store);
            request.addParameter("DocumentTypeID", 17L);

            request.addReturnTable("customers");
            _screen.SendRequest(new onResponseFunctionPointer(onResponseInitSerialAllowedRoutinies), request.ToString());
        }


        /// <summary>
        /// Caches allowed serials from the reply. Replies not accepted by TryResponse are ignored,
        /// and parse errors are logged without enabling the cache.
        /// </summary>
        public void onResponseInitSerialAllowedRoutinies(String response)
        {
            // Assumption: if the response returns for this form we can assume it's the right one.  Constraint: only one client facing screen awaiting response at a time
            if (_screen.TryResponse(response))
            {
                try
                {
                    ResponseMessage respMsg = ResponseMessage.RestoreObject(response);
                    DataSet ds = new DataSet();
                    ds.ReadXml(new StringReader(respMsg.Data));
                    // A first column named "outofrange" means there is nothing to cache, and
                    // IsUseCachedSerials stays false.
                    if (ds.Tables[0].Columns[0].ColumnName.CompareTo("outofrange") == 0)
                    {
                        return;
                    }

                    ArrayList hash1 = new ArrayList();
                    ArrayList hash2 = new ArrayList();
                    ArrayList hash3 = new ArrayList();
                    ArrayList hash4 = new ArrayList();

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // Each row must have at least four columns. Otherwise an exception is
                        // thrown, logged below, and the cache stays unused.
                        hash1.Add(row.ItemArray[0].ToString());
                        hash2.Add(row.ItemArray[1].ToString());
                        hash3.Add(row.ItemArray[2].ToString());
                        hash4.Add(row.ItemArray[3].ToString());
                    }

                    // The lists are appended in column order, so list k holds column k of every
                    // row for later lookup by serial column digit.
                    CachedSerialsHashes.Add(hash1);
                    CachedSerialsHashes.Add(hash2);
                    CachedSerialsHashes.Add(hash3);
                    CachedSerialsHashes.Add(hash4);

                    IsUseCachedSerials = true;
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }


        #endregion

        #region Helper Methods
        
        /// <summary>
        /// Ignores null or disposed cells and swallows any error while setting the Tag or image.
        /// </summary>
        private void ApplySerialState(UltraGridCell cell, SerialState state)
        {
            if (null != cell)
            {
                if (cell.Disposed)
                {
                    return;
                }
                try
                {
                    cell.Tag = state;
                    if (SerialState.Unknown == state)
                    {
                        cell.Appearance.Image = null;
                    }
                    else
                    {
                        cell.Appearance.Image = (int)state;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// With a cell, it discards the typed text, marks the cell Unallowed, clears its value to
        /// DBNull and returns the user to edit it. With null, it only shows the message.
        /// </summary>
        private void MessageOfErrorValue(UltraGridCell activeCell)
        {
            if (null != activeCell)
            {
                if (activeCell.Disposed)
                {
                    return;
                }

                // Forces edit mode off without applying the typed text, so the rejected value is
                // not committed.
                activeCell.EditorResolved.ExitEditMode(true, false);
                ApplySerialState(activeCell, SerialState.Unallowed);
                if (DBNull.Value != activeCell.Value)
                {
                    activeCell.Value = DBNull.Value;
                }
                if (activeCell.EditorResolved is UGTextEditor)
                {
                    ((UGTextEditor)activeCell.EditorResolved).ReshowTextBox();
                }
            }
            string message = ResManager.GetString(ResourceMessage.ESNIsNotValidEnterAnotherESN);
            // Skipped once when the caller has already shown its own box, and bAlreadyMsgBox is
            // reset either way.
            if (!bAlreadyMsgBox)
            {
                MessageBox.Show(message, ResManager.GetString(ResourceMessage.Attention), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            bAlreadyMsgBox = false;
            if (null != activeCell)
            {
                _screen.Grid.ActiveCell = activeCell;
                _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against SerialsFilter. A null filter means no serial is in
        /// order.
        /// </summary>
        private bool InOrder(string serial)
        {
            if (null == SerialsFilter)
            {
                return false;
            }

            foreach (var productSerial in SerialsFilter)
            {
                if (serial == productSerial.Serial)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Check to see whether the serial number is allowable
        /// </summary>
        private bool IsSerialAllowed(int productID, string productSerialColumn, string productSerial)
        {
            //call product serial filter
            if (null != SerialsFilter)
            {
                // Any serial in SerialsFilter counts as allowed before the cache or service is
                // consulted.
                foreach (var productSerial1 in SerialsFilter)
                {
                    if (productSerial == productSerial1.Serial)
                    {
                        return true;
                    }
                }
            }
            if (IsUseCachedSerials)
            {
                return IsSerialAllowedCached(productID, productSerialColumn, productSerial, "I", _store);
            }

            // Without a cache the service is asked with status "I", this store and 22.
            return TransportFacade.GetProductManager().ServiceOperation(o => o.IsSerialAllowed(productID, productSerialColumn, productSerial, "I", _store, 22), null);
        }

        //if product id is the same as the opened product then check the hash, otherwise pass the request on to the server
        private bool IsSerialAllowedCached(int product, String productSerialColumn, string productSerial, string InventoryTypeStringValue, object storeID)
        {
            // Only this product's serials use the cache. Other products go to the service with -1
            // as the last argument.
            if (product != Convert.ToInt32(_product.Code))
            {
                return TransportFacade.GetProductManager().ServiceOperation(o => o.IsSerialAllowed(product, productSerialColumn, productSerial, InventoryTypeStringValue, (int)storeID, -1), null);
            }

            // The seventh character of the column name picks the list. Example: "Serial3" reads
            // '3' and uses list 2, so plain "Serial" has no digit to read.
            int serialIndex = int.Parse(productSerialColumn[6].ToString());
            ArrayList arrList = CachedSerialsHashes[serialIndex - 1] as ArrayList;
            bool bAllowed = false;

            foreach (string serialNum in arrList)
            {
                // Case-sensitive, linear search through the chosen list.
                if (serialNum.CompareTo(productSerial) == 0)
                {
                    bAllowed = true;
                    break;
                }
            }

            return bAllowed;
        }

        /// <summary>
        /// Untagged cells count as Unknown. Callers rely on this for rows that were never edited.
        /// </summary>
        private SerialState GetSerialState(UltraGridCell cell)
        {
            if (null == cell.Tag)
            {
                return SerialState.Unknown;
            }
            return (SerialState)cell.Tag;
        }

        /// <summary>
        /// Returns true only for an existing column whose cell is tagged Unallowed. A required
        /// empty cell is also made active so the user lands on it. Any exception, including a
        /// missing column, yields false.
        /// </summary>
        private bool IsSerialWrong(string cellName, UltraGridRow row)
        {
            try
            {
                ProductSerialInfo type = (ProductSerialInfo)row.Cells[cellName].Column.Tag;
                if (-1 == _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf(cellName))
                {
                    return false;
                }
                if (null != row.Cells[cellName].Tag && ((SerialState)(row.Cells[cellName].Tag)) == SerialState.Unallowed)
                {
                    if ((row.Cells[cellName].Value.ToString().Length == 0) && type.IsRequired)
                    {
                        ApplySerialState(row.Cells[cellName], SerialState.Unallowed);
                        // Lets pending UI messages run before the cell is activated.
                        Application.DoEvents();
                        _screen.Grid.ActiveCell = row.Cells[cellName];

                        return true;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Events
        //----------------------------------------------------
        /// Custom event RaiseOnGetSerialNumbersEvent. 
        /// We will RISE this event when order saving action will invoked
        public void RaiseOnGetSerialNumbersEvent(DataTable p_DataTable)
        {
            // DialogResult is set to OK even without a subscriber, which ends a modal showing of
            // the screen.
            _screen.DialogResult = DialogResult.OK;
            if (OnGetSerialNumbersEvent != null)
            {
                // Call the event handler client. We using DynamicInvoke because we don't
                // know if there are one or more control that hook this event
                OnGetSerialNumbersEvent.DynamicInvoke(new object[] { null, p_DataTable });
            }
        }
        #endregion        

        #region SQL Routines
        private WirelessSvcClient<ISerialScannerService> Service
        {
            // Asks the current wireless domain's session manager for the client on every access.
            get { return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ISerialScannerService>(); }
        }
        /// <summary>
        /// Combines the caller's serials, copied as new SerialProduct objects, with every non-empty
        /// Serial already in the grid under this product's code. The result is what the inventory
        /// viewer receives.
        /// </summary>
        private List<SerialProduct> MakeFullFilter(List<SerialProduct> Serials)
        {
            List<SerialProduct> Results = new List<SerialProduct>();
            foreach (SerialProduct serial in Serials)
            {
                Results.Add(new SerialProduct(serial.ProductID, serial.Serial));
            }

            foreach (UltraGridRow row in _screen.Grid.Rows)
            {
                // DBNull and empty cells are skipped. Other values must be strings for the cast
                // below.
                if (!row.Cells["Serial"].Value.Equals(DBNull.Value) && !row.Cells["Serial"].Value.Equals(string.Empty))
                {
                    Results.Add(new SerialProduct(Convert.ToInt32(_product.Code), (String)row.Cells["Serial"].Value));
                }
            }
            return Results;
        }
        #endregion
    }
}

/*
 * Drives a serial-scanning grid for one product on a receiving document (STReceiving). It builds
 * grid columns from the product's serial definitions, checks each serial typed or scanned into a
 * cell, and hands the accepted rows to a subscriber. The constructor wires screen events, and
 * OnLoad builds columns, which also starts the async request that fills the serial cache. Each
 * edit passes through BeforeCellUpdate (validation), AfterCellUpdate (row clean-up and lookup) and
 * BeforeCellDeactivate (holding focus), sharing flags such as _stayOnCurrentCell, LastError and
 * bAlreadyMsgBox. Cell state lives in each cell's Tag as a SerialState, which the OK handler reads
 * to drop rejected rows.
 */
namespace ValnoLia.Documents.SerialInventoryScanner {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using ValnoLia.ProductCatalogService.Contract;
    using wscommon;
    using WirelessClient;
    using ValnoLia.Client.ProductCatalog;
    using ValnoLia.Documents;
    using ValnoLia.Documents.Processes.ReturnToVendor;
    using ValnoLia.Documents.Processes.StoreTransfer;
    using ValnoLia.SerialInventoryScanner.Contract;
    using ValnoLia.Documents.SerialInventoryScanner.Properties;
    using MelreVex.Business;
    using MelreVex.Wireless.Client;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Resources = ValnoLia.Documents.SerialInventoryScanner.Properties.Resources;

    /// <summary>
    /// Implements ISerialScannerDriver over a SerialScannerScreen; one instance serves one detail
    /// line and one product, and keeps all per-dialog state in its fields.
    /// </summary>
    internal class STReceivingScannerDriver : ISerialScannerDriver {
        #region SerialState enum

        /// <summary>
        /// Validation state kept in each grid cell's Tag. Apart from Unknown, the numeric value
        /// also serves as the cell's image index in ApplySerialState.
        /// </summary>
        private enum SerialState {
            /// <summary>
            /// GetSerialState also returns Unknown for a cell whose Tag was never set, so untouched
            /// cells and explicitly reset cells look the same.
            /// </summary>
            Unknown = -1,
            Allowed,
            Unallowed,
            Wrong,
            /// <summary>
            /// Accepted but flagged. It shows the same image as Allowed, and the OK handler keeps
            /// rows in this state just like Allowed rows.
            /// </summary>
            Descrepancy
        }

        #endregion

        private readonly SerialScannerScreen _screen;
        private WirelessDetail _detail;
        /// <summary>
        /// Holds the mapping added in SetUpDataColumns that makes the Return key put the active
        /// cell into edit mode.
        /// </summary>
        private GridKeyActionMapping _keyMappingEnterSetEditMode;
        /// <summary>
        /// Set when a value has been rejected. BeforeCellDeactivate reads it to cancel leaving the
        /// cell and then resets it. viewer_OnSelectSerialItemEvent also reads it to clear the row
        /// instead of copying the rest of the selection.
        /// </summary>
        private bool _stayOnCurrentCell;
        /// <summary>
        /// True while this class writes the Serial cell itself, so AfterCellUpdate does not start a
        /// scanner lookup for that value.
        /// </summary>
        private bool _primarySerialUpdate;
        /// <summary>
        /// Set after a specific message box has been shown, so the next MessageOfErrorValue call
        /// skips its generic warning. MessageOfErrorValue resets it, so the suppression covers one
        /// call.
        /// </summary>
        private bool bAlreadyMsgBox;
        /// <summary>
        /// Error flag shared by the cell events and the OK handler. BeforeCellDeactivate sets it
        /// when it refuses to leave a cell, and _screen_OKClick checks it after forcing UpdateData.
        /// </summary>
        private bool LastError;
        /// <summary>
        /// One-shot flag: when set, the next refused deactivation does not raise LastError.
        /// BeforeCellUpdate sets it for duplicates in optional non-primary columns.
        /// </summary>
        private bool IgnoreLastError;
        /// <summary>
        /// One-shot flag: when set, BeforeCellDeactivate only re-enters edit mode instead of
        /// showing MessageOfErrorValue. It is cleared on every deactivation.
        /// </summary>
        private bool IgnoreMessageInvoking;
        /// <summary>
        /// One editor instance shared by every serial column and by the SIM column.
        /// MessageOfErrorValue calls ReshowTextBox on it after clearing a cell.
        /// </summary>
        private readonly UGTextEditor _gluckEditor = new UGTextEditor();
        /// <summary>
        /// Number of rows to offer. OnLoad passes it to the screen's NumberItems once the data
        /// source is bound.
        /// </summary>
        private int _number;
        private readonly int _product;
        private readonly int _store;
        /// <summary>
        /// Every serial definition in the options data, including those of other products. A
        /// primary definition of another product marks the linked SIM column.
        /// </summary>
        private readonly List<ProductSerialInfo> _serialInfo = new List<ProductSerialInfo>();
        /// <summary>
        /// Grid data source. The OK handler removes rejected rows from it and passes this same
        /// table to the subscriber.
        /// </summary>
        private readonly DataTable _tblItems = new DataTable("ProductSerialInfo");
        /// <summary>
        /// When false, BeforeCellUpdate commits serial and SIM values without validation.
        /// </summary>
        private bool _validationEnabled = true;
        /// <summary>
        /// Nickname of _store among the current user's available stores. It stays empty if the
        /// store is not in that list. It is used in the cached disallow message.
        /// </summary>
        private readonly string _storeName = string.Empty;
        /// <summary>
        /// Five parallel lists filled by onResponseInitSerialAllowedRoutinies, one per response
        /// column in order. Entry i of each list describes the same response row.
        /// </summary>
        private ArrayList CachedSerialsHashes = new ArrayList();
        /// <summary>
        /// True only after a non-empty reply that is not an out-of-range marker. From then on,
        /// IsSerialAllowed answers from the cache instead of calling the service.
        /// </summary>
        private bool IsUseCachedSerials;


        private STReceivingScannerDriver() {
        }

        /// <summary>
        /// Stores the screen, detail and ids, hides the available-quantity control and subscribes
        /// to the screen through Initialize. Grid setup waits for the screen's Load. The store
        /// nickname is taken from the first available store whose ID matches _store.
        /// </summary>
        internal STReceivingScannerDriver(SerialScannerScreen screen, WirelessDetail detail, int num, int product, string productShortDescription, int store, DescrMode descrMode) {
            _screen = screen;
            _screen.AvailableQtyControl.Visible = false;
            _detail = detail;
            _number = num;
            _product = product;
            _store = store;
            _screen.ProductShortDescription = productShortDescription;
            _descrMode = descrMode;
            Initialize();
            foreach (wscommon.UserAccessControl.Location location in ApplicationClient.Instance.MyPermissionManager.AllUserAvailableStores()) {
                if (_store == location.ID) {
                    _storeName = location.NickName;
                    break;
                }
            }
        }
        /// <summary>
        /// Raised by RaiseOnGetSerialNumbersEvent with the detail and the filtered item table.
        /// </summary>
        public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
        /// <summary>
        /// Raised by the cancel handler with the detail. The screen handlers are detached only when
        /// this event has a subscriber.
        /// </summary>
        public event OnCancelDelegate OnCancelEvent;

        /// <summary>
        /// Hooks the screen events this driver handles. It also creates the product lookup
        /// component: AfterCellUpdate starts lookups on it, and results return through
        /// LookupComponent_OnProductSelected.
        /// </summary>
        private void Initialize() {
            _screen.Load += OnLoad;
            _screen.OKClick += _screen_OKClick;
            _screen.InitializeLayout += _screen_InitializeLayout;
            _screen.BeforeCellUpdate += _screen_BeforeCellUpdate;
            _screen.BeforeCellDeactivate += _screen_BeforeCellDeactivate;
            _screen.AfterCellUpdate += _screen_AfterCellUpdate;
            _screen.ClickCellButton += _screen_ClickCellButton;
            _screen.CancelClick += _screen_CancelClick;
            _screen.BeforeEnterEditMode += _screen_BeforeEnterEditMode;
            lookupComponent = new ProductLookupComponent(_screen);
            lookupComponent.OnProductSelected += LookupComponent_OnProductSelected;
        }

        /// <summary>
        /// Sets the mode captions, product and store on the screen, then builds the columns.
        /// NumberItems is assigned only after SetUpDataColumns has bound _tblItems.
        /// </summary>
        public void OnLoad(object sender, EventArgs e) {
            _screen.SetMode(Resources.TakeWord, Resources.FromWord);
            _screen.Product = _product;
            _screen.Store = _store;
            SetUpDataColumns();
            _screen.NumberItems = _number;
        }

        /// <summary>
        /// Collects primary serials already in use: every serial on STDetail lines of the same
        /// product in the document, then grid rows whose Serial cell is non-empty and Allowed.
        /// Discrepancy rows are not included. The result goes to the inventory viewer.
        /// </summary>
        private string[] GetInProgressSerials() {
            List<string> res = new List<string>();
            if ((_detail != null) && (_detail.WirelessDocument is STDocument)) {

                // Get Serial Numbers from detail items of same type
                foreach (STDetail detailitem in ((STDocument)_detail.WirelessDocument).Details) {
                    if (_product == detailitem.ProductID) {
                        foreach (SerialProduct sp in detailitem.SerialList) {
                            res.Add(sp.Serial1);
                        }
                    }
                }
            }
            // Now, add cell values from grid...
            foreach (UltraGridRow row in _screen.Grid.Rows) {
                // A cleared cell holds DBNull, whose ToString is an empty string, so cleared cells
                // are skipped by this test.
                if ((string.Empty != row.Cells["Serial"].Value.ToString()) && GetSerialState(row.Cells["Serial"]) == SerialState.Allowed) {
                    res.Add(row.Cells["Serial"].Value.ToString());
                }
            }
            return res.ToArray();
        }

        /// <summary>
        /// Subtracts the quantities of the document's other lines for the same product, but only
        /// for a ReturnDocument; otherwise qty comes back unchanged. Example: qty 10 with other
        /// lines of 3 and 2 gives 5. The result is not clamped, so 2 against a line of 3 gives -1.
        /// </summary>
        private int GetExistsProductQty(WirelessDetail detail, int qty) {
            if ((_detail != null) && (_detail.WirelessDocument is ReturnDocument)) {
                // Get Products from detail items of same type
                foreach (ReturnWirelessDetail detailitem in ((ReturnDocument)_detail.WirelessDocument).Details) {
                    if (detail != detailitem && detail.ProductID == detailitem.ProductID) {
                        qty -= detailitem.Quantity;
                    }
                }
            }
            return qty;
        }

        /// <summary>
        /// Fetches scanner options for this product, store and document type, sets the available
        /// count and builds _tblItems: one string column per serial definition of _product, a SIM
        /// column, then fixed columns. After binding, it tags each serial column with its
        /// ProductSerialInfo, which later handlers read from Column.Tag. Finally it starts the
        /// cache request and sizes the form.
        /// </summary>
        private void SetUpDataColumns() {
            // _detail must be non-null here, because its document type is part of the request.
            DataSet optionsData = Service.ServiceOperation(o => o.GetScannerOptionsData(new ScannerSetUpRequest(_product, _store, _detail.WirelessDocument.DocumentTypeID)));
            OptionsDataSchema odschema = new OptionsDataSchema();
            // Availability
            try {
                odschema.Merge(optionsData);
            } catch (Exception ex) {
                throw ex;
            }
            // Only the first response row's ProductQuantity is used; with no rows the count is
            // zero.
            if (0 < odschema.OptionsDataResponse.Count) {
                OptionsDataSchema.OptionsDataResponseRow res = odschema.OptionsDataResponse.Rows[0] as OptionsDataSchema.OptionsDataResponseRow;
                _screen.SetAvailableCount(GetExistsProductQty(_detail, res.ProductQuantity));
            } else {
                _screen.SetAvailableCount(0);
            }
            // With no serial definitions in the response, no columns are added and none of the
            // column setup in this block runs.
            if (0 < odschema.Products_SerialInfo.Count) {
                foreach (OptionsDataSchema.Products_SerialInfoRow ps in odschema.Products_SerialInfo) {
                    var temp = new ProductSerialInfo {
                        ID = ps.ID,
                        MinLength = ps.MinLength,
                        MaxLength = ps.MaxLength,
                        Type = ps.Type,
                        IsUnique = ps.IsUnique,
                        IsRequired = ps.IsRequired,
                        Label = ps.Label,
                        IsPrimary = ps.IsPrimary,
                        Active = ps.Active,
                        Description = ps.Description,
                        Number = ps.Number,
                        ProductID = ps.ProductID,
                        SerialID = ps.SerialID
                    };
                    _serialInfo.Add(temp);
                }
                // prepare the table and set it as the datasource
                foreach (ProductSerialInfo pserial in _serialInfo) {
                    if (_product == pserial.ProductID) {
                        // The primary definition maps to column Serial. Others map to Serial plus
                        // Number+1; example: Number 1 gives Serial2. A name already present is not
                        // added again.
                        string serialType = "Serial";
                        if (!pserial.IsPrimary) {
                            serialType += (pserial.Number + 1).ToString();
                        }

                        if (!_tblItems.Columns.Contains(serialType)) {
                            _tblItems.Columns.Add(serialType, typeof(string));
                        }
                        // SIM is added together with the first primary definition of this product.
                        // It holds the serial of a linked product.
                        if (pserial.IsPrimary && !_tblItems.Columns.Contains("SIM")) {
                            _tblItems.Columns.Add("SIM", typeof(string));
                        }
                    }
                }
                // These fixed columns are added without an existence check, and DataTable throws
                // on duplicate names, so this block can run only once per table.
                _tblItems.Columns.Add("SIMProductID", typeof(int));

                _tblItems.Columns.Add("ProductID", typeof(int));
                _tblItems.Columns.Add("UPC", typeof(string));
                _tblItems.Columns.Add("ShortDescription", typeof(string));
                _tblItems.Columns.Add("InventoryType", typeof(int));
                _tblItems.Columns.Add("Cost", typeof(decimal));
                _tblItems.Columns.Add("BinId", typeof(int));
                _tblItems.Columns.Add("GradeCodeId", typeof(int));
                
                // Grid columns exist only after binding, so captions, tags, widths and the shared
                // editor are applied in a second pass over the definitions.
                _screen.SetDataSource(_tblItems);
                foreach (ProductSerialInfo pserial in _serialInfo) {
                    if (_product == pserial.ProductID) {
                        var serialType = "Serial";
                        if (!pserial.IsPrimary) {
                            serialType += (pserial.Number + 1).ToString();
                        }
                        // An empty Label falls back to the Description.
                        string label = pserial.Label.Length > 0 ? pserial.Label : pserial.Description;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[serialType].Header.Caption = label;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[serialType].Tag = pserial;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[serialType].Width = 250;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[serialType].Editor = _gluckEditor;

                        // Required serial columns open for editing on click; other columns keep
                        // the layout default set in _screen_InitializeLayout.
                        if (pserial.IsRequired) {
                            _screen.Grid.DisplayLayout.Bands[0].Columns[serialType].CellClickAction = CellClickAction.Edit;
                        }
                    } else {
                        // A primary definition belonging to another product becomes the SIM
                        // column's Tag. That tag later decides whether SIM is shown.
                        if (pserial.IsPrimary) {
                            // linked sim
                            _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Tag = pserial;
                        }
                    }
                }
                // these are not needed...but we might want to use for sorting at some point..
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden = true;
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIMProductID"].Hidden = true;

                // SIM is shown only if the loop above tagged it. Otherwise it stays hidden, and
                // GetInProgressSerials and the viewer mode see it as hidden.
                int simcol = _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf("SIM");
                if (-1 != simcol) {
                    UltraGridColumn col = _screen.Grid.DisplayLayout.Bands[0].Columns[simcol];
                    if (null != col.Tag) {
                        col.Header.Caption = Resources.LinkedSIMWords;
                        col.Width = 250;
                        col.Editor = _gluckEditor;
                        col.Hidden = false;
                    }
                }
                // Return enters edit mode, so a scanner's trailing Enter starts the next edit.
                _keyMappingEnterSetEditMode = new GridKeyActionMapping(Keys.Return, UltraGridAction.EnterEditMode, 0, 0, 0, 0);
                _screen.Grid.KeyActionMappings.Add(_keyMappingEnterSetEditMode);

                // Typed text in visible columns is upper-cased. The cached lookup relies on this,
                // because it upper-cases only the stored serial before comparing.
                foreach (UltraGridColumn col in _screen.Grid.DisplayLayout.Bands[0].Columns) {
                    if (!col.Hidden) {
                        col.CharacterCasing = CharacterCasing.Upper;
                    }
                }
            }

            InitSerialAllowedRoutinies();
            // Each visible column adds 225 pixels of form width. Example: three visible columns
            // give 675, and the form is centred on the main form.
            int visibleColCount = 0;
            foreach (UltraGridColumn col in _screen.Grid.DisplayLayout.Bands[0].Columns) {
                if (!col.Hidden) {
                    visibleColCount++;
                }
            }
            // Set the width of the form
            _screen.Width = 225 * visibleColCount;
            _screen.Left = ApplicationClient._MainForm.Width / 2 - _screen.Width / 2;
        }

        private delegate void MessageOfErrorValueDelegate(UltraGridCell activeCell);

        /// <summary>
        /// Rejects the value in a cell: it leaves edit mode, marks the cell Unallowed, and clears
        /// it along with any Serial2 to Serial4 cells in the row. It then shows the not-available
        /// warning unless bAlreadyMsgBox is set, and puts the cell back into edit mode. With a null
        /// cell only the message part runs, as the OK handler uses it.
        /// </summary>
        private void MessageOfErrorValue(UltraGridCell activeCell) {
            if (null != activeCell) {
                // A disposed cell is left untouched, and no message is shown for it.
                if (activeCell.Disposed) {
                    return;
                }
                activeCell.EditorResolved.ExitEditMode(true, false);
                ApplySerialState(activeCell, SerialState.Unallowed);
                if (DBNull.Value != activeCell.Value) {
                    activeCell.Value = DBNull.Value;
                }
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial2")) {
                    activeCell.Row.Cells["Serial2"].Value = DBNull.Value;
                }
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial3")) {
                    activeCell.Row.Cells["Serial3"].Value = DBNull.Value;
                }
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial4")) {
                    activeCell.Row.Cells["Serial4"].Value = DBNull.Value;
                }
                if (activeCell.EditorResolved is UGTextEditor) {
                    ((UGTextEditor)activeCell.EditorResolved).ReshowTextBox();
                }
            }
            var strmsg = ResManager.GetString(ResourceMessage.ThisItemIsNotAvailable);
            if (!bAlreadyMsgBox) {
                MessageBox.Show(strmsg, ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Resetting here limits the suppression to a single call.
            bAlreadyMsgBox = false;
            if (null != activeCell) {
                _screen.Grid.ActiveCell = activeCell;
                _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void InitSerialAllowedRoutinies() {
            RequestMessage rm = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
            rm.addParameter("productID", _product);
            rm.addParameter("inventoryStatus", "I");
            rm.addParameter("storeID", _store);
            rm.addParameter("DocumentTypeID", _detail.WirelessDocument.DocumentTypeID);
            rm.addReturnTable("customers");
            _screen.SendRequest(new onResponseFunctionPointer(onResponseInitSerialAllowedRoutinies), rm.ToString());
        }

        private delegate void onResponseFunctionPointer(string message);

        /// <summary>
        /// Fills CachedSerialsHashes from the first table of the reply. An empty data set still
        /// adds five empty lists and turns the cache off. A table whose first column is named
        /// outofrange adds nothing and leaves the flag as it was. Parse errors are only logged.
        /// </summary>
        public void onResponseInitSerialAllowedRoutinies(string response) {
            if (_screen.TryResponse(response)) {
                try {
                    ResponseMessage rm = ResponseMessage.RestoreObject(response);
                    var responseDataSet = new DataSet();
                    responseDataSet.ReadXml(new System.IO.StringReader(rm.Data));
                    if (responseDataSet.Tables.Count == 0) {
                        ArrayList arrProductSerial1 = new ArrayList();
                        ArrayList arrSerialProductID = new ArrayList();
                        ArrayList arrSerial = new ArrayList();
                        ArrayList arrText = new ArrayList();
                        ArrayList arrLocationStatus = new ArrayList();
                        // The lists are appended, not replaced, so lookups always read the first
                        // five entries added.
                        CachedSerialsHashes.Add(arrProductSerial1);
                        CachedSerialsHashes.Add(arrSerialProductID);
                        CachedSerialsHashes.Add(arrSerial);
                        CachedSerialsHashes.Add(arrText);
                        CachedSerialsHashes.Add(arrLocationStatus);

                        IsUseCachedSerials = false;
                    } else {
                        // An outofrange marker means no cache is built, so every serial is checked
                        // through the service.
                        if (responseDataSet.Tables[0].Columns[0].ColumnName.CompareTo("outofrange") == 0) {
                        } else {
                            ArrayList arrProductSerial1 = new ArrayList();
                            ArrayList arrSerialProductID = new ArrayList();
                            ArrayList arrSerial = new ArrayList();
                            ArrayList arrText = new ArrayList();
                            ArrayList arrLocationStatus = new ArrayList();
                            foreach (DataRow dr in responseDataSet.Tables[0].Rows) {
                                // Columns are read by position: the first four as text, the fifth
                                // converted to int. A non-numeric fifth value throws and ends in
                                // the log.
                                arrProductSerial1.Add(dr.ItemArray[0].ToString());
                                arrSerialProductID.Add(dr.ItemArray[1].ToString());
                                arrSerial.Add(dr.ItemArray[2].ToString());
                                arrText.Add(dr.ItemArray[3].ToString());
                                arrLocationStatus.Add(Convert.ToInt32(dr.ItemArray[4]));
                            }
                            CachedSerialsHashes.Add(arrProductSerial1);
                            CachedSerialsHashes.Add(arrSerialProductID);
                            CachedSerialsHashes.Add(arrSerial);
                            CachedSerialsHashes.Add(arrText);
                            CachedSerialsHashes.Add(arrLocationStatus);

                            IsUseCachedSerials = true;
                        }
                    }
                } catch (Exception ex) {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Clears every cell whose column key contains Serial and resets its state. Because the
        /// value was just cleared, a unique column always takes the empty branch: a required
        /// primary becomes Unallowed, so it still shows as needing input, and everything else
        /// becomes Unknown.
        /// </summary>
        private void ClearSerials(UltraGridRow row) {
            foreach (UltraGridCell cell in row.Cells) {
                if (cell.Column.Key.Contains("Serial")) {
                    cell.Value = DBNull.Value;
                    // Every column with Serial in its key is expected to carry a ProductSerialInfo
                    // tag, as SetUpDataColumns sets for this product's serial columns.
                    ProductSerialInfo thisSerial = (ProductSerialInfo)cell.Column.Tag;
                    if (thisSerial.IsUnique) {
                        if (DBNull.Value == cell.Value || ((string)cell.Value).Length == 0) {
                            if (thisSerial.IsPrimary && thisSerial.IsRequired) {
                                ApplySerialState(cell, SerialState.Unallowed);
                            } else {
                                ApplySerialState(cell, SerialState.Unknown);
                            }
                        }
                    } else {
                        // non-unique
                        ApplySerialState(cell, SerialState.Unknown);
                    }
                }
            }
        }

        /// <summary>
        /// Checks a serial against the cached lists. Other products are allowed without a check.
        /// The digit at position 6 of the column name picks the list: Serial1 reads list 0, Serial2
        /// list 1. The name therefore needs at least seven characters with a digit there. No match
        /// returns Unknown.
        /// </summary>
        private IsSerialAllowedEnum IsSerialAllowedCached(int product, string productSerialColumn, string productSerial, ref string MessageText) {

            if (product != _product)
                return IsSerialAllowedEnum.Allow;

            int nSerialIndex = int.Parse(productSerialColumn[6].ToString());
            ArrayList arrSerials = CachedSerialsHashes[nSerialIndex - 1] as ArrayList;
            ArrayList arrProductsLocation = CachedSerialsHashes[4] as ArrayList;

            IsSerialAllowedEnum res = IsSerialAllowedEnum.Unknown;

            int nIndex = 0;
            foreach (string nLoopSerial in arrSerials) {
                // Only the stored side is upper-cased, so the typed value must already be upper
                // case for a match; the grid's character casing provides that.
                if (nLoopSerial.ToUpper().CompareTo(productSerial) == 0) {
                    // A match in a non-primary list is enough to allow; only SERIAL1 also consults
                    // the location status.
                    if (productSerialColumn.ToUpper() != "SERIAL1") {
                        res = IsSerialAllowedEnum.Allow;
                        break;
                    }
                    // The primary serial passes only when its row's location status is 3. Any
                    // other status disallows it with the store-name message.
                    if ((int)arrProductsLocation[nIndex] != 3) {
                        res = IsSerialAllowedEnum.Disallow;
                        MessageText = string.Format(Resources.YouCanNotReceiveThisSerialNumberWords, _storeName);
                    } else {
                        res = IsSerialAllowedEnum.Allow;
                    }
                }
                if (IsSerialAllowedEnum.Unknown != res)
                    break;
                nIndex++;
            }
            return res;
        }

        /// <summary>
        /// Stores the state in the cell's Tag and sets the image index. Unknown clears the image,
        /// Descrepancy borrows Allowed's image, and other states use their own value. Null or
        /// disposed cells are ignored. Errors from the appearance are swallowed, so a state change
        /// never interrupts the caller.
        /// </summary>
        private void ApplySerialState(UltraGridCell cell, SerialState state) {
            if (null != cell) {
                if (cell.Disposed) {
                    return;
                }
                try {
                    cell.Tag = state;
                    if (SerialState.Unknown == state) {
                        cell.Appearance.Image = null;
                    } else if (SerialState.Descrepancy == state) {
                        cell.Appearance.Image = (int)SerialState.Allowed;
                    } else {
                        cell.Appearance.Image = (int)state;
                    }
                } catch {
                }
            }
        }

        /// <summary>
        /// True when the serial already appears as a primary serial on any STDetail line of the
        /// same product in the current document. The comparison is exact and case-sensitive. For a
        /// document that is not an STDocument it returns false.
        /// </summary>
        private bool InOrder(string serial) {
            if ((_detail != null) && (_detail.WirelessDocument is STDocument)) {
                foreach (STDetail detailItem in ((STDocument)_detail.WirelessDocument).Details) {
                    if (_product == detailItem.ProductID) {
                        foreach (SerialProduct sp in detailItem.SerialList) {
                            if (serial == sp.Serial1) {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether a serial may be received. A serial already in the document is refused
        /// first. With the cache loaded, the answer comes from IsSerialAllowedCached and the rules
        /// below are skipped. Otherwise the service result is combined with presence in a parent
        /// document, according to _descrMode.
        /// </summary>
        private IsSerialAllowedEnum IsSerialAllowed(int productID, string productSerialColumn, string productSerial, ref string ErrorMessage) {
            if (InOrder(productSerial)) {
                ErrorMessage = string.Format(ResManager.GetString(ResourceMessage.TheSerialXExistsInAnOrder), productSerial);
                return IsSerialAllowedEnum.Disallow;
            }

            if (IsUseCachedSerials) // Use Cache
                return IsSerialAllowedCached(productID, productSerialColumn, productSerial, ref ErrorMessage);

            // Call SP...

            IsSerialAllowedEnum isSerialAllowed = (IsSerialAllowedEnum)TransportFacade.GetProductManager().ServiceOperation<int>(o => o.IsSerialAllowedInt(productID, productSerialColumn, productSerial, "I", _store, _detail.WirelessDocument.DocumentTypeID));

            // The document is cast to STReceiving here, and the parent check runs even when the
            // service has already disallowed the serial.
            var IsSerialInParentDocuments = (_detail.WirelessDocument as STReceiving).IsSerialInParentDocument(_product, productSerial);
            if (isSerialAllowed == IsSerialAllowedEnum.Disallow) {
                ErrorMessage = string.Format(ResManager.GetString(ResourceMessage.YouCanNotUseThisSerialNumberASItemIsNotAvailable));
                return IsSerialAllowedEnum.Disallow;
            }
            if (DescrMode.Allow == _descrMode) {
                // In Allow mode, both the service result and the parent document must agree.
                // Example: the service says Allow but the serial is in no parent document, so the
                // result is Disallow with the not-exists message.
                if (isSerialAllowed == IsSerialAllowedEnum.Allow & IsSerialInParentDocuments)
                    return IsSerialAllowedEnum.Allow;
                ErrorMessage = string.Format(ResManager.GetString(ResourceMessage.TheSerialXIsNotExistsInCannotReceiveIt), productSerial);
                return IsSerialAllowedEnum.Disallow;
            } else {
                // In the other modes, an unknown serial is passed through for the caller to
                // confirm, and an allowed serial missing from the parents becomes
                // AllowDescrepancy.
                if (isSerialAllowed == IsSerialAllowedEnum.Unknown) {
                    return IsSerialAllowedEnum.Unknown;
                }
                if (isSerialAllowed == IsSerialAllowedEnum.Allow)
                    if (IsSerialInParentDocuments)
                        return IsSerialAllowedEnum.Allow;
                    else
                        return IsSerialAllowedEnum.AllowDescrepancy;
            }
            // Any other service value reaches here and is treated as Allow.
            return IsSerialAllowedEnum.Allow;
        }

        /// <summary>
        /// Parent-document check that returns false, instead of throwing, when the document is not
        /// an STReceiving.
        /// </summary>
        private bool IsSerialInParentDocuments(string productSerial) {

            STReceiving doc = _detail.WirelessDocument as STReceiving;
            if (null == doc) {
                return false;
            }
            return doc.IsSerialInParentDocument(_product, productSerial);
        }

        /// <summary>
        /// Reads the state from the Tag and maps an unset Tag to Unknown. Any Tag that is set is
        /// expected to be a SerialState.
        /// </summary>
        private SerialState GetSerialState(UltraGridCell cell) {
            if (null == cell.Tag) {
                return SerialState.Unknown;
            }
            return (SerialState)cell.Tag;
        }

        /// <summary>
        /// Tells whether a row's cell blocks acceptance. It returns false if the column is absent,
        /// the cell was never validated (null Tag), or its state is Allowed, Descrepancy or Wrong.
        /// It returns true for Unknown or Unallowed, and an empty required cell is also marked
        /// Unallowed and focused. Any exception, such as a missing key, gives false.
        /// </summary>
        private bool IsSerialWrong(string cellName, UltraGridRow row) {
            try {
                ProductSerialInfo thisserial = (ProductSerialInfo)row.Cells[cellName].Column.Tag;
                if (-1 == _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf(cellName)) {
                    return false;
                }
                if (null == row.Cells[cellName].Tag || (SerialState.Unknown != (SerialState)row.Cells[cellName].Tag && SerialState.Unallowed != (SerialState)row.Cells[cellName].Tag)) {
                    return false;
                }
                if (row.Cells[cellName].Value.ToString().Length == 0 && thisserial.IsRequired) {
                    ApplySerialState(row.Cells[cellName], SerialState.Unallowed);
                    // DoEvents lets pending messages run before the grid takes focus and enters
                    // edit mode on the cell.
                    Application.DoEvents();
                    _screen.Grid.Focus();
                    _screen.Grid.ActiveCell = row.Cells[cellName];
                    _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
                    return true;
                }
                return true;
            } catch (Exception) {
                return false;
            }
        }
        /// <summary>
        /// Marks the dialog result, then notifies the subscriber with the detail and the filtered
        /// table.
        /// </summary>
        public void RaiseOnGetSerialNumbersEvent(DataTable p_DataTable) {
            // Closes the form
            _screen.DialogResult = DialogResult.OK;
            if (OnGetSerialNumbersEvent != null) {
                OnGetSerialNumbersEvent(_detail, p_DataTable);
            }
        }

        /// <summary>
        /// Commits the pending edit, then scans every row. Rows with an Allowed or Descrepancy
        /// primary are counted, and their other serial cells are checked. Invalid primaries are
        /// reported, and SIM rows get SIMProductID filled. On error, the first offending cell is
        /// focused and the dialog stays open. Otherwise the user confirms partial entry, rejected
        /// rows are removed, and the table is raised.
        /// </summary>
        private void _screen_OKClick(object sender, EventArgs e) {
            int count = 0;
            int numSkips = 0;
            // Cleared first, so only a refusal raised during the following UpdateData counts.
            LastError = false;
            // This line invokes the before cell deactivate
            _screen.Grid.UpdateData();
            // A null cell makes MessageOfErrorValue show only its message; the dialog result is
            // set to Cancel so the form stays open.
            if (LastError) {
                MessageOfErrorValue(null);
                _screen.DialogResult = DialogResult.Cancel;
                return;
            }
            UltraGridCell firstEmptySerial = null;
            UltraGridCell firstWrong = null;
            UltraGridCell firstEmptySim = null;
            foreach (UltraGridRow row in _screen.Grid.Rows) {
                // clean up the fields of the wrong serials, then get the
                // first wrong one for highlighting the cell and text
                if ((SerialState.Descrepancy == GetSerialState(row.Cells["Serial"])) || (SerialState.Allowed == GetSerialState(row.Cells["Serial"]))) {
                    //handle the linked SIM
                    if (IsSerialWrong("SIM", row)) {
                        // A row with a rejected SIM is neither counted nor checked further, and
                        // the removal pass below drops it.
                        continue;
                    }
                    // A primary in an accepted state but with no text still counts as an error and
                    // becomes the first cell to focus.
                    if (row.Cells["Serial"].Value.ToString().Length == 0) {
                        if (null == firstEmptySerial) {
                            firstEmptySerial = row.Cells["Serial"];
                        }
                        LastError = true;
                    }
                    // Serial2 to Serial4 share firstEmptySim, so the SIM message focuses the first
                    // rejected additional serial in grid order.
                    if (IsSerialWrong("Serial2", row)) {
                        if (null == firstEmptySim) {
                            firstEmptySim = row.Cells["Serial2"];
                        }
                        LastError = true;
                    }
                    if (IsSerialWrong("Serial3", row)) {
                        if (null == firstEmptySim) {
                            firstEmptySim = row.Cells["Serial3"];
                        }
                        LastError = true;
                    }
                    if (IsSerialWrong("Serial4", row)) {
                        if (null == firstEmptySim) {
                            firstEmptySim = row.Cells["Serial4"];
                        }
                        LastError = true;
                    }
                    count++;
                } else if (IsSerialWrong("Serial", row)) {
                    // This warning is shown once for each such row, and the summary below may show
                    // it again.
                    MessageBox.Show(ResManager.GetString(ResourceMessage.NoSerialExistsInTheStore), ResManager.GetString(ResourceMessage.WarningCaption));
                    if (null == firstWrong) {
                        firstWrong = row.Cells["Serial"];
                    }
                    LastError = true;
                }
                // A linked SIM without a product id takes the id from the SIM column's definition,
                // so the subscriber always sees both values.
                if (row.Band.Columns.Exists("SIM") && row.Cells["SIM"].Value.ToString() != string.Empty) {
                    if (null == row.Cells["SIMProductID"].Value || row.Cells["SIMProductID"].Value == DBNull.Value) {
                        row.Cells["SIMProductID"].Value = ((ProductSerialInfo)row.Cells["SIM"].Column.Tag).ProductID;
                    }
                }
            }
            if (LastError) {
                // Only one message is shown. The order is: empty primary first, then additional
                // serial, then wrong primary.
                if (null != firstEmptySerial) {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.YouMustEnterTheNonEmptyCells), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    firstEmptySerial.Selected = firstEmptySerial.Activated = true;
                } else if (null != firstEmptySim) {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.YouMustEnterTheSerialNumberOfSIM), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    firstEmptySim.Selected = firstEmptySim.Activated = true;
                } else if (null != firstWrong) {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.NoSerialExistsInTheStore), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    firstWrong.Selected = firstWrong.Activated = true;
                }
                _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
                _screen.DialogResult = DialogResult.Cancel;
                return;
            }
            //   ask the user if they want to gather the serials if some were untouched.
            if (count != 0) {
                // numSkips stays at 0, so this compares the accepted count with the row count.
                // Example: 3 accepted out of 5 rows asks whether to close, and No keeps the form
                // open. With no accepted rows, the question is skipped.
                if (count + numSkips != _screen.Grid.Rows.Count) {
                    if (DialogResult.Yes != MessageBox.Show(ResManager.GetString(ResourceMessage.YouHaveReceivedXOutOfYShouldICloseTheForm, count, _screen.Grid.Rows.Count), ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) {
                        _screen.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
            }
            // Removal pairs grid row i with table row i, so it runs only when the counts match.
            // With no accepted rows, the subscriber receives an empty table.
            if (0 < _screen.Grid.Rows.Count && _tblItems.Rows.Count == _screen.Grid.Rows.Count) {
                for (int i = 0; i < _screen.Grid.Rows.Count; i++) {
                    if (((GetSerialState(_screen.Grid.Rows[i].Cells["Serial"]) != SerialState.Allowed) && (GetSerialState(_screen.Grid.Rows[i].Cells["Serial"]) != SerialState.Descrepancy)) || IsSerialWrong("SIM", _screen.Grid.Rows[i])) {
                        // Stepping i back after each removal relies on the grid's row list
                        // shrinking together with the bound table.
                        _tblItems.Rows.RemoveAt(i);
                        i--;
                    }
                }
                // AcceptChanges commits the removals, so the table handed over carries no pending
                // deleted rows.
                _tblItems.AcceptChanges();
                try {
                    RaiseOnGetSerialNumbersEvent(_tblItems);
                } catch (Exception ex) {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            // Every path that reaches this point closes the form, whether or not the event was
            // raised.
            _screen.Close();
        }

        /// <summary>
        /// Detaches the screen handlers and notifies only when a cancel subscriber exists. Without
        /// one, the form just closes and the handlers stay attached.
        /// </summary>
        private void _screen_CancelClick(object sender, EventArgs e) {
            if (OnCancelEvent != null) {
                _screen.Load -= OnLoad;
                _screen.OKClick -= _screen_OKClick;
                _screen.InitializeLayout -= _screen_InitializeLayout;
                _screen.ClickCellButton -= _screen_ClickCellButton;
                _screen.BeforeCellUpdate -= _screen_BeforeCellUpdate;
                _screen.BeforeEnterEditMode -= _screen_BeforeEnterEditMode;
                _screen.BeforeCellDeactivate -= _screen_BeforeCellDeactivate;
                _screen.AfterCellUpdate -= _screen_AfterCellUpdate;
                _screen.CancelClick -= _screen_CancelClick;

                OnCancelEvent(_detail);
            }
            _screen.Close();
        }
        /// <summary>
        /// Cells only select on click by default; Serial, and SIM if present, open for editing.
        /// Columns that carry data back to the caller stay hidden.
        /// </summary>
        private void _screen_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
            e.Layout.Bands[0].Columns["Serial"].CellClickAction = CellClickAction.Edit;

            e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
            e.Layout.Bands[0].Columns["UPC"].Hidden = true;
            e.Layout.Bands[0].Columns["ShortDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["InventoryType"].Hidden = true;
            e.Layout.Bands[0].Columns["Cost"].Hidden = true;
            e.Layout.Bands[0].Columns["BinId"].Hidden = true;
            e.Layout.Bands[0].Columns["GradeCodeId"].Hidden = true;
            if (e.Layout.Bands[0].Columns.Exists("SIM")) {
                e.Layout.Bands[0].Columns["SIM"].CellClickAction = CellClickAction.Edit;
            }
        }

        /// <summary>
        /// Opens the inventory viewer by reflection, loaded by type name from the ClientLibrary
        /// assembly, in serial-item select mode. It passes the in-progress serials and a mode of 6
        /// in Allow mode or 7 otherwise, negated when SIM is visible. The chosen item returns
        /// through viewer_OnSelectSerialItemEvent. Failures are only logged.
        /// </summary>
        private void _screen_ClickCellButton(object sender, CellEventArgs e) {
            try {
                string[] inProgressSerials = GetInProgressSerials();
                Type productFinderType = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");

                WirelessBaseForm viewer = null;
                int m = 1;
                if (_screen.Grid.DisplayLayout.Bands[0].Columns.Exists("SIM")
                    && !_screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden) {
                    m = -1;
                }
                viewer = TaskManager.Instance.CreateForm(productFinderType, new object[] {
                                                                              2,
                                                                              _store,
                                                                              _product,
                                                                              _product.ToString(),
                                                                              false,
                                                                              -1,
                                                                              inProgressSerials,
                                                                              _descrMode == DescrMode.Allow ? 6* m : 7 * m
                                                                          }) as WirelessBaseForm;
                // populate the additional filter list with the serials from the previous document!
                List<WirelessClient.Manage.Inventory.SerialProduct> alist = new List<WirelessClient.Manage.Inventory.SerialProduct>();
                // Adds this product's serials from every parent document as an extra filter. Each
                // parent is cast to STShipping, and a failed cast ends in the log before the
                // viewer is shown.
                foreach (STShipping sho in ((STReceiving)_detail.WirelessDocument).ParentDocuments) {
                    foreach (STDetail da in sho.Details) {
                        if (da.ProductID == _product) {
                            foreach (SerialProduct sp in da.SerialList) {
                                alist.Add(new WirelessClient.Manage.Inventory.SerialProduct(_product, sp.Serial1));
                            }
                        }
                    }
                }

                productFinderType.GetProperty("AdditionalSerialFilterList").SetValue(
                    viewer, alist, null);
                productFinderType.GetMethod("SetSelectMode", new Type[] {
                                                                typeof(WirelessClient.Manage.Inventory.SelectModeState)
                                                                }).Invoke(
                                                                viewer, new object[] {
                                                                            WirelessClient.Manage.Inventory.SelectModeState.SerialItemSelectMode
                                                                        });
                productFinderType.GetMethod("SetEnableProductTypeChooser").Invoke(
                                                                                viewer, new object[] {
                                                                                            false
                                                                                        });

                productFinderType.GetEvent("OnSelectSerialItemEvent").AddEventHandler(
                    viewer, new OnSelectSerialItemDelegate(viewer_OnSelectSerialItemEvent));
                viewer.Show();
            } catch (Exception ex) {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Copies the first selected row into the active row. Serial is written first, with
        /// _primarySerialUpdate set so AfterCellUpdate skips the scanner lookup. If validation of
        /// that value set _stayOnCurrentCell, the row's serials are cleared and nothing else is
        /// copied. Otherwise the extra serials, linked SIM, bin, grade and cost follow.
        /// </summary>
        private void viewer_OnSelectSerialItemEvent(DataRow[] v_DataRow) {
            _primarySerialUpdate = true;
            _screen.Grid.ActiveRow.Cells["Serial"].Value = v_DataRow[0]["Serial"];
            if (_stayOnCurrentCell) {
                ClearSerials(_screen.Grid.ActiveRow);
                _stayOnCurrentCell = false;
                return;
            }
            // Serial2 to Serial4 are copied only when the grid has those columns, because the
            // selected row is indexed by the same names.
            if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial2")) {
                _screen.Grid.ActiveRow.Cells["Serial2"].Value = v_DataRow[0]["Serial2"];
            }
            if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial3")) {
                _screen.Grid.ActiveRow.Cells["Serial3"].Value = v_DataRow[0]["Serial3"];
            }
            if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial4")) {
                _screen.Grid.ActiveRow.Cells["Serial4"].Value = v_DataRow[0]["Serial4"];
            }
            _screen.Grid.ActiveRow.Cells["SIMProductID"].Value = v_DataRow[0]["LinkedProduct_ID"];
            _screen.Grid.ActiveRow.Cells["SIM"].Value = v_DataRow[0]["LinkedSeria_l"];
            _screen.Grid.ActiveRow.Cells["BinId"].Value = v_DataRow[0]["BinId"];
            _screen.Grid.ActiveRow.Cells["GradeCodeId"].Value = v_DataRow[0]["GradeCodeId"];
            _screen.Grid.ActiveRow.Cells["Cost"].Value = v_DataRow[0]["Cost"];
            _primarySerialUpdate = false;
        }

        /// <summary>
        /// Validates a new serial or SIM value before it is committed, and records the outcome in
        /// the cell's Tag. Unique columns check length, duplicates in other rows, presence in the
        /// document, then IsSerialAllowed mapped per _descrMode. Non-unique columns check only
        /// length. A cancel with _stayOnCurrentCell set makes BeforeCellDeactivate hold focus.
        /// </summary>
        private void _screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e) {
            // Writes made while a lookup result is being applied bypass validation entirely.
            if (_cellClearing) {
                return;
            }
            // A DBNull value skips every check and falls through to clear LastError.
            if (DBNull.Value != e.NewValue) {
                _stayOnCurrentCell = false;
                // Columns other than the serial and SIM columns are committed without checks.
                if ("Serial" != e.Cell.Column.Key && "Serial2" != e.Cell.Column.Key && "Serial3" != e.Cell.Column.Key && "Serial4" != e.Cell.Column.Key && "SIM" != e.Cell.Column.Key) {
                    return; // these are easy
                }
                if (!_validationEnabled) {
                    // bail!
                    return;
                }
                UltraGridCell cellToSetSerialState = e.Cell;
                if (null == cellToSetSerialState) {
                    cellToSetSerialState = e.Cell;
                }
                // A column without a definition, such as an untagged SIM, is committed as is by
                // the null check below.
                ProductSerialInfo pserial = e.Cell.Column.Tag as ProductSerialInfo;
                if ("SIM" == e.Cell.Column.Key) {
                    // linked needs specialness as well...
                    pserial = e.Cell.Column.Tag as ProductSerialInfo;
                    if (null == pserial) {
                        // bail
                        return;
                    }
                    if (e.Cell.Row.Cells["SIMProductID"].Value != null && e.Cell.Row.Cells["SIMProductID"].Value != DBNull.Value) {
                        pserial.ProductID = pserial.ProductID;
                    } else {
                        pserial.ProductID = pserial.ProductID;
                    }
                }
                if (null == pserial) {
                    return;
                }

                if (pserial.IsUnique) {
                    // An empty string is not accepted in the end: whatever state is set here, the
                    // final gate below cancels the update and resets the state to Unknown.
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0) {
                        if (pserial.IsPrimary && pserial.IsRequired) {
                            ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                        } else {
                            ApplySerialState(cellToSetSerialState, SerialState.Unknown);
                        }
                    } else if (((string)e.NewValue).Length < pserial.MinLength) {
                        bAlreadyMsgBox = true;
                        MessageBox.Show(ResManager.GetString(ResourceMessage.TheEnteredSerialInWrongFormatTryAgain), ResManager.DefaultMessageCaption);
                        ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                        _stayOnCurrentCell = true;
                        e.Cancel = true;
                        return;
                    } else if (e.NewValue.ToString().Length > pserial.MaxLength || e.NewValue.ToString().Length < pserial.MinLength) {
                        bAlreadyMsgBox = true;
                        MessageBox.Show(ResManager.GetString(ResourceMessage.TheEnteredSerialInWrongFormatTryAgain), ResManager.DefaultMessageCaption);
                        ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                        _stayOnCurrentCell = true;
                        e.Cancel = true;
                        return;
                    } else {
                        // Duplicate check: compares the upper-cased text with the same column in
                        // every other row.
                        if ((from UltraGridRow row in _screen.Grid.Rows
                        where row != e.Cell.Row && (row.Cells[e.Cell.Column.Key].Value.ToString().ToUpperInvariant() == e.NewValue.ToString().ToUpperInvariant())
                            select row).Any()) {
                            if ("Serial" == e.Cell.Column.Key) {
                                // A primary duplicate in a row whose visible cells after the first
                                // column are all empty is rejected at once through
                                // MessageOfErrorValue.
                                if (!(from UltraGridCell cell in e.Cell.Row.Cells
                                where cell.Value.ToString().Length > 0 && cell.Column.Index > 0 && !cell.Column.Hidden
                                select cell).Any()) {
                                    _stayOnCurrentCell = true;
                                    MessageOfErrorValue(e.Cell);
                                    _stayOnCurrentCell = false;
                                    bAlreadyMsgBox = true;
                                    LastError = false;
                                    e.Cancel = true;
                                    // On the last row, a 250 ms timer later puts focus back into
                                    // that row's Serial cell through timer_Tick.
                                    if (e.Cell.Row.Index == _screen.Grid.Rows.Count - 1) {
                                        var timer = new Timer { Interval = 250 };
                                        timer.Tick += timer_Tick;
                                        timer.Enabled = true;
                                    }
                                    return;
                                }
                            } else {
                                // A duplicate in an optional non-primary column will not set
                                // LastError when BeforeCellDeactivate refuses the move.
                                if (!pserial.IsRequired) {
                                    IgnoreLastError = true;
                                }
                            }
                            // All other duplicates are cancelled with focus held. No message is
                            // shown here, so BeforeCellDeactivate's MessageOfErrorValue reports
                            // them.
                            e.Cancel = true;
                            _stayOnCurrentCell = true;
                            LastError = false;
                            return;
                        }
                        // A serial already on a document line is refused here without its own
                        // message. Holding focus leads to the generic warning when the cell is
                        // left.
                        if (InOrder(e.NewValue as string)) {
                            _stayOnCurrentCell = true;
                            ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                            _stayOnCurrentCell = true;
                            LastError = false;
                            e.Cancel = true;
                            return;
                        }
                        var errMessage = string.Empty;
                        // IsSerialAllowed fills errMessage only on its disallow paths.
                        IsSerialAllowedEnum isAllowed = IsSerialAllowed(pserial.ProductID, pserial.SerialColName, (string)e.NewValue, ref errMessage);
                        switch (_descrMode) {
                            // Allow mode: any allowed result becomes Allowed, and Unknown becomes
                            // a discrepancy without asking. A disallowed serial changes state only
                            // in a required primary column.
                            case DescrMode.Allow:
                                if (isAllowed == IsSerialAllowedEnum.Allow || isAllowed == IsSerialAllowedEnum.AllowDescrepancy) {
                                    ApplySerialState(cellToSetSerialState, SerialState.Allowed);
                                } else if (isAllowed == IsSerialAllowedEnum.Unknown) {
                                    ApplySerialState(cellToSetSerialState, SerialState.Descrepancy);
                                } else if (isAllowed == IsSerialAllowedEnum.Disallow) {
                                    MessageBox.Show(errMessage, ResManager.GetString(ResourceMessage.WarningCaption));
                                    bAlreadyMsgBox = true;

                                    if (pserial.IsPrimary && pserial.IsRequired) {
                                        ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                                    }
                                }
                                break;
                            // AllowWarning mode: in the primary column, an allowed serial missing
                            // from every parent document becomes a discrepancy. Discrepancies and
                            // unknown serials need the user's OK, and Cancel marks the cell
                            // Unallowed.
                            case DescrMode.AllowWarning:
                                if (isAllowed == IsSerialAllowedEnum.Allow && e.Cell.Column.Key.Equals("Serial"))
                                    isAllowed = IsSerialInParentDocuments((string)e.NewValue) ? IsSerialAllowedEnum.Allow : IsSerialAllowedEnum.AllowDescrepancy;
                                if (isAllowed == IsSerialAllowedEnum.Allow) {
                                    ApplySerialState(cellToSetSerialState, SerialState.Allowed);
                                } else if (isAllowed == IsSerialAllowedEnum.AllowDescrepancy) {
                                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.TheSerialYouIdDoubleCheckAreYouSure), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                                        ApplySerialState(cellToSetSerialState, SerialState.Allowed);
                                    } else {
                                        bAlreadyMsgBox = true;
                                        ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                                    }
                                } else if (isAllowed == IsSerialAllowedEnum.Unknown) {
                                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.TheSerialYouIdDoubleCheckAreYouSure), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                                        ApplySerialState(cellToSetSerialState, SerialState.Descrepancy);
                                    } else {
                                        bAlreadyMsgBox = true;
                                        ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                                    }
                                } else if (isAllowed == IsSerialAllowedEnum.Disallow) {
                                    MessageBox.Show(errMessage, ResManager.GetString(ResourceMessage.WarningCaption));
                                    bAlreadyMsgBox = true;

                                    if (pserial.IsPrimary && pserial.IsRequired) {
                                        ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                                    }
                                }
                                break;
                            // Disallow mode: only Allow passes. When IsSerialAllowed gave no text,
                            // the generic not-exists message with the serial is shown instead.
                            case DescrMode.Disallow:
                                if (isAllowed == IsSerialAllowedEnum.Allow) {
                                    ApplySerialState(cellToSetSerialState, SerialState.Allowed);
                                } else {
                                    if (string.IsNullOrEmpty(errMessage)) {
                                        errMessage = ResManager.GetString(ResourceMessage.TheSerialXIsNotExistsInCannotReceiveIt);
                                        errMessage = string.Format(errMessage, (string)e.NewValue);
                                    }
                                    MessageBox.Show(errMessage, ResManager.GetString(ResourceMessage.WarningCaption));
                                    bAlreadyMsgBox = true;

                                    if (pserial.IsPrimary && pserial.IsRequired) {
                                        ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                                    }
                                }
                                break;
                        }
                    }
                } else {
                    // NON-unique
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0) {
                        if (pserial.IsPrimary && pserial.IsRequired) {
                            ApplySerialState(cellToSetSerialState, SerialState.Unallowed);
                        }
                    } else {
                        if (((string)e.NewValue).Length < pserial.MinLength) {
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        } else {
                            if (e.NewValue.ToString().Length > pserial.MaxLength || e.NewValue.ToString().Length < pserial.MinLength) {
                                _stayOnCurrentCell = true;
                                e.Cancel = true;
                                return;
                            }
                            ApplySerialState(cellToSetSerialState, SerialState.Allowed);
                        }
                    }
                }
                // Final gate: anything not Allowed or Descrepancy is cancelled and reset to
                // Unknown, replacing any Unallowed set above. This step holds focus only for a
                // required primary column.
                if (null == e.Cell.Tag || ((SerialState)e.Cell.Tag != SerialState.Allowed && SerialState.Descrepancy != (SerialState)e.Cell.Tag)) {
                    e.Cancel = true;
                    if (pserial.IsPrimary && pserial.IsRequired) {
                        _stayOnCurrentCell = true;
                    }
                    ApplySerialState(cellToSetSerialState, SerialState.Unknown);
                    return;
                }
            }
            // Reached when the value is committed, for DBNull values or for non-serial columns;
            // clears any error left from an earlier rejection.
            LastError = false;
        }

        /// <summary>
        /// One-shot: unhooks and stops itself, then focuses the grid and enters edit mode in the
        /// last row's Serial cell. DoEvents between the steps lets each focus change be processed.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            ((Timer)sender).Tick -= timer_Tick;
            ((Timer)sender).Enabled = false;
            _screen.Grid.Focus();
            Application.DoEvents();
            _screen.Grid.ActiveCell = _screen.Grid.Rows[_screen.Grid.Rows.Count - 1].Cells["Serial"];
            Application.DoEvents();
            _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Only cells other than Serial are considered here, and outside Allow mode nothing is
        /// blocked.
        /// </summary>
        private void _screen_BeforeEnterEditMode(object sender, CancelEventArgs e) {
            if ("Serial" != _screen.Grid.ActiveCell.Column.Key) {
                // In Allow mode only the primary column can be edited by hand, plus the SIM cell
                // when the primary is a confirmed discrepancy. A Serial cell with no state yet
                // counts as Unknown.
                if ("SIM" != _screen.Grid.ActiveCell.Column.Key || GetSerialState(_screen.Grid.ActiveRow.Cells["Serial"]) != SerialState.Descrepancy) {
                    if (DescrMode.Allow == _descrMode) {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps focus on a cell flagged by _stayOnCurrentCell by cancelling the move. It then
        /// shows the rejection through MessageOfErrorValue or, when IgnoreMessageInvoking is set,
        /// only re-enters edit mode. LastError is raised unless IgnoreLastError was set.
        /// _stayOnCurrentCell is always reset afterwards, and IgnoreMessageInvoking on every call.
        /// </summary>
        private void _screen_BeforeCellDeactivate(object sender, CancelEventArgs e) {
            if (_stayOnCurrentCell) {
                try {
                    e.Cancel = true;
                    try {
                        if (!IgnoreMessageInvoking) {
                            // Control.Invoke runs MessageOfErrorValue synchronously on the
                            // screen's thread, with the cell being left.
                            _screen.Invoke(new MessageOfErrorValueDelegate(MessageOfErrorValue), new object[] {
                                                                                                    _screen.Grid.ActiveCell
                                                                                                    });
                        } else {
                            try {
                                _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
                            } catch {
                            }
                        }
                    } catch {
                    }
                    if (!IgnoreLastError) {
                        LastError = true;
                    }
                    IgnoreLastError = false;
                } catch (Exception ex) {
                    ApplicationClient.WriteExceptionToLog(ex);
                } finally {
                    _stayOnCurrentCell = false;
                }
            }
            IgnoreMessageInvoking = false;
        }

        /// <summary>
        /// Runs after a value is committed. For a primary column left Unknown, every other defined
        /// column and SIM in the row is blanked. Otherwise, other primary required columns still
        /// Unknown become Unallowed. Then it holds focus on rejected non-primary values, marks
        /// empty required cells, looks up typed Serial values and rejects hyphen-edged values.
        /// </summary>
        private void _screen_AfterCellUpdate(object sender, CellEventArgs e) {
            if (_cellClearing) {
                return;
            }
            // Columns without a definition yield null here, and every step that needs the
            // definition is skipped for them.
            ProductSerialInfo thisserial = (ProductSerialInfo)e.Cell.Column.Tag;
            if (null != thisserial && thisserial.IsPrimary) {
                // set the state to show that a valid item was not found
                if (null == e.Cell.Tag || SerialState.Unknown == (SerialState)e.Cell.Tag) {
                    foreach (UltraGridColumn col in _screen.Grid.DisplayLayout.Bands[0].Columns) {
                        // && binds before ||, so SIM is blanked even when it has no tag, along
                        // with every other column that has a definition.
                        if (col != e.Cell.Column && null != col.Tag || "SIM" == col.Key) {
                            e.Cell.Row.Cells[col.Key].Value = string.Empty;
                            ApplySerialState(e.Cell.Row.Cells[col.Key], SerialState.Unknown);
                        }
                    }
                } else {
                    foreach (UltraGridColumn col in _screen.Grid.DisplayLayout.Bands[0].Columns) {
                        if (col != e.Cell.Column && !col.Key.Equals("SIM")) {
                            ProductSerialInfo thatSerial = (ProductSerialInfo)col.Tag;
                            if (null != thatSerial && thatSerial.IsPrimary && thatSerial.IsRequired) {
                                if (null == e.Cell.Row.Cells[col.Key].Tag || SerialState.Unknown == (SerialState)e.Cell.Row.Cells[col.Key].Tag) {
                                    ApplySerialState(e.Cell.Row.Cells[col.Key], SerialState.Unallowed);
                                }
                            }
                        }
                    }
                }
            }
            if (null != thisserial && !thisserial.IsPrimary && null != _screen.Grid.ActiveCell && DBNull.Value != _screen.Grid.ActiveCell.Value) {
                // A committed non-primary value that is still rejected, unvalidated or Wrong keeps
                // focus on the cell.
                if ((SerialState)_screen.Grid.ActiveCell.Tag == SerialState.Unallowed || (SerialState)_screen.Grid.ActiveCell.Tag == SerialState.Unknown || (SerialState)_screen.Grid.ActiveCell.Tag == SerialState.Wrong) {
                    _stayOnCurrentCell = true;
                }
            }
            if (null != thisserial && thisserial.IsPrimary && null != _screen.Grid.ActiveCell && DBNull.Value == _screen.Grid.ActiveCell.Value) {
                if (thisserial.IsRequired) {
                    ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                }
            }
            // Any required column left empty is marked Unallowed, and the grid is repainted so the
            // new image appears.
            if (null != thisserial && null != _screen.Grid.ActiveCell && DBNull.Value == _screen.Grid.ActiveCell.Value) {
                if (thisserial.IsRequired) {
                    ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                    _screen.Grid.Invalidate(true);
                }
            }
            // Only values the user typed start a lookup, because writes by the viewer and by the
            // lookup result set _primarySerialUpdate. The component reports back through
            // LookupComponent_OnProductSelected.
            if ("Serial" == e.Cell.Column.Key && !_primarySerialUpdate && DBNull.Value != e.Cell.Value) {
                lookupComponent.LookupSerialFromScanner(e.Cell.Value.ToString(), _product, _detail.WirelessDocument.ReceiverID, _detail.WirelessDocument.SenderID, _detail.WirelessDocument.DocumentTypeID);
            }
            // CHECK IF USER ENTERED '-' IN FIRST OR LAST POSITION
            if (null != thisserial && null != _screen.Grid.ActiveCell && thisserial.IsRequired) {
                if (null != _screen.Grid.ActiveCell.Value && _screen.Grid.ActiveCell.Value is string) {
                    string strSerialImei = (string)_screen.Grid.ActiveCell.Value;
                    if (strSerialImei.Length > 0) {
                        // Example: -12345 and 12345- are marked Unallowed, while 12-345 passes
                        // this check.
                        if ((strSerialImei[0] == '-') || (strSerialImei[strSerialImei.Length - 1] == '-')) {
                            ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                            _screen.Grid.Invalidate(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True while LookupComponent_OnProductSelected writes to cells, so BeforeCellUpdate and
        /// AfterCellUpdate ignore those writes.
        /// </summary>
        private bool _cellClearing = false;
        private ProductLookupComponent lookupComponent;
        /// <summary>
        /// Discrepancy mode given at construction. It chooses how IsSerialAllowed results become
        /// cell states and whether non-Serial columns can be edited.
        /// </summary>
        private DescrMode _descrMode;

        /// <summary>
        /// Handles the catalog lookup started for a typed primary serial. In Allow mode, an unknown
        /// serial is cleared and marked Unallowed, and another product's serial is marked
        /// Unallowed. A found product is checked and its extra serials, SIM and cost copied. An
        /// unknown one is checked for length and digits, and its extras are blanked. Focus then
        /// moves on.
        /// </summary>
        private void LookupComponent_OnProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM) {
            try {
                _cellClearing = true;
                if (DescrMode.Allow == _descrMode) {
                    // check the product
                    if (null == Product) {
                        ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"],SerialState.Unallowed);
                        _screen.Grid.ActiveRow.Cells["Serial"].Value = DBNull.Value;
                        _screen.Grid.UpdateData();
                        _stayOnCurrentCell = true;
                        return;
                    }
                    // The found product's code must equal _product; otherwise only the state
                    // changes and the value stays.
                    if (_product != Convert.ToInt32(Product.Code)) {
                        ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"], SerialState.Unallowed);
                        return;
                    }
                }

                UltraGridRow thisRow = _screen.Grid.ActiveRow;
                _screen.Grid.PerformAction(UltraGridAction.ExitEditMode);
                _primarySerialUpdate = true;
                ProductSerialInfo serialInfo = (ProductSerialInfo)thisRow.Cells["Serial"].Column.Tag;
                if (null != Product) {
                    string errMessage = string.Empty;
                    // A found serial still passes through IsSerialAllowed. On refusal, the row is
                    // not filled and a required primary is marked Unallowed.
                    if (IsSerialAllowed(_product, serialInfo.SerialColName, Product.Serial, ref errMessage) == IsSerialAllowedEnum.Disallow) {
                        MessageBox.Show(errMessage, ResManager.GetString(ResourceMessage.WarningCaption));
                        bAlreadyMsgBox = true;

                        if (serialInfo.IsPrimary && serialInfo.IsRequired)
                            ApplySerialState(thisRow.Cells["Serial"], SerialState.Unallowed);
                        _primarySerialUpdate = false;
                        return;
                    }
                    if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial2")) {
                        thisRow.Cells["Serial2"].Value = Product.AdditionSerial1;
                    }
                    if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial3")) {
                        thisRow.Cells["Serial3"].Value = Product.AdditionSerial2;
                    }
                    if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial4")) {
                        thisRow.Cells["Serial4"].Value = Product.AdditionSerial3;
                    }
                    if (null != LinkedSIM) {
                        thisRow.Cells["SIMProductID"].Value = LinkedSIM.Code;
                        thisRow.Cells["SIM"].Value = LinkedSIM.Serial;
                    }
                    thisRow.Cells["Cost"].Value = Product.Cost;
                } else {
                    bool ErrorChar = false;
                    string str = thisRow.Cells["Serial"].Value.ToString();
                    string strTypeChar = "1234567890";
                    string strError = string.Empty;
                    // Serial type 1 accepts the characters 0 to 9 only. The loop checks every
                    // character, but the message stays the same.
                    if (serialInfo.Type == 1) {
                        for (int i = 0; i < str.Length; i++) {
                            if (!strTypeChar.Contains(str[i].ToString())) {
                                ErrorChar = true;
                                strError = ResManager.GetString(ResourceMessage.YouMustEnterOnlyDigits);
                            }
                        }
                    }
                    // A length error overwrites the digit message, so when both apply the length
                    // message is the one shown.
                    if (str.Length > serialInfo.MaxLength || str.Length < serialInfo.MinLength) {
                        ErrorChar = true;
                        strError = ResManager.GetString(ResourceMessage.TheEnteredSerialHasANonValidLength);
                    }
                    if (ErrorChar) {
                        bAlreadyMsgBox = true;
                        _primarySerialUpdate = false;
                        _cellClearing = true;
                        _stayOnCurrentCell = true;
                        _screen.Grid.ActiveRow.Cells["Serial"].Value = DBNull.Value;
                        ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"], SerialState.Unallowed);
                        MessageBox.Show(strError, ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial2")) {
                        thisRow.Cells["Serial2"].Value = string.Empty;
                        ApplySerialState(thisRow.Cells["Serial2"], SerialState.Unknown);
                    }
                    if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial3")) {
                        thisRow.Cells["Serial3"].Value = string.Empty;
                        ApplySerialState(thisRow.Cells["Serial3"], SerialState.Unknown);
                    }
                    if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial4")) {
                        thisRow.Cells["Serial4"].Value = string.Empty;
                        ApplySerialState(thisRow.Cells["Serial4"], SerialState.Unknown);
                    }
                    try {
                        // Cost falls back to 0 when the catalog lookup for the product fails.
                        thisRow.Cells["Cost"].Value = lookupComponent.LookupProductByID(_product.ToString(), -1).Cost;
                    } catch {
                        thisRow.Cells["Cost"].Value = 0;
                    }
                }
                _primarySerialUpdate = false;

                // && binds before ||: an Allowed primary always advances, and a discrepancy
                // advances only when no SIM column is visible.
                if ((SerialState)thisRow.Cells["Serial"].Tag == SerialState.Allowed || (SerialState)thisRow.Cells["Serial"].Tag == SerialState.Descrepancy && (!_screen.Grid.DisplayLayout.Bands[0].Columns.Exists("SIM") || _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden)) {
                    if (_screen.Grid.ActiveRow.Index != _screen.Grid.Rows.Count - 1) {
                        _screen.Grid.PerformAction(UltraGridAction.NextCell); //next cell sets focus to ActiveCell
                        try {
                            _screen.Grid.ActiveCell = _screen.Grid.ActiveRow.Cells["Serial"];//and allowed only control is chosen if direct ActiveCell assignment is used
                        } catch {
                        }
                        _screen.Grid.PerformAction(UltraGridAction.LastCellInRow);
                        _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);

                        // Together with IgnoreMessageInvoking, these flags make the next
                        // deactivation re-enter edit mode without a warning.
                        _stayOnCurrentCell = true;
                        LastError = true;
                        IgnoreMessageInvoking = true;
                    } else {
                        // On the last row, focus goes to the OK button instead.
                        _screen.btnOK.Focus();
                    }
                }
                // A discrepancy with a visible SIM column sends the user to the row's last cell in
                // edit mode, where BeforeEnterEditMode allows the SIM edit.
                if ((SerialState)thisRow.Cells["Serial"].Tag == SerialState.Descrepancy && _screen.Grid.DisplayLayout.Bands[0].Columns.Exists("SIM") && !_screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden) {
                    _screen.Grid.PerformAction(UltraGridAction.FirstCellInRow);

                    _screen.Grid.PerformAction(UltraGridAction.LastCellInRow);
                    _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            } catch (Exception ex) {
                ApplicationClient.WriteExceptionToLog(ex);
            } finally {
                // Runs on every exit, including the early returns above, so later user edits are
                // validated again.
                _cellClearing = false;
            }
            return;
        }

        #region Service

        /// <summary>
        /// Resolves the scanner service client from the current wireless domain session on each
        /// access; SetUpDataColumns uses it to fetch the options data.
        /// </summary>
        private DaldeNo.Api.WirelessSvcClient<ValnoLia.SerialInventoryScanner.Contract.ISerialScannerService> Service {
            get {
                return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.SerialInventoryScanner.Contract.ISerialScannerService>();
            }
        }

        #endregion
    }
}

/*
 * Drives a grid where the user enters serial numbers for one product on a return, transfer or
 * adjustment document. The constructor hooks the screen's events. OnLoad asks the serial scanner
 * service for serial options, builds the table columns and sends an asynchronous request that
 * fills a cache of allowed serials. Serials arrive by typing or scanning, by clipboard paste, or
 * by picking rows in an inventory viewer. They pass through BeforeCellUpdate validation and
 * AfterCellUpdate lookup, which share state through cell.Tag (a SerialState) and the
 * _stayOnCurrentCell, bAlreadyMsgBox and _primarySerialUpdate flags. OK filters the table and
 * raises OnGetSerialNumbersEvent; Cancel raises OnCancelEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.SerialInventoryScanner.RoutineForms;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.SerialInventoryScanner.Contract;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using wscommon;
using WirelessClient;
using WirelessClient.Manage.Inventory;
using Res = ValnoLia.Documents.SerialInventoryScanner.Properties.Resources;
using Msg = MelreVex.Wireless.Client.ResManager;
using WirelessSvcClient = DaldeNo.Api.WirelessSvcClient<ValnoLia.SerialInventoryScanner.Contract.ISerialScannerService>;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Business;
using ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    internal partial class RTVScannerDriver: ISerialScannerDriver
    {
        /// <summary>
        /// Form whose grid, events and layout this driver controls. It is set once in the
        /// constructor, and every handler reads its Grid.
        /// </summary>
        private readonly SerialScannerScreen _screen;
        
        /// <summary>
        /// Document line being edited. Its WirelessDocument's runtime type, receiver and sender
        /// steer the service calls, and the line is passed back to OnGetSerialNumbersEvent and
        /// OnCancelEvent subscribers.
        /// </summary>
        private WirelessDetail _detail;

        /// <summary>
        /// Mapping created in SetUpDataColumns so that Return puts the active cell into edit mode.
        /// </summary>
        private GridKeyActionMapping _keyMappingEnterSetEditMode;
        /// <summary>
        /// Set by the validation and lookup handlers when the active cell must keep focus after a
        /// rejected value. BeforeCellDeactivate consumes it: it cancels the move, shows the error
        /// through MessageOfErrorValue and resets the flag in its finally block.
        /// </summary>
        private bool _stayOnCurrentCell;
        /// <summary>
        /// True while this class writes serial cells itself (viewer selection, lookup results).
        /// This stops AfterCellUpdate from starting a new lookup for values it just placed in the
        /// "Serial" column.
        /// </summary>
        private bool _primarySerialUpdate;
        /// <summary>
        /// Set when a handler has already shown its own message box. MessageOfErrorValue then skips
        /// its generic "not allowed" box once and clears the flag again every time it runs.
        /// </summary>
        private bool bAlreadyMsgBox;
        
        /* флаг был ли предыдущий серийник введен с ошибкой */
        private bool LastError;
        /// <summary>
        /// Set in BeforeCellUpdate when a duplicate is found in a non-required secondary column.
        /// The next BeforeCellDeactivate then leaves LastError unchanged and clears this flag.
        /// </summary>
        private bool IgnoreLastError;
        /// <summary>
        /// Serial definitions returned by the service in SetUpDataColumns. These can include
        /// definitions for other products; a primary one of another product becomes the tag of the
        /// SIM column.
        /// </summary>
        private readonly List<ProductSerialInfo> _serialInfo = new List<ProductSerialInfo>();
        
        /// <summary>
        /// When false, BeforeCellUpdate accepts a changed value in any serial column without
        /// checks.
        /// </summary>
        private bool _validationEnabled = true;
        
        /// <summary>
        /// Row count the grid gets in OnLoad through NumberItems.
        /// </summary>
        private int _number;
        private readonly int _product;
        private readonly int _store;
        private readonly int _vendor;
        /// <summary>
        /// When true, BeforeCellUpdate skips the min/max length checks for serial columns marked
        /// unique; non-unique columns are still length-checked.
        /// </summary>
        private readonly bool _skipCheckSerial;
        /// <summary>
        /// Data source of the grid. Its serial columns are named after the service options,
        /// followed by fixed hidden columns. On OK, rows whose primary serial is not Allowed are
        /// removed before the table goes to subscribers.
        /// </summary>
        private readonly DataTable _tblItems = new DataTable("ProductSerialInfo");
        /// <summary>
        /// Kept in each cell's Tag. Every value except Unknown is also written as the cell's image
        /// index by ApplySerialState, so Allowed=0, Unallowed=1 and Wrong=2 select images; Unknown
        /// clears the image.
        /// </summary>
        private enum SerialState
        {
            Unknown = -1,
            Allowed = 0,
            Unallowed = 1,
            Wrong = 2
        }
        /// <summary>
        /// Filled by onResponseInitSerialAllowedRoutinies with four lists in a fixed order: product
        /// IDs, serial numbers, inventory status IDs and allowed flags, each holding strings.
        /// IsSerialAllowedCached picks one of them by position.
        /// </summary>
        private ArrayList CachedSerialsHashes = new ArrayList();
        /// <summary>
        /// Set true only when the allowed-serials response carried a data table, so IsSerialAllowed
        /// uses the cache instead of calling the product manager.
        /// </summary>
        private bool IsUseCachedSerials = false;
        /// <summary>
        /// Resolves a serial typed into the "Serial" column and reports the product it found
        /// through LookupComponent_OnProductSelected.
        /// </summary>
        private ProductLookupComponent lookupComponent;
        /// <summary>
        /// True only while the paste loop writes serials into the grid; the finally block of the
        /// paste handler resets it.
        /// </summary>
        private bool _serialPaste;
        /// <summary>
        /// Counts how many serials the current paste has written so far; it restarts at zero on
        /// every paste.
        /// </summary>
        private int _serialPasteIdx;
        private bool[] _areSerialsAllowedResult;
        private bool _useCachedSerials;

        private RTVScannerDriver() { }
        /// <summary>
        /// Stores the identifiers the driver works with and pushes the product description to the
        /// screen before hooking events. skipCheckSerial defaults to false, so length checks run
        /// unless a caller disables them.
        /// </summary>
        internal RTVScannerDriver(SerialScannerScreen screen, WirelessDetail detail, int num, int product,
                                 string productShortDescription, int store, int vendor, bool skipCheckSerial = false)
        {
            _screen = screen;
            _detail = detail;
            _number = num;
            _product = product;
            _store = store;
            _vendor = vendor;
            _screen.ProductShortDescription = productShortDescription;
            _skipCheckSerial = skipCheckSerial;
            
            Initialize();
        }
        
        private void Initialize()
        {
            // Column setup is deferred to the form's Load event, so the service is only queried
            // once the screen is actually shown.
            _screen.Load += OnLoad;
            
            _screen.OKClick += _screen_OKClick;
            _screen.InitializeLayout += _screen_InitializeLayout;
            _screen.ClickCellButton += _screen_ClickCellButton;
            _screen.BeforeCellUpdate += _screen_BeforeCellUpdate;
            _screen.BeforeEnterEditMode += _screen_BeforeEnterEditMode;
            _screen.BeforeCellDeactivate += _screen_BeforeCellDeactivate;
            _screen.AfterCellUpdate += _screen_AfterCellUpdate;
            _screen.CancelClick += _screen_CancelClick;
            _screen.OnSerialPaste += _screen_OnSerialPaste;

            // Gives the grid the screen's menu, from which paste is raised through OnSerialPaste.
            _screen.Grid.ContextMenuStrip = _screen.GridMenu;

            // The component works against the same screen. Its OnProductSelected result is handled
            // by LookupComponent_OnProductSelected, which validates the product and fills the rest
            // of the row.
            lookupComponent = new ProductLookupComponent(_screen);
            lookupComponent.OnProductSelected += LookupComponent_OnProductSelected;
        }
        
        /// <summary>
        /// Accepts letters, digits and '-' for free-form (type 0) serials. For example "AB-12"
        /// passes, while "AB_12" and "AB 12" fail. The underscore test returns before the general
        /// letter/digit check runs.
        /// </summary>
        private bool IsAlphaNumericSerrialSymbol(char c)
        {
            if (c == '_')
                return false;
            return char.IsLetterOrDigit(c) || c == '-';
        }

        /// <summary>
        /// Takes newline-separated serials from the clipboard, rejects bad ones with a reason each,
        /// lets the user confirm the rejects, and writes the rest into the "Serial" column of
        /// consecutive rows starting at the active row.
        /// </summary>
        private void _screen_OnSerialPaste(object sender, EventArgs e)
        {
            if (!Clipboard.ContainsText())
            {
                // Non-text clipboard content is refused before anything in the grid changes.
                MessageBox.Show(Res.YouTryingPasteNonStringInformationWords, Msg.DefaultMessageCaption);
                return;
            }

            // The rules object stays this freshly constructed instance unless the active column is
            // "Serial", whose Tag supplies its real Type, MinLength and MaxLength.
            var serialInfo = new ProductSerialInfo();
            string[] serials;

            string serialCollumnName = _screen.Grid.ActiveCell.Column.Key;
            switch (serialCollumnName)
            {
                case "Serial":
                    serialInfo = (ProductSerialInfo)_screen.Grid.ActiveCell.Column.Tag;
                    break;
                case "Serial2":
                case "Serial3":
                case "Serial4":
                    // Pasting while a secondary serial column is active is refused when that
                    // column is required. Otherwise the paste continues, still writing into the
                    // "Serial" column below.
                    var needMessagebox = ((ProductSerialInfo) _screen.Grid.ActiveCell.Column.Tag).IsRequired;
                    if (needMessagebox)
                    {
                        MessageBox.Show(
                            string.Format(Res.SerialItemOptionsOfProductDeclineAddingOfEmptySerialWords,
                                _screen.Grid.ActiveCell.Column.Header.Caption));
                        return;
                    }
                    break;
            }
            try
            {
                // Spaces are removed and the text is split on Environment.NewLine with empty
                // entries dropped. For example "AB 12\r\n\r\nCD34" gives "AB12" and "CD34". If
                // reading the clipboard throws, the paste ends silently.
                serials = Clipboard.GetText().Replace(" ", "").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (Exception)
            {
                return;/// Не удалось получить информацию из буфера обмена
            }
            
            // errorSerials and errorInfo are parallel lists, so entry i of each describes one
            // rejected serial. A rejected serial is set to null in serials so the later passes
            // skip it.
            var errorSerials = new List<string>();
            var errorInfo = new List<string>();
            // Type 1 means digits only. "12345" passes, while "123A5" is rejected with the
            // invalid-character message.
            if (serialInfo.Type == 1)
            {
                for (int i = 0; i < serials.Length; i++)
                {
                    string serial = serials[i];

                    var containsNonNumeric = serial.Any( c=> !char.IsDigit(c));
                    if (containsNonNumeric)
                    {
                        errorSerials.Add(serial);
                        errorInfo.Add(Msg.GetString(ResourceMessage.JPaste_CharContainedInText));
                        serials[i] = null;
                    }
                }
            }

            // Type 0 allows letters, digits and hyphens, as checked by
            // IsAlphaNumericSerrialSymbol.
            if (serialInfo.Type == 0)
            {
                for (int i = 0; i < serials.Length; i++)
                {
                    string serial = serials[i];

                    var containsNonAlphaNumeric = serial.Any(c => !IsAlphaNumericSerrialSymbol(c));
                    if (containsNonAlphaNumeric)
                    {
                        errorSerials.Add(serial);
                        errorInfo.Add(Msg.GetString(ResourceMessage.JPaste_CharContainedInText));
                        serials[i] = null;
                    }
                }
            }

            
            // Survivors are length-checked against MinLength/MaxLength, with the message naming
            // which bound failed. Only serials within range are looked up on the server.
            for (int i = 0; i < serials.Length; i++)
            {
                string serial = serials[i];
                if (serial == null)
                    continue;
                if (serial.Length > serialInfo.MaxLength || serial.Length < serialInfo.MinLength)
                {
                    errorSerials.Add(serial);
                    errorInfo.Add(serial.Length > serialInfo.MaxLength ? Msg.GetString(ResourceMessage.JPaste_SerialMaxLengthExceeded) : Msg.GetString(ResourceMessage.JPaste_SerialMinLengthNotAchieved));
                    serials[i] = null;
                }
                else
                {
                    // One lookup round trip per pasted serial. The result must contain exactly one
                    // Product row whose Code equals _product and whose Serial is not empty; zero
                    // or several matches reject the serial as the wrong product.
                    var dt = ProductLookUpManager.ProductSerialLookUp(serial, _detail.WirelessDocument.ReceiverID.ToString(), _detail.WirelessDocument.SenderID, _detail.WirelessDocument.DocumentTypeID);
                    if (dt.Tables["Product"].Select($"Code = '{_product}' AND Serial IS NOT NULL AND Serial <> ''").Length != 1)
                    {
                        errorSerials.Add(serial);
                        errorInfo.Add(Msg.GetString(ResourceMessage.IncorrectProduct));
                        serials[i] = null;
                    }
                    
                }
            }

            // Keeps the surviving serials in clipboard order and drops repeats. For example A, B,
            // A yields A and B, and the second A is reported as a duplicate in the clipboard. The
            // capacity is only a size hint.
            var selectedSerials = new List<string>(serials.Length - errorSerials.Count);
            foreach (string serial in serials.Where(serial => serial != null))
            {
                if (!selectedSerials.Contains(serial))
                {
                    selectedSerials.Add(serial);
                }
                else
                {
                    errorSerials.Add(serial);
                    errorInfo.Add(Msg.GetString(ResourceMessage.JPaste_DuplicateInClipboard));
                }
            }

            // Any rejected serial opens a list of rejects with reasons. The valid ones are written
            // only if the user confirms with OK; any other result abandons the whole paste.
            if (errorSerials.Count != 0)
            {
                var irregularSerialsForm = new IrregularSerialsForm(errorSerials, errorInfo) ;
                irregularSerialsForm.MdiParent = null;
                if (irregularSerialsForm.ShowDialog() != DialogResult.OK)
                    return;
            }
            
            var activeRow = _screen.Grid.ActiveRow.Index;
            // Grows the grid when the paste runs past the last row. For example, active row index
            // 3 with 5 serials and 6 rows sets NumberItems to 8, covering indexes 3 through 7.
            if (_screen.Grid.Rows.Count < _screen.Grid.ActiveRow.Index + selectedSerials.Count)
            {
                _screen.NumberItems = _screen.Grid.ActiveRow.Index + selectedSerials.Count;
            }

            _serialPasteIdx = 0;
            // Each serial is assigned to the "Serial" cell and the row is committed before moving
            // down one row. The finally block clears _serialPaste and resumes layout even if an
            // assignment throws.
            try
            {
                _screen.SuspendLayout();
                _serialPaste = true;
                foreach (var serial in selectedSerials)
                {
                    _screen.Grid.Rows[activeRow].Cells["Serial"].Value = serial;
                    _screen.Grid.Rows[activeRow].Update();
                    activeRow++;
                    _serialPasteIdx++;
                }
            }
            finally
            {
                _serialPaste = false;
                _screen.ResumeLayout();
            }
        }

        /// <summary>
        /// описание см. SerialScannerDriver
        /// </summary>
        public void OnLoad(object sender, EventArgs e)
        {
            // Puts the screen in the mode named by Res.TakeWord and gives it the product and store
            // before the columns are built.
            _screen.SetMode(Res.TakeWord);
            _screen.Product = _product;
            _screen.Store = _store;
            SetUpDataColumns();
            // The row count is applied after SetUpDataColumns has bound _tblItems, so the rows
            // belong to the table just built.
            _screen.NumberItems = _number;
            // Starts with no pending "stay on cell" request from a previous session.
            _stayOnCurrentCell = false;
        }
        /// <summary>
        /// описание см. SerialScannerDriver
        /// </summary>
        public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
        /// <summary>
        /// описание см. SerialScannerDriver
        /// </summary>
        public event OnCancelDelegate OnCancelEvent;

        /// <summary>
        /// For a ReturnDocument, subtracts the quantities of the document's other lines for the
        /// same product, matching by ProductID and excluding this line by reference. For example,
        /// qty 10 with other lines of 3 and 2 gives 5. For other document types, or when _detail is
        /// null, qty comes back unchanged.
        /// </summary>
        private int GetExistsProductQty(WirelessDetail detail, int qty)
        {
            if (_detail != null
                && _detail.WirelessDocument is ReturnDocument)
            {
                foreach (ReturnWirelessDetail rtvdetail in ((_detail.WirelessDocument as ReturnDocument)).Details)
                {
                    if (detail != rtvdetail && detail.ProductID == rtvdetail.ProductID)
                    {
                        qty -= rtvdetail.Quantity;
                    }
                }
            }
            return qty;
        }

        private void SetUpDataColumns()
        {
            // Asks the service for serial options and stock for this product and store. When
            // Documents.AllowShipToAnotherVendor is true, the receiver is sent as -1 instead of
            // the document's ReceiverID.
            var data = Service.ServiceOperation(o =>
                o.GetScannerOptionsData(new ScannerSetUpRequest(_product, _store,
                    (bool)Config.GetConfigurationParameter("Documents.AllowShipToAnotherVendor")
                        ? -1 : _detail.WirelessDocument.ReceiverID, _detail.WirelessDocument.DocumentTypeID)));
            var optDS = new OptionsDataSchema();
            try
            {
                optDS.Merge(data);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            // The first response row's ProductQuantity, reduced by this document's other lines,
            // becomes the available count; an empty response shows 0.
            if (optDS.OptionsDataResponse.Count > 0)
            {
                OptionsDataSchema.OptionsDataResponseRow optionsDR =
                    optDS.OptionsDataResponse.Rows[0] as OptionsDataSchema.OptionsDataResponseRow;
                _screen.SetAvailableCount(GetExistsProductQty(_detail, optionsDR.ProductQuantity));
            }
            else
            {
                _screen.SetAvailableCount(0);
            }
            // Everything down to the upper-casing loop runs only when the service returned serial
            // definitions. Without them no table is bound here.
            if (optDS.Products_SerialInfo.Count > 0)
            {
                foreach (OptionsDataSchema.Products_SerialInfoRow serialDR in optDS.Products_SerialInfo)
                {
                    // Copies each service row into a ProductSerialInfo so the grid columns can
                    // carry the rules as their Tag.
                    var serInfo = new ProductSerialInfo();
                    serInfo.ID = serialDR.ID;
                    serInfo.MinLength = serialDR.MinLength;
                    serInfo.MaxLength = serialDR.MaxLength;
                    serInfo.Type = serialDR.Type;
                    serInfo.IsUnique = serialDR.IsUnique;
                    serInfo.IsRequired = serialDR.IsRequired;
                    serInfo.Label = serialDR.Label;
                    serInfo.IsPrimary = serialDR.IsPrimary;
                    serInfo.Active = serialDR.Active;
                    serInfo.Description = serialDR.Description;
                    serInfo.Number = serialDR.Number;
                    serInfo.ProductID = serialDR.ProductID;
                    serInfo.SerialID = serialDR.SerialID;
                    _serialInfo.Add(serInfo);
                }
                // Column names come from the definitions of this product: the primary one becomes
                // "Serial" and the others "Serial" plus Number+1, so Number 1 gives "Serial2". The
                // Contains checks stop a repeated definition from adding a column twice. A primary
                // definition also adds a "SIM" column.
                foreach (ProductSerialInfo info in _serialInfo)
                {
                    if (_product == info.ProductID)
                    {
                        string name = "Serial";
                        if (!info.IsPrimary)
                            name += (info.Number + 1);

                        if (!_tblItems.Columns.Contains(name))
                            _tblItems.Columns.Add(name, typeof(string));

                        if (info.IsPrimary && !_tblItems.Columns.Contains("SIM"))
                            _tblItems.Columns.Add("SIM", typeof(string));
                    }
                }
                //-----Добавление предопределенных колонок------
                _tblItems.Columns.Add("SIMProductID", typeof(Int32));
                // Fixed helper columns filled by the lookup or the inventory viewer, and handed to
                // subscribers with the serials.
                _tblItems.Columns.Add("ProductID", typeof(Int32));
                _tblItems.Columns.Add("UPC", typeof(string));
                _tblItems.Columns.Add("ShortDescription", typeof(string));
                _tblItems.Columns.Add("InventoryType", typeof(Int32));
                _tblItems.Columns.Add("Cost", typeof(decimal));
                _tblItems.Columns.Add("BinId", typeof(int));
                _tblItems.Columns.Add("GradeCodeId", typeof(int));

                // The table is bound before the captions and tags are set below, because those
                // lines index the grid columns the binding creates.
                _screen.SetDataSource(_tblItems);
                foreach (ProductSerialInfo info in _serialInfo)
                {
                    if (_product == info.ProductID)
                    {
                        string name = "Serial";
                        if (!info.IsPrimary)
                            name += (info.Number + 1);
                        // An empty Label falls back to Description. The Tag holds the rules every
                        // validation handler reads back from the column.
                        string label = info.Label.Length > 0 ? info.Label : info.Description;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[name].Header.Caption = label;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[name].Tag = info;
                        _screen.Grid.DisplayLayout.Bands[0].Columns[name].Width = 250;

                    }
                    else
                    {
                        // A primary definition belonging to another product describes the linked
                        // SIM, so it becomes the SIM column's rules.
                        if (info.IsPrimary)
                        {
                            _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Tag = info;
                        }
                    }
                }
                // SIM starts hidden and is shown again below only when a linked-product definition
                // was attached as its Tag.
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden = true;
                _screen.Grid.DisplayLayout.Bands[0].Columns["SIMProductID"].Hidden = true;
                int pi = _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf("SIM");
                if (-1 != pi)
                {
                    UltraGridColumn col = _screen.Grid.DisplayLayout.Bands[0].Columns[pi];
                    if (null != col.Tag)
                    {
                        col.Header.Caption = Res.LinkedSIMWords;
                        col.Width = 250;
                        col.Hidden = false;
                    }
                }
                // Return is mapped to EnterEditMode with all state and modifier masks zero, so the
                // key applies in any grid state.
                _keyMappingEnterSetEditMode = new GridKeyActionMapping(Keys.Return, UltraGridAction.EnterEditMode,
                    0, 0, 0, 0);
                _screen.Grid.KeyActionMappings.Add(_keyMappingEnterSetEditMode);

                // Visible columns force upper-case input, so typed and scanned serials are stored
                // in one case.
                foreach (UltraGridColumn col in _screen.Grid.DisplayLayout.Bands[0].Columns)
                {
                    //показывать активированные колонки только в верхнем регистре.
                    if (!col.Hidden)
                        col.CharacterCasing = CharacterCasing.Upper;
                }
            }

            // Sends the allowed-serials request. Its answer arrives later in
            // onResponseInitSerialAllowedRoutinies, so the cache can still be empty while the user
            // types.
            InitSerialAllowedRoutinies();

            //Table Index  For Solve TAB too.
            int iTI = 0;
            // Only the "Serial" column is a tab stop; every other column gets TabStop false and
            // TabIndex -1, so Tab moves between primary serials.
            foreach (UltraGridColumn c in _screen.Grid.DisplayLayout.Bands[0].Columns)
            {
                if (c.Key.Equals("Serial"))
                {
                    c.TabStop = true;
                    c.TabIndex = iTI++;
                }
                else
                {
                    c.TabStop = false;
                    c.TabIndex = -1;
                }
            }
            //Resize form for visible items.
            int iVisibleColumn = 0;
            // Sizes the form at 225 pixels per visible column and centres it on the main form. For
            // example, 3 visible columns give a width of 675, and a 1200-wide main form gives Left
            // = 600 - 337 = 263.
            foreach (UltraGridColumn c in _screen.Grid.DisplayLayout.Bands[0].Columns)
            {
                if (!c.Hidden)
                {
                    iVisibleColumn++;
                }
            }
            _screen.Width = 225 * iVisibleColumn;
            _screen.Left = WirelessClient.ApplicationClient._MainForm.Width / 2 - _screen.Width / 2;
        }

        private delegate void MessageOfErrorValueDelegate(UltraGridCell activeCell);
        
        /// <summary>
        /// Rejects the value of a cell: it leaves the editor, marks the cell Unallowed, clears its
        /// value and redraws the text box. It then shows the generic message unless bAlreadyMsgBox
        /// says one was already shown, and finally re-activates the cell. With a null cell, only
        /// the message part runs.
        /// </summary>
        private void MessageOfErrorValue(UltraGridCell activeCell)
        {
            if (null != activeCell)
            {
                if (activeCell.Disposed)
                    return;
                activeCell.EditorResolved.ExitEditMode(true, false);
                ApplySerialState(activeCell, SerialState.Unallowed);
                if (DBNull.Value != activeCell.Value)
                {
                    activeCell.Value = DBNull.Value;
                }
                if (activeCell.EditorResolved is UGTextEditor)
                {
                    (activeCell.EditorResolved as UGTextEditor).ReshowTextBox();
                }
            }
            string SayErorMassage = Msg.GetString(ResourceMessage.Serial_Is_Not_Allowed);
            if(!bAlreadyMsgBox)
            {
                MessageBox.Show(
                    SayErorMassage,
                    Msg.GetString( ResourceMessage.WirelessCaption ),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );
            }
            // The flag is cleared whether or not the box was skipped, so it suppresses exactly one
            // message.
            bAlreadyMsgBox = false ;
            if (null != activeCell)
            {
                _screen.Grid.ActiveCell = activeCell;
                _screen.Grid.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        /// <summary>
        /// Maps the document's runtime type to a DocumentTypes value for the stored procedure; a
        /// document matching none of the six types sends -1. The request asks for allowed serials
        /// of this product and store with inventory status "I", and the screen calls back
        /// asynchronously.
        /// </summary>
        private void InitSerialAllowedRoutinies()
        {
            DocumentTypes __doctype = (DocumentTypes)(-1);

            if (_detail.WirelessDocument is ReturnRequest)
                __doctype = DocumentTypes.ReturnRequest;
            else
                if (_detail.WirelessDocument is ReturnApproving)
                    __doctype = DocumentTypes.ReturnApproving;
                else
                    if (_detail.WirelessDocument is ReturnShipping)
                        __doctype = DocumentTypes.ReturnShipping;
                    else
                        if (_detail.WirelessDocument is STShipping)
                            __doctype = DocumentTypes.StoreTransferShipping;
                        else
                            if (_detail.WirelessDocument is InvAdjustmentSub)
                                __doctype = DocumentTypes.InventoryAdjustment;
                            else
                                if (_detail.WirelessDocument is STReceiving)
                                    __doctype = DocumentTypes.StoreTransferReceiving;

            RequestMessage reqMsg = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
            reqMsg.addParameter("productID", (long)_product);
            reqMsg.addParameter("inventoryStatus","I");
            reqMsg.addParameter("storeID", (long)_store);
            reqMsg.addParameter("DocumentTypeID", (long)__doctype);
            reqMsg.addReturnTable("customers");
            _screen.SendRequest(new onResponseFunctionPointer(onResponseInitSerialAllowedRoutinies), reqMsg.ToString());
        }

        private delegate void onResponseFunctionPointer(string message);
        /// <summary>
        /// Handles the answer to InitSerialAllowedRoutinies. With no tables, four empty lists are
        /// cached and the cache stays off. A first column named "outofrange" returns with nothing
        /// cached. Otherwise the first four columns of every row are stored as strings in the four
        /// lists and the cache is switched on. Any exception while reading is logged.
        /// </summary>
        public void onResponseInitSerialAllowedRoutinies(string response)
        {
            if (_screen.TryResponse(response))
            {
                try
                {
                    ResponseMessage response1 = ResponseMessage.RestoreObject(response);
                    DataSet ds = new DataSet();
                    ds.ReadXml(new StringReader(response1.Data));
                    if (0 == ds.Tables.Count)
                    {
                        ArrayList productIDs = new ArrayList();
                        ArrayList serialNumbers = new ArrayList();
                        ArrayList inventoryStatusIDs = new ArrayList();
                        ArrayList isSerialsAllowed = new ArrayList();
                        CachedSerialsHashes.Add(productIDs);
                        CachedSerialsHashes.Add(serialNumbers);
                        CachedSerialsHashes.Add(inventoryStatusIDs);
                        CachedSerialsHashes.Add(isSerialsAllowed);
                        IsUseCachedSerials = false;
                        return;
                    }
                    if (0 == String.CompareOrdinal(ds.Tables[0].Columns[0].ColumnName, "outofrange"))
                        return;
                    ArrayList cachedProductIDsHashtable = new ArrayList();
                    ArrayList cachedSerialsNumbersHashtable = new ArrayList();
                    ArrayList cachedInventoryStatusIDsHashtable = new ArrayList();
                    ArrayList cachedIsSerialAllowedList = new ArrayList();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        cachedProductIDsHashtable.Add(dr.ItemArray[0].ToString());
                        cachedSerialsNumbersHashtable.Add(dr.ItemArray[1].ToString());
                        cachedInventoryStatusIDsHashtable.Add(dr.ItemArray[2].ToString());
                        cachedIsSerialAllowedList.Add(dr.ItemArray[3].ToString());
                    }
                    CachedSerialsHashes.Add(cachedProductIDsHashtable);
                    CachedSerialsHashes.Add(cachedSerialsNumbersHashtable);
                    CachedSerialsHashes.Add(cachedInventoryStatusIDsHashtable);
                    CachedSerialsHashes.Add(cachedIsSerialAllowedList);
                    IsUseCachedSerials = true;
                }
                catch (Exception exc)
                {
                    ApplicationClient.WriteExceptionToLog(exc);
                }
            }
        }

        /// <summary>
        /// Clears every column whose key contains "Serial" in the row, then resets its state.
        /// Because the value was just set to DBNull, unique columns always take the empty path: a
        /// primary required one becomes Unallowed, and the rest become Unknown. The "SIM" column is
        /// not touched.
        /// </summary>
        private void ClearSerials(UltraGridRow row)
        {
            foreach (UltraGridCell cell in row.Cells)
            { 
                if (cell.Column.Key.Contains("Serial"))
                {
                    cell.Value = DBNull.Value;
                    ProductSerialInfo si = (ProductSerialInfo)cell.Column.Tag;
                    if (si.IsUnique)
                    {
                        if (DBNull.Value == cell.Value || ((string)cell.Value).Length == 0)
                        {
                            if (si.IsPrimary && si.IsRequired)
                            {
                                ApplySerialState(cell, SerialState.Unallowed);
                            }
                            else
                            {
                                ApplySerialState(cell, SerialState.Unknown);
                            }
                        }
                    }
                    else
                    {
                        ApplySerialState(cell, SerialState.Unknown);
                    }
                }
            }
        }

        /// <summary>
        /// Serials of any other product count as allowed. For this product, the digit at index 6 of
        /// the column key picks a cached list: "Serial2" gives '2', which selects the second list.
        /// The result is true only if that list holds a string comparing equal to the serial.
        /// </summary>
        private bool IsSerialAllowedCached(int product, string productSerialColumn, string productSerial)
        {
            if (product != _product)
            {
                return true;
            }
            int productColumn = int.Parse(productSerialColumn[6].ToString());
            var PN = CachedSerialsHashes[productColumn - 1] as ArrayList;
            bool IsSerCode = false;
            foreach (string str in PN)
            {
                if (0 == str.CompareTo(productSerial))
                {
                    IsSerCode = true;
                    break;
                }
            }
            return IsSerCode;
        }

        /// <summary>
        /// Records the state in the cell's Tag and shows it as the cell image. Disposed cells are
        /// skipped, and any exception from the cell's appearance is swallowed.
        /// </summary>
        private void ApplySerialState(UltraGridCell cell, SerialState state)
        {
            if (null != cell)
            {
                if (cell.Disposed)
                    return;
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
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rejects a serial for which InOrder returns true. Otherwise the cached lists answer when
        /// the cache is on, or a product manager service call answers using the same document-type
        /// mapping as InitSerialAllowedRoutinies.
        /// </summary>
        private bool IsSerialAllowed(int productID, string productSerialColumn, string productSerial)
        {
            DocumentTypes __doctype = (DocumentTypes)(-1);

            if (_detail.WirelessDocument is ReturnRequest)
                __doctype = DocumentTypes.ReturnRequest;
            else
                if (_detail.WirelessDocument is ReturnApproving)
                    __doctype = DocumentTypes.ReturnApproving;
                else
                    if (_detail.WirelessDocument is ReturnShipping)
                        __doctype = DocumentTypes.ReturnShipping;
                    else
                        if (_detail.WirelessDocument is STShipping)
                            __doctype = DocumentTypes.StoreTransferShipping;
                        else
                            if (_detail.WirelessDocument is InvAdjustmentSub)
                                __doctype = DocumentTypes.InventoryAdjustment;
                            else
                                if (_detail.WirelessDocument is STReceiving)
                                    __doctype = DocumentTypes.StoreTransferReceiving;
                if (InOrder(productSerial))
                {
                    return false;
                }
                if (IsUseCachedSerials)
                {
                    return IsSerialAllowedCached(productID, productSerialColumn, productSerial);
                }
                else
                {
                  return TransportFacade.GetProductManager().ServiceOperation(o => o.IsSerialAllowed(productID, productSerialColumn, productSerial, "I", _store, (int)__doctype));
                }
        }

        /// <summary>
        /// A cell that was never assigned a state counts as Unknown.
        /// </summary>
        private SerialState GetSerialState(UltraGridCell cell)
        {
            if (null == cell.Tag)
                return SerialState.Unknown;
            else
                return (SerialState)cell.Tag;
        }

        /// <summary>
        /// Returns true only when the column exists in the band, the cell's state is Unallowed, its
        /// value is empty and its rules mark it primary and required. In that case the cell is
        /// re-marked, pending messages are pumped and the cell is activated. Any exception during
        /// the checks yields false.
        /// </summary>
        private bool IsSerialWrong(string cellName, UltraGridRow row)
        {
            try
            {
                ProductSerialInfo info = (ProductSerialInfo)row.Cells[cellName].Column.Tag;

                if (-1 == _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf(cellName))
                    return false;

                if (null == row.Cells[cellName].Tag
                || SerialState.Unallowed != (SerialState)row.Cells[cellName].Tag)
                    return false;

                if (row.Cells[cellName].Value.ToString().Length == 0 && info.IsPrimary && info.IsRequired)
                {
                    ApplySerialState(row.Cells[cellName], SerialState.Unallowed);
                    Application.DoEvents();
                    _screen.Grid.ActiveCell = row.Cells[cellName];
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        ///  см. ISerialScannerDriver
        /// </summary>
        public void RaiseOnGetSerialNumbersEvent(DataTable p_DataTable)
        {
            _screen.DialogResult = DialogResult.OK;
            if (null != OnGetSerialNumbersEvent)
            {
                OnGetSerialNumbersEvent(_detail, p_DataTable);
            }
        }

        /// <summary>
        /// Commits pending edits first, so the states and values checked below include the cell
        /// being edited.
        /// </summary>
        void _screen_OKClick(object sender, EventArgs e)
        {
            int countSerialOK = 0;
            _screen.Grid.UpdateData();
            //проверка
            foreach (UltraGridRow row in _screen.Grid.Rows)
            {
                // A row whose primary serial is Allowed must also pass the SIM, empty-primary and
                // secondary-serial checks before it counts as correct. A row whose SIM fails
                // IsSerialWrong is skipped without a message and not counted. The first failing
                // check shows its message, sets LastError and stops the OK.
                if (SerialState.Allowed == GetSerialState(row.Cells["Serial"])) //serial scanned
                {
                    if (!IsSerialWrong("SIM", row))
                    {
                        if (row.Cells["Serial"].Value.ToString().Length == 0)
                        {
                            MessageBox.Show(Msg.GetString(ResourceMessage.EmptyRequiredSerial), Msg.GetString(ResourceMessage.WirelessCaption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            row.Cells["Serial"].Selected = true;
                            LastError = true ;
                            return;
                        }
                        if (IsSerialWrong("Serial2", row) || IsSerialWrong("Serial3", row) || IsSerialWrong("Serial4", row))
                        {
                            MessageBox.Show(Msg.GetString(ResourceMessage.SerialNumbersErrors), Msg.GetString(ResourceMessage.WirelessCaption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            LastError = true ;
                            return;
                        }
                        countSerialOK++;
                    }

                }
                else //serial not scanned
                {
                    // For a row without an allowed primary serial, OK is blocked only when
                    // IsSerialWrong reports the primary as an empty required cell marked
                    // Unallowed.
                    if (IsSerialWrong("Serial", row))
                    {
                        MessageBox.Show(Msg.GetString(ResourceMessage.AllLinkedSerialNumberFieldsAreEmpty), Msg.GetString(ResourceMessage.WirelessCaption));
                        LastError = true;
                        return;
                    }
                }
            }
            // When some rows are incomplete, for example 3 correct of 5, the user must answer Yes
            // to continue with only the correct rows.
            if (countSerialOK != _screen.Grid.Rows.Count)
            {
                if (DialogResult.Yes != MessageBox.Show(
                    Msg.GetString(ResourceMessage.CorrectSerialsOfTotalOnes, countSerialOK, _screen.Grid.Rows.Count),
                    Msg.GetString(ResourceMessage.WirelessCaption),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation))
                {
                    return;
                }
            }
            // correct or create  only data table
            if (0 < _screen.Grid.Rows.Count && _tblItems.Rows.Count == _screen.Grid.Rows.Count)
            {
                for (int i = 0; i < _screen.Grid.Rows.Count; ++i)
                {
                    if (SerialState.Allowed != GetSerialState(_screen.Grid.Rows[i].Cells["Serial"]) || IsSerialWrong("SIM", _screen.Grid.Rows[i]))
                    {
                        _tblItems.Rows.RemoveAt(i);
                        --i;
                    }
                }
                // Accepts the removals so subscribers receive a table whose rows are all
                // unchanged.
                _tblItems.AcceptChanges();
                try
                {
                    // An exception from a subscriber is logged, and the form still closes below.
                    RaiseOnGetSerialNumbersEvent(_tblItems);
                }
                catch (Exception exc)
                {
                    ApplicationClient.WriteExceptionToLog(exc);
                }
            }
            _screen.Close();
        }

        /// <summary>
        /// Unhooks the handlers and notifies the caller only when someone subscribed to
        /// OnCancelEvent; the form closes in either case.
        /// </summary>
        void _screen_CancelClick(object sender, EventArgs e)
        {
            if (null!=OnCancelEvent)
            {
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
        /// The "Serial" column gets an always-visible edit button that opens the inventory viewer,
        /// and a click on it starts editing. The helper columns stay hidden.
        /// </summary>
        private void _screen_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
            e.Layout.Bands[0].Columns["Serial"].Style = ColumnStyle.EditButton;
            e.Layout.Bands[0].Columns["Serial"].CellClickAction = CellClickAction.Edit;
            e.Layout.Bands[0].Columns["Serial"].ButtonDisplayStyle = ButtonDisplayStyle.Always;

            e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
            e.Layout.Bands[0].Columns["UPC"].Hidden = true;
            e.Layout.Bands[0].Columns["ShortDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["InventoryType"].Hidden = true;
            e.Layout.Bands[0].Columns["Cost"].Hidden = true;
            e.Layout.Bands[0].Columns["BinId"].Hidden = true;
            e.Layout.Bands[0].Columns["GradeCodeId"].Hidden = true;
        }

        /// <summary>
        /// Clears the primary serial, then opens the inventory viewer through reflection with the
        /// in-progress serials and arguments chosen by document type. The last argument is negated
        /// when the SIM column is visible. The viewer is set to serial selection without a
        /// product-type chooser, and its selections arrive in viewer_OnSelectSerialItemEvent. Any
        /// failure is logged.
        /// </summary>
        private void _screen_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                //clearing value
                e.Cell.Value = DBNull.Value;
            }
            catch
            {
            }
            try
            {
                string[] inprogressSerials = GetInProgressSerials();
                Type tInventoryViewer = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");
                WirelessClient.WirelessBaseForm ivFrm = null;
                int multiplexer = 1;
                if ((_screen.Grid.DisplayLayout.Bands[0].Columns.Exists("SIM")) && (!_screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden))
                {
                    multiplexer = -1;
                }

                if (_detail.WirelessDocument is InvAdjustmentSub)
                {
                    ivFrm = TaskManager.Instance.CreateForm(tInventoryViewer, new object[] { 2, _store, _product, _product.ToString(), false, _vendor, inprogressSerials, multiplexer * 4 }) as WirelessClient.WirelessBaseForm;
                }
                else
                    if ((_detail.WirelessDocument is ReturnShipping) || (_detail.WirelessDocument is ReturnRequest) || (_detail.WirelessDocument is ReturnApproving))
                    {
                        ivFrm = TaskManager.Instance.CreateForm(tInventoryViewer, new object[] { 2, _store, _product, _product.ToString(), false, _vendor, inprogressSerials,multiplexer }) as WirelessClient.WirelessBaseForm;
                    }
                    else
                        if (_detail.WirelessDocument is STShipping)
                        {
                            ivFrm = TaskManager.Instance.CreateForm(tInventoryViewer, new object[] { 2, _store, _product, _product.ToString(), false, _vendor, inprogressSerials, multiplexer * 5 }) as WirelessClient.WirelessBaseForm;
                        }
                tInventoryViewer.GetMethod("SetSelectMode", new Type[] { typeof(SelectModeState) }).Invoke(ivFrm, new object[] { SelectModeState.Serial });
                tInventoryViewer.GetMethod("SetEnableProductTypeChooser").Invoke(ivFrm, new object[] { false });
                tInventoryViewer.GetEvent("OnSelectSerialItemEvent").AddEventHandler(ivFrm, new OnSelectSerialItemDelegate(viewer_OnSelectSerialItemEvent));
                ivFrm.Show();
            }
            catch (Exception exc)
            {
                ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        /// <summary>
        /// Writes the rows picked in the viewer into consecutive grid rows starting at the active
        /// row, adding rows first if needed; for example, active index 4 with 3 picks needs
        /// NumberItems 7. _primarySerialUpdate stays true throughout so AfterCellUpdate starts no
        /// lookup for these values. Each primary cell is marked Unallowed before its value is set.
        /// </summary>
        private void viewer_OnSelectSerialItemEvent(DataRow[] v_DataRow)
        {
            int activeRow = _screen.Grid.ActiveRow.Index;
            _primarySerialUpdate = true;
            //Добавление новых строк.
            if (_screen.Grid.ActiveRow.Index + v_DataRow.Length > _screen.Grid.Rows.Count)
            {
                _screen.NumberItems = _screen.Grid.ActiveRow.Index + v_DataRow.Length;
            }
            foreach (var dr in v_DataRow)
            {
                _screen.Grid.ActiveRow = _screen.Grid.Rows[activeRow];
                _screen.Grid.ActiveCell = _screen.Grid.ActiveRow.Cells["Serial"];
                ApplySerialState(_screen.Grid.Rows[activeRow].Cells["Serial"], SerialState.Unallowed);
                _primarySerialUpdate = true;
                _screen.Grid.Rows[activeRow].Cells["Serial"].Value = dr["Serial"];
                // Secondary serial columns are copied only if they exist in the band, while the
                // SIM, bin, grade and cost columns are always present in the table.
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial2"))
                {
                    _screen.Grid.ActiveRow.Cells["Serial2"].Value = dr["Serial2"];
                }
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial3"))
                {
                    _screen.Grid.ActiveRow.Cells["Serial3"].Value = dr["Serial3"];
                }
                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial4"))
                {
                    _screen.Grid.ActiveRow.Cells["Serial4"].Value = dr["Serial4"];
                }
                _screen.Grid.ActiveRow.Cells["SIMProductID"].Value = dr["LinkedProduct_ID"];
                _screen.Grid.ActiveRow.Cells["SIM"].Value = dr["LinkedSeria_l"];
                _screen.Grid.ActiveRow.Cells["BinId"].Value = dr["BinId"];
                _screen.Grid.ActiveRow.Cells["GradeCodeId"].Value = dr["GradeCodeId"];
                _screen.Grid.ActiveRow.Cells["Cost"].Value = dr["Cost"];
                //---------- на следующую строку ------------
                activeRow++;
            }
            // Activating cells row by row can pull focus away, so the last active cell is restored
            // after the grid regains focus.
            _primarySerialUpdate = false;
            var c=_screen.Grid.ActiveCell ;
            // Если вдруг колонка была активна , фокус потеряется и это надо восстановить.
            _screen.Grid.Focus();
            _screen.Grid.ActiveCell = c;
        }

        /// <summary>
        /// Validates a new value in a serial or SIM column before the grid commits it. A DBNull
        /// value skips all checks and only resets LastError and _stayOnCurrentCell at the end. A
        /// rejected value sets e.Cancel, and often _stayOnCurrentCell, so that BeforeCellDeactivate
        /// keeps the user on the cell.
        /// </summary>
        private void _screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (DBNull.Value != e.NewValue)
            {
                _stayOnCurrentCell = false;
                //---------проверка колонки--------
                if (e.Cell.Column.Key != "Serial"
                  && e.Cell.Column.Key != "Serial2"
                  && e.Cell.Column.Key != "Serial3"
                  && e.Cell.Column.Key != "Serial4"
                  && e.Cell.Column.Key != "SIM")
                {
                    return;
                }
                // Columns without a ProductSerialInfo Tag, such as SIM when no linked definition
                // exists, are not validated.
                if (!_validationEnabled)
                {
                    return;
                }
                UltraGridCell theTranslatedSerialCell = e.Cell;
                ProductSerialInfo si = e.Cell.Column.Tag as ProductSerialInfo;
                if ("SIM" == e.Cell.Column.Key)
                {
                    si = e.Cell.Column.Tag as ProductSerialInfo;
                    if (si == null)
                    {
                        return;
                    }
                }
                if (si == null)
                {
                    return;
                }
                // Unique columns: an empty value becomes Unallowed for a primary required column
                // and Unknown otherwise, and is then cancelled by the check after the branches. A
                // non-empty value goes through the length checks, the duplicate scan and InOrder.
                if (si.IsUnique)
                {
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (si.IsPrimary && si.IsRequired)
                        {
                            ApplySerialState(theTranslatedSerialCell, SerialState.Unallowed);
                        }
                        else
                        {
                            ApplySerialState(theTranslatedSerialCell, SerialState.Unknown);
                        }
                    }
                    else
                    {
                        // Both length failures show their own message and set bAlreadyMsgBox, so
                        // the later MessageOfErrorValue skips its generic box. For example,
                        // MinLength 8 rejects a 7-character serial, and MaxLength 15 rejects a
                        // 16-character one.
                        if (!_skipCheckSerial)
                        {
                            if (((string)e.NewValue).Length < si.MinLength)
                            //lenght check
                            {
                                bAlreadyMsgBox = true ;
                                MessageBox.Show(Msg.GetString(ResourceMessage.TheSerialLengthIsIncorrect), Msg.DefaultMessageCaption);
                                ApplySerialState(theTranslatedSerialCell, SerialState.Unallowed);
                                _stayOnCurrentCell = true;
                                e.Cancel = true;
                                return;
                            }
                            if (((string)e.NewValue).Length>si.MaxLength || ((string)e.NewValue).Length < si.MinLength)
                            //lenght check
                            {
                                bAlreadyMsgBox = true ;
                                MessageBox.Show(Msg.GetString(ResourceMessage.TheSerialLengthIsIncorrect), Msg.DefaultMessageCaption);
                                ApplySerialState(theTranslatedSerialCell, SerialState.Unallowed);
                                _stayOnCurrentCell = true;
                                e.Cancel = true;
                                return;
                            }

                        }
                        // Looks for the same value in this column on any other row, ignoring case;
                        // for example "abc" matches "ABC". A DBNull cell turns into an empty
                        // string here, so blank rows never match.
                        foreach (UltraGridRow r in _screen.Grid.Rows)
                        {
                            if (e.Cell.Row != r && (r.Cells[e.Cell.Column.Key].Value.ToString().ToUpper()).CompareTo(((string)e.NewValue).ToUpper()) == 0)
                            {
                                // For the primary column, the local LastError records whether the
                                // row already has text in a visible column after the first. If it
                                // has none, the generic message is shown at once and the cell is
                                // not held. Otherwise the code falls through to the shared cancel,
                                // which holds the cell.
                                if ("Serial" == e.Cell.Column.Key)
                                {
                                    bool LastError = false;
                                    foreach (UltraGridCell c in e.Cell.Row.Cells)
                                    {
                                        if (c.Value.ToString().Length > 0 && c.Column.Index > 0 && !c.Column.Hidden)
                                        {
                                            LastError = true;
                                        }
                                    }
                                    if (!LastError)
                                    {
                                        _stayOnCurrentCell = true;
                                        MessageOfErrorValue(null);
                                        _stayOnCurrentCell = false; //для повторов.
                                        this.LastError = false ;
                                        e.Cancel = true;
                                        return ;
                                    }
                                }
                                else
                                {
                                    // A duplicate in a non-required secondary column still cancels
                                    // the change, but sets IgnoreLastError so the next
                                    // deactivation leaves LastError as it is.
                                    if (!si.IsRequired)
                                        IgnoreLastError = true;
                                }
                                e.Cancel = true;
                                _stayOnCurrentCell = true;
                                this.LastError = false ;
                                return;
                            }
                        }
                        // A value for which InOrder returns true is marked Unallowed and cancelled
                        // without a message here, with the cell held.
                        if (InOrder((string)e.NewValue))
                        {
                            _stayOnCurrentCell = true;
                            ApplySerialState(theTranslatedSerialCell, SerialState.Unallowed);

                            _stayOnCurrentCell = true;
                            LastError = false;
                            e.Cancel = true;
                            return ;
                        }
                        ApplySerialState(theTranslatedSerialCell, SerialState.Allowed);
                    }
                }
                else
                {
                    // Non-unique columns repeat the empty and length rules without messages and
                    // without the skip flag, and skip the duplicate scan.
                    if (DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (si.IsPrimary && si.IsRequired)
                        {
                            ApplySerialState(theTranslatedSerialCell, SerialState.Unallowed);
                        }
                        else
                        {
                            ApplySerialState(theTranslatedSerialCell, SerialState.Unknown);
                        }
                    }
                    else
                    {
                        if (((string)e.NewValue).Length < si.MinLength)
                        //lenght check
                        {
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }
                        if (((string)e.NewValue).Length > si.MaxLength || ((string)e.NewValue).Length < si.MinLength)
                        //lenght check
                        {
                            _stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }
                        ApplySerialState(theTranslatedSerialCell, SerialState.Allowed);
                    }
                }
                // Any value whose final state is not Allowed is cancelled and its state reset to
                // Unknown. For example, an empty primary required value marked Unallowed ends
                // here, cancelled and with the cell held.
                if (null == e.Cell.Tag || SerialState.Allowed != (SerialState)e.Cell.Tag)
                {
                    e.Cancel = true;
                    if (si.IsPrimary && si.IsRequired)
                    {
                        _stayOnCurrentCell = true;
                    }
                    ApplySerialState(theTranslatedSerialCell, SerialState.Unknown);
                    return;
                }
            }
            // Reached for DBNull values and for accepted values in any column. It clears the error
            // flag and any pending hold on the cell.
            LastError = false ;
            _stayOnCurrentCell = false;
        }

        /// <summary>
        /// Only the primary "Serial" column can be edited by hand; the other columns are filled by
        /// the lookup or the inventory viewer.
        /// </summary>
        private void _screen_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if ("Serial" != _screen.Grid.ActiveCell.Column.Key)
            {
                e.Cancel = true;;
                return;
            }
        }

        /// <summary>
        /// When a handler asked to hold the cell, leaving it is cancelled and MessageOfErrorValue
        /// clears the cell and reports, with its own exceptions swallowed. LastError is set unless
        /// IgnoreLastError was raised, and both IgnoreLastError and the hold are reset.
        /// </summary>
        private void _screen_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (_stayOnCurrentCell)
            {
                try
                {
                    e.Cancel = true ;
                    try
                    {
                        this.MessageOfErrorValue(this._screen.Grid.ActiveCell);
                    }
                    catch
                    {;}
                    if( !IgnoreLastError )
                         LastError = true;
                    IgnoreLastError = false;
                }
                catch (Exception exc)
                {
                    ApplicationClient.WriteExceptionToLog(exc);
                }
                finally
                {
                    _stayOnCurrentCell = false;
                }
            }
        }

        private void _screen_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // An emptied cell loses its state image and needs no further processing.
            if (string.Empty == e.Cell.Value.ToString())
            {
                ApplySerialState(e.Cell, SerialState.Unknown);
                return;
            }
            ProductSerialInfo si = (ProductSerialInfo)e.Cell.Column.Tag;
            // After a primary value that still has no state, every other column with a Tag, and
            // SIM, is blanked and reset. After a primary value with a state, other primary
            // required columns that are still Unknown become Unallowed.
            if (null != si && si.IsPrimary)
            {
                if (null == e.Cell.Tag || SerialState.Unknown == (SerialState)e.Cell.Tag)
                {
                    foreach (UltraGridColumn c in _screen.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        if (c != e.Cell.Column && null != c.Tag
                              || "SIM" == c.Key)
                        {
                            e.Cell.Row.Cells[c.Key].Value = string.Empty;
                            ApplySerialState(e.Cell.Row.Cells[c.Key], SerialState.Unknown);
                        }
                    }
                }
                else
                {
                    foreach (UltraGridColumn c in _screen.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        if (c != e.Cell.Column
                         && false == c.Key.Equals("SIM"))
                        {
                            ProductSerialInfo _si = (ProductSerialInfo)c.Tag;
                            if (null != _si && _si.IsPrimary)
                            {
                                if (_si.IsRequired)
                                {
                                    if (null == e.Cell.Row.Cells[c.Key].Tag || SerialState.Unknown == (SerialState)e.Cell.Row.Cells[c.Key].Tag)
                                    {
                                        ApplySerialState(e.Cell.Row.Cells[c.Key], SerialState.Unallowed);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //Break перехода несли не введен не верный серийник,
            if (null != si && !si.IsPrimary)
            {
                //Если серийник не введен я и не обязателен то переход не должен быть разорван,
                if (null != _screen.Grid.ActiveCell
                  && DBNull.Value != _screen.Grid.ActiveCell.Value
                  && SerialState.Allowed != (SerialState)_screen.Grid.ActiveCell.Tag)
                {
                    _stayOnCurrentCell = true;
                }
            }
            // An empty primary required active cell is marked Unallowed so it stays flagged until
            // it is filled.
            if (null != si && si.IsPrimary)
            {
                if (null != _screen.Grid.ActiveCell
                  && DBNull.Value == _screen.Grid.ActiveCell.Value
                  && si.IsRequired)
                {
                    ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                }
            }
            // A primary serial entered by the user starts a product lookup whose result arrives in
            // LookupComponent_OnProductSelected. Values written by this class are skipped through
            // _primarySerialUpdate. The receiver is -1 when shipping to another vendor is allowed.
            if ("Serial" == e.Cell.Column.Key && !_primarySerialUpdate)
            {
                lookupComponent.LookupSerialFromScanner(e.Cell.Value.ToString(), _product, (bool)Config.GetConfigurationParameter("Documents.AllowShipToAnotherVendor")
                                                        ? -1
                                                        : _detail.WirelessDocument.ReceiverID, _detail.WirelessDocument.SenderID, _detail.WirelessDocument.DocumentTypeID);
            }

            // Serial Validation for (-)hyphen for required serial .
            if (null != si && null != _screen.Grid.ActiveCell && si.IsRequired 
                && null != _screen.Grid.ActiveCell.Value && _screen.Grid.ActiveCell.Value is string)
            {
                var serial = (string)_screen.Grid.ActiveCell.Value;
                if (serial.Length > 0)
                {
                    if (serial[0] == '-' || serial[serial.Length - 1] == '-')
                    {
                        ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                        _screen.Grid.Invalidate(true);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the product found for the typed serial, then fills the rest of the row. Each
        /// failure marks the primary Unallowed, shows its own message (so bAlreadyMsgBox suppresses
        /// the generic one) and holds the cell. Unknown and swapped products also clear the value.
        /// An exception is logged, and the finally block always resets _primarySerialUpdate.
        /// </summary>
        private void LookupComponent_OnProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
        {
            try
            {
                if (null == Product)
                {
                    ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"], SerialState.Unallowed);
                    MessageBox.Show(Msg.GetString(ResourceMessage.IncorrectProduct), Msg.GetString(ResourceMessage.WirelessCaption));
                    _screen.Grid.ActiveRow.Cells["Serial"].Value = DBNull.Value;
                    _screen.Grid.UpdateData();
                    _stayOnCurrentCell = true;
                    bAlreadyMsgBox = true;
                    return;
                }

                // A product whose BinID is 999 is rejected with the swapped-product message.
                if (!Product.IsBinIDNull() && 999 == Product.BinID)
                {
                    ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"], SerialState.Unallowed);
                    MessageBox.Show(Msg.GetString(ResourceMessage.ProductSwapped),
                        Msg.GetString(ResourceMessage.WirelessCaption));
                    _screen.Grid.ActiveRow.Cells["Serial"].Value = DBNull.Value;
                    _screen.Grid.UpdateData();
                    _stayOnCurrentCell = true;
                    bAlreadyMsgBox = true;
                    return;
                }

                // The serial must belong to the product this screen was opened for; unlike the two
                // checks above, the typed value is left in the cell.
                if (_product != Convert.ToInt32(Product.Code))
                {
                    ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"], SerialState.Unallowed);
                    MessageBox.Show(Msg.GetString(ResourceMessage.IncorrectProduct), Msg.GetString(ResourceMessage.WirelessCaption));
                    bAlreadyMsgBox = true ;
                    _stayOnCurrentCell = true;
                    return;
                }

                // When shipping to another vendor is not allowed and the product has a nonzero
                // sender vendor code, products of system category 1 or 2 must come from the
                // document's receiver. The check compares ReceiverCode with SenderVendorCode.
                if (!Product.IsSenderVendorCodeNull() 
                    && !(bool)Config.GetConfigurationParameter("Documents.AllowShipToAnotherVendor")
                    && Product.SenderVendorCode != 0)
                {
                    if (1 == Product.SystemCategoryID ||
                        2 == Product.SystemCategoryID)
                    {
                        if (_detail.WirelessDocument.ReceiverCode != Convert.ToInt32(Product.SenderVendorCode))
                        {
                            ApplySerialState(_screen.Grid.ActiveRow.Cells["Serial"], SerialState.Unallowed);
                            MessageBox.Show(Msg.GetString(ResourceMessage.IncorrectProduct), Msg.GetString(ResourceMessage.WirelessCaption));
                            bAlreadyMsgBox = true;
                            _stayOnCurrentCell = true;
                            return;
                        }
                    }
                }

                // The row is committed and _primarySerialUpdate raised before the other cells are
                // written, so these programmatic updates start no new lookup.
                UltraGridRow activeRow = _screen.Grid.ActiveRow;
                _screen.Grid.PerformAction(UltraGridAction.CommitRow);

                _primarySerialUpdate = true;

                ApplySerialState(activeRow.Cells["Serial"], SerialState.Allowed);

                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial2"))
                {
                    activeRow.Cells["Serial2"].Value = Product.AdditionSerial1;
                }

                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial3"))
                {
                    activeRow.Cells["Serial3"].Value = Product.AdditionSerial2;
                }

                if (-1 != _screen.Grid.Rows.Band.Columns.IndexOf("Serial4"))
                {
                    activeRow.Cells["Serial4"].Value = Product.AdditionSerial3;
                }

                // The linked SIM from the lookup fills the SIM columns, or clears them when there
                // is none.
                if (null != LinkedSIM)
                {
                    activeRow.Cells["SIMProductID"].Value = LinkedSIM.Code;
                    activeRow.Cells["SIM"].Value = LinkedSIM.Serial;
                }
                else
                {
                    activeRow.Cells["SIMProductID"].Value = DBNull.Value;
                    activeRow.Cells["SIM"].Value = DBNull.Value;
                }
                // BinId and GradeCodeId are copied inside their own try blocks, so a failure on
                // either one leaves the rest of the row filling.
                try
                {
                    activeRow.Cells["BinId"].Value = Product.BinID;
                }
                catch
                {
                }

                try
                {
                    activeRow.Cells["GradeCodeId"].Value = Product.GradeCodeId;
                }
                catch
                {
                }
                activeRow.Cells["Cost"].Value = Product.Cost;

                string serial = Convert.ToString(activeRow.Cells["Serial"].Value);
                // For a category 2 product without a linked SIM, a synchronous lookup of the same
                // serial fills the SIM columns, or clears them when nothing is found.
                if (serial.Length > 0 && LinkedSIM == null && 2 == Product.SystemCategoryID)
                {
                    var answ = lookupComponent.LookupProductSerialSynchronous(_detail.WirelessDocument, serial, (bool)Config.GetConfigurationParameter("Documents.AllowShipToAnotherVendor")
                                                            ? -1
                                                            : _detail.WirelessDocument.ReceiverID, _detail.WirelessDocument.SenderID);
                    if (null != answ)
                    {
                      activeRow.Cells["SIMProductID"].Value = answ.Code;
                      activeRow.Cells["SIM"].Value = answ.Serial;
                    }
                    else
                    {
                      activeRow.Cells["SIMProductID"].Value = DBNull.Value;
                      activeRow.Cells["SIM"].Value = DBNull.Value;
                    }
                }
                _primarySerialUpdate = false;
                // Puts the cell back into edit mode, so the user can go on scanning in the active
                // cell.
                _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception exc)
            {
                ApplicationClient.WriteExceptionToLog(exc);
            }
            finally
            {
                _primarySerialUpdate = false;
            }
        }

 
        /// <summary>
        /// Returns the serial scanner service client from the current wireless domain's session
        /// manager on every access, so nothing is cached in the driver.
        /// </summary>
        private WirelessSvcClient Service
        {
            get { return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ISerialScannerService>(); }
        }
    }
}

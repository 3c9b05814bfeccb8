/*
 * Runs a serial-number entry dialog for one product. On screen load it fetches the product's
 * serial definitions and available quantity from a service and builds one grid column per serial
 * field. In in-stock mode it may also ask a stored procedure for a list of serials to keep in
 * memory. Grid events check each typed value and store a SerialStateTag in the cell, and the tag's
 * state also picks the cell's image. In out-of-stock mode, a typed primary serial is looked up and
 * the matching product's serials fill the row. OK checks the remaining cells, drops rows without a
 * primary serial and passes the table to OnGetSerialNumbersEvent. A lock counter stops the cell
 * events from reacting while the driver writes cells itself.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using WirelessClient;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


using MelreVex.Wireless.Client;

using MelreVex.Business;

using WirelessClient.Manage;
using MelreVex.Wireless.Client.Common;
using ValnoLia.Documents;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.UI.Coordinator;
using wscommon;

namespace ValnoLia.Documents.SerialInventoryScanner
{

    #region SerialScanerDriver
    /// <summary>
    /// Carries the whole scanner workflow. The virtual hooks (Initialize, LoadProductProfile,
    /// CreateGridColumns, ResizeScanner, OnLoad, LookupComponent_OnProductSelected and ShowColumn)
    /// let a subclass change setup, lookup handling and which columns appear.
    /// </summary>
    internal class SerialScanerDriverBase : ISerialScannerDriver
    {

        #region StockCheckMode
        /// <summary>
        /// Decides two things: the inventory status symbol sent with every stock check ("I" or "O",
        /// see InventoryTypeSymbol), and the verb pair shown on the screen in OnLoad.
        /// </summary>
        public enum StockCheckMode
        {
            CheckForInstock,
            CheckForOutOfStock,
            // By the sign of the stock move: a sale takes stock out (the serial must be in
            // stock), a return puts it back (the serial must be out of stock).
            LessThanZero = CheckForInstock,
            GreaterThanZero = CheckForOutOfStock
        }
        #endregion

        #region ISerialScannerDriver Members

        /// <summary>
        /// Set once in the constructor. In-stock and out-of-stock take separate paths in column
        /// setup, cell validation, cell events and OK handling.
        /// </summary>
        public ScannerMode Mode
        {
            get { return mode; }
        }

        public SerialScannerScreen Screen
        {
            get { return screen; }
        }

        /// <summary>
        /// Becomes true only after OnResponseLoadSerialsAllowed has parsed a stored-procedure
        /// reply. From then on, stock checks for serial columns read the in-memory lists instead of
        /// calling the service, and the CheckMode setter refuses changes.
        /// </summary>
        public bool IsUseCachedSerials
        {
            get { return isUseCachedSerials; }
        }

        /// <summary>
        /// Holds every definition the service returned, including definitions whose ProductID
        /// belongs to another product. Column setup uses those only to configure the SIM column.
        /// </summary>
        readonly List<ProductSerialInfo> serialsInfo = new List<ProductSerialInfo>();
        public List<ProductSerialInfo> SerialsInfo
        {
            get { return serialsInfo; }
        }

        public int AvailableQty
        {
            get { return availableQty; }
        }

        /// <summary>
        /// The grid is bound to this table. It has no columns until LoadProductProfile runs during
        /// screen Load. On OK, this same instance is handed to OnGetSerialNumbersEvent.
        /// </summary>
        readonly DataTable serialsDataSource = new DataTable("ProductSerialInfo");
        public DataTable Serials
        {
            get
            {
                return serialsDataSource;
            }
        }

        public Form ParentForm
        {
            get { return parentForm; }
        }

        public int ProductCode
        {
            get { return productCode; }
        }

        public int VendorCode
        {
            get { return vendorCode; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Width of each visible column and also the unit for sizing the screen. For example, three
        /// visible columns make the screen 675 wide.
        /// </summary>
        protected const int RowWidth = 225;
        /// <summary>
        /// Key of the column that shows the linked primary serial of another product, as it stands
        /// in the grid and in the caller-document check.
        /// </summary>
        protected const string SIMKey = "SIM";
        /// <summary>
        /// Sent as the inventory status when CheckMode is CheckForInstock. CheckForOutOfStock sends
        /// "O" instead.
        /// </summary>
        protected const string InventoryTypeStringValue = "I";

        int quantity = 0;
        /// <summary>
        /// The store and vendor codes are resolved from the version IDs in the constructor. The
        /// version IDs themselves are kept for the lookup component.
        /// </summary>
        int storeCode = -1;
        int productCode = -1;
        int vendorCode = -1;
        int storeVersionID = -1;

        int vendorVersionID = -1;
        ScannerMode mode = ScannerMode.OutOfStock;
        string description = string.Empty;

        SerialScannerScreen screen;

        Form parentForm;

        StockCheckMode checkMode = StockCheckMode.CheckForInstock;

        bool isUseCachedSerials = false;

        int availableQty = 0;

        /// <summary>
        /// Cast to int and sent with the profile request, the stored-procedure request, every stock
        /// check and every lookup. The constructor replaces this -1 default.
        /// </summary>
        DocumentTypes documentType = (DocumentTypes)(-1);

        /// <summary>
        /// Remembers an unallowed cell that has already blocked the user from leaving once, so that
        /// a second attempt to leave it is let through (see Screen_BeforeCellDeactivate).
        /// </summary>
        UltraGridCell lastWrongCell;

        ValnoLia.Client.ProductCatalog.ProductLookupComponent lookupComponent;

        /// <summary>
        /// Nesting counter for BeginSerialsUpdate and EndSerialsUpdate. While it is not zero, the
        /// three cell-update and deactivate handlers return at once, so values written by the
        /// driver are neither revalidated nor looked up.
        /// </summary>
        int lockEvents = 0;

        /// <summary>
        /// Rows already held by the calling document. Only their "Serial" column is read, and it
        /// feeds the duplicate checks and the stock viewer's list.
        /// </summary>
        DataTable inProgressSerials;

        /// <summary>
        /// After a successful stored-procedure reply this holds four ArrayLists of strings, one per
        /// reply column, in order. GetColumnIndex maps a column key to its list: "Serial" to 0 and
        /// "Serial2" to 1.
        /// </summary>
        ArrayList cachedSerialsHashes = new ArrayList();

        object customObject;

        #endregion

        #region Construction

        /// <summary>
        /// Only stores the arguments and resolves the store and vendor codes; the grid is built
        /// later, when the screen raises Load. Initialize is virtual and is called from here, so a
        /// subclass override runs before the subclass constructor body does.
        /// </summary>
        public SerialScanerDriverBase(SerialScannerScreen Screen, int Quantity, ScannerMode Mode, int ProductCode, int StoreID, int VendorID, DocumentTypes DocumentType, string Desciption, bool IsValidateSerials, StockCheckMode CheckMode, DataTable InProgressSerials, object CustomObject = null)
        {
            this.screen = Screen;
            quantity = Quantity;
            this.mode = Mode;
            productCode = ProductCode;
            storeVersionID = StoreID;
            vendorVersionID = VendorID;
            description = Desciption;
            parentForm = ParentForm;
            checkMode = CheckMode;
            this.documentType = DocumentType;
            this.isValidateSerials = IsValidateSerials;
            this.inProgressSerials = InProgressSerials;
            this.customObject = CustomObject;

            storeCode = Coordinator.GetStoreCodeForVersionID(StoreID);
            vendorCode = Coordinator.GetVendorCodeForVersionID(VendorID);

            Initialize();
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Wires each screen event to its handler and creates the lookup component. That
        /// component's OnProductSelected callback fills a row after an out-of-stock scan. The
        /// localized messages then replace the English defaults declared at the end of the class.
        /// </summary>
        protected virtual void Initialize()
        {
            try
            {
                // Clearing the MDI parent lets the screen open as its own window. WinForms cannot
                // show an MDI child with ShowDialog, and Screen_ClickCellButton checks
                // screen.Modal.
                screen.MdiParent = null;
                screen.Load += new EventHandler(OnLoad);

                screen.OKClick += new EventHandler(Screen_OKClick);
                screen.ClickCellButton += new CellEventHandler(Screen_ClickCellButton);
                screen.InitializeLayout += new InitializeLayoutEventHandler(Screen_InitializeLayout);
                screen.BeforeCellUpdate += new BeforeCellUpdateEventHandler(Screen_BeforeCellUpdate);
                screen.BeforeEnterEditMode += new CancelEventHandler(Screen_BeforeEnterEditMode);
                screen.BeforeCellDeactivate += new CancelEventHandler(Screen_BeforeCellDeactivate);
                screen.AfterCellUpdate += new CellEventHandler(Screen_AfterCellUpdate);
                screen.CancelClick += new EventHandler(Screen_CancelClick);

                lookupComponent = new ValnoLia.Client.ProductCatalog.ProductLookupComponent();
                lookupComponent.OnProductSelected += new ValnoLia.Client.ProductCatalog.ProductLookupComponent.ProductSelected(LookupComponent_OnProductSelected);

                SerialNotFoundMessage = Properties.Resources.ThisSerialNotFoundInTheStockWords;
                ScannerHasEmptyItems = Properties.Resources.YouAreEnteredOnlyWords;
            }
            catch { }
        }

        /// <summary>
        /// Detaches the handlers that Initialize attached. Removing a freshly created delegate
        /// works because delegates compare equal by target and method. In this class it is called
        /// from the Cancel path only.
        /// </summary>
        protected virtual void Uninitialize()
        {
            try
            {
                screen.Load -= new EventHandler(OnLoad);

                screen.OKClick -= new EventHandler(Screen_OKClick);
                screen.ClickCellButton -= new CellEventHandler(Screen_ClickCellButton);
                screen.InitializeLayout -= new InitializeLayoutEventHandler(Screen_InitializeLayout);
                screen.BeforeCellUpdate -= new BeforeCellUpdateEventHandler(Screen_BeforeCellUpdate);
                screen.BeforeEnterEditMode -= new CancelEventHandler(Screen_BeforeEnterEditMode);
                screen.BeforeCellDeactivate -= new CancelEventHandler(Screen_BeforeCellDeactivate);
                screen.AfterCellUpdate -= new CellEventHandler(Screen_AfterCellUpdate);
                screen.CancelClick -= new EventHandler(Screen_CancelClick);
            }
            catch { }
        }

        #endregion

        #region Loading product profile


        /// <summary>
        /// When false, MakeCellSerialStateTag returns Allowed without checking. Screen_OKClick then
        /// skips the cell checks, the empty-row prompt and the removal of empty rows.
        /// </summary>
        private bool isValidateSerials = true;

        /// <summary>
        /// Makes one service call and merges its data set into the typed schema. The first options
        /// row supplies the available quantity. Each serial definition is stored, and a definition
        /// of this product also adds a string column to the bound table. For example, a primary
        /// definition gives "Serial" plus "SIM", and a definition with Number 2 gives "Serial3".
        /// The same naming formula appears in CreateGridColumns, so the two must stay in step.
        /// </summary>
        protected virtual void LoadProductProfile()
        {
            var dsResponse = Service.ServiceOperation(o => o.GetScannerOptionsData(new ValnoLia.SerialInventoryScanner.Contract.ScannerSetUpRequest(productCode, storeCode, (int)documentType)));

            ValnoLia.SerialInventoryScanner.Contract.OptionsDataSchema dataSchema = new ValnoLia.SerialInventoryScanner.Contract.OptionsDataSchema();
            try
            {
                dataSchema.Merge(dsResponse);
            }
            catch (Exception ex) { throw ex; }

            // Only the first options row is read; any further rows are ignored.
            if (dataSchema.OptionsDataResponse.Count > 0)
            {
                ValnoLia.SerialInventoryScanner.Contract.OptionsDataSchema.OptionsDataResponseRow option = dataSchema.OptionsDataResponse.Rows[0] as ValnoLia.SerialInventoryScanner.Contract.OptionsDataSchema.OptionsDataResponseRow;
                availableQty = option.ProductQuantity;
            }

            if (dataSchema.Products_SerialInfo.Count > 0)
            {
                foreach (ValnoLia.SerialInventoryScanner.Contract.OptionsDataSchema.Products_SerialInfoRow serial in dataSchema.Products_SerialInfo)
                {
                    ProductSerialInfo info = new ProductSerialInfo();
                    info.ID = serial.ID;
                    info.MinLength = serial.MinLength;
                    info.MaxLength = serial.MaxLength;
                    info.Type = serial.Type;
                    info.IsUnique = serial.IsUnique;
                    info.IsRequired = serial.IsRequired;
                    info.Label = serial.Label;
                    info.IsPrimary = serial.IsPrimary;
                    info.Active = serial.Active;
                    info.Description = serial.Description;
                    info.Number = serial.Number;
                    info.ProductID = serial.ProductID;
                    info.SerialID = serial.SerialID;
                    serialsInfo.Add(info);

                    // A definition that belongs to another product gets no column of its own. Its
                    // values land in the SIM column instead.
                    if (info.ProductID == productCode)
                    {
                        string serialColumn = "Serial" + (info.IsPrimary ? string.Empty : Convert.ToString(info.Number + 1));
                        if (!serialsDataSource.Columns.Contains(serialColumn))
                        {
                            serialsDataSource.Columns.Add(serialColumn, typeof(string));
                        }
                        if (info.IsPrimary && !serialsDataSource.Columns.Contains(SIMKey))
                        {
                            serialsDataSource.Columns.Add(SIMKey, typeof(string));
                        }
                    }
                }

                // These helper columns are added only when at least one definition came back.
                // CreateGridColumns hides all of them, and the lookup and stock-viewer handlers
                // write SIMProductID and Cost into them.
                serialsDataSource.Columns.Add("SIMProductID", typeof(int));
                serialsDataSource.Columns.Add("ProductID", typeof(int));
                serialsDataSource.Columns.Add("UPC", typeof(string));
                serialsDataSource.Columns.Add("ShortDescription", typeof(string));
                serialsDataSource.Columns.Add("InventoryType", typeof(int));
                serialsDataSource.Columns.Add("Cost", typeof(decimal));
            }
        }

        /// <summary>
        /// Binds the table to the grid, hides every column and removes every tab stop. It then
        /// shows and configures only the columns backed by a serial definition. Tab order and
        /// editability depend on Mode. Finally, in out-of-stock mode with IsCheckSerials on, the
        /// primary column gets an edit button, which opens the stock viewer through
        /// Screen_ClickCellButton.
        /// </summary>
        protected virtual void CreateGridColumns()
        {
            screen.SetDataSource(serialsDataSource);

            // Hiding everything first keeps helper columns such as ProductID, UPC and Cost out of
            // view, because only the definition loop below reveals columns.
            ColumnEnumerator colenum = screen.Grid.DisplayLayout.Bands[0].Columns.GetEnumerator();
            try
            {
                while (colenum.MoveNext())
                {
                    UltraGridColumn column = colenum.Current;
                    column.Hidden = true;
                    column.TabStop = false;
                }
            }
            finally
            {
                // Disposes the enumerator only if its type implements IDisposable, mirroring what
                // a foreach loop does.
                if (colenum is IDisposable)
                    ((IDisposable)colenum).Dispose();
            }

            int index = 0;
            foreach (ProductSerialInfo serialInfo in serialsInfo)
            {
                UltraGridColumn column = null;
                if (serialInfo.ProductID == productCode)
                {
                    string serialColumn = "Serial" + (serialInfo.IsPrimary ? string.Empty : Convert.ToString(serialInfo.Number + 1));
                    // A non-empty Label wins over Description for the header caption.
                    string header = serialInfo.Label.Length > 0 ? serialInfo.Label : serialInfo.Description;

                    column = screen.Grid.DisplayLayout.Bands[0].Columns[serialColumn];
                    column.Header.Caption = header;
                    // Columns of this product are capped at 30 characters whatever the definition
                    // says. The definition's MinLength and MaxLength are enforced later, in
                    // MakeCellSerialStateTag. The SIM column below uses the definition's MaxLength
                    // and falls back to 30 when it is zero or less.
                    column.MaxLength = 30;
                    column.Tag = serialInfo;
                    column.Width = RowWidth;
                    // ShowColumn runs after the column has been configured, so a column a subclass
                    // hides still carries its definition in Tag.
                    column.Hidden = !ShowColumn(serialColumn);
                }
                else if (serialInfo.IsPrimary)
                {
                    column = screen.Grid.DisplayLayout.Bands[0].Columns[SIMKey];
                    column.Tag = serialInfo;
                    column.MaxLength = serialInfo.MaxLength;
                    column.Header.Caption = Properties.Resources.LinkedSIMWords;
                    if (column.MaxLength <= 0)
                        column.MaxLength = 30;
                    column.Width = RowWidth;
                    column.Hidden = !ShowColumn(SIMKey);
                }

                if (column != null)
                {
                    // The index carries across columns, so each tab-stop column takes the next
                    // TabIndex in order.
                    switch (this.Mode)
                    {
                        case ScannerMode.InStock:
                            column.TabStop = true;
                            column.TabIndex = index++;
                            break;
                        case ScannerMode.OutOfStock:
                            // In out-of-stock mode, any column of another product or with Number
                            // above zero becomes read-only, because the lookup fills those cells
                            // rather than the user.
                            if (serialInfo.ProductID != productCode || serialInfo.Number > 0)
                            {
                                if (column != null)
                                    column.CellActivation = Activation.NoEdit;
                            }

                            // Only the primary column is a tab stop in out-of-stock mode, so Tab
                            // never moves into the filled-in columns.
                            if (column.Key.Equals("Serial"))
                            {
                                column.TabStop = true;
                                column.TabIndex = index++;
                            }
                            break;
                    }
                }
            }

            // An edit button appears only in out-of-stock mode. The in-stock case intentionally
            // leaves the columns as configured above.
            switch (Mode)
            {
                case ScannerMode.InStock:
                    break;
                case ScannerMode.OutOfStock:
                    if (IsCheckSerials)
                    {
                        UltraGridColumn labelColumn = Screen.Grid.DisplayLayout.Bands[0].Columns["Serial"];
                        labelColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                        labelColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
                        labelColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
                    }
                    break;
            }

        }

        /// <summary>
        /// Counts the visible columns after setup and sizes the screen to match, then centres it
        /// horizontally on the main form. For example, two visible columns make it 450 wide, and on
        /// a main form 1024 wide Left becomes 512 - 225 = 287.
        /// </summary>
        protected virtual void ResizeScanner()
        {
            int count = 0;
            ColumnEnumerator colenum = Screen.Grid.DisplayLayout.Bands[0].Columns.GetEnumerator();
            try
            {
                while (colenum.MoveNext())
                {
                    if (!colenum.Current.Hidden)
                        count++;
                }
            }
            finally
            {
                if (colenum is IDisposable)
                    ((IDisposable)colenum).Dispose();
            }

            Screen.Width = count * RowWidth;
            Screen.Left = WirelessClient.ApplicationClient._MainForm.Width / 2 - screen.Width / 2;
        }
        #endregion

        #region Grid management
        /// <summary>
        /// Treats null, DBNull and a zero-length string as empty. A string of spaces, or any
        /// non-string value such as 0, counts as filled.
        /// </summary>
        protected bool IsValueEmpty(object Value)
        {
            try
            {
                if (Value == null || Value is DBNull || Value is string && ((string)Value).Length == 0)
                    return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Only visible cells count, so hidden helper values such as ProductID or InventoryType do
        /// not make a row look filled. If enumerating the cells throws, the row is reported empty.
        /// </summary>
        protected bool IsRowEmpty(UltraGridRow Row)
        {
            if (Row == null)
                throw new ArgumentNullException("Row should be valid");
            try
            {
                foreach (UltraGridCell cell in Row.Cells)
                {
                    if (!cell.Column.Hidden && !IsValueEmpty(cell.Value))
                        return false;
                }
                return true;
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Maps a column key to an index into cachedSerialsHashes. "Serial" maps to 0. Any other
        /// key uses its seventh character as a digit minus one, so "Serial2" maps to 1 and
        /// "Serial4" to 3. A key with no seventh character, or with a non-digit there, falls into
        /// the catch and returns -1.
        /// </summary>
        protected int GetColumnIndex(string ColumnKey)
        {
            if (ColumnKey == null)
                throw new ArgumentNullException("ColumnKey should be valid");
            try
            {
                if (ColumnKey.Equals("Serial"))
                    return 0;
                else
                    return int.Parse(ColumnKey[6].ToString()) - 1;
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// Blanks the visible cells and removes their state tags and images. Hidden cells such as
        /// SIMProductID and Cost keep their values. The lock stops these writes from firing
        /// validation, and it nests with any lock the caller already holds.
        /// </summary>
        protected void ClearRow(UltraGridRow Row)
        {
            if (Row == null)
                throw new ArgumentNullException("Row should be valid");
            try
            {
                BeginSerialsUpdate();
                foreach (UltraGridCell cell in Row.Cells)
                {
                    if (!cell.Column.Hidden)
                    {
                        cell.Value = string.Empty;
                        ApplyCellStateTag(cell, null);
                    }
                }
            }
            catch { }
            finally
            {
                EndSerialsUpdate();
            }
        }

        /// <summary>
        /// Commits the current edit, moves to the next cell and leaves it in edit mode, ready for
        /// the next scan. The extra exit-and-enter pair repeats edit entry on the new cell.
        /// </summary>
        protected void GotoNext()
        {
            Screen.Grid.PerformAction(UltraGridAction.CellEditEnter);
            Screen.Grid.PerformAction(UltraGridAction.NextCell);
            Screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
            Screen.Grid.PerformAction(UltraGridAction.ExitEditMode);
            Screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Every call must be paired with EndSerialsUpdate, which callers do in finally blocks. A
        /// missed pair would keep every cell handler disabled for the rest of the dialog.
        /// </summary>
        protected void BeginSerialsUpdate()
        {
            lockEvents++;
        }

        protected void EndSerialsUpdate()
        {
            lockEvents--;
        }

        protected bool IsEventsLocked
        {
            get
            {
                // Because this compares a counter against zero, nested lock pairs release the
                // events only when the outermost pair ends.
                return lockEvents != 0;
            }
        }

        private void SetLastWrongCell(UltraGridCell Cell)
        {
            lastWrongCell = Cell;
        }

        private UltraGridCell GetLastWrongCell()
        {
            return lastWrongCell;
        }

        private void ClearLastWrongCell()
        {
            lastWrongCell = null;
        }
        #endregion

        #region SerialState/SerialStateTag
        /// <summary>
        /// Also used as the cell's image index (see ApplyCellStateTag). Unknown (-1) shows no
        /// image. Extracted marks cells that were filled from a lookup or from the stock viewer
        /// rather than typed.
        /// </summary>
        protected enum SerialState
        {
            Unknown = -1,
            Allowed = 0,
            Unallowed = 1,
            Extracted = 2
        }

        /// <summary>
        /// Stored in a grid cell's Tag. Message is shown when the value is rejected during editing,
        /// or when OK finds an unallowed cell.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("State ( {State} ) : {Message}")]
        protected class SerialStateTag
        {
            public bool StayOnCell;
            public SerialState State = SerialState.Unknown;
            public string Message = string.Empty;

            public SerialStateTag() { }
            public SerialStateTag(SerialState State) { this.State = State; }
            public SerialStateTag(SerialState State, string Message) { this.State = State; this.Message = Message; }

            public void SetState(SerialState State, string Message)
            {
                this.State = State;
                this.Message = Message;
            }

            /// <summary>
            /// Records the failure and then throws. MakeCellSerialStateTag catches the exception
            /// and returns the tag at once, so the first failed rule wins and later checks cannot
            /// overwrite it. The message is formatted only when arguments are given, so braces in a
            /// message passed without arguments stay as they are.
            /// </summary>
            public void MakeUnallowedAndThrow(string Message, params object[] Params)
            {
                State = SerialScanerDriverBase.SerialState.Unallowed;
                if (Params.Length > 0)
                    this.Message = string.Format(Message, Params);
                else this.Message = Message;
                throw new SerialWrongException();
            }

            /// <summary>
            /// Builds a tag without throwing. It follows the same formatting rule: format only when
            /// arguments are passed.
            /// </summary>
            public static SerialStateTag GetStateTag(SerialState State, string Message, params object[] Params)
            {
                SerialStateTag tag = new SerialStateTag();
                if (Params.Length > 0)
                    Message = string.Format(Message, Params);
                tag.SetState(State, Message);
                return tag;
            }

            /// <summary>
            /// Carries no data of its own; the reason lives in the tag that threw it.
            /// </summary>
            internal class SerialWrongException : ApplicationException
            {
                public SerialWrongException() : base() { }
            }
        }

        protected enum DefaultableBool : short
        {
            False = 0,
            True = 1,
            Default = -1
        }
        #endregion

        #region Status check
        /// <summary>
        /// Shows a modal error box with the workspace caption. Callers return right after it, so it
        /// ends the current check.
        /// </summary>
        protected void ShowSerialErrorMessage(string Message)
        {
            MessageBox.Show(Message, Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        protected bool IsValidateSerials
        {
            get { return isValidateSerials; }
            set { isValidateSerials = value; }
        }
        #endregion

        #region Stock connetion

        private bool _isCheckSerials = true;

        public bool IsCheckSerials { get { return _isCheckSerials; } set { _isCheckSerials = value; } }

        /// <summary>
        /// Maps CheckMode to the status letter sent to the stored procedure and to IsSerialAllowed.
        /// The default branch throws only if CheckMode holds a value outside the two named members.
        /// </summary>
        protected string InventoryTypeSymbol
        {
            get
            {
                switch (CheckMode)
                {
                    case StockCheckMode.CheckForInstock: return InventoryTypeStringValue;
                    case StockCheckMode.CheckForOutOfStock: return "O";
                    default: throw new ArgumentException("StockCheckMode should be CheckForInstock or CheckForOutOfStock");
                }
            }
        }
        /// <summary>
        /// The setter refuses changes once the cached lists are in use, because those lists were
        /// loaded for the old inventory status symbol.
        /// </summary>
        protected StockCheckMode CheckMode
        {
            get
            {
                return checkMode;
            }
            set
            {
                if (IsUseCachedSerials)
                    throw new InvalidOperationException("CheckMode should be set before LoadCachedSerials()");
                checkMode = value;
            }
        }
        /// <summary>
        /// Builds a stored-procedure request keyed by product, status symbol, store and document
        /// type, and sends it through the screen. The reply comes back in
        /// OnResponseLoadSerialsAllowed. Until the reply has been parsed, IsUseCachedSerials stays
        /// false and stock checks go to the service. When IsCheckSerials is off, nothing is sent
        /// and the cache is never used.
        /// </summary>
        protected void LoadCashedSerials()
        {
            if (!IsCheckSerials)
                return;

            wscommon.RequestMessage req = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
            req.addParameter("productID", (long)productCode);
            req.addParameter("inventoryStatus", InventoryTypeSymbol);
            req.addParameter("storeID", (long)storeCode);
            req.addParameter("DocumentTypeID", (long)documentType);

            req.addReturnTable("customers");

            screen.SendRequest(new OnResponseSerials(OnResponseLoadSerialsAllowed), req.ToString());
        }

        private delegate void OnResponseSerials(string Message);

        /// <summary>
        /// Runs only if the screen accepts the reply. It reads the reply's XML into a DataSet and
        /// copies the first four columns of the first table into four lists, in column order. A
        /// first column named "outofrange" means no list: the method returns, the cache stays off
        /// and checks remain remote. A row with fewer than four values throws; the error is logged
        /// and the cache likewise stays off.
        /// </summary>
        protected void OnResponseLoadSerialsAllowed(string Response)
        {
            if (screen.TryResponse(Response))
            {
                try
                {
                    ResponseMessage res = ResponseMessage.RestoreObject(Response);
                    DataSet ds = new DataSet();
                    ds.ReadXml(new System.IO.StringReader(res.Data));

                    if (ds.Tables[0].Columns[0].ColumnName.Equals("outofrange"))
                        return;

                    ArrayList serial = new ArrayList();
                    ArrayList serial2 = new ArrayList();
                    ArrayList serial3 = new ArrayList();
                    ArrayList serial4 = new ArrayList();
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        serial.Add(row.ItemArray[0].ToString());
                        serial2.Add(row.ItemArray[1].ToString());
                        serial3.Add(row.ItemArray[2].ToString());
                        serial4.Add(row.ItemArray[3].ToString());
                    }

                    // The four lists are appended in column order, so list 0 belongs to "Serial"
                    // and list 3 to "Serial4", matching GetColumnIndex.
                    cachedSerialsHashes.Add(serial);
                    cachedSerialsHashes.Add(serial2);
                    cachedSerialsHashes.Add(serial3);
                    cachedSerialsHashes.Add(serial4);

                    isUseCachedSerials = true;
                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
        }


        /// <summary>
        /// Returns false for any key other than the four serial keys and SIM. An empty serial
        /// always passes. Otherwise the serial is compared case-insensitively with the same column
        /// of GetInProgressSerials, for example "abc1" against "ABC1" gives false. That table has
        /// no SIM column, so a SIM key always falls to the else branch and returns true.
        /// </summary>
        protected bool IsSerialAllowedByCallerDocument(string Key, string Serial)
        {
            if (!Key.Equals("Serial") && !Key.Equals("Serial2") && !Key.Equals("Serial3") && !Key.Equals("Serial4") && !Key.Equals(SIMKey))
                return false;
            if (Serial.Length == 0)
                return true;
            DataTable progressSerials = GetInProgressSerials();
            if (progressSerials != null && progressSerials.Rows.Count > 0 && progressSerials.Columns.Contains(Key))
            {
                foreach (DataRow row in progressSerials.Rows)
                {
                    if (((row[Key] as string).ToLower()).Equals(Serial.ToLower()))
                        return false;
                }
            }
            else
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// SIM serials always go to the service. For the other columns, the serial is matched
        /// exactly against the cached list for that column. In in-stock mode a match rejects the
        /// serial; in out-of-stock mode only a match allows it. For example, "X1" in the list gives
        /// false when the mode is InStock.
        /// </summary>
        private bool IsSerialAllowedByStockCached(string ColumnKey, string Serial)

        {
            if (!IsCheckSerials)
                return true;

            if (ColumnKey.Equals(SIMKey))
                return TransportFacade.GetProductManager().ServiceOperation(o => o.IsSerialAllowed(productCode, ColumnKey, Serial, InventoryTypeSymbol, storeCode, (int)documentType));

            int colIndex = GetColumnIndex(ColumnKey);
            ArrayList list = cachedSerialsHashes[colIndex] as ArrayList;
            bool serialFound = false;

            foreach (object element in list)
            {
                // This is a culture-sensitive comparison that respects case, unlike the lowercase
                // match against the caller document.
                if (((String)element).CompareTo(Serial) == 0)
                {
                    serialFound = true;
                    break;
                }
            }


            // The pass/fail direction follows Mode, while the list itself was loaded for the
            // CheckMode symbol.
            if (Mode != ScannerMode.OutOfStock)
                return !serialFound;
            return serialFound;
        }

        /// <summary>
        /// Makes one service round trip per checked value, sending the same product, store,
        /// document type and status symbol as the cached path.
        /// </summary>
        private bool IsSerialAllowedByStockRemote(string ProductSerialColumn, string ProductSerial)
        {
            if (!IsCheckSerials)
                return true;

            // Like the cached path and the SIM check, this sends InventoryTypeSymbol derived from
            // CheckMode.
            return TransportFacade.GetProductManager().ServiceOperation(o => o.IsSerialAllowed(productCode, ProductSerialColumn, ProductSerial, InventoryTypeSymbol, storeCode, (int)documentType));
        }

        /// <summary>
        /// Picks the cached lists once they are loaded and the service otherwise. With
        /// IsCheckSerials off it allows every value.
        /// </summary>
        protected bool IsSerialAllowedByStock(int ProductID, string ProductSerialColumn, string ProductSerial)
        {
            if (!IsCheckSerials)
                return true;
            if (IsUseCachedSerials)
                return IsSerialAllowedByStockCached(ProductSerialColumn, ProductSerial);
            else
                return IsSerialAllowedByStockRemote(ProductSerialColumn, ProductSerial);
        }

        #endregion

        #region Checking process
        /// <summary>
        /// Returns null both for a cell without a tag and for a cell whose Tag holds some other
        /// object, so callers need only one null test.
        /// </summary>
        protected SerialStateTag GetCellSerialStateTag(UltraGridCell Cell)
        {
            if (Cell.Tag == null)
                return null;
            if (!(Cell.Tag is SerialStateTag))
                return null;
            return Cell.Tag as SerialStateTag;
        }

        /// <summary>
        /// Checks one value against the column's definition and returns a new tag without applying
        /// it. In in-stock mode the SIM column is not checked. A primary must be non-empty. A
        /// required serial must be non-empty and within its length range. A unique serial must be
        /// absent from the caller document and pass the stock check. In out-of-stock mode the tag
        /// starts as Unknown, and only a unique primary serial is checked against the document; the
        /// lookup settles the rest.
        /// </summary>
        protected SerialStateTag MakeCellSerialStateTag(UltraGridCell Cell, object Value)
        {
            if (Cell == null)
                throw new ArgumentNullException("Cell");

            // Column.Tag was set to the definition in CreateGridColumns. The columns the events
            // pass in here are the ones configured there.
            ProductSerialInfo info = (ProductSerialInfo)Cell.Column.Tag;
            SerialStateTag tag = new SerialStateTag(SerialState.Allowed);

            if (!IsValidateSerials)
                return tag;

            bool isValueEmpty = IsValueEmpty(Value);
            string stringValue = Value.ToString();
            string columnKey = Cell.Column.Key;
            int productID = productCode;

            switch (Mode)
            {
                case ScannerMode.InStock:
                    try
                    {

                        if (columnKey.Equals(SIMKey))
                            return tag;

                        // A primary serial is rejected when empty even if its definition is not
                        // marked required.
                        if (info.IsPrimary && isValueEmpty)
                            tag.MakeUnallowedAndThrow(Properties.Resources.ThePrimarySerialCouldNotBeEmptyWords);

                        if (info.IsRequired)
                        {
                            if (isValueEmpty)
                                tag.MakeUnallowedAndThrow(Properties.Resources.ThisSerialIsRequiredWords);
                            // Length is enforced only for required serials. For example, with
                            // MinLength 8 and MaxLength 15, "ABC" (3 characters) fails with the
                            // message naming both limits. With MinLength 0, a 20-character value
                            // fails with the message naming only 15.
                            if (stringValue.Length < info.MinLength || stringValue.Length > info.MaxLength)
                            {
                                string message;
                                // The wording that mentions both limits is used when MinLength is
                                // above 1.
                                if (info.MinLength <= 1)
                                    message = string.Format(Properties.Resources.SerialLengthShouldBeShorterThanCharactersWords, info.MaxLength);
                                else
                                    message = string.Format(Properties.Resources.SerialLengthShouldBeMoreThanAndShorterThanCharactersWords, info.MinLength, info.MaxLength);
                                tag.MakeUnallowedAndThrow(message);
                            }
                        }
                        if (info.IsUnique)
                        {
                            if (!IsSerialAllowedByCallerDocument(columnKey, stringValue))
                                tag.MakeUnallowedAndThrow(Properties.Resources.SerialAlreadyExistedInTheDocumentWords);
                            if (IsValidateSerials && !IsSerialAllowedByStock(productID, columnKey, stringValue))
                                tag.MakeUnallowedAndThrow(Properties.Resources.SerialAlreadyExistedInTheStockWords);
                        }

                    }
                    catch (SerialStateTag.SerialWrongException) { return tag; }
                    catch { }
                    return tag;
                case ScannerMode.OutOfStock:
                    try
                    {
                        // Unknown gives the cell no image until the lookup callback replaces the
                        // tag with Allowed or Unallowed.
                        tag.State = SerialState.Unknown;
                        if (info.IsUnique && columnKey.Equals("Serial") && !IsSerialAllowedByCallerDocument(columnKey, stringValue))
                            tag.MakeUnallowedAndThrow(Properties.Resources.SerialAlreadyExistedInTheDocumentWords);
                        return tag;
                    }
                    catch (SerialStateTag.SerialWrongException) { return tag; }
                    catch { }
                    return tag;
            }
            return tag;
        }

        /// <summary>
        /// Stores the tag on the cell and sets the cell image from its state. A null tag clears the
        /// image to -1. Disposed cells are skipped, and failures while setting appearance are
        /// ignored.
        /// </summary>
        protected void ApplyCellStateTag(UltraGridCell Cell, SerialStateTag Tag)
        {
            if (Cell != null)
            {
                if (Cell.Disposed)
                    return;

                try
                {
                    Cell.Tag = Tag;
                    if (Tag == null)
                        Cell.Appearance.Image = -1;
                    else
                        Cell.Appearance.Image = (int)(Tag.State == SerialState.Unknown ? SerialState.Unknown : Tag.State);
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Collects the primary serials of the caller document plus those of the grid rows, then
        /// passes them to the stock viewer. Any grid row whose primary equals the active row's
        /// primary is left out, and that includes the active row itself.
        /// </summary>
        protected string[] GetInProgressSerialsList()
        {
            List<string> serials = new List<string>();

            foreach (DataRow row in inProgressSerials.Rows)
                serials.Add(Convert.ToString(row["Serial"]));

            // Uses an empty string when no cell is active, so only rows with an empty primary
            // would match it, and the length test already skips those.
            string activeCellPrimarySerial = Screen.Grid.ActiveCell != null ? Convert.ToString(Screen.Grid.ActiveCell.Row.Cells["Serial"].Text) : string.Empty;

            foreach (DataRow row in serialsDataSource.Rows)
            {
                string primarySerial = Convert.ToString(row["Serial"]);
                if (primarySerial.Length > 0 && !primarySerial.Equals(activeCellPrimarySerial))
                {
                    serials.Add(primarySerial);
                }

            }

            return serials.ToArray();
        }

        /// <summary>
        /// Builds a four-column table for the duplicate checks. Caller-document rows fill only
        /// "Serial". Every grid row except the active one adds its primary, plus its secondaries
        /// where those columns exist. The active row is skipped so a value is not flagged against
        /// its own row. If something throws, for example with no active cell, the rows collected so
        /// far are returned.
        /// </summary>
        protected DataTable GetInProgressSerials()
        {
            DataTable serialsTable = new DataTable("Serials");
            serialsTable.Columns.Add("Serial");
            serialsTable.Columns.Add("Serial2");
            serialsTable.Columns.Add("Serial3");
            serialsTable.Columns.Add("Serial4");

            try
            {
                foreach (DataRow row in inProgressSerials.Rows)
                    serialsTable.Rows.Add(new object[] { Convert.ToString(row["Serial"]), string.Empty, string.Empty, string.Empty });


                DataRowView activeRow = Screen.Grid.ActiveCell.Row.ListObject as DataRowView;

                string activeCellPrimarySerial = Screen.Grid.ActiveCell != null ? Convert.ToString(Screen.Grid.ActiveCell.Row.Cells["Serial"].Text) : string.Empty;

                foreach (DataRow row in serialsDataSource.Rows)
                {
                    string primarySerial = Convert.ToString(row["Serial"]);
                    string secondSerial = serialsDataSource.Columns.Contains("Serial2") ? Convert.ToString(row["Serial2"]) : string.Empty;
                    string thirdSerial = serialsDataSource.Columns.Contains("Serial3") ? Convert.ToString(row["Serial3"]) : string.Empty;
                    string fourSerial = serialsDataSource.Columns.Contains("Serial4") ? Convert.ToString(row["Serial4"]) : string.Empty;
                    if (!activeRow.Row.Equals(row) && primarySerial.Length > 0)
                    {
                        serialsTable.Rows.Add(new object[] { primarySerial, secondSerial, thirdSerial, fourSerial });
                    }

                }
            }
            catch { }
            return serialsTable;
        }

        #region Warehouse connection
        /// <summary>
        /// Fetched from the current session on every access rather than cached in a field.
        /// </summary>
        protected DaldeNo.Api.WirelessSvcClient<ValnoLia.SerialInventoryScanner.Contract.ISerialScannerService> Service
        {
            get { return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.SerialInventoryScanner.Contract.ISerialScannerService>(); }
        }
        #endregion

        #region Events
        #region Screen Events

        #region OnLoad
        /// <summary>
        /// The steps must run in this order. Columns come from the definitions, so the profile has
        /// to be loaded first. The cached-list request uses the final CheckMode. Sizing counts
        /// columns only after their visibility is set. Any exception is shown as a message, and the
        /// screen stays open.
        /// </summary>
        public virtual void OnLoad(object sender, EventArgs e)
        {
            try
            {
                LoadProductProfile();
                CreateGridColumns();

                switch (Mode)
                {
                    case ScannerMode.InStock:
                        LoadCashedSerials();
                        break;
                    case ScannerMode.OutOfStock:
                        break;
                }

                ResizeScanner();

                screen.Product = productCode;
                screen.Store = storeCode;
                screen.SetAvailableCount(AvailableQty);
                // CheckForOutOfStock shows the Put/In verb pair and CheckForInstock shows
                // Take/From.
                screen.SetMode(CheckMode == StockCheckMode.CheckForOutOfStock ? Properties.Resources.PutWord : Properties.Resources.TakeWord, CheckMode == StockCheckMode.CheckForOutOfStock ? Properties.Resources.InWord : Properties.Resources.FromWord);
                screen.ProductShortDescription = description;
                screen.NumberItems = quantity;
            }
            catch (Exception ex)
            {
                ShowSerialErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Screen OnGetSerialNumbers Event
        public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
        #endregion

        #region Screen OnCancel Event
        public event OnCancelDelegate OnCancelEvent;
        #endregion

        #region Screen_OKClick
        /// <summary>
        /// UpdateData first commits a pending edit, so the last typed value is included. In
        /// in-stock mode, the first cell whose stored tag is Unallowed gets focus and its message
        /// is shown. An untagged visible cell in a non-empty row is validated now, and the first
        /// failure stops OK. After that the method counts empty primaries, confirms with the user,
        /// removes those rows, accepts the changes, raises the event and closes.
        /// </summary>
        protected void Screen_OKClick(object sender, EventArgs e)
        {
            Screen.Grid.UpdateData();
            // The result stays None until every check passes; each early return leaves the
            // dialog open and not accepted.
            screen.DialogResult = DialogResult.None;

            if (IsValidateSerials)
            {
                switch (Mode)
                {
                    case ScannerMode.InStock:
                        foreach (UltraGridRow row in Screen.Grid.Rows)
                        {
                            foreach (UltraGridCell cell in row.Cells)
                            {
                                if (!cell.Hidden)
                                {
                                    if (cell.Tag != null)
                                    {
                                        SerialStateTag tag = GetCellSerialStateTag(cell);
                                        // Tags in the Allowed, Extracted or Unknown state let the
                                        // cell pass without being rechecked.
                                        if (tag.State != SerialState.Unallowed)
                                            continue;
                                        Screen.Grid.ActiveCell = cell;
                                        ShowSerialErrorMessage(tag.Message);
                                        return;
                                    }
                                    else
                                    {
                                        if (!IsRowEmpty(row))
                                        {
                                            SerialStateTag tag = MakeCellSerialStateTag(cell, cell.Value);
                                            ApplyCellStateTag(cell, tag);
                                            if (tag.State != SerialState.Allowed)
                                            {
                                                ShowSerialErrorMessage(tag.Message);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case ScannerMode.OutOfStock:
                        break;
                }

                int emptyItems = 0;
                foreach (UltraGridRow row in Screen.Grid.Rows)
                {
                    // A row counts as empty when its primary is empty, even if it holds secondary
                    // values, and such rows are removed below.
                    if (IsValueEmpty(row.Cells["Serial"].Value))
                        emptyItems++;
                }

                if (emptyItems > 0)
                {
                    int cnt = Screen.Grid.Rows.Count;
                    // For example, with 5 rows of which 2 have no primary, the prompt reads "You
                    // entered 3 items out of 5 expected". Answering No returns and keeps the
                    // dialog open.
                    if (MessageBox.Show(string.Format(ScannerHasEmptyItems, cnt - emptyItems, cnt), Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                    }
                    else return;
                }

                // Decrementing after RemoveAt puts the index back on the row that moved up. For
                // example, with rows [A, "", B], removing index 1 leaves B at index 1, which is
                // checked next. The same index is used for both the grid rows and the table rows.
                for (int row = 0; row < Screen.Grid.Rows.Count; row++)
                {
                    if (IsValueEmpty(Screen.Grid.Rows[row].Cells["Serial"].Value))
                        serialsDataSource.Rows.RemoveAt(row--);
                }
            }

            // Changes are accepted even when validation is off, so the receiver sees the rows as
            // unchanged.
            serialsDataSource.AcceptChanges();
            try
            {
                screen.DialogResult = DialogResult.OK;
                // The handler receives this very table, not a copy. Exceptions it throws are
                // swallowed and the screen still closes.
                if (OnGetSerialNumbersEvent != null)
                    OnGetSerialNumbersEvent(null, serialsDataSource);
            }
            catch { }

            Screen.Close();
        }
        #endregion

        #region Screen_InitializeLayout
        protected void Screen_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }
        #endregion
        #region Screen_Cancel Button Click
        /// <summary>
        /// Detaches the handlers first so that clearing the table does not run validation. The rows
        /// are removed but the columns stay. OnCancelEvent is then raised before the screen closes
        /// with Cancel.
        /// </summary>
        protected void Screen_CancelClick(object sender, EventArgs e)
        {
            Uninitialize();
            serialsDataSource.Clear();
            if (OnCancelEvent != null)
                OnCancelEvent(null);
            screen.DialogResult = DialogResult.Cancel;
            screen.Close();
        }
        #endregion

        #region Screen_ClickCellButton

        /// <summary>
        /// Opens the inventory viewer, which is created by type name through TaskManager with
        /// positional constructor arguments. Among them are the store, product, description, vendor
        /// and the list of serials already in use. It is then put into serial-selection mode, its
        /// product type chooser is disabled, and its selection event is hooked. The viewer is shown
        /// modally when the scanner itself is modal. Any failure is ignored, and nothing opens.
        /// </summary>
        protected void Screen_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                bool isSIMColumn = screen.Grid.DisplayLayout.Bands[0].Columns.Exists(SIMKey) && !screen.Grid.DisplayLayout.Bands[0].Columns[SIMKey].Hidden;
                // The number depends on CheckMode, and below its sign is flipped when a visible
                // SIM column exists.
                int mode = CheckMode == StockCheckMode.CheckForInstock ? 9 : 12;
                string serial = Convert.ToString(e.Cell.Value);
                Type type = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");

                WirelessBaseForm child =
                    TaskManager.Instance.CreateForm
                    (
                        type
                        , new object[]
                        {
                            2
                            , storeCode
                            , productCode
                            , description
                            , false
                            , vendorCode
                            , GetInProgressSerialsList()
                            , isSIMColumn ? -mode : mode
                        }
                    ) as WirelessBaseForm;
                type.GetMethod("SetSelectMode", new Type[] { typeof(WirelessClient.Manage.Inventory.SelectModeState) }).Invoke(child, new object[] { WirelessClient.Manage.Inventory.SelectModeState.Serial });
                type.GetMethod("SetEnableProductTypeChooser").Invoke(child, new object[] { false });
                type.GetEvent("OnSelectSerialItemEvent").AddEventHandler(child, new OnSelectSerialItemDelegate(StockViewer_OnSelectSerialItemEvent));
                if (screen.Modal)
                {
                    child.MdiParent = null;
                    child.ShowDialog(Screen);
                }
                else
                    child.Show(Screen);
            }
            catch { }
        }
        #endregion

        #region Screen_BeforeCellUpdate
        /// <summary>
        /// Validates a new value before it is committed, for serial and SIM columns only. In
        /// in-stock mode the tag is applied and a failure message is shown, but the update is not
        /// cancelled, so the bad value stays in the cell and is caught again on leave or OK. In
        /// out-of-stock mode the computed tag is dropped, and AfterCellUpdate does the work
        /// instead.
        /// </summary>
        protected void Screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (IsEventsLocked)
                return;
            if (e.Cell.Column.Key != "Serial" && e.Cell.Column.Key != "Serial2" && e.Cell.Column.Key != "Serial3" && e.Cell.Column.Key != "Serial4" && e.Cell.Column.Key != SIMKey)
                return;
            SerialStateTag tag = MakeCellSerialStateTag(e.Cell, e.NewValue);
            switch (Mode)
            {
                case ScannerMode.InStock:
                    ApplyCellStateTag(e.Cell, tag);
                    if (tag.State != SerialState.Allowed && tag.Message.Length > 0)
                        ShowSerialErrorMessage(tag.Message);
                    break;
                case ScannerMode.OutOfStock:
                    break;
            }
        }
        #endregion

        #region Screen_BeforeEnterEditMode
        protected void Screen_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {

        }
        #endregion

        #region Screen_BeforeCellDeactivate
        /// <summary>
        /// The first attempt to leave an unallowed cell is cancelled: the cell goes back into edit
        /// mode, its text is selected and the cell is remembered. A second attempt from the same
        /// cell is let through and the memory is cleared. In out-of-stock mode the memory and the
        /// tag are cleared at once, so the next attempt leaves freely.
        /// </summary>
        protected void Screen_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (IsEventsLocked)
                return;
            UltraGridCell cell = Screen.Grid.ActiveCell;
            if (cell == null) return;
            try
            {
                SerialStateTag tag = GetCellSerialStateTag(cell);
                if (tag != null)
                {
                    if (tag.State == SerialState.Unallowed)
                    {
                        if (GetLastWrongCell() != cell)
                        {
                            e.Cancel = true;
                            Screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
                            cell.SelectAll();
                            SetLastWrongCell(cell);
                            switch (Mode)
                            {
                                case ScannerMode.InStock:
                                    break;
                                case ScannerMode.OutOfStock:
                                    ClearLastWrongCell();
                                    ApplyCellStateTag(cell, null);
                                    break;
                            }

                        }
                        else
                        {
                            ClearLastWrongCell();
                        }
                    }
                    else
                    {
                        ClearLastWrongCell();
                    }
                }
                else
                {
                    ClearLastWrongCell();
                }
            }
            catch { }
        }
        #endregion

        #region Screen_AfterCellUpdate
        /// <summary>
        /// Acts in out-of-stock mode only, and only on the primary column. A value already tagged
        /// Unallowed is marked StayOnCell and left alone. A duplicate of the caller document is
        /// blanked and reported. A non-empty value starts a lookup, whose result arrives in
        /// LookupComponent_OnProductSelected. A value emptied from a previously allowed cell
        /// prompts the user to erase the whole row.
        /// </summary>
        protected void Screen_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (IsEventsLocked)
                return;
            switch (Mode)
            {
                case ScannerMode.InStock:
                    break;
                case ScannerMode.OutOfStock:
                    string columnKey = e.Cell.Column.Key;
                    string serial = Convert.ToString(e.Cell.Value);
                    ProductSerialInfo info = (ProductSerialInfo)e.Cell.Column.Tag;

                    if (!columnKey.Equals("Serial"))
                        return;

                    SerialStateTag tag = GetCellSerialStateTag(e.Cell);
                    if (tag != null && tag.State == SerialState.Unallowed)
                    {
                        tag.StayOnCell = true;
                        return;
                    }

                    if (info.IsUnique && !IsSerialAllowedByCallerDocument(columnKey, serial))
                    {
                        tag = new SerialStateTag(SerialState.Unallowed, Properties.Resources.SerialAlreadyExistedInTheDocumentWords);
                        ApplyCellStateTag(e.Cell, tag);
                        e.Cell.Value = string.Empty;
                        ShowSerialErrorMessage(tag.Message);
                        return;
                    }

                    if (serial.Length > 0)
                    {
                        lookupComponent.LookupSerialFromScanner(serial, productCode, vendorVersionID, storeVersionID, (int)documentType);
                    }
                    else if (tag != null && tag.State == SerialState.Allowed)
                    {
                        if (MessageBox.Show(ResManager.GetString(ResourceMessage.MSG_CLICK_YES_TO_ERASE_UNALLOWED_SERIAL), Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // ClearRow takes its own lock as well. The counter nests, so the
                            // events stay blocked until both have ended.
                            BeginSerialsUpdate();
                            ClearRow(e.Cell.Row);
                            EndSerialsUpdate();
                        }
                    }
                    break;
            }
        }

        #endregion

        #region StockViewer_OnSelectSerialItemEvent
        /// <summary>
        /// Fills rows from the serials chosen in the stock viewer, starting at the active row. Each
        /// entry clears its row, writes the primary as Allowed and the secondaries and SIM as
        /// Extracted, and copies the linked product ID and cost. For example, from row 0 with three
        /// picks, an empty row 1 and a filled row 2, the picks land in rows 0 and 1 and in a new
        /// row inserted at index 2.
        /// </summary>
        protected void StockViewer_OnSelectSerialItemEvent(DataRow[] Serials)
        {
            try
            {
                BeginSerialsUpdate();
                UltraGridRow row = Screen.Grid.ActiveRow;
                for (int i = 0, l = Serials.GetLength(0); i < l; i++)
                {
                    DataRow serial = Serials[i];

                    ClearRow(row);
                    row.Cells["Serial"].Value = serial["Serial"];
                    ApplyCellStateTag(row.Cells["Serial"], SerialStateTag.GetStateTag(SerialState.Allowed, string.Empty));
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Serial2") != -1)
                    {
                        row.Cells["Serial2"].Value = serial["Serial2"];
                        ApplyCellStateTag(row.Cells["Serial2"], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Serial3") != -1)
                    {
                        row.Cells["Serial3"].Value = serial["Serial3"];
                        ApplyCellStateTag(row.Cells["Serial3"], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Serial4") != -1)
                    {
                        row.Cells["Serial4"].Value = serial["Serial4"];
                        ApplyCellStateTag(row.Cells["Serial4"], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }

                    // Written without a column check because LoadProductProfile always adds
                    // SIMProductID next to the serial columns. The source column names are read as
                    // they stand in the viewer's rows.
                    row.Cells["SIMProductID"].Value = serial["LinkedProduct_ID"];
                    if (screen.Grid.Rows.Band.Columns.IndexOf(SIMKey) != -1)
                    {
                        row.Cells[SIMKey].Value = serial["LinkedSeria_l"];
                        ApplyCellStateTag(row.Cells[SIMKey], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Cost") != -1)
                    {
                        row.Cells["Cost"].Value = serial["Cost"];
                    }
                    // A next row is prepared only between picks, so no blank row is added after
                    // the last one.
                    if (i != Serials.GetLength(0) - 1)
                    {
                        if (row.Index < Screen.Grid.Rows.Count - 1 && IsRowEmpty(Screen.Grid.Rows[row.Index + 1]))
                        {
                            row = Screen.Grid.Rows[row.Index + 1];
                        }
                        else
                        {
                            UltraGridRow nextRow = Screen.Grid.DisplayLayout.Bands[0].AddNew();
                            nextRow.Cells["ProductID"].Value = productCode;
                            // The new row gets this product's code and inventory type 2, then is
                            // moved to directly below the row just filled.
                            nextRow.Cells["InventoryType"].Value = 2;
                            Screen.Grid.DisplayLayout.Rows.Move(nextRow, row.Index + 1, true);
                            row = nextRow;
                        }
                    }
                }
                // The editor shows the grid's row count once all picks are placed, including any
                // rows added.
                Screen.Editor.Value = Screen.Grid.Rows.Count;
                GotoNext();
            }
            catch { }
            finally { EndSerialsUpdate(); }
        }

        #endregion

        #region LookupComponent_OnProductSelected
        /// <summary>
        /// Handles the lookup result for the active row. A missing product, or one whose code
        /// differs from this product, clears the row, marks the primary Unallowed with the
        /// not-found message and shows it. A match clears the row and writes its serials:
        /// AdditionSerial1 to 3 fill Serial2 to Serial4, followed by the cost and any linked SIM
        /// data. Focus then moves on. The lock keeps these writes from starting another lookup.
        /// </summary>
        protected virtual void LookupComponent_OnProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
        {
            BeginSerialsUpdate();
            try
            {
                // The primary cell is captured before the row is cleared, so the not-found tag
                // lands on it.
                UltraGridCell cell = Screen.Grid.ActiveRow.Cells["Serial"];
                UltraGridRow routinSelectedRow = Screen.Grid.ActiveRow;
                if (Product == null || productCode != Convert.ToInt32(Product.Code))
                {
                    string value = Convert.ToString(Screen.Grid.ActiveRow.Cells["Serial"].Value);
                    ClearRow(routinSelectedRow);
                    SerialStateTag tag = SerialStateTag.GetStateTag(SerialState.Unallowed, SerialNotFoundMessage);
                    ApplyCellStateTag(cell, tag);
                    ShowSerialErrorMessage(tag.Message);
                }
                else
                {
                    ClearRow(routinSelectedRow);
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Serial") != -1)
                    {
                        routinSelectedRow.Cells["Serial"].Value = Product.Serial;
                        ApplyCellStateTag(routinSelectedRow.Cells["Serial"], SerialStateTag.GetStateTag(SerialState.Allowed, string.Empty));
                    }
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Serial2") != -1)
                    {
                        routinSelectedRow.Cells["Serial2"].Value = Product.AdditionSerial1;
                        ApplyCellStateTag(routinSelectedRow.Cells["Serial2"], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Serial3") != -1)
                    {
                        routinSelectedRow.Cells["Serial3"].Value = Product.AdditionSerial2;
                        ApplyCellStateTag(routinSelectedRow.Cells["Serial3"], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Serial4") != -1)
                    {
                        routinSelectedRow.Cells["Serial4"].Value = Product.AdditionSerial3;
                        ApplyCellStateTag(routinSelectedRow.Cells["Serial4"], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }
                    if (screen.Grid.Rows.Band.Columns.IndexOf("Cost") != -1)
                    {
                        routinSelectedRow.Cells["Cost"].Value = Product.Cost;
                    }
                    if (LinkedSIM != null)
                    {
                        routinSelectedRow.Cells["SIMProductID"].Value = LinkedSIM.Code;
                        if (screen.Grid.Rows.Band.Columns.IndexOf(SIMKey) != -1)
                        {
                            routinSelectedRow.Cells[SIMKey].Value = LinkedSIM.Serial;
                            ApplyCellStateTag(routinSelectedRow.Cells[SIMKey], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                        }
                    }
                    else
                    {
                        // Without a linked SIM, the SIM cell is left empty but still marked
                        // Extracted.
                        if (screen.Grid.Rows.Band.Columns.IndexOf(SIMKey) != -1)
                            ApplyCellStateTag(routinSelectedRow.Cells[SIMKey], SerialStateTag.GetStateTag(SerialState.Extracted, string.Empty));
                    }

                    // Commits the written values to the bound table before moving to the next
                    // cell.
                    Screen.Grid.Update();

                    GotoNext();
                }
            }
            catch { }
            finally { EndSerialsUpdate(); }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// The base shows every configured serial column. An override that returns false keeps a
        /// column hidden. That also takes it out of ResizeScanner's width count and out of
        /// IsRowEmpty and ClearRow.
        /// </summary>
        protected virtual bool ShowColumn(string Key) { return true; }

        #region Variables
        /// <summary>
        /// English default. Initialize replaces it with the resource text unless it fails first or
        /// an override skips that step.
        /// </summary>
        string SerialNotFoundMessage = "This serial not found in the stock.\n\nYou can use Stock Viewer to find the proper serial product.";

        /// <summary>
        /// {0} receives the number of rows with a primary serial and {1} the total row count. A
        /// replacement text must keep both placeholders.
        /// </summary>
        string ScannerHasEmptyItems = @"You entered {0} items out of {1} expected. Would you like to accept this?";

        #endregion
    }
    #endregion
}

/*
 * Collects serial numbers for one product in one store on a scanner dialog and hands the accepted
 * rows back through OnGetSerialNumbersEvent. When the dialog loads, the driver builds grid columns
 * from the server's serial configuration and starts an asynchronous load of a list of serials to
 * check against. Grid events then check each entered serial for length, duplicates in other rows,
 * presence in the passed-in list and a server or cached check. Each cell's verdict is kept as a
 * SerialState in the cell Tag and shown as the cell image. The stayOnCurrentCell, lastError and
 * bAlreadyMsgBox flags pass decisions between BeforeCellUpdate, BeforeCellDeactivate,
 * AfterCellUpdate and the OK handler, so the order in which the grid raises those events matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinCalcManager;

using DaldeNo.Api;

using wscommon;
using WirelessClient;
using WirelessClient.Manage.Inventory;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using ValnoLia.SerialInventoryScanner.Contract;
using ValnoLia.Documents.SerialInventoryScanner;
using wireless = MelreVex.Wireless.Service.Facade;

using ValnoLia.ProductCatalogService;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    /// <summary>
    /// Contains the old drive of the cash register scanner 
    /// </summary>
    internal sealed class OldCashRegisterScannerDriver : ISerialScannerDriver 
    {
        /// <summary>
        /// Dialog whose events drive this driver; all handlers are attached to it in Initialize.
        /// </summary>
        private readonly SerialScannerScreen   screen;

        private bool                    isReturn      = false;

        /// <summary>
        /// Lets the Enter key put the active cell into edit mode; registered once the serial
        /// columns exist.
        /// </summary>
        private GridKeyActionMapping   keyMappingEnterSetEditMode;

        /// <summary>
        /// Set by validation when the cell being edited must keep focus; BeforeCellDeactivate and
        /// the viewer selection handler read it and reset it.
        /// </summary>
        private bool                    stayOnCurrentCell     = false;
        /// <summary>
        /// Checked by BeforeCellUpdate; while false, serial and SIM columns accept new values
        /// without any checks.
        /// </summary>
        private bool                    validationEnabled     = true;

        /// <summary>
        /// One editor instance shared by every visible serial column and the linked SIM column.
        /// </summary>
        private readonly UGTextEditor   gluckEditor           = new UGTextEditor();

        private bool                    primarySerialUpdate   = false;

        /// <summary>
        /// Serial definitions returned by the server, including definitions for other products such
        /// as the linked SIM product.
        /// </summary>
        private readonly List<ProductSerialInfo> serialInfo = new List<ProductSerialInfo>();

        /// <summary>
        /// Backing table given to the grid as its data source; after OK it holds only the accepted
        /// rows and is passed to listeners.
        /// </summary>
        private readonly DataTable tblItems = new DataTable("ProductSerialInfo");

        /// <summary>
        /// Set when a warning was just shown, so that the next MessageOfErrorValue call skips its
        /// own popup; MessageOfErrorValue clears it.
        /// </summary>
        private bool bAlreadyMsgBox = false;

        /// <summary>
        /// Set when a failed edit or a failed OK leaves the grid in error; while set, OK only
        /// repeats the warning. A successful cell update clears it.
        /// </summary>
        private bool lastError = false;
        /// <summary>
        /// One-shot flag that stops BeforeCellDeactivate from setting lastError, used for
        /// duplicates in optional secondary columns.
        /// </summary>
        private bool ignorelastError = false;

        private int number;
        private readonly int product;
        private readonly int store;

        /// <summary>
        /// Becomes true only once the asynchronous list request succeeds; until then every check
        /// goes to the service.
        /// </summary>
        private bool isUseCachedSerials = false;
        /// <summary>
        /// Holds four lists, one per serial column, filled from the first four columns of the
        /// server response.
        /// </summary>
        System.Collections.ArrayList cachedSerialsHashes = new System.Collections.ArrayList();

        /// <summary>
        /// Serials already in progress for this document; a serial found here is refused, and the
        /// list is passed to the inventory viewer.
        /// </summary>
        List<string> existedSerials = null;

        /// <summary>
        /// Only stores the arguments and attaches handlers; grid columns are built later, when the
        /// dialog raises Load.
        /// </summary>
        internal OldCashRegisterScannerDriver(SerialScannerScreen Screen, int Num, int ProductID, int StoreID, bool IsReturn, string ProductShortDescription, List<string> Serials)
        {
            screen = Screen;
            number = Num;
            product = ProductID;
            store = StoreID;
            isReturn = IsReturn;
            screen.ProductShortDescription = ProductShortDescription;
            existedSerials = Serials;
            this.Initialize();
        }

        /// <summary>
        /// Attaches the handlers. screen_CancelClick later detaches most of them, but not
        /// ClickCellButton or BeforeEnterEditMode.
        /// </summary>
        private void Initialize()
        {
            screen.Load += new System.EventHandler(OnLoad);
            screen.OKClick += new System.EventHandler(screen_OKClick);
            screen.ClickCellButton += new CellEventHandler(screen_ClickCellButton);
            screen.InitializeLayout += new InitializeLayoutEventHandler(screen_InitializeLayout);
            screen.BeforeCellUpdate += new BeforeCellUpdateEventHandler(screen_BeforeCellUpdate);
            screen.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(screen_BeforeEnterEditMode);
            screen.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(screen_BeforeCellDeactivate);
            screen.AfterCellUpdate += new CellEventHandler(screen_AfterCellUpdate);
            screen.CancelClick += new EventHandler(screen_CancelClick);
        }

        public DataTable Serials { get { return tblItems; } }

        /// <summary>
        /// Sets the mode, product and store before building columns, then sets the item count once
        /// the data source exists.
        /// </summary>
        public void OnLoad(object sender, System.EventArgs e)
        {
            screen.SetMode("Get");
            screen.Product = product;
            screen.Store = store;
            SetUpDataColumns();
            screen.NumberItems = number;
        }

        public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
        public event OnCancelDelegate OnCancelEvent;
        private bool IsReturn { get { return isReturn; } }

        /// <summary>
        /// Builds the grid from the server options. Serial columns come first, then the fixed data
        /// columns, and only after the data source is set are captions, lengths and editors
        /// applied. The method then starts the async serial-list request and sizes and centers the
        /// dialog.
        /// </summary>
        private void SetUpDataColumns()
        {
            // Synchronous service call that returns both the available quantity and the serial
            // definitions.
            DataSet ds = Service.ServiceOperation( o => o.GetScannerOptionsData( new ScannerSetUpRequest(product,store)),null);

            OptionsDataSchema data = new OptionsDataSchema();

            try
            {
                data.Merge(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The first response row supplies the available quantity; with no rows, zero is shown.
            if (0 < data.OptionsDataResponse.Count)
            {
                var row = data.OptionsDataResponse.Rows[0] as OptionsDataSchema.OptionsDataResponseRow;
                screen.SetAvailableCount(row.ProductQuantity);
            }
            else
            {
                screen.SetAvailableCount(0);
            }

            // With no serial definitions, no columns are added and the grid keeps only what the
            // data source provides.
            if (0 < data.Products_SerialInfo.Count)
            {
              foreach (OptionsDataSchema.Products_SerialInfoRow aRow in data.Products_SerialInfo)
                {
                    ProductSerialInfo psi = new ProductSerialInfo();
                    psi.ID = aRow.ID;
                    psi.MinLength = aRow.MinLength;
                    psi.MaxLength = aRow.MaxLength;
                    psi.Type = aRow.Type;
                    psi.IsUnique = aRow.IsUnique;
                    psi.IsRequired = aRow.IsRequired;
                    psi.Label = aRow.Label;
                    psi.IsPrimary = aRow.IsPrimary;
                    psi.Active = aRow.Active;
                    psi.Description = aRow.Description;
                    psi.Number = aRow.Number;
                    psi.ProductID = aRow.ProductID;
                    psi.SerialID = aRow.SerialID;
                    serialInfo.Add(psi);
                }

                // The primary serial maps to column "Serial"; any other serial maps to "Serial"
                // plus Number + 1, so a definition with Number 1 becomes "Serial2". The SIM column
                // is added only when this product has a primary definition.
                foreach (ProductSerialInfo psi in serialInfo)
                {
                    if (product == psi.ProductID)
                    {
                        string ColName = "Serial";

                        if (!psi.IsPrimary)
                            ColName = ColName + (psi.Number + 1).ToString();

                        if (!tblItems.Columns.Contains(ColName))
                        {
                            tblItems.Columns.Add(ColName, typeof(string));
                        }

                        if (psi.IsPrimary)
                        {
                            if (!tblItems.Columns.Contains("SIM"))
                            {
                                tblItems.Columns.Add("SIM", typeof(string));
                            }
                        }
                    }
                }

                // These columns are added unconditionally; a second call on the same table would
                // throw because they already exist.
                tblItems.Columns.Add("SIMProductID", typeof(int));
                tblItems.Columns.Add("ProductID", typeof(int));
                tblItems.Columns.Add("UPC", typeof(string));
                tblItems.Columns.Add("ShortDescription", typeof(string));
                tblItems.Columns.Add("InventoryType", typeof(int));
                tblItems.Columns.Add("Cost", typeof(decimal));

                screen.SetDataSource(tblItems);

                // For definitions of this product, the column is captioned with Label, or with
                // Description when Label is empty, and the definition is stored in the column Tag
                // for later validation. A primary definition of another product is stored on the
                // SIM column instead.
                foreach (ProductSerialInfo psi in serialInfo)
                {
                    if (product == psi.ProductID)
                    {
                        string ColName = "Serial";

                        if (!psi.IsPrimary)
                            ColName = ColName + (psi.Number + 1).ToString();

                        string ColTitle = (psi.Label.Length > 0 ? psi.Label : psi.Description);

                        screen.Grid.DisplayLayout.Bands[0].Columns[ColName].Header.Caption = ColTitle;
                        screen.Grid.DisplayLayout.Bands[0].Columns[ColName].MaxLength = psi.MaxLength;
                        screen.Grid.DisplayLayout.Bands[0].Columns[ColName].Tag = psi;
                        screen.Grid.DisplayLayout.Bands[0].Columns[ColName].Width = 250;
                        screen.Grid.DisplayLayout.Bands[0].Columns[ColName].Editor = gluckEditor;
                    }
                    else if (psi.IsPrimary)
                    {
                        screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Tag = psi;
                        screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].MaxLength = psi.MaxLength;
                    }
                }

                // SIM starts hidden and is shown below only if a linked product's primary
                // definition was attached to it.
                screen.Grid.DisplayLayout.Bands[0].Columns["SIM"].Hidden = true;
                screen.Grid.DisplayLayout.Bands[0].Columns["SIMProductID"].Hidden = true;

                int index = screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf("SIM");
                if (-1 != index)
                {
                    UltraGridColumn c = screen.Grid.DisplayLayout.Bands[0].Columns[index];

                    if (null != c.Tag)
                    {
                        c.Header.Caption = "Linked SIM";

                        // A missing length (-1 or 0) falls back to 30 characters.
                        if (-1 == c.MaxLength || 0 == c.MaxLength)
                            c.MaxLength = 30;

                        c.Width = 250;
                        c.Editor = gluckEditor;
                        c.Hidden = false;
                    }
                }

                keyMappingEnterSetEditMode = new GridKeyActionMapping(Keys.Enter, UltraGridAction.EnterEditMode, 0, 0, 0, 0);
                screen.Grid.KeyActionMappings.Add(keyMappingEnterSetEditMode);

                // Visible columns force upper case, which matches the case-insensitive duplicate
                // check in BeforeCellUpdate.
                foreach (UltraGridColumn c in screen.Grid.DisplayLayout.Bands[0].Columns)
                {
                    if (true != c.Hidden)
                        c.CharacterCasing = CharacterCasing.Upper;
                }
            }

            InitSerialAllowedRoutinies();


            // One unit of 225 pixels per visible column; for example, Serial, Serial2 and Linked
            // SIM visible gives 675 pixels, centered on the main form.
            int width = 0;
            foreach (UltraGridColumn col in screen.Grid.DisplayLayout.Bands[0].Columns)
            {
                if (col.Hidden == false)
                    width++;
            }

            screen.Width = 225 * width;
            screen.Left = (WirelessClient.ApplicationClient._MainForm.Width / 2) - (screen.Width / 2);
        }

        /// <summary>
        /// Resets a rejected cell: leaves edit mode, marks it Unallowed, clears the value and
        /// redraws the editor. It then warns unless a warning was just shown and puts the cell back
        /// into edit mode. With a null cell, it only shows the warning. A disposed cell returns at
        /// once without any message.
        /// </summary>
        private void MessageOfErrorValue(UltraGridCell activeCell)
        {
            if (null != activeCell)
            {
                if (activeCell.Disposed)
                    return;
                else
                {
                    activeCell.EditorResolved.ExitEditMode(true, false);
                    ApplySerialState(activeCell, SerialState.Unallowed);

                    if (System.DBNull.Value != activeCell.Value)
                        activeCell.Value = System.DBNull.Value;

                    if (activeCell.EditorResolved is UGTextEditor)
                        ((UGTextEditor)activeCell.EditorResolved).ReshowTextBox();
                }
            }

            string msg = ResManager.GetString(ResourceMessage.InvalidSerialEntered);
            if (!bAlreadyMsgBox)
                MessageBox.Show(msg,
                ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);

            // Clearing the flag here means the suppression lasts for one call only.
            bAlreadyMsgBox = false;

            if (null != activeCell)
            {
                screen.Grid.ActiveCell = activeCell;
                screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Asks for the full list with an empty serial and column 0; the answer arrives later in
        /// onResponseInitSerialAllowedRoutinies, so checks made before then go to the service.
        /// </summary>
        private void InitSerialAllowedRoutinies()
        {
            RequestMessage reqMessage = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");

            reqMessage.addParameter("serialScannerMode", 1L);
            reqMessage.addParameter("productID", (long)product);
            reqMessage.addParameter("productSerialColumn", 0L);
            reqMessage.addParameter("productSerial", string.Empty);
            reqMessage.addParameter("inventoryStatus", "I");
            reqMessage.addReturnTable("customers");

            screen.SendRequest(new onResponseFunctionPointer(onResponseInitSerialAllowedRoutinies), reqMessage.ToString());
        }

        /// <summary>
        /// Fills the cache from the response. A first column named "outofrange" means no list is
        /// sent, and the cache stays off. Any failure is logged and also leaves the cache off.
        /// </summary>
        public void onResponseInitSerialAllowedRoutinies(string response)
        {
            if (screen.TryResponse(response))
            {
                try
                {
                    ResponseMessage rm = ResponseMessage.RestoreObject(response);

                    DataSet ds = new DataSet();
                    ds.ReadXml(new System.IO.StringReader(rm.Data));
                    {
                        if (ds.Tables[0].Columns[0].ColumnName.CompareTo("outofrange") == 0)
                            return;

                        // List n holds column n of every row, so index 0 corresponds to
                        // "Serial1"/"Serial" data and index 3 to the fourth serial column.
                        ArrayList serials1 = new ArrayList();
                        ArrayList serials2 = new ArrayList();
                        ArrayList serials3 = new ArrayList();
                        ArrayList serials4 = new ArrayList();

                        foreach (DataRow DR in ds.Tables[0].Rows)
                        {
                            serials1.Add(DR.ItemArray[0].ToString());
                            serials2.Add(DR.ItemArray[1].ToString());
                            serials3.Add(DR.ItemArray[2].ToString());
                            serials4.Add(DR.ItemArray[3].ToString());
                        }

                        cachedSerialsHashes.Add(serials1);
                        cachedSerialsHashes.Add(serials2);
                        cachedSerialsHashes.Add(serials3);
                        cachedSerialsHashes.Add(serials4);
                        isUseCachedSerials = true;
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Serials of another product, such as the linked SIM, are always checked by the service.
        /// For this product, the character at position 6 of the column name is read as a 1-based
        /// list number; for example, "Serial3" gives '3' and list index 2. The serial is allowed
        /// only if that list does not contain it, compared exactly and case-sensitively.
        /// </summary>
        private bool IsSerialAllowedCached(int product, string productSerialColumn, string productSerial, string InventoryTypeStringValue, object storeID)
        {
            if (product != this.product)
                return TransportFacade.GetProductManager().ServiceOperation(
                o => o.IsSerialAllowed(product, productSerialColumn, productSerial, InventoryTypeStringValue, (int)storeID, -1), null);

            int ordinal = int.Parse(productSerialColumn[6].ToString());

            ArrayList serials = cachedSerialsHashes[ordinal - 1] as ArrayList;
            bool bSerialExisted = false;
            foreach (string s in serials)
            {
                if (s.CompareTo(productSerial) == 0)
                {
                    bSerialExisted = true;
                    break;
                }
            }

            return !bSerialExisted;
        }

        /// <summary>
        /// The state is stored in the cell Tag and also used as the image index, so Allowed,
        /// Unallowed and Wrong show images 0, 1 and 2 while Unknown removes the image. Errors from
        /// a cell being torn down are swallowed.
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
                        cell.Appearance.Image = null;
                    else
                        cell.Appearance.Image = (Int32)state;
                }
                catch { }
            }
        }

        /// <summary>
        /// Empties every cell whose column key contains "Serial" (so SIM and SIMProductID are
        /// untouched). It then sets each state as if the cell had just been cleared: Unallowed for
        /// a required unique primary, Unknown otherwise. Every such column must carry a
        /// ProductSerialInfo Tag.
        /// </summary>
        private void ClearSerials(UltraGridRow row)
        {
            foreach (UltraGridCell cell in row.Cells)
            {
                if (cell.Column.Key.Contains("Serial"))
                {
                    cell.Value = System.DBNull.Value;

                    ProductSerialInfo sInfo = (ProductSerialInfo)cell.Column.Tag;

                    if (sInfo.IsUnique)
                    {
                        if (System.DBNull.Value == cell.Value || ((string)cell.Value).Length == 0)
                        {
                            if (sInfo.IsPrimary && sInfo.IsRequired)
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
        /// Exact, case-sensitive match against the in-progress list; a null or empty list never
        /// matches.
        /// </summary>
        private bool InOrder(string Serial)
        {
            if (existedSerials != null && existedSerials.Count > 0)
            {
                foreach (string S in existedSerials)
                {
                    if (S == Serial)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Throws when no in-progress list was given; the only caller logs that exception.
        /// </summary>
        private string[] GetInProgressSerials()
        {
            return this.existedSerials.ToArray();
        }

        /// <summary>
        /// The in-progress list is checked first, so those serials are refused without asking the
        /// service. After that the cache is used when it is loaded, and otherwise the service is
        /// called for inventory status "I" in this store.
        /// </summary>
        private bool IsSerialAllowed(int productID, string productSerialColumn, string productSerial)
        {
            if (InOrder(productSerial))
                return false;

            if (this.isUseCachedSerials)
                return IsSerialAllowedCached(productID, productSerialColumn, productSerial, "I", (Object)store);
            else
                return TransportFacade.GetProductManager().ServiceOperation(
                    o => o.IsSerialAllowed(productID, productSerialColumn, productSerial, "I", store, -1), null);
        }

        /// <summary>
        /// A cell that was never validated has no Tag and counts as Unknown.
        /// </summary>
        private SerialState GetSerialState(UltraGridCell cell)
        {
            if (null == cell.Tag)
                return SerialState.Unknown;
            return (SerialState)cell.Tag;
        }

        /// <summary>
        /// Returns true only when the cell's state is Unallowed, whatever its value. A required
        /// empty cell is also re-marked and activated so the user lands on it. A missing column or
        /// any exception counts as not wrong.
        /// </summary>
        private bool IsSerialWrong(string cellName, UltraGridRow row)
        {
            try
            {
                ProductSerialInfo sInfo = (ProductSerialInfo)row.Cells[cellName].Column.Tag;

                if (-1 == screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf(cellName))
                    return false;

                if (null != row.Cells[cellName].Tag &&
                    (SerialState)row.Cells[cellName].Tag == SerialState.Unallowed)
                {
                    if ((row.Cells[cellName].Value).ToString().Length == 0 && sInfo.IsRequired == true)
                    {
                        ApplySerialState(row.Cells[cellName], SerialState.Unallowed);
                        Application.DoEvents();
                        screen.Grid.ActiveCell = row.Cells[cellName];
                        return true;
                    }
                    else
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
        /// Marks the dialog as accepted before notifying listeners, with a null sender and the
        /// filtered table.
        /// </summary>
        public void RaiseOnGetSerialNumbersEvent(DataTable p_DataTable)
        {
            screen.DialogResult = DialogResult.OK;

            if (OnGetSerialNumbersEvent != null)
            {
                OnGetSerialNumbersEvent.DynamicInvoke(new Object[] { null, p_DataTable });
            }
        }

        /// <summary>
        /// Validates every row and then returns the accepted rows. A row whose primary serial is
        /// not Allowed is skipped, unless it is Unallowed, which stops OK. A row with a wrong SIM
        /// is skipped. Any other Unallowed secondary serial stops OK. The dialog closes at the end
        /// even when no rows are returned.
        /// </summary>
        private void screen_OKClick(object sender, System.EventArgs e)
        {
            int nSerialCount = 0, nIgnoreCount = 0;

            // Commits any pending cell edit first, so its validation runs before the states are
            // read.
            screen.Grid.UpdateData();

            // An error from an earlier edit or OK attempt blocks OK until a successful cell update
            // clears lastError.
            if (true == lastError)
            {
                MessageOfErrorValue(null);
                return;
            }

            foreach (UltraGridRow row in screen.Grid.Rows)
            {
                if (SerialState.Allowed != GetSerialState(row.Cells["Serial"]))
                {
                    if (IsSerialWrong("Serial", row))
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidSerialEnteredConfirmation), ResManager.GetString(ResourceMessage.WarningCaption));
                        lastError = true;
                        return;
                    }
                    
                    continue;
                }
                

                if (IsSerialWrong("SIM", row))
                {
                    continue;
                }

                if (row.Cells["Serial"].Value.ToString().Length == 0)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.EmptySerialMessage),
                        ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    row.Cells["Serial"].Selected = true;
                    lastError = true;
                    return;
                }

                if (IsSerialWrong("Serial2", row) ||
                    IsSerialWrong("Serial3", row) ||
                    IsSerialWrong("Serial4", row))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.InvalidSecondarySerialEntered),
                        ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lastError = true;
                    return;
                }

                nSerialCount++;
            }

            // Asks for confirmation only when some, but not all, rows are accepted; for example, 2
            // of 5 rows prompts with 2 and 5. When no rows are accepted, no prompt is shown.
            if (0 != nSerialCount &&
                screen.Grid.Rows.Count != nSerialCount + nIgnoreCount)
            {
                if (DialogResult.Yes !=
                    MessageBox.Show(ResManager.GetString(ResourceMessage.NumberSerialItemsConfirmation,
                                        new object[] { 
                                            nSerialCount, 
                                            screen.Grid.Rows.Count }), 
                                    ResManager.GetString(ResourceMessage.WarningCaption),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    return;
            }
            // Filters only when the table and the grid have the same row count. Stepping the index
            // back after RemoveAt makes the row that moves into position i get checked next.
            if (0 < screen.Grid.Rows.Count)
                if (tblItems.Rows.Count == screen.Grid.Rows.Count)
                {
                    for (int i = 0; i < screen.Grid.Rows.Count; i++)
                    {
                        if (SerialState.Allowed != GetSerialState(screen.Grid.Rows[i].Cells["Serial"]) || IsSerialWrong("SIM", screen.Grid.Rows[i]))
                        {
                            tblItems.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                    tblItems.AcceptChanges();
                    try
                    {
                        RaiseOnGetSerialNumbersEvent(tblItems);
                    }
                    catch (Exception bb)
                    {
                        ApplicationClient.WriteExceptionToLog(bb);
                    }
                }
            screen.Close();
        }

        /// <summary>
        /// Does nothing when no one listens for cancel. Otherwise it detaches the handlers before
        /// notifying, so later dialog events no longer reach this driver.
        /// </summary>
        private void screen_CancelClick(object sender, EventArgs e)
        {
            if (OnCancelEvent != null)
            {
                screen.Load -= new System.EventHandler(OnLoad);
                screen.OKClick -= new System.EventHandler(screen_OKClick);
                screen.InitializeLayout -= new InitializeLayoutEventHandler(screen_InitializeLayout);
                screen.BeforeCellUpdate -= new BeforeCellUpdateEventHandler(screen_BeforeCellUpdate);
                screen.BeforeCellDeactivate -= new System.ComponentModel.CancelEventHandler(screen_BeforeCellDeactivate);
                screen.AfterCellUpdate -= new CellEventHandler(screen_AfterCellUpdate);
                screen.CancelClick -= new EventHandler(screen_CancelClick);
                OnCancelEvent.DynamicInvoke(new Object[] { null });
            }      
        }

        /// <summary>
        /// Makes Serial the only column with an edit button that opens the inventory viewer, and
        /// hides the data-only columns.
        /// </summary>
        private void screen_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            e.Layout.Bands[0].Columns["Serial"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            e.Layout.Bands[0].Columns["Serial"].CellClickAction = CellClickAction.Edit;
            e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
            e.Layout.Bands[0].Columns["UPC"].Hidden = true;
            e.Layout.Bands[0].Columns["ShortDescription"].Hidden = true;
            e.Layout.Bands[0].Columns["InventoryType"].Hidden = true;
            e.Layout.Bands[0].Columns["Cost"].Hidden = true;
        }

        /// <summary>
        /// Opens the inventory viewer by reflection as a modal search dialog, passing the
        /// in-progress serials. A chosen item comes back through viewer_OnSelectSerialItemEvent.
        /// Any failure, including a missing in-progress list, is logged and nothing opens.
        /// </summary>
        private void screen_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                string[] serials = GetInProgressSerials();

                Type viewerType = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");
                WirelessBaseForm viewer = TaskManager.Instance.CreateForm(viewerType,
                    new object[] { 2,
                                   store,
                                   product,
                                   product.ToString(),
                                   false,
                                   -1,
                                   serials,
                                   1 }
                ) as WirelessBaseForm;
                viewerType.GetMethod("SetSelectMode", new System.Type[] { typeof(SelectModeState) }).Invoke(viewer, new object[] { SelectModeState.SelectModeSearch });
                viewerType.GetMethod("SetEnableProductTypeChooser").Invoke(viewer, new object[] { false });
                viewerType.GetEvent("OnSelectSerialItemEvent").AddEventHandler(viewer, new OnSelectSerialItemDelegate(viewer_OnSelectSerialItemEvent));
                viewer.MdiParent = null;
                viewer.ShowDialog(screen);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Writes the chosen primary serial first, which runs BeforeCellUpdate validation. If that
        /// validation asked to keep focus, the row's serials are cleared and nothing else is
        /// copied. Otherwise the secondary serials, linked SIM product and linked SIM serial are
        /// copied from the first selected row.
        /// </summary>
        private void viewer_OnSelectSerialItemEvent(DataRow[] v_DataRow)
        {
            primarySerialUpdate = true;
            try
            {
                string ser = v_DataRow[0]["Serial"].ToString();
                screen.Grid.ActiveRow.Cells["Serial"].Value = ser;
            }
            catch { }

            if (true == stayOnCurrentCell)
            {
                ClearSerials(screen.Grid.ActiveRow);
                stayOnCurrentCell = false;
                return;
            }

            if (-1 != screen.Grid.Rows.Band.Columns.IndexOf("Serial2"))
                screen.Grid.ActiveRow.Cells["Serial2"].Value = v_DataRow[0]["Serial2"];
            if (-1 != screen.Grid.Rows.Band.Columns.IndexOf("Serial3"))
                screen.Grid.ActiveRow.Cells["Serial3"].Value = v_DataRow[0]["Serial3"];
            if (-1 != screen.Grid.Rows.Band.Columns.IndexOf("Serial4"))
                screen.Grid.ActiveRow.Cells["Serial4"].Value = v_DataRow[0]["Serial4"];

            screen.Grid.ActiveRow.Cells["SIMProductID"].Value = v_DataRow[0]["LinkedProduct_ID"];
            screen.Grid.ActiveRow.Cells["SIM"].Value = v_DataRow[0]["LinkedSeria_l"];

            primarySerialUpdate = false;
        }

        /// <summary>
        /// Validates a new serial or SIM value before the grid accepts it. Cancelling the event
        /// keeps the old value, and setting stayOnCurrentCell makes BeforeCellDeactivate hold focus
        /// and show the error. A DBNull value skips all checks and only clears lastError.
        /// </summary>
        private void screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (System.DBNull.Value != e.NewValue)
            {
                stayOnCurrentCell = false;

                if (e.Cell.Column.Key != "Serial" &&
                    e.Cell.Column.Key != "Serial2" &&
                    e.Cell.Column.Key != "Serial3" &&
                    e.Cell.Column.Key != "Serial4" &&
                    e.Cell.Column.Key != "SIM")
                {
                    return;
                }

                if (false == validationEnabled)
                    return;

                UltraGridCell cell = e.Cell;
                if (null == cell)
                    cell = e.Cell;

                // Assumes every serial and SIM column carries a ProductSerialInfo Tag set in
                // SetUpDataColumns.
                ProductSerialInfo sInfo = (ProductSerialInfo)e.Cell.Column.Tag;

                if (sInfo.IsUnique)
                {
                    // An empty string marks a required secondary serial Unallowed and anything
                    // else Unknown; the final state check below then rejects the empty value.
                    if (System.DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (sInfo.IsPrimary == false && sInfo.IsRequired)
                        {
                            ApplySerialState(cell, SerialState.Unallowed);
                        }
                        else
                        {
                            ApplySerialState(cell, SerialState.Unknown);
                        }
                    }
                    else
                    {
                        // Too short: for example, "AB12" against a MinLength of 6. The warning
                        // shown here sets bAlreadyMsgBox so the follow-up error reset does not
                        // show a second popup.
                        if (((string)e.NewValue).Length < sInfo.MinLength)
                        {
                            bAlreadyMsgBox = true;
                            string msg = ResManager.GetString(ResourceMessage.SerialNotAllowed);
                            MessageBox.Show(msg, ResManager.GetString(ResourceMessage.WarningCaption));

                            ApplySerialState(cell, SerialState.Unallowed);
                            stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }

                        // Duplicate check across the other rows of the same column, ignoring case.
                        foreach (UltraGridRow row in screen.Grid.Rows)
                        {
                            if (e.Cell.Row != row && (row.Cells[e.Cell.Column.Key].Value).ToString().ToUpper().CompareTo(e.NewValue.ToString().ToUpper()) == 0)
                            {
                                // A duplicate primary serial in an otherwise empty row is rejected
                                // on the spot with an error. If the row already holds other
                                // values, it falls through to a plain cancel that keeps focus.
                                if ("Serial" == e.Cell.Column.Key)
                                {
                                    bool tempFlags = false;

                                    foreach (UltraGridCell temp in e.Cell.Row.Cells)
                                    {
                                        if (temp.Value.ToString().Length > 0 && temp.Column.Index > 0 && temp.Column.Hidden == false)
                                            tempFlags = true;
                                    }

                                    if (!tempFlags)
                                    {
                                        stayOnCurrentCell = true;
                                        MessageOfErrorValue(null);
                                        stayOnCurrentCell = false;
                                        lastError = false;
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                                else if (false == sInfo.IsRequired)
                                {
                                    ignorelastError = true;
                                }

                                e.Cancel = true;
                                stayOnCurrentCell = true;
                                lastError = false;
                                return;
                            }
                        }

                        if (InOrder(e.NewValue as string))
                        {
                            stayOnCurrentCell = true;
                            MessageOfErrorValue(null);
                            ApplySerialState(cell, SerialState.Unallowed);
                            stayOnCurrentCell = true;
                            lastError = false;
                            e.Cancel = true;
                            return;
                        }

                        // The server or cached verdict decides Allowed. A refused optional serial
                        // keeps its previous state, and the final check below turns it back to
                        // Unknown and cancels.
                        if (IsSerialAllowed(sInfo.ProductID, sInfo.SerialColName, (string)e.NewValue))
                        {
                            ApplySerialState(cell, SerialState.Allowed);
                        }
                        else
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.SerialNotAllowed), ResManager.GetString(ResourceMessage.WarningCaption));
                            bAlreadyMsgBox = true;
                            if (sInfo.IsRequired)
                                ApplySerialState(cell, SerialState.Unallowed);
                        }
                    }
                }
                else
                {
                    // Non-unique columns skip the duplicate and server checks; only emptiness and
                    // minimum length matter. A too-short value is cancelled without a message.
                    if (System.DBNull.Value == e.NewValue || ((string)e.NewValue).Length == 0)
                    {
                        if (sInfo.IsRequired)
                            ApplySerialState(cell, SerialState.Unallowed);
                        else
                            ApplySerialState(cell, SerialState.Unknown);
                    }
                    else
                    {
                        if (((string)e.NewValue).Length < sInfo.MinLength)
                        {
                            stayOnCurrentCell = true;
                            e.Cancel = true;
                            return;
                        }

                        ApplySerialState(cell, SerialState.Allowed);
                    }
                }

                // Any value that did not end up Allowed is rejected. Only required columns keep
                // focus, and the cell state is reset to Unknown.
                if (null == e.Cell.Tag || (int)(SerialState)e.Cell.Tag != (int)SerialState.Allowed)
                {
                    e.Cancel = true;
                    if (sInfo.IsRequired)
                        stayOnCurrentCell = true;
                    ApplySerialState(cell, SerialState.Unknown);
                    return;
                }
            }
            lastError = false;
        }

        /// <summary>
        /// Only the Serial column may enter edit mode; other columns are filled through the viewer.
        /// </summary>
        private void screen_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ("Serial" != screen.Grid.ActiveCell.Column.Key)
            {
                e.Cancel = true;
                return;
            }
        }

        private delegate void MessageOfErrorValueDelegate(UltraGridCell activeCell);
        /// <summary>
        /// When validation asked to keep focus, the focus change is cancelled and the error reset
        /// is posted with BeginInvoke, so it runs after the grid finishes this event. This is also
        /// the point where lastError is set, unless the duplicate-in-optional case asked to skip
        /// it. The flag is always cleared in finally, so it holds for one deactivation only.
        /// </summary>
        private void screen_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (true == stayOnCurrentCell)
            {
                try
                {
                    e.Cancel = true;
                    try
                    {
                        this.screen.BeginInvoke(new MessageOfErrorValueDelegate(MessageOfErrorValue),
                            new object[] { screen.Grid.ActiveCell });
                    }
                    catch
                    {
                    }
                    if (!ignorelastError)
                        lastError = true;
                    ignorelastError = false;
                    return;
                }
                catch (Exception ex2)
                {
                    ApplicationClient.WriteExceptionToLog(ex2);
                    return;
                }
                finally
                {
                    stayOnCurrentCell = false;
                }
            }
        }

        /// <summary>
        /// After a primary value, including the SIM column whose Tag holds the linked product's
        /// primary definition, is committed: an Unknown primary wipes and resets the other tagged
        /// columns and SIM. A validated primary instead marks required companions that have no
        /// state yet as Unallowed. The checks that follow act on the active cell.
        /// </summary>
        private void screen_AfterCellUpdate(object sender, CellEventArgs e)
        {
            ProductSerialInfo sInfo = (ProductSerialInfo)e.Cell.Column.Tag;

            if (null != sInfo && sInfo.IsPrimary)
            {
                if (null == e.Cell.Tag || SerialState.Unknown == (SerialState)e.Cell.Tag)
                {
                    foreach (UltraGridColumn c in screen.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        if (c != e.Cell.Column && null != c.Tag || "SIM" == c.Key)
                        {
                            e.Cell.Row.Cells[c.Key].Value = string.Empty;
                            ApplySerialState(e.Cell.Row.Cells[c.Key], SerialState.Unknown);
                        }
                    }
                }
                else
                {
                    foreach (UltraGridColumn c in screen.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        if (c != e.Cell.Column && !c.Key.Equals("SIM"))
                        {
                            ProductSerialInfo sForResetInfo = (ProductSerialInfo)c.Tag;

                            if (null != sForResetInfo && sForResetInfo.IsRequired)
                                if (null == e.Cell.Row.Cells[c.Key].Tag || SerialState.Unknown == (SerialState)e.Cell.Row.Cells[c.Key].Tag)
                                    ApplySerialState(e.Cell.Row.Cells[c.Key], SerialState.Unallowed);
                        }
                    }
                }
            }

            // A filled secondary cell that is not Allowed keeps focus on the next deactivation.
            if (null != sInfo &&
                false == sInfo.IsPrimary && null != screen.Grid.ActiveCell &&
                System.DBNull.Value != screen.Grid.ActiveCell.Value && (int)(SerialState)screen.Grid.ActiveCell.Tag != (int)SerialState.Allowed)
            {
                stayOnCurrentCell = true;
            }

            if (null != sInfo &&
                false == sInfo.IsPrimary && null != screen.Grid.ActiveCell &&
                System.DBNull.Value == screen.Grid.ActiveCell.Value && sInfo.IsRequired)
            {
                ApplySerialState(screen.Grid.ActiveCell, SerialState.Unallowed);
            }

            // A required value that starts or ends with a hyphen, such as "-4471" or "4471-", is
            // marked Unallowed after the update, and the grid is repainted to show it.
            if (null != sInfo &&
                null != screen.Grid.ActiveCell && sInfo.IsRequired &&
                null != screen.Grid.ActiveCell.Value && screen.Grid.ActiveCell.Value is System.String)
            {
                string temp = (string)screen.Grid.ActiveCell.Value;

                if (0 < temp.Length)
                {
                    if ('-' == temp[0] || '-' == temp[temp.Length - 1])
                    {
                        ApplySerialState(screen.Grid.ActiveCell, SerialState.Unallowed);
                        screen.Grid.Invalidate(true);
                    }
                }
            }
        }

        /// <summary>
        /// The values double as image indices in ApplySerialState; Unknown (-1) means no image.
        /// </summary>
        private enum SerialState
        {
            Unknown = -1,
            Allowed = 0,
            Unallowed = 1,
            Wrong = 2
        }
        /// <summary>
        /// Fetched from the current session on every access, not stored.
        /// </summary>
        private WirelessSvcClient<ISerialScannerService> Service
        {
            get
            {
                return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ISerialScannerService>();
            }
        }

        /// <summary>
        /// Callback signature for screen.SendRequest, used to deliver the serial-list response.
        /// </summary>
        private delegate void onResponseFunctionPointer(string message);
    }
}

/*
 * Drives a grid-based serial-number entry screen for one product and store inside a wireless
 * document. The constructor stores its inputs and subscribes to screen events. On Load, it fetches
 * scanner options, builds the backing table with one serial column tagged with its
 * ProductSerialInfo rules, and sends an asynchronous request whose response fills a cache of
 * allowed serials. While the user types, BeforeCellUpdate checks each serial, marks the cell
 * through ApplySerialState, and may hold focus on it through BeforeCellDeactivate. On OK,
 * ValidateSerials gates the table handed to OnGetSerialNumbersEvent subscribers, and FormClosed
 * unhooks every handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Xml.Serialization;
using System.Security.Permissions;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using ValnoLia.ProductCatalogService.Contract;

using ValnoLia.Documents.UI.Base;
using ValnoLia.SerialInventoryScanner;
using MelreVex.Wireless.Client;
using wscommon;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.InvAdjustment;
using DaldeNo.Api;
using ValnoLia.SerialInventoryScanner.Contract;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace ValnoLia.Documents.SerialInventoryScanner
{
  internal partial class InvScannerDriver : ISerialScannerDriver
  {
    /// <summary>
    /// serialColName is both the DataTable column name and the grid column key; the caption is only
    /// display text.
    /// </summary>
    private const string serialColName = "Serial";
    private const string serialColCaption = "Serials";

    private readonly SerialScannerScreen _screen;
    /// <summary>
    /// Columns are added only in SetUpDataColumns, so the table has no schema until OnLoad has run.
    /// </summary>
    private readonly DataTable _tblItems = new DataTable("ProductSerialInfo");
    private readonly List<ProductSerialInfo> _serialInfo = new List<ProductSerialInfo>();
    /// <summary>
    /// Assigned as the serial column's editor; MessageOfErrorValue calls ReshowTextBox on the
    /// cell's resolved editor after rejecting a value.
    /// </summary>
    private readonly UGTextEditor _gluckEditor = new UGTextEditor();
    /// <summary>
    /// While true, ValidateNewSerial rejects a value that equals another row's value in the same
    /// column, ignoring case.
    /// </summary>
    private bool _validateUniqueSerials = true;
    /// <summary>
    /// Set by BeforeCellUpdate on rejection; BeforeCellDeactivate reads it to keep focus on the
    /// cell and clears it in its finally block.
    /// </summary>
    private bool _stayOnCurrentCell;
    private bool _validationEnabled;
    /// <summary>
    /// While true, BeforeCellUpdate skips all validation for the serial column.
    /// </summary>
    private bool _primarySerialUpdate;
    private string _productShortDescription = string.Empty;
    /// <summary>
    /// Set when BeforeCellUpdate rejects a value through ValidateNewSerial; MessageOfErrorValue
    /// then skips its own warning once and clears the flag.
    /// </summary>
    private bool bAlreadyMsgBox;
    // Added detail object to hold the wireless document details
    private WirelessDetail _detail;

    private int _number;
    private readonly int _product;
    private readonly int _store;
    GridKeyActionMapping _keyMappingEnterSetEditMode;
    /// <summary>
    /// The values double as image indexes in ApplySerialState: Allowed shows image 0, Unallowed 1
    /// and Wrong 2, while Unknown clears the image.
    /// </summary>
    private enum SerialState : int
    {
      Unknown = -1, Allowed = 0, Unallowed = 1, Wrong = 2
    }

    /// <summary>
    /// LastError is set when ValidateSerials finds an invalid serial, or when a rejected cell is
    /// held; IgnoreLastError suppresses the latter once.
    /// </summary>
    private bool LastError = false;
    private bool IgnoreLastError = false;

    /// <summary>
    /// Holds four parallel lists in a fixed order (serial, inventory, product and store values),
    /// with one entry per returned row. IsUseCachedSerials turns true only after all four have been
    /// added.
    /// </summary>
    System.Collections.ArrayList CachedSerialsHashes = new System.Collections.ArrayList();
    private bool IsUseCachedSerials = false;
    private delegate void onResponseFunctionPointer(string message);

    /// <summary>
    /// Keeps callers on the overload that supplies the screen and detail.
    /// </summary>
    private InvScannerDriver()
    {
    }

    /// <summary>
    /// The constructor only stores values and subscribes to events. Data loading waits for the
    /// screen's Load event, but the description is pushed to the screen at once.
    /// </summary>
    internal InvScannerDriver(SerialScannerScreen screen, WirelessDetail detail, int num, int product, string productShortDescription, int store)
    {
        _screen = screen;
        _detail = detail;
        _number = num;
        _product = product;
        _store = store;
        _screen.ProductShortDescription = productShortDescription;
        Initialize();
    }

    private void Initialize()
    {
        _screen.Load += new System.EventHandler(OnLoad);
        _screen.OKClick += new System.EventHandler(_screen_OKClick);
        _screen.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(_screen_InitializeLayout);
        _screen.BeforeCellUpdate += new BeforeCellUpdateEventHandler(_screen_BeforeCellUpdate);
        _screen.BeforeCellDeactivate += new CancelEventHandler(_screen_BeforeCellDeactivate);
        _screen.AfterCellUpdate += new CellEventHandler(_screen_AfterCellUpdate);
        _screen.CancelClick += new System.EventHandler(_screen_CancelClick);
        _screen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(_screen_FormClosed);
    }

    /// <summary>
    /// Product and store must be set on the screen before SetUpDataColumns runs. For inventory
    /// count documents, available quantity is hidden according to configuration.
    /// </summary>
    public void OnLoad(object sender, System.EventArgs e)
    {
        _screen.SetMode("Add");
        _screen.Product = _product;
        _screen.Store = _store;
        SetUpDataColumns();

        _screen.NumberItems = this._number;
        // check if the wireless document is an inventory count
        if (this._detail.WirelessDocument is InvCount)
        {
            bool IsScanning = (bool)Config.GetConfigurationParameter("InvAdjustment.FillInMode_Scanning");
            // && binds tighter than ||, so the test reads (scanning and ScanHideSystemQuantity) or
            // (not scanning and CheckList_HideSystemQuantity).
            if (IsScanning && (bool)Config.GetConfigurationParameter("InvAdjustment.FillInMode_ScanHideSystemQuantity") || !IsScanning && (bool)Config.GetConfigurationParameter("InvAdjustment.FillInMode_CheckList_HideSystemQuantity"))
                _screen.AvailableQtyControl.Visible = false;
        }

    }

    public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
    public event OnCancelDelegate OnCancelEvent;

    /// <summary>
    /// Merges the service's options into the typed schema. The first options row gives the
    /// available count, which falls back to 0 when there are no rows. Only the first
    /// Products_SerialInfo row is used; it becomes the serial column's Tag, and later length checks
    /// read it. Grid binding happens only in that branch, while the allowed-serial request is sent
    /// either way.
    /// </summary>
    private void SetUpDataColumns()
    {
      DataSet Data = Service.ServiceOperation(o => o.GetScannerOptionsData(new ScannerSetUpRequest(_product, _store, _detail.WirelessDocument.DocumentTypeID)));

      OptionsDataSchema DS = new OptionsDataSchema();
      try
      {
        DS.Merge(Data);
      }
      catch (Exception Exc)
      {
        throw Exc;
      }

      if (0 < DS.OptionsDataResponse.Count)
      {
        var Row = DS.OptionsDataResponse.Rows[0] as OptionsDataSchema.OptionsDataResponseRow;
        _screen.SetAvailableCount(Row.ProductQuantity);
      }
      else
      {
        _screen.SetAvailableCount(0);
      }

      if (0 < DS.Products_SerialInfo.Count)
      {
        var Row = DS.Products_SerialInfo[0];
        ProductSerialInfo Serial = new ProductSerialInfo();
        Serial.ID = Row.ID;
        Serial.MinLength = Row.MinLength;
        Serial.MaxLength = Row.MaxLength;
        Serial.Type = Row.Type;
        Serial.IsUnique = Row.IsUnique;
        Serial.IsRequired = Row.IsRequired;
        Serial.Label = Row.Label;
        Serial.IsPrimary = Row.IsPrimary;
        Serial.Active = Row.Active;
        Serial.Description = Row.Description == null ? null : Row.Description;
        Serial.Number = Row.Number;
        Serial.ProductID = Row.ProductID;
        Serial.SerialID = Row.SerialID;

        _serialInfo.Add(Serial);

        if (!_tblItems.Columns.Contains(serialColName))
        {
          _tblItems.Columns.Add(serialColName, typeof(string));
        }

        // Add throws on an existing column name, so this method must run only once per driver
        // instance.
        _tblItems.Columns.Add("SIMProductID", typeof(int));
        _tblItems.Columns.Add("ProductID", typeof(int));
        _tblItems.Columns.Add("UPC");
        _tblItems.Columns.Add("ShortDescription");
        _tblItems.Columns.Add("InventoryType", typeof(int));
        _tblItems.Columns.Add("Cost", typeof(Decimal));
        // The table is bound before the column is configured, because the band column exists only
        // after binding.
        _screen.SetDataSource(_tblItems);

        UltraGridColumn col = _screen.Grid.DisplayLayout.Bands[0].Columns[serialColName];
        col.Header.Caption = serialColCaption;
        col.Tag = Serial;
        col.Width = 250;
        col.Editor = _gluckEditor;
        // Upper-casing input fits the case-insensitive duplicate check in ValidateNewSerial.
        col.CharacterCasing = CharacterCasing.Upper;
      }

      InitSerialAllowedRoutinies();

      _screen.Width = 225;
      // Centers the screen over the main form; for example, an 800-pixel-wide main form gives Left
      // = 400 - 112 = 288.
      _screen.Left = WirelessClient.ApplicationClient._MainForm.Width / 2 - _screen.Width / 2;

      // The Enter key enters edit mode, with no required or disallowed grid states or modifier
      // keys.
      _keyMappingEnterSetEditMode = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, 0, 0, 0, 0);
      _screen.Grid.KeyActionMappings.Add(_keyMappingEnterSetEditMode);

    }

    private delegate void MessageOfErrorValueDelegate(UltraGridCell activeCell);
    /// <summary>
    /// Reached through _screen.Invoke from BeforeCellDeactivate. It cancels the pending edit, marks
    /// the cell Unallowed, clears its value and redisplays the editor. It warns unless suppressed,
    /// then reactivates the cell in edit mode so the user can retype.
    /// </summary>
    private void MessageOfErrorValue(UltraGridCell activeCell)
    {
        if (activeCell != null)
        {
            if (activeCell.Disposed)
                return;
            activeCell.EditorResolved.ExitEditMode(true, false);
            ApplySerialState(activeCell, SerialState.Unallowed);
            if (activeCell.Value != DBNull.Value)
                activeCell.Value = DBNull.Value;

            if (activeCell.EditorResolved is UGTextEditor)
                (activeCell.EditorResolved as UGTextEditor).ReshowTextBox();
        }
        string Message = ResManager.GetString(ResourceMessage._C_ScannerError_LengthChanged);
        if (!bAlreadyMsgBox)
            InvScannerDriver.ShowWarning(Message, MessageBoxButtons.OK);
        // The suppression lasts for one call only.
        bAlreadyMsgBox = false;
        if (activeCell != null)
        {
            this._screen.Grid.ActiveCell = activeCell;
            _screen.Grid.PerformAction(UltraGridAction.EnterEditMode);
        }
    }

    #region  IsSerialAllowed
    /// <summary>
    /// Asks the server to run sp_IsSerialAllowedList for this product and store with inventory
    /// status "I" and the inventory adjustment type. The reply goes to
    /// onResponseInitSerialAllowedRoutinies; until it arrives, IsSerialAllowed calls the service
    /// for each serial.
    /// </summary>
    private void InitSerialAllowedRoutinies()
    {
        RequestMessage request = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
        request.addParameter("productID", _product);
        request.addParameter("inventoryStatus", "I");
        request.addParameter("storeID", _store);
        request.addParameter("DocumentTypeID", (int)DocumentTypes.Inventory_Adjustment);
        request.addReturnTable("customers");

        onResponseFunctionPointer function = new onResponseFunctionPointer(onResponseInitSerialAllowedRoutinies);
        _screen.SendRequest(function, request.ToString());
    }
    /// <summary>
    /// A first column named "outofrange" means no list is returned, and caching stays off.
    /// Otherwise, columns 0 to 3 of each row are split into the four cached lists. Any exception is
    /// logged, and caching stays disabled.
    /// </summary>
    public void onResponseInitSerialAllowedRoutinies(string response)
    {

        if (_screen.TryResponse(response))
        {
            try
            {
                ResponseMessage res = ResponseMessage.RestoreObject(response);
                DataSet ds = new DataSet();
                ds.ReadXml(new System.IO.StringReader(res.Data));
                if (ds.Tables[0].Columns[0].ColumnName.CompareTo("outofrange") == 0)
                    return;

                System.Collections.ArrayList all_serial_values = new System.Collections.ArrayList();
                System.Collections.ArrayList all_inventory_values = new System.Collections.ArrayList();
                System.Collections.ArrayList all_product_values = new System.Collections.ArrayList();
                System.Collections.ArrayList all_store_values = new System.Collections.ArrayList();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    all_serial_values.Add(dr.ItemArray[0].ToString());
                    all_inventory_values.Add(dr.ItemArray[1].ToString());
                    all_product_values.Add(dr.ItemArray[2].ToString());
                    all_store_values.Add(dr.ItemArray[3].ToString());
                }
                CachedSerialsHashes.Add(all_serial_values);
                CachedSerialsHashes.Add(all_inventory_values);
                CachedSerialsHashes.Add(all_product_values);
                CachedSerialsHashes.Add(all_store_values);
                IsUseCachedSerials = true;
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }
    }
    /// <summary>
    /// The list is chosen by the seventh character of the column name, minus one; "Serial2" gives
    /// 2, which selects CachedSerialsHashes[1]. A name shorter than seven characters throws. The
    /// method returns true when the serial is absent from the list and false when found. The
    /// product, inventory type and store arguments are not read.
    /// </summary>
    private bool IsSerialAllowedCached(int product, string productSerialColumn, string productSerial, string InventoryTypeStringValue, object storeID)
    {
        int kind_of_serial = int.Parse(productSerialColumn[6].ToString());
        ArrayList details = CachedSerialsHashes[kind_of_serial - 1] as ArrayList;
        bool Allowed = false;
        foreach (string s in details)
        {
            if (s.CompareTo(productSerial) == 0)
            {
                Allowed = true;
                break;
            }
        }
        return !Allowed;
    }
    #region ApplySerialState
    /// <summary>
    /// Null and disposed cells are skipped. The state is stored in the cell's Tag for
    /// GetSerialState, and any exception from the grid is swallowed.
    /// </summary>
    private void ApplySerialState(UltraGridCell cell, SerialState state)
    {
        if (cell != null)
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
            catch
            {
            }
        }
    }
    #endregion  
    /// <summary>
    /// The InOrder check comes first; when it returns true, the serial is refused. After that, the
    /// cache is used if loaded, otherwise the product manager service is called.
    /// </summary>
    private bool IsSerialAllowed(int productID, string productSerialColumn, string productSerial)
    {
        if (this.InOrder(productSerial))
            return false;
        if (IsUseCachedSerials)
            return this.IsSerialAllowedCached(productID, productSerialColumn, productSerial, "I", _store);
      return TransportFacade.GetProductManager().ServiceOperation(o => o.IsSerialAllowed(productID, productSerialColumn, productSerial, "I", _store, (int)DocumentTypes.Inventory_Adjustment));
    }

    /// <summary>
    /// A cell never marked counts as Unknown, so ValidateSerials does not count it as Allowed.
    /// </summary>
    private SerialState GetSerialState(UltraGridCell cell)
    {
        if (cell.Tag == null) return SerialState.Unknown;
        return (SerialState)(cell.Tag);
    }
    #endregion

    /// <summary>
    /// Returns false when the column is missing from band 0 or on any exception, such as a missing
    /// ProductSerialInfo tag. An empty required cell is marked Unallowed, repainted through
    /// DoEvents and activated before returning true; every other case also returns true.
    /// </summary>
    private bool IsSerialWrong(string cellName, UltraGridRow row)
    {
        try
        {
            ProductSerialInfo Serial = (ProductSerialInfo)row.Cells[cellName].Column.Tag;

            if (-1 == _screen.Grid.DisplayLayout.Bands[0].Columns.IndexOf(cellName)) return false;
            if (row.Cells[cellName].Value.ToString().Length == 0 && Serial.IsRequired)
            {
                ApplySerialState(row.Cells[cellName], SerialState.Unallowed);                
                Application.DoEvents();
                _screen.Grid.ActiveCell = row.Cells[cellName];
                return true;
            }

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// DialogResult is set before notifying. DynamicInvoke wraps handler exceptions in
    /// TargetInvocationException, which _screen_OKClick logs.
    /// </summary>
    public void RaiseOnGetSerialNumbersEvent(DataTable p_DataTable)
    {
        _screen.DialogResult = DialogResult.OK;
        if (OnGetSerialNumbersEvent != null)
        {
                OnGetSerialNumbersEvent.DynamicInvoke(_detail, p_DataTable);
        }
    }

    public static System.Windows.Forms.DialogResult ShowWarning(string messageText, MessageBoxButtons buttons)
    {
        return MessageBox.Show(messageText, ResManager.GetString(ResourceMessage.Alert), buttons, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Allowed rows are counted as valid. Any other row holding a value stops the check with a
    /// message and sets LastError. If some but not all rows are valid, the user must confirm; for
    /// example, 3 of 5 are Allowed, so the prompt shows 3 and 5. With zero valid rows, the method
    /// returns true without prompting.
    /// </summary>
    private bool ValidateSerials()
    {
        int validSerials = 0;
        int invalidSerials = 0;

        foreach (UltraGridRow row in _screen.Grid.Rows)
        {
            SerialState state = GetSerialState(row.Cells[serialColName]);
            if (SerialState.Allowed != state)
            {
                if (IsSerialWrong(serialColName, row))
                {
                    if (row.Cells[serialColName].Value.ToString().Length != 0)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage._C_ScannerError_Invalid), ResManager.GetString(ResourceMessage.Alert));
                        LastError = true;
                        invalidSerials++;
                        return false;
                    }
                }
            }
            else
            {
                validSerials++;
            }
        }

        // invalidSerials is incremented only right before returning, so here the test compares
        // validSerials with the row count.
        if (0 != validSerials && (validSerials + invalidSerials != _screen.Grid.Rows.Count))
        {
            if (MessageBox.Show(ResManager.GetString(ResourceMessage._C_ScannerError_InferiorAmount, validSerials, _screen.Grid.Rows.Count), ResManager.GetString(ResourceMessage.Alert), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < _screen.Grid.Rows.Count; i++)
                {
                    SerialState state = GetSerialState(_screen.Grid.Rows[i].Cells[serialColName]);
                    if (SerialState.Allowed != state)
                    {
                        // The row is removed from _tblItems by grid index, and i steps back so the
                        // row shifting into i is checked next. This relies on the grid rows and
                        // table rows sharing the same order.
                        _tblItems.Rows.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Validates a new serial being entered by a user.
    /// </summary>
    private bool ValidateNewSerial(UltraGridCell cell, object newValue)
    {
        // Cannot start with a dash.
        bool bStartWithDash = newValue.ToString()[0] == '-';
        // Length must lie between MinLength and MaxLength inclusive; with 10 and 15, a 9-character
        // value fails. The dash test above reads the first character, so an empty string throws.
        ProductSerialInfo ser = cell.Column.Tag as ProductSerialInfo;
        if (newValue.ToString().Length > ser.MaxLength || newValue.ToString().Length < ser.MinLength || bStartWithDash)
        {
            MessageBox.Show(ResManager.GetString(ResourceMessage._C_ScannerError_LengthOutOfRange), ResManager.DefaultMessageCaption);
            return false;
        }
        // A duplicate returns false without a message, unlike a length failure.
        if (_validateUniqueSerials)
        {
            foreach (UltraGridRow row in _screen.Grid.Rows)
            {
                if (row != cell.Row && row.Cells[cell.Column.Key].Value.ToString().ToUpper().CompareTo(newValue.ToString().ToUpper()) == 0)
                {
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Edit mode is exited only after validation passes. AcceptChanges commits row states, so
    /// subscribers receive unchanged rows. Subscriber exceptions are logged, and the screen still
    /// closes.
    /// </summary>
    private void _screen_OKClick(object sender, System.EventArgs e)
    {
      if (!ValidateSerials())
      {
        return;
      }
      _screen.Grid.PerformAction(UltraGridAction.ExitEditMode);

      _tblItems.AcceptChanges();

      try 
      {
        this.RaiseOnGetSerialNumbersEvent(_tblItems); 
      }
      catch (Exception Exc)
      {
        WirelessClient.ApplicationClient.WriteExceptionToLog(Exc);
      }

      _screen.Close();
		}

    /// <summary>
    /// Subscribers receive only the detail, not the table.
    /// </summary>
    private void _screen_CancelClick(object sender, System.EventArgs e)
    {
      if (OnCancelEvent != null)
      {
        this.OnCancelEvent.DynamicInvoke(this._detail);
      }
      _screen.Close();
    }

    /// <summary>
    /// Hides the six auxiliary columns added in SetUpDataColumns, leaving only the serial column
    /// visible.
    /// </summary>
    private void _screen_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      e.Layout.Bands[0].Columns["SIMProductID"].Hidden = true;
      e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
      e.Layout.Bands[0].Columns["UPC"].Hidden = true;
      e.Layout.Bands[0].Columns["ShortDescription"].Hidden = true;
      e.Layout.Bands[0].Columns["InventoryType"].Hidden = true;
      e.Layout.Bands[0].Columns["Cost"].Hidden = true;
    }

    /// <summary>
    /// Only non-DBNull values are checked, so clearing a cell passes. Columns other than the listed
    /// serial keys are ignored. A ValidateNewSerial rejection cancels the update, holds the cell
    /// and suppresses the second warning. An accepted value is marked Allowed, but a true InOrder
    /// result then marks it Unallowed and cancels it, leaving MessageOfErrorValue to warn.
    /// </summary>
    private void _screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
    {
        if (DBNull.Value != e.NewValue)
        {
            _stayOnCurrentCell = false;


            if (serialColName == e.Cell.Column.Key && _primarySerialUpdate)
            {
                return;
            }

            if (e.Cell.Column.Key != serialColName &&
                e.Cell.Column.Key != "Serial2" &&
                e.Cell.Column.Key != "Serial3" &&
                e.Cell.Column.Key != "Serial4" &&
                e.Cell.Column.Key != "SIM")
            {
                return;
            }

            if (!ValidateNewSerial(e.Cell, e.NewValue))
            {

                bAlreadyMsgBox = true;
                _stayOnCurrentCell = true;
                e.Cancel = true;
                ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
                return;
            }

            e.Cancel = false;
            _stayOnCurrentCell = false;

            ApplySerialState(_screen.Grid.ActiveCell, SerialState.Allowed);

            if (InOrder(e.NewValue as string))
            {
                ApplySerialState(e.Cell, SerialState.Unallowed);
                _stayOnCurrentCell = true;
                e.Cancel = true;
                return;
            }
        }
    }

    /// <summary>
    /// On a pending rejection, leaving the cell is cancelled and MessageOfErrorValue is marshalled
    /// onto the screen's thread; its exceptions are ignored. IgnoreLastError is consumed here, and
    /// the finally block ensures only one deactivation is blocked per rejection.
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
              _screen.Invoke(new MessageOfErrorValueDelegate(MessageOfErrorValue), new object[] { _screen.Grid.ActiveCell });
          }
          catch { }
          if (!IgnoreLastError)
          {
            LastError = true;
          }
          IgnoreLastError = false;

          return;
        }
        catch (Exception Exc)
        {
          WirelessClient.ApplicationClient.WriteExceptionToLog(Exc);
          return;
        }
        finally
        {
          _stayOnCurrentCell = false;
        }
      }

      e.Cancel = false;
    }

    private void _screen_AfterCellUpdate(object sender, CellEventArgs e)
    {
    }

    /// <summary>
    /// Removing handlers through new delegate instances works because delegate equality compares
    /// the target and method.
    /// </summary>
    private void _screen_FormClosed(object sender, FormClosedEventArgs e)
    {
      _screen.Load -= new System.EventHandler(OnLoad);
      _screen.OKClick -= new System.EventHandler(_screen_OKClick);
      _screen.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(_screen_InitializeLayout);
      _screen.BeforeCellUpdate -= new BeforeCellUpdateEventHandler(_screen_BeforeCellUpdate);
      _screen.BeforeCellDeactivate -= new CancelEventHandler(_screen_BeforeCellDeactivate);
      _screen.AfterCellUpdate -= new CellEventHandler(_screen_AfterCellUpdate);
      _screen.CancelClick -= new System.EventHandler(_screen_CancelClick);
      _screen.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(_screen_FormClosed);
    }

      /// <summary>
      /// The client is fetched from the current wireless domain's session manager on each access.
      /// </summary>
      private WirelessSvcClient<ISerialScannerService> Service
      {
          get { return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ISerialScannerService>(); }
      }
  }
}

/*
 * Adapts SerialScanerDriverBase to sales returns by building the base in out-of-stock mode with
 * CheckForOutOfStock, the Sales_Return type and the caller's serials. It adds a length-only check
 * in BeforeCellUpdate and reacts to product lookups according to a SerialReturnOption chosen by
 * the caller. WarnAndNotAllow is used by default.
 */
using System;
using System.Data;
using System.Text;
using ValnoLia.Documents.UI.Base;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.ProductCatalogService.Contract;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.SerialInventoryScanner
{
  internal sealed class SaleReturnScannerDriver : SerialScanerDriverBase
  {
    private readonly SerialScannerScreen _screen;
    private SerialReturnOption returnOption = SerialReturnOption.WarnAndNotAllow;
	  private bool _stayOnCurrentCell;
    private string WarnAndAllowMsg = string.Empty;

	public SaleReturnScannerDriver(SerialScannerScreen Screen, int Quantity, int ProductID, int StoreID, string Desciption, DataTable Serials, SerialReturnOption ReturnOption, object CustomObject = null)
      : base(Screen, Quantity, ScannerMode.OutOfStock, ProductID, StoreID, -1, DocumentTypes.Sales_Return, Desciption, true, StockCheckMode.CheckForOutOfStock, Serials, CustomObject)
	{
      this.returnOption = ReturnOption;
      // The warning text is loaded once and shared by both warning branches of
      // LookupComponent_OnProductSelected.
      this.WarnAndAllowMsg = ResManager.GetString(ResourceMessage._C_SaleReturnScannerDriver_WarnAndAllowMsg);
      _screen = Screen;
      Init();
	}

    #region Properties

    public bool StayOnCurrentCell
    {
      get { return _stayOnCurrentCell; }
      set { _stayOnCurrentCell = value; }
    }
    
    #endregion

	  #region Private Methods

    private void Init()
    {
      _screen.BeforeCellUpdate += new BeforeCellUpdateEventHandler(_screen_BeforeCellUpdate);
    }

    /// <summary>
    /// A non-null product passes straight to the base. The switch therefore handles only a null
    /// product, so its Product != null tests are false and each else branch runs. WarnAndAllow
    /// warns, then accepts the typed serial; NotWarnAndAllow accepts it silently; WarnAndNotAllow
    /// warns and clears the active cell.
    /// </summary>
    protected override void LookupComponent_OnProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
    {
        if (Product != null)
        {
            base.LookupComponent_OnProductSelected(Product, LinkedSIM);
            return;
        }
        switch (this.returnOption)
        {
            case SerialReturnOption.WarnAndAllow:
                if (Product != null && this.ProductCode == Convert.ToInt32(Product.Code))
                    break;
                else
                {
                    MessageBox.Show(WarnAndAllowMsg);
                    
                    // A detached row carrying this driver's ProductCode, the active cell's text as
                    // its serial, and empty additional serials is handed to the base as if the
                    // lookup had matched.
                    ProductCatalogResponse.ProductRow Product1 = new ProductCatalogResponse.ProductDataTable().NewProductRow();
                    Product1.Code = this.ProductCode.ToString();
                    Product1.Serial = Convert.ToString(this.Screen.Grid.ActiveCell.Text);
                    Product1.AdditionSerial1 = string.Empty;
                    Product1.AdditionSerial2 = string.Empty;
                    Product1.AdditionSerial3 = string.Empty;
                    base.LookupComponent_OnProductSelected(Product1, LinkedSIM);
                    break;
                }
            case SerialReturnOption.NotWarnAndAllow:
                if (Product != null && this.ProductCode == Convert.ToInt32(Product.Code))
                    break;
                else
                {
                    ProductCatalogResponse.ProductRow Product1 = new ProductCatalogResponse.ProductDataTable().NewProductRow();
                    Product1.Code = this.ProductCode.ToString();
                    Product1.Serial = Convert.ToString(this.Screen.Grid.ActiveCell.Text);
                    Product1.AdditionSerial1 = string.Empty;
                    Product1.AdditionSerial2 = string.Empty;
                    Product1.AdditionSerial3 = string.Empty;
                    base.LookupComponent_OnProductSelected(Product1, LinkedSIM);
                    break;
                }
            case SerialReturnOption.WarnAndNotAllow:
                if (Product != null && this.ProductCode == Convert.ToInt32(Product.Code))
                    break;
                else
                {
                    MessageBox.Show(WarnAndAllowMsg);
                    this.Screen.Grid.ActiveCell.Value = string.Empty;
                    break;
                }
            default:
                break;
        }

    }

    /// <summary>
    /// Only length is checked here. Empty values, and columns without a ProductSerialInfo tag,
    /// pass. For example, with MinLength 8 and MaxLength 12, a 13-character value shows a message
    /// and fails.
    /// </summary>
    private bool ValidateNewSerial(UltraGridCell cell, object newValue)
    {
        ProductSerialInfo ser = cell.Column.Tag as ProductSerialInfo;
        int len = newValue.ToString().Length;
        if (ser != null && len > 0)
        {
            if (len > ser.MaxLength || len < ser.MinLength)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage._C_ScannerError_LengthOutOfRange), ResManager.DefaultMessageCaption);
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Runs for every column. DBNull converts to an empty string, so clearing a cell passes. A
    /// rejection cancels the update and marks the cell Unallowed; acceptance clears
    /// StayOnCurrentCell and marks it Allowed.
    /// </summary>
    private void _screen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
    {
        if (!ValidateNewSerial(e.Cell, e.NewValue))
        {
            e.Cancel = true;
            ApplySerialState(_screen.Grid.ActiveCell, SerialState.Unallowed);
            return;
        }

        e.Cancel = false;
        StayOnCurrentCell = false;
        ApplySerialState(_screen.Grid.ActiveCell, SerialState.Allowed);
    }

    #region ApplySerialState

    /// <summary>
    /// The state goes into the cell's Tag, and its integer value is used as the image index;
    /// Unknown clears the image. Grid exceptions are swallowed.
    /// </summary>
    private void ApplySerialState(UltraGridCell cell, SerialState state)
    {
        if (cell == null || cell.Disposed)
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

    #endregion  

    #endregion  
  }
}

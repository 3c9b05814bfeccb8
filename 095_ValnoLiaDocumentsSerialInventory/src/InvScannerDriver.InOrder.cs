using ValnoLia.Documents.Processes.InvAdjustment;

namespace ValnoLia.Documents.SerialInventoryScanner
{
  internal partial class InvScannerDriver
  {
    /// <summary>
    /// Whether the serial is already recorded on a line of this adjustment for the same product
    /// (the lines' saved serials, the current line included).
    /// </summary>
    private bool InOrder(string serial)
    {
      InvAdjustmentDocument document = _detail == null ? null : _detail.WirelessDocument as InvAdjustmentDocument;
      if (document == null || string.IsNullOrEmpty(serial))
        return false;
      foreach (InvAdjustmentDetail detailItem in document.Details)
      {
        if (_product != detailItem.ProductID)
          continue;
        foreach (InvSerialProduct sp in detailItem.SerialList)
        {
          if (serial == sp.Serial1)
            return true;
        }
      }
      return false;
    }
  }
}

using ValnoLia.Documents.Processes.ReturnToVendor;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    internal partial class RTVScannerDriver
    {
        /// <summary>
        /// Whether the serial is already recorded on a line of this return for the same product
        /// (the lines' saved serials, the current line included).
        /// </summary>
        private bool InOrder(string serial)
        {
            ReturnDocument document = _detail == null ? null : _detail.WirelessDocument as ReturnDocument;
            if (document == null || string.IsNullOrEmpty(serial))
                return false;
            foreach (ReturnWirelessDetail detailItem in document.Details)
            {
                if (_product != detailItem.ProductID)
                    continue;
                foreach (ValnoLia.Documents.SerialProduct sp in detailItem.SerialList)
                {
                    if (serial == sp.Serial1)
                        return true;
                }
            }
            return false;
        }
    }
}

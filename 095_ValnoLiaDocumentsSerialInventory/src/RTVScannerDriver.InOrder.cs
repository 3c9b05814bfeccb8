using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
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

        /// <summary>
        /// The serials of this product already taken: those on the return's lines and those typed
        /// into the grid's primary Serial column and found allowed. The inventory viewer leaves
        /// them out of what it offers.
        /// </summary>
        private string[] GetInProgressSerials()
        {
            List<string> res = new List<string>();
            ReturnDocument document = _detail == null ? null : _detail.WirelessDocument as ReturnDocument;
            if (document != null)
            {
                foreach (ReturnWirelessDetail detailItem in document.Details)
                {
                    if (_product != detailItem.ProductID)
                        continue;
                    foreach (ValnoLia.Documents.SerialProduct sp in detailItem.SerialList)
                        res.Add(sp.Serial1);
                }
            }
            if (_screen.Grid.DisplayLayout.Bands[0].Columns.Exists("Serial"))
            {
                foreach (UltraGridRow row in _screen.Grid.Rows)
                {
                    string serial = row.Cells["Serial"].Value.ToString();
                    if (serial.Length != 0 && GetSerialState(row.Cells["Serial"]) == SerialState.Allowed)
                        res.Add(serial);
                }
            }
            return res.ToArray();
        }
    }
}

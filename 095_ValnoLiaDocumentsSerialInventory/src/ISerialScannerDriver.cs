using ValnoLia.Documents;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    /// <summary>
    /// Tells that the user left the scanner screen without taking the serials of the line item.
    /// </summary>
    public delegate void OnCancelDelegate(WirelessDetail detail);

    /// <summary>
    /// A driver runs a SerialScannerScreen for one kind of document: it fills the grid, checks each
    /// serial and hands the collected serials (or the cancellation) back to SerialScanner.
    /// </summary>
    internal interface ISerialScannerDriver
    {
        event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
        event OnCancelDelegate OnCancelEvent;
    }
}

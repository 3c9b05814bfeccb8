/*
 * Declares the callback signature and enums used by the serial inventory scanner for stock
 * direction, serial return handling and serial format.
 */
using System.Data;
using ValnoLia.Documents;
using ValnoLia.SerialInventoryScanner.Contract;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    public delegate void OnGetSerialNumbersDelegate(WirelessDetail detail, DataTable v_DataTable);

    public enum ScannerMode
    {
        InStock = 0,
        OutOfStock = 1
    }

    public enum SerialReturnOption
    {
        WarnAndAllow = 0,
        NotWarnAndAllow = 1,
        WarnAndNotAllow = 2,
        NotWarnAndNotProcess = 3,
        /// <summary>
        /// Aliases reuse the four base values, so these names compare equal to their targets;
        /// Stockless equals NotWarnAndAllow (1).
        /// </summary>
        WarnAndAllowProcess = WarnAndAllow,
        AllowProcessAndNotifyUser = WarnAndAllow,
        WarnAndDenyProcess = WarnAndNotAllow,
        DenyProcessAndNotifyUser = WarnAndNotAllow,
        NotAllowProcessAndNotNotifiyUser = NotWarnAndNotProcess,
        Stockless = NotWarnAndAllow
    }

    internal enum SerialFormatType
    {
        Undefined = -1,
        /// <summary>
        /// Values count up from -1, so Alphanumeric is 0 and Numeric is 1.
        /// </summary>
        Alphanumeric,
        Numeric
    }
}

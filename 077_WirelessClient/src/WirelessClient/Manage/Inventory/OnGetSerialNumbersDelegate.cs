using System.Data;

namespace WirelessClient.Manage.Inventory
{
    /// <summary>
    /// Raised by SerialInventoryScanner with the table of the serial numbers it has scanned.
    /// </summary>
    public delegate void OnGetSerialNumbersDelegate(DataTable serialNumbers);
}

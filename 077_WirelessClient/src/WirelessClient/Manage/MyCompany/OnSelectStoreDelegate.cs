using System.Data;

namespace WirelessClient.Manage.MyCompany
{
    /// <summary>
    /// Handles the choice of a store in the stores manager; the row is the chosen store's.
    /// </summary>
    public delegate void OnSelectStoreDelegate(DataRow storeRow);
}

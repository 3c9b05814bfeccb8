using System;
using System.Data;

namespace WirelessClient.Manage.Admin.UserManagement
{
    /// <summary>
    /// The T-Mobile dealer codes of a user: one row a store, read from and written to the
    /// user's TMODealerCode XML.
    /// </summary>
    [Serializable]
    public class TMODealerCodesDataTable : DataTable
    {
        public TMODealerCodesDataTable()
            : base("TMODealerCodes")
        {
            Columns.Add("UserID", typeof(int));
            Columns.Add("LocationID", typeof(int));
            Columns.Add("TMODealerCode", typeof(string));
        }
    }
}

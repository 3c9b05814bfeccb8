using System;
using System.Collections.Generic;
using System.Data;

namespace WirelessClient.Manage.Commissions
{
    /// <summary>
    /// A store the user may pick in the reconciliation filter: its ID and its nickname, which the
    /// store combo shows.
    /// </summary>
    public class LocalStore
    {
        private readonly int _identity;
        private readonly string _name;

        public LocalStore(int identity, string name)
        {
            _identity = identity;
            _name = name;
        }

        /// <summary>The store ID (column "ID" of the stores table).</summary>
        public int Identity
        {
            get { return _identity; }
        }

        /// <summary>The store nickname.</summary>
        public string Name
        {
            get { return _name; }
        }

        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Builds the stores of a permission table of ID and NickName (as
        /// PermissionManager.GetAllowedStoresForItemDataTable gives it). The row standing for all
        /// locations is left out: the combo adds its own "all" entry.
        /// </summary>
        public static LocalStore[] CreateFrom(DataTable stores)
        {
            List<LocalStore> result = new List<LocalStore>();
            if (stores == null)
                return result.ToArray();

            foreach (DataRow row in stores.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row["ID"] == DBNull.Value)
                    continue;

                int id = Convert.ToInt32(row["ID"]);
                if (id == wscommon.UserAccessControl.Location.ALL_LOCATIONS)
                    continue;

                result.Add(new LocalStore(id, Convert.ToString(row["NickName"])));
            }
            return result.ToArray();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace wscommon.UserAccessControl
{
    /// <summary>
    /// The permissions of one user: the stores the user works in (AddStore), the default store
    /// and the access to items (ItemSignature) in each store. The access of an item is asked of
    /// ItemPermissionSource, which the owner sets to the session's permission check (the server's
    /// allowed actions); the super user may use every item. Without a source, and for no super
    /// user, every item answers Accessible.AuthenticationFailed.
    /// </summary>
    public partial class PermissionManager
    {
        /// <summary>
        /// The access a user has to an item's data in a store; the other names are the names the
        /// screens use for the same three levels.
        /// </summary>
        public enum ACCESS_LEVEL
        {
            NO_ACCESS = 0,
            VIEW_ONLY = 1,
            FULL_ACCESS = 2,

            NONE = NO_ACCESS,
            None = NO_ACCESS,
            NoAccess = NO_ACCESS,
            HIDE = NO_ACCESS,
            ACCESS_INVISIBLE = NO_ACCESS,
            DISABLED = NO_ACCESS,
            ViewAccess = VIEW_ONLY,
            ALL = FULL_ACCESS,
            Edit = FULL_ACCESS,
            FullAccess = FULL_ACCESS
        }

        /// <summary>Text of the "all stores" row of GetAllowedStoresForItemDataTable.</summary>
        public const string ALL_LOCATIONS_NAME = "* All Stores";

        private readonly List<Location> v_Stores = new List<Location>();
        private int v_DefaultStore;
        private int v_BranchId;
        private bool v_IsSuperUser;
        private Func<string, int, Accessible> v_ItemPermissionSource;

        /// <summary>
        /// Answers the access of the signed-in user to an item signature in a store; set by the
        /// owner of the manager.
        /// </summary>
        public Func<string, int, Accessible> ItemPermissionSource
        {
            get { return v_ItemPermissionSource; }
            set { v_ItemPermissionSource = value; }
        }

        /// <summary>The store the user works in; 0 (Location.ALL_LOCATIONS) when none.</summary>
        public int DEFAULT_STORE
        {
            get { return v_DefaultStore; }
            set { v_DefaultStore = value; }
        }

        /// <summary>
        /// The nick name of the default store among the user's stores; empty when it is not one
        /// of them.
        /// </summary>
        public string DefaultStoreName
        {
            get
            {
                Location store = FindStore(v_DefaultStore);
                return store == null ? string.Empty : store.NickName;
            }
        }

        /// <summary>The batch (branch) id of the register opened in this session.</summary>
        public int BranchId
        {
            get { return v_BranchId; }
            set { v_BranchId = value; }
        }

        /// <summary>True for the super user, who may use every item in every store.</summary>
        public bool isSuperUser
        {
            get { return v_IsSuperUser; }
            set { v_IsSuperUser = value; }
        }

        /// <summary>Forgets the stores and the super user flag; no default store.</summary>
        public void Clear()
        {
            Clear(Location.ALL_LOCATIONS);
        }

        /// <summary>
        /// Forgets the stores and the super user flag, and makes defaultStore the default store.
        /// </summary>
        public void Clear(int defaultStore)
        {
            v_Stores.Clear();
            v_IsSuperUser = false;
            v_DefaultStore = defaultStore;
        }

        /// <summary>Adds a store the user works in; a store already added is kept once.</summary>
        public void AddStore(int storeID, string nickName)
        {
            if (FindStore(storeID) == null)
            {
                v_Stores.Add(new Location(storeID, nickName));
            }
        }

        /// <summary>The stores the user works in, in the order they were added.</summary>
        public Location[] AllUserAvailableStores()
        {
            return v_Stores.ToArray();
        }

        /// <summary>The stores the user works in, as a table of ID and NickName.</summary>
        public DataTable AllUserAvailableStoresInDataTable()
        {
            return ToDataTable(v_Stores, false, false);
        }

        /// <summary>The access to the item in the default store.</summary>
        public Accessible ItemPermission(string signature)
        {
            return ItemPermission(signature, v_DefaultStore);
        }

        /// <summary>
        /// The access to the item in the given store: AccessAllowed for the super user, otherwise
        /// what ItemPermissionSource answers; AuthenticationFailed when there is no source.
        /// </summary>
        public Accessible ItemPermission(string signature, int storeID)
        {
            if (v_IsSuperUser)
            {
                return Accessible.AccessAllowed;
            }
            if (v_ItemPermissionSource == null)
            {
                return Accessible.AuthenticationFailed;
            }
            return v_ItemPermissionSource(signature, storeID);
        }

        /// <summary>The user's stores where the item may be used or seen.</summary>
        public Location[] GetAllowedStoresForItem(string signature)
        {
            return AllowedStores(signature).ToArray();
        }

        /// <summary>
        /// The ids of the user's stores where the item may be used or seen, comma separated
        /// ("" when there is none); with includeShared the id of the shared location
        /// (Location.SHARED_ALL) is added, for data that may belong to all stores.
        /// </summary>
        public string GetAllowedStoresForItemCSV(string signature, bool includeShared)
        {
            StringBuilder csv = new StringBuilder();
            foreach (Location store in AllowedStores(signature))
            {
                if (csv.Length > 0)
                {
                    csv.Append(',');
                }
                csv.Append(store.ID.ToString(CultureInfo.InvariantCulture));
            }
            if (includeShared)
            {
                if (csv.Length > 0)
                {
                    csv.Append(',');
                }
                csv.Append(Location.SHARED_ALL.ToString(CultureInfo.InvariantCulture));
            }
            return csv.ToString();
        }

        /// <summary>
        /// The user's stores where the item may be used or seen, as a table of ID and NickName;
        /// with includeShared a row for the shared location, with includeAll a first row
        /// (Location.ALL_LOCATIONS) standing for all of them.
        /// </summary>
        public DataTable GetAllowedStoresForItemDataTable(string signature, bool includeShared, bool includeAll)
        {
            return ToDataTable(AllowedStores(signature), includeShared, includeAll);
        }

        public DataTable GetAllowedStoresForItemDataTable(string signature, bool includeShared)
        {
            return GetAllowedStoresForItemDataTable(signature, includeShared, false);
        }

        /// <summary>
        /// The inactive stores where the item may be seen. The manager holds the stores the user
        /// works in, which are active ones, so the table has only the shared and "all" rows asked
        /// for.
        /// </summary>
        public DataTable GetAllowedInactiveStoresForItemDataTable(string signature, bool includeShared, bool includeAll)
        {
            return ToDataTable(new List<Location>(), includeShared, includeAll);
        }

        private static ACCESS_LEVEL ToAccessLevel(Accessible access)
        {
            switch (access)
            {
                case Accessible.AccessAllowed:
                    return ACCESS_LEVEL.FULL_ACCESS;
                case Accessible.ReadOnly:
                    return ACCESS_LEVEL.VIEW_ONLY;
                default:
                    return ACCESS_LEVEL.NO_ACCESS;
            }
        }

        private List<Location> AllowedStores(string signature)
        {
            List<Location> allowed = new List<Location>();
            foreach (Location store in v_Stores)
            {
                if (ToAccessLevel(ItemPermission(signature, store.ID)) != ACCESS_LEVEL.NO_ACCESS)
                {
                    allowed.Add(store);
                }
            }
            return allowed;
        }

        private Location FindStore(int storeID)
        {
            foreach (Location store in v_Stores)
            {
                if (store.ID == storeID)
                {
                    return store;
                }
            }
            return null;
        }

        private static DataTable ToDataTable(IEnumerable<Location> stores, bool includeShared, bool includeAll)
        {
            DataTable table = new DataTable("Stores");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("NickName", typeof(string));
            if (includeAll)
            {
                table.Rows.Add(Location.ALL_LOCATIONS, ALL_LOCATIONS_NAME);
            }
            foreach (Location store in stores)
            {
                table.Rows.Add(store.ID, store.NickName);
            }
            if (includeShared)
            {
                table.Rows.Add(Location.SHARED_ALL, Location.SHARED_ALL_NAME);
            }
            return table;
        }
    }
}

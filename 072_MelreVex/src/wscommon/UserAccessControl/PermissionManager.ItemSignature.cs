using System.Data;

namespace wscommon.UserAccessControl
{
    /// <summary>
    /// The members of PermissionManager that take an ItemSignature.
    /// </summary>
    public partial class PermissionManager
    {
        /// <summary>The access to the item in the default store.</summary>
        public Accessible ItemPermission(ItemSignature signature)
        {
            return ItemPermission(signature.OriginalSignature, v_DefaultStore);
        }

        /// <summary>The access to the item in the given store.</summary>
        public Accessible ItemPermission(ItemSignature signature, int storeID)
        {
            return ItemPermission(signature.OriginalSignature, storeID);
        }

        /// <summary>The access to the item's data in the default store.</summary>
        public ACCESS_LEVEL DataPermission(ItemSignature signature)
        {
            return DataByLocationPermission(signature, v_DefaultStore);
        }

        /// <summary>
        /// The access to the item's data in a store: FULL_ACCESS when the item is allowed,
        /// VIEW_ONLY when it is read-only, NO_ACCESS otherwise.
        /// </summary>
        public ACCESS_LEVEL DataByLocationPermission(ItemSignature signature, int storeID)
        {
            return ToAccessLevel(ItemPermission(signature.OriginalSignature, storeID));
        }

        /// <summary>The user's stores where the item may be used or seen.</summary>
        public Location[] GetAllowedStoresForItem(ItemSignature signature)
        {
            return GetAllowedStoresForItem(signature.OriginalSignature);
        }

        public string GetAllowedStoresForItemCSV(ItemSignature signature, bool includeShared)
        {
            return GetAllowedStoresForItemCSV(signature.OriginalSignature, includeShared);
        }

        public DataTable GetAllowedStoresForItemDataTable(ItemSignature signature, bool includeShared, bool includeAll)
        {
            return GetAllowedStoresForItemDataTable(signature.OriginalSignature, includeShared, includeAll);
        }

        public DataTable GetAllowedStoresForItemDataTable(ItemSignature signature, bool includeShared)
        {
            return GetAllowedStoresForItemDataTable(signature.OriginalSignature, includeShared, false);
        }

        public DataTable GetAllowedInactiveStoresForItemDataTable(ItemSignature signature, bool includeShared, bool includeAll)
        {
            return GetAllowedInactiveStoresForItemDataTable(signature.OriginalSignature, includeShared, includeAll);
        }

        /// <summary>
        /// True when setting the access of the item in the store (Location.ALL_LOCATIONS for
        /// every store) may overwrite what is set for its child items: the item is not a
        /// function (the lowest level, which has no children) and the store is the user's, or all
        /// of them.
        /// </summary>
        public bool isPotencialChildItemOverwriteConflict(ItemSignature signature, int storeID)
        {
            if (signature.isFunction())
            {
                return false;
            }
            return storeID == Location.ALL_LOCATIONS ? v_Stores.Count > 0 : FindStore(storeID) != null;
        }
    }
}

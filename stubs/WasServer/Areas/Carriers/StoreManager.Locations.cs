// Part of the WAS server stand-in (stubs/WasServer): IStoreManager's location tree above the stores
// (the stores manager's ExplorerLocation, the carriers window's store list): the organization,
// divisions, regions and districts of the Locations table, the district each store stands in
// (StoreLocations), the locations of a level, moving a store to another district, deleting an empty
// location, why a location can't be deactivated, and the locations' stored contacts
// (Database/24_carriers.sql). Select and the stores themselves are Areas/Inventory/StoreManager.cs's.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Business;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public partial class StoreManager
    {
        // The stores with the district each stands in (else the organization), then the locations above
        // them; none has Wi-Fi networks stored.
        static LocationItem[] WithLocations(IEnumerable<LocationItem> stores)
        {
            var above = Database.Fill("SELECT * FROM Locations ORDER BY LocationTypeID, Name", CommandType.Text).Tables[0].Rows.Cast<DataRow>().ToList();
            var parents = Database.Fill("SELECT * FROM StoreLocations", CommandType.Text).Tables[0].Rows.Cast<DataRow>()
                .ToDictionary(r => Convert.ToInt32(r["StoreID"]), r => Convert.ToInt32(r["ParentID"]));
            var organization = above.Where(r => Convert.ToInt32(r["LocationTypeID"]) == Organization).Select(r => Convert.ToInt32(r["ID"])).DefaultIfEmpty(0).First();
            var items = stores.ToList();
            foreach (var store in items)
            {
                int parent;
                store.ParentID = parents.TryGetValue(store.ID, out parent) ? parent : organization;
                store.ListWiFi = store.ListWiFi ?? string.Empty;
                store.AcceptChanges();
            }
            return items.Concat(above.Select(Location2)).ToArray();
        }

        const int Organization = 5;

        static LocationItem Location2(DataRow row)
        {
            var item = new LocationItem
            {
                ID = Convert.ToInt32(row["ID"]),
                LastVersionID = Convert.ToInt32(row["ID"]),
                ParentID = Convert.ToInt32(row["ParentID"]),
                LocationTypeID = Convert.ToInt32(row["LocationTypeID"]),
                LocationClassID = LocationClassType.None,
                Active = Convert.ToBoolean(row["Active"]),
                LocationName = row["Name"].ToString(),
                DisplayName = row["Name"].ToString(),
                ListWiFi = string.Empty,
            };
            item.AcceptChanges();
            return item;
        }

        // The locations of the level (a store level's in the status asked); withChildren adds the ones below them.
        public LocationItem[] Select3(StoreStatus status, LocationEntity entity, bool withChildren)
        {
            ShellData.Session();
            var all = Select(null, false);
            var chosen = all.Where(l => l.LocationTypeID == (int)entity && (l.LocationTypeID != StoreLevel || status == StoreStatus.All || l.Active == (status == StoreStatus.Active))).ToList();
            for (var level = chosen; withChildren && level.Count > 0;)
            {
                var ids = new HashSet<int>(level.Select(l => l.ID));
                level = all.Where(l => ids.Contains(l.ParentID) && !chosen.Contains(l)
                    && (l.LocationTypeID != StoreLevel || status == StoreStatus.All || l.Active == (status == StoreStatus.Active))).ToList();
                chosen.AddRange(level);
            }
            return chosen.ToArray();
        }

        public LocationContactInformationItem GetLocationContactInformationInfo(LocationContactInformationItem item)
        {
            ShellData.Session();
            var row = Database.Fill("SELECT * FROM LocationContactInformation WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", item.ID))
                .Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
            if (row == null)
            {
                return null;
            }
            var stored = new LocationContactInformationItem
            {
                ID = Convert.ToInt32(row["ID"]),
                ID_GUID = Guid.Parse(row["ID_GUID"].ToString()),
                LocationID = Convert.ToInt32(row["LocationID"]),
                ContactTypeID = Convert.ToInt32(row["ContactTypeID"]),
                ContactInformation = row["ContactInformation"].ToString(),
                ContactDescription = row["ContactDescription"].ToString(),
                Active = Convert.ToBoolean(row["Active"]),
            };
            stored.AcceptChanges();
            return stored;
        }

        public void DeleteContactInformation(LocationContactInformationItem item)
        {
            ShellData.Session();
            Database.Execute("DELETE FROM LocationContactInformation WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", item.ID));
        }

        // A location with locations or stores below it stays.
        public void DeleteLocation(int locationID)
        {
            ShellData.Session();
            if (Below(locationID, false) > 0)
            {
                throw new InvalidOperationException("The location still has locations below it.");
            }
            Database.Execute("DELETE FROM Locations WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", locationID));
        }

        // Empty unless active locations or stores stand below it.
        public string IsCanDeactivateLocation(int locationID)
        {
            ShellData.Session();
            return Below(locationID, true) > 0 ? " It still has active locations below it." : string.Empty;
        }

        public void PasteLocationInDistrict(int locationID, int districtID)
        {
            ShellData.Session();
            Database.Execute("REPLACE INTO StoreLocations (StoreID, ParentID) VALUES (@StoreID, @ParentID)", CommandType.Text,
                ShellData.Parameters("StoreID", locationID, "ParentID", districtID));
        }

        static int Below(int locationID, bool activeOnly)
        {
            return Convert.ToInt32(Database.Fill(
                "SELECT (SELECT COUNT(*) FROM Locations WHERE ParentID = @ID AND (@ActiveOnly = 0 OR Active = 1)) + " +
                "(SELECT COUNT(*) FROM StoreLocations l JOIN stores s ON s.ID = l.StoreID WHERE l.ParentID = @ID AND (@ActiveOnly = 0 OR s.active = 'Y'))",
                CommandType.Text, ShellData.Parameters("ID", locationID, "ActiveOnly", activeOnly)).Tables[0].Rows[0][0]);
        }
    }
}

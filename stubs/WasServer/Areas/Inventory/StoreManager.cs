// Part of the WAS server stand-in (stubs/WasServer): IStoreManager, the company's locations as the
// documents' dictionaries and store pickers read them: the stores table's stores (level Store,
// class store), all of them or the ones the user may enter. ReturnStatusStoreLicensed stays refused: its
// licence count is the store licence's (104's ExplorerLocation lets a location be added only while the
// stores are fewer than it), which no stand-in answers; the explorer logs the refusal and adds none.
using System;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public partial class StoreManager : IStoreManager
    {
        const int StoreLevel = 4;

        public LocationItem[] Select(string userName, bool onlyAllowed)
        {
            var rows = onlyAllowed && !string.IsNullOrEmpty(userName)
                ? ShellData.AllowedStores(userName)
                : Database.Fill("SELECT * FROM stores ORDER BY Nick", CommandType.Text).Tables[0];
            return WithLocations(rows.Rows.Cast<DataRow>().Select(Location));
        }

        public LocationItem[] Select1(string displayName)
        {
            return Database.Fill("SELECT * FROM stores WHERE Nick = @Nick", CommandType.Text, ShellData.Parameters("Nick", displayName))
                .Tables[0].Rows.Cast<DataRow>().Select(Location).ToArray();
        }

        static LocationItem Location(DataRow row)
        {
            Func<string, string> text = name => row.Table.Columns.Contains(name) && !row.IsNull(name) ? row[name].ToString() : null;
            var id = Convert.ToInt32(row["ID"]);
            var item = new LocationItem
            {
                ID = id,
                LastVersionID = id,
                LocationTypeID = StoreLevel,
                Active = text("active") == "Y",
                LocationName = text("Nick"),
                DisplayName = text("Nick"),
                Address1 = text("AddressStreetOne"),
                Address2 = text("AddressStreetTwo"),
                City = text("AddressCity"),
                State = text("AddressState"),
                Zip = text("AddressZip"),
                PrimaryPhone = text("PrimaryPhone"),
                PrimaryFax = text("Fax"),
            };
            item.SetValue("LocationClassID", (int)LocationClassType.Store);
            item.AcceptChanges();
            return item;
        }

        public void ReturnStatusStoreLicensed(ref int storeCount, ref int licenseCount) => throw new NotSupportedException();
    }
}

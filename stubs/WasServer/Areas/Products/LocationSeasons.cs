// Part of the WAS server stand-in (stubs/WasServer): the locations' seasons (J87), the
// DoProcess service E38DDFAA that 016's LocationSeasonsManager loads and saves through, on
// ls_LocationSeasons (Database/26_products.sql). Loading answers the seasons of the request's
// location (all locations' without one) in "LocationTable" (ID, LocationID, SeasonName,
// StartDate, EndDate), the table the save sends back; saving stores the rows added, changed or
// deleted and answers the saved locations' seasons. The propagator type is kept as sent (no
// store hierarchy to propagate to here).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public static class LocationSeasons
    {
        [DoProcess("E38DDFAA-E5B8-4FDA-8C1D-1FCBD68FCECA")]
        public static LowResponseMessage Run(LowRequestMessage request)
        {
            ShellData.Session();
            var data = request.RequestData;
            var locations = new List<int>();
            if (data != null && data.Tables.Contains("PropogatorTypeTable") && data.Tables["PropogatorTypeTable"].Rows.Count > 0)
            {
                foreach (DataRow row in data.Tables["LocationTable"].Rows.Cast<DataRow>().ToList())
                    locations.Add(Save(row));
            }
            else if (data != null && data.Tables.Contains("LocationTable"))
                locations.AddRange(data.Tables["LocationTable"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["LocationID"])));
            var answer = new DataSet("LocationSeasons");
            var where = data == null ? "" : "WHERE FIND_IN_SET(LocationID, @Locations) ";
            answer.Tables.Add(ShellData.Table("LocationTable",
                "SELECT ID, LocationID, SeasonName, StartDate, EndDate FROM ls_LocationSeasons " + where + "ORDER BY LocationID, StartDate",
                ShellData.Parameters("Locations", string.Join(",", locations.Distinct()))));
            return ShellData.Answer(answer);
        }

        // One row's change; answers its location.
        static int Save(DataRow row)
        {
            if (row.RowState == DataRowState.Deleted)
            {
                var id = row["ID", DataRowVersion.Original];
                var location = Convert.ToInt32(row["LocationID", DataRowVersion.Original]);
                Database.Execute("DELETE FROM ls_LocationSeasons WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", id));
                return location;
            }
            var values = ShellData.Parameters("ID", row.IsNull("ID") ? 0 : row["ID"], "LocationID", row["LocationID"], "SeasonName", Convert.ToString(row["SeasonName"]).Trim(),
                "StartDate", row["StartDate"], "EndDate", row["EndDate"]);
            if (((string)values["SeasonName"]).Length == 0)
                throw new MelreVex.Wireless.WirelessException("A season needs a name.");
            if (Convert.ToDateTime(row["EndDate"]) < Convert.ToDateTime(row["StartDate"]))
                throw new MelreVex.Wireless.WirelessException("The season " + values["SeasonName"] + " ends before it starts.");
            if (row.RowState == DataRowState.Added)
                Database.Execute("INSERT INTO ls_LocationSeasons (LocationID, SeasonName, StartDate, EndDate) VALUES (@LocationID, @SeasonName, @StartDate, @EndDate)", CommandType.Text, values);
            else if (row.RowState == DataRowState.Modified)
                Database.Execute("UPDATE ls_LocationSeasons SET LocationID = @LocationID, SeasonName = @SeasonName, StartDate = @StartDate, EndDate = @EndDate WHERE ID = @ID", CommandType.Text, values);
            return Convert.ToInt32(row["LocationID"]);
        }
    }
}

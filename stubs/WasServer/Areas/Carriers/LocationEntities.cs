// Part of the WAS server stand-in (stubs/WasServer): the entity query of the stores manager's
// location page (104 LocationDateControlComponent): "LocationContactInformation", the location's
// stored contacts (LocationContactInformation, Database/24_carriers.sql), the active ones when the
// query's example is active; "DictItems", the contact information types; and the save of a new
// location of the location tree ("CreatedLocation", 104 CreatedLocationForm) under its parent.
using System;
using System.Collections;
using System.Data;
using BusinessBase;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Carriers
{
    public static class LocationEntities
    {
        [EntityQuery("LocationContactInformation")]
        public static ServiceMessage ContactInformation(ServiceMessage query)
        {
            var example = query.GetValue("LocationContactInformation") as LocationContactInformationItem;
            var rows = Database.Fill(
                "SELECT ID, ID AS LastVersionID, ID_GUID, LocationID, ContactTypeID, ContactInformation, ContactDescription, Active " +
                "FROM LocationContactInformation WHERE LocationID = @LocationID AND (@Active = 0 OR Active = 1) ORDER BY ID",
                CommandType.Text, ShellData.Parameters("LocationID", example?.LocationID ?? 0, "Active", example?.Active ?? false)).Tables[0];
            // The client's item keeps its GUID as a Guid.
            var guid = rows.Columns.Add("Guid", typeof(Guid));
            foreach (DataRow row in rows.Rows)
                row[guid] = Guid.Parse(row["ID_GUID"].ToString());
            rows.Columns.Remove("ID_GUID");
            guid.ColumnName = "ID_GUID";
            return ShellData.Entities("LocationContactInformation", typeof(LocationContactInformationItem), rows);
        }

        [EntityQuery("DictItems")]
        public static ServiceMessage ContactInformationTypes(ServiceMessage query)
        {
            return ShellData.Entities("DictItems", typeof(DictContactInformationTypeItem),
                Database.Fill("SELECT ID, Name FROM DictContactInformationType ORDER BY ID", CommandType.Text).Tables[0]);
        }

        [EntityQuery("CreatedLocation")]
        public static ServiceMessage CreatedLocation(ServiceMessage save)
        {
            foreach (LocationItem item in (IEnumerable)save.GetValue("CreatedLocation"))
                Database.Execute("INSERT INTO Locations (ID, ParentID, LocationTypeID, Name, Active) " +
                                 "SELECT COALESCE(MAX(ID), 0) + 1, @ParentID, @LocationTypeID, @Name, @Active FROM Locations",
                    CommandType.Text, ShellData.Parameters("ParentID", item.ParentID, "LocationTypeID", item.LocationTypeID, "Name", item.DisplayName, "Active", item.Active));
            return null;
        }
    }
}

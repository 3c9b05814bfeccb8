// Part of the WAS server stand-in (stubs/WasServer): IBusinessGroups and IDiscountGroups, the
// business groups of the users and the discount groups of the coupons (tables ww_BusinessGroups
// and DiscountGroups, Database/28_marketing.sql), as the business groups manager (029), the user
// manager and the coupon screens list and save them. Load answers the groups by name, those
// stored locked and the business groups some user is in locked; Save deletes the deleted ones (locked ones are refused), adds the new ones,
// renames the changed ones and answers the list again.
using System;
using System.Collections.Generic;
using System.Data;
using MelreVex.Wireless;
using ValnoLia.Contract.BusinessGroups;
using WasServer.Sql;

namespace WasServer.Areas.Marketing
{
    public class BusinessGroupsService : IBusinessGroups
    {
        public BusinessGroupDocument Load()
        {
            var document = BusinessGroupFactory.CreateBusinessGroupDocument();
            foreach (DataRow row in Database.Fill("SELECT g.ID, g.Name, g.IsLocked OR EXISTS (SELECT 1 FROM SYS_user_details d WHERE d.BusinessGroupID = g.ID) AS Used " +
                                                  "FROM ww_BusinessGroups g ORDER BY g.Name", CommandType.Text).Tables[0].Rows)
                document.BusinessGroups.Add(new BusinessGroup { Id = Convert.ToInt32(row["ID"]), Name = Convert.ToString(row["Name"]), IsLocked = Convert.ToInt32(row["Used"]) != 0 });
            document.AcceptChanges();
            return document;
        }

        public BusinessGroupDocument Save(BusinessGroupDocument document)
        {
            foreach (var group in document.DeletedGroups)
                if (!group.IsNew)
                    Groups.Delete("ww_BusinessGroups", "SELECT g.IsLocked + (SELECT COUNT(*) FROM SYS_user_details d WHERE d.BusinessGroupID = g.ID) FROM ww_BusinessGroups g WHERE g.ID = @ID", group.Id, group.Name);
            foreach (var group in document.BusinessGroups)
                if (group.IsChanged)
                    Groups.Keep("ww_BusinessGroups", group.Id, group.Name);
            return Load();
        }
    }

    public class DiscountGroupsService : IDiscountGroups
    {
        public DiscountGroupDocument Load()
        {
            var document = BusinessGroupFactory.CreateDiscountGroupDocument();
            foreach (DataRow row in Database.Fill("SELECT ID, Name, IsLocked FROM DiscountGroups ORDER BY Name", CommandType.Text).Tables[0].Rows)
                document.DiscountGroups.Add(new DiscountGroup { Id = Convert.ToInt32(row["ID"]), Name = Convert.ToString(row["Name"]), IsLocked = Convert.ToInt32(row["IsLocked"]) != 0 });
            document.AcceptChanges();
            return document;
        }

        public DiscountGroupDocument Save(DiscountGroupDocument document)
        {
            foreach (var group in document.DeletedGroups)
                if (!group.IsNew)
                    Groups.Delete("DiscountGroups", "SELECT IsLocked FROM DiscountGroups WHERE ID = @ID", group.Id, group.Name);
            foreach (var group in document.DiscountGroups)
                if (group.IsChanged)
                    Groups.Keep("DiscountGroups", group.Id, group.Name);
            return Load();
        }
    }

    static class Groups
    {
        // Deletes a group unless the lock query counts a use of it.
        public static void Delete(string table, string locked, int id, string name)
        {
            var values = new Dictionary<string, object> { { "ID", id } };
            var uses = Database.Fill(locked, CommandType.Text, values).Tables[0];
            if (uses.Rows.Count > 0 && Convert.ToInt32(uses.Rows[0][0]) != 0)
                throw new WirelessException("The group " + name + " is in use and cannot be deleted.");
            Database.Execute("DELETE FROM " + table + " WHERE ID = @ID", CommandType.Text, values);
        }

        // Adds a new group or renames a stored one; an empty name or one another group has is refused.
        public static void Keep(string table, int id, string name)
        {
            name = (name ?? "").Trim();
            if (name.Length == 0)
                throw new WirelessException("A group needs a name.");
            var values = new Dictionary<string, object> { { "ID", id }, { "Name", name } };
            if (Database.Fill("SELECT ID FROM " + table + " WHERE Name = @Name AND ID <> @ID", CommandType.Text, values).Tables[0].Rows.Count > 0)
                throw new WirelessException("The group " + name + " already exists.");
            Database.Execute(id < 0 ? "INSERT INTO " + table + " (Name) VALUES (@Name)" : "UPDATE " + table + " SET Name = @Name WHERE ID = @ID", CommandType.Text, values);
        }
    }
}

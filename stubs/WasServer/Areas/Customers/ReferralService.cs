// Part of the WAS server stand-in (stubs/WasServer): IReferral, where customers come from (table
// referrals, Database/21_customers.sql) as the referral manager and the customer screens list
// them: Load answers a "None" entry (Id 0, locked) first, which the screens drop or show as
// "no referral", then the active referrals, those some customer names locked; Save adds the new
// ones, renames the changed ones, deletes the deleted ones and answers the list again.
using System;
using System.Collections.Generic;
using System.Data;
using ValnoLia.Contract.Referral;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public class ReferralService : IReferral
    {
        public ReferralListDocument Load()
        {
            var document = ReferralListFactory.CreateReferralListDocument();
            document.Referrals.Add(new Referral { Id = 0, Name = "None", IsLocked = true });
            foreach (DataRow row in Database.Fill("SELECT r.ID, r.Name, EXISTS (SELECT 1 FROM customers c WHERE c.ReferralID = r.ID) AS Used " +
                                                  "FROM referrals r WHERE r.Active = 1 ORDER BY r.Name", CommandType.Text).Tables[0].Rows)
                document.Referrals.Add(new Referral { Id = Convert.ToInt32(row["ID"]), Name = Convert.ToString(row["Name"]), IsLocked = Convert.ToInt32(row["Used"]) != 0 });
            document.AcceptChanges();
            return document;
        }

        public ReferralListDocument Save(ReferralListDocument document)
        {
            foreach (var referral in document.DeletedRefs)
                if (!referral.IsNew)
                    Database.Execute("DELETE FROM referrals WHERE ID = @ID", CommandType.Text, new Dictionary<string, object> { { "ID", referral.Id } });
            foreach (var referral in document.Referrals)
            {
                if (!referral.IsChanged || referral.Id == 0 || string.IsNullOrWhiteSpace(referral.Name)) continue;
                var values = new Dictionary<string, object> { { "ID", referral.Id }, { "Name", referral.Name.Trim() } };
                Database.Execute(referral.IsNew ? "INSERT INTO referrals (Name) VALUES (@Name)" : "UPDATE referrals SET Name = @Name WHERE ID = @ID", CommandType.Text, values);
            }
            return Load();
        }
    }
}

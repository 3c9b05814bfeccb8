// Part of the WAS server stand-in (stubs/WasServer): IPlanOptionCodes, the option codes of a plan
// option (085's plan option codes page of the plan option editor), kept in PlanOptionCodes: Load
// answers the option's codes; Save drops the deleted ones, adds the new ones (a negative id),
// renames the changed ones and answers the list as stored. A locked code is kept as it is.
using System;
using System.Data;
using System.Linq;
using ValnoLia.Contract.PlanOptionCodes;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Carriers
{
    public class PlanOptionCodes : IPlanOptionCodes
    {
        public PlanOptionCodeListDocument Load(int planoptionid)
        {
            ShellData.Session();
            var document = PlanOptionCodeFactory.CreatePlanOptionCodeListDocument(planoptionid);
            foreach (DataRow row in Database.Fill("SELECT ID, Name, IsLocked FROM PlanOptionCodes WHERE PlanOptionID = @PlanOptionID ORDER BY Name",
                         CommandType.Text, ShellData.Parameters("PlanOptionID", planoptionid)).Tables[0].Rows)
                document.PlanOptionCodes.Add(new PlanOptionCode
                {
                    Id = Convert.ToInt32(row["ID"]), Name = (string)row["Name"], IsLocked = Convert.ToBoolean(row["IsLocked"]), IsChanged = false
                });
            return document;
        }

        public PlanOptionCodeListDocument Save(PlanOptionCodeListDocument document)
        {
            var user = ShellData.Session().AccountName;
            foreach (var code in document.DeletedCodes.Where(c => !c.IsNew))
                Database.Execute("DELETE FROM PlanOptionCodes WHERE ID = @ID AND PlanOptionID = @PlanOptionID AND IsLocked = 0", CommandType.Text,
                    ShellData.Parameters("ID", code.Id, "PlanOptionID", document.PlanOptionId));
            foreach (var code in document.PlanOptionCodes.Where(c => c.IsNew || c.IsChanged))
                Database.Execute(code.IsNew
                        ? "INSERT INTO PlanOptionCodes (PlanOptionID, Name, ModifiedUser) VALUES (@PlanOptionID, @Name, @User)"
                        : "UPDATE PlanOptionCodes SET Name = @Name, ModifiedUser = @User WHERE ID = @ID AND PlanOptionID = @PlanOptionID AND IsLocked = 0",
                    CommandType.Text, ShellData.Parameters("ID", code.Id, "PlanOptionID", document.PlanOptionId, "Name", code.Name, "User", user));
            return Load(document.PlanOptionId);
        }
    }
}

// Part of the WAS server stand-in (stubs/WasServer): IBusinessGroups, the business groups the
// user manager (077) shows by name through 029's Facade, on Database/23_backoffice.sql's
// ww_BusinessGroups.
//   Load: every group by name. Save (the business groups' own screen) is not answered.
using System;
using System.Data;
using ValnoLia.Contract.BusinessGroups;
using WasServer.Sql;

namespace WasServer.Areas.BackOffice
{
    public class BusinessGroups : IBusinessGroups
    {
        public BusinessGroupDocument Load()
        {
            var document = BusinessGroupFactory.CreateBusinessGroupDocument();
            foreach (DataRow row in Database.Fill("SELECT ID, Name, IsLocked FROM ww_BusinessGroups ORDER BY Name", CommandType.Text).Tables[0].Rows)
                document.BusinessGroups.Add(new BusinessGroup { Id = Convert.ToInt32(row["ID"]), Name = (string)row["Name"], IsLocked = Convert.ToBoolean(row["IsLocked"]), IsChanged = false });
            return document;
        }

        public BusinessGroupDocument Save(BusinessGroupDocument document) { throw new NotSupportedException(); }
    }
}

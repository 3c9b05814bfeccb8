using System.Data;
using ValnoLia.Contract.BusinessGroups;

namespace ValnoLia.Client.BusinessGroups
{
    /// <summary>
    /// What other parts ask of the business groups by name (103 Projects32Linker).
    /// </summary>
    public static class Facade
    {
        /// <summary>
        /// The business groups the service lists, one row each (Id, Name): the user manager's
        /// business group column shows them by name.
        /// </summary>
        public static DataTable GetBusinessGroups()
        {
            DataTable table = new DataTable("BusinessGroups");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            foreach (BusinessGroup group in Manager.Read().BusinessGroups)
                table.Rows.Add(group.Id, group.Name);
            return table;
        }
    }
}

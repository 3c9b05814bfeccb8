using System.Data;
using ValnoLia.Contract.BusinessGroups;

namespace ValnoLia.Client.BusinessGroups
{
    /// <summary>
    /// The business groups module's entry for the screens that reach it by name (103's
    /// Projects32Linker, for the user manager): the business groups and the discount groups as
    /// tables of Id and Name, read through the wireless service clients.
    /// </summary>
    public static class Facade
    {
        public static DataTable GetBusinessGroups()
        {
            DataTable table = NewTable("BusinessGroups");
            foreach (BusinessGroup group in Manager.Read().BusinessGroups)
                table.Rows.Add(group.Id, group.Name);
            return table;
        }

        public static DataTable GetDiscountGroups()
        {
            DataTable table = NewTable("DiscountGroups");
            foreach (DiscountGroup group in Manager.ReadDiscountGroups().DiscountGroups)
                table.Rows.Add(group.Id, group.Name);
            return table;
        }

        private static DataTable NewTable(string name)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            return table;
        }
    }
}

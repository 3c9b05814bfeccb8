using System;
using System.Data;
using System.Reflection;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // J56: a customer list (CRM filter) is saved as one slip whose criteria are '|'-ended id
    // lists; a list where every choice is ticked is sent empty, meaning "any".
    public class CrmTests
    {
        private static string Parameters(DataTable table, string key)
        {
            var type = typeof(ValnoLia.Client.CRM.CRMComponent).Assembly.GetType("ValnoLia.Client.CRM.CRMManager");
            var make = type.GetMethod("MakeParameterString", BindingFlags.Static | BindingFlags.NonPublic);
            return (string)make.Invoke(null, new object[] { table, key, null });
        }

        private static DataTable Choices(params object[] idAndSelected)
        {
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Selected", typeof(bool));
            for (int i = 0; i < idAndSelected.Length; i += 2)
                table.Rows.Add(idAndSelected[i], idAndSelected[i + 1]);
            return table;
        }

        [Fact]
        public void FilterCriteriaSendTheTickedIdsOrNothingWhenAllAreTicked()
        {
            Assert.Equal("3|9|", Parameters(Choices(3, true, 7, false, 9, true), "ID"));
            Assert.Equal("", Parameters(Choices(3, true, 7, true), "ID"));

            // A list without a Selected column (cities, zips typed in) is sent whole.
            var zips = new DataTable();
            zips.Columns.Add("Name", typeof(string));
            zips.Rows.Add("10001");
            zips.Rows.Add("10002");
            Assert.Equal("10001|10002|", Parameters(zips, "Name"));

            var error = Assert.Throws<TargetInvocationException>(() => Parameters(zips, "ID"));
            Assert.IsType<ArgumentNullException>(error.InnerException);
        }
    }
}

// Part of the WAS server stand-in (stubs/WasServer): the company profile's HTTP answer that the
// register's cash pickup reads through 088's CompanyProfileService: the pickup types
// (sl_CashPickupTypes, Database/20_sales.sql), served by the web front at
// {Url}/CompanyProfile/api/cashpickuptypes (App.config CompanyProfileServiceUrl, CashPickupTypesUrl).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public static class CompanyProfile
    {
        public static List<string> CashPickupTypes()
        {
            return Database.Fill("SELECT Name FROM sl_CashPickupTypes ORDER BY SortOrder, Name", CommandType.Text).Tables[0]
                .Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToList();
        }
    }
}

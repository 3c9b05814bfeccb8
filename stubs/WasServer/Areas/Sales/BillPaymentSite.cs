// Part of the WAS server stand-in (stubs/WasServer): the bill payment site's settings of a store
// (J29, 077 BillPaymentSiteForm): DAC BillPayment.BillPaymentSiteInfoReader, the store's row of
// bp_SiteLogins (Database/20c_billpaymentsite.sql) given its StoreID; null when the store has none
// (the form then opens the service's default address).
using System;
using System.Data;
using MelreVex.Wireless.Client.BillPayment;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public static class BillPaymentSite
    {
        [Dac("BillPayment.BillPaymentSiteInfoReader")]
        public static object Read(object param)
        {
            var rows = Database.Fill("SELECT SiteURL, UserID, Password FROM bp_SiteLogins WHERE StoreID = @StoreID", CommandType.Text,
                ShellData.Parameters("StoreID", Convert.ToInt32(param))).Tables[0].Rows;
            return rows.Count == 0 ? null : new BillPaymentSiteInfo { SiteURL = (string)rows[0]["SiteURL"], UserID = (string)rows[0]["UserID"], Password = (string)rows[0]["Password"] };
        }
    }
}

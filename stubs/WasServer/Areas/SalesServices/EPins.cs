// Part of the WAS server stand-in (stubs/WasServer): the ePins the register sells (J27).
//   DAC Accounts.EPinList: the ePin products (es_ePinProducts over ps_Products) as the client's
//     es_ePinsProductList (SKU, Product, SystemCategory, Carrier, FaceValue).
//   DAC CashRegister.ReceiveEPinDescription: the ePin product as the register's line, answered by the
//     register's own product description (Areas/Sales/Products.cs).
// No PIN provider stands behind it: the PINs sold are the rows of es_WirelessPrePaidTransactions.
using System;
using System.Collections;
using System.Data;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Sql;

namespace WasServer.Areas.SalesServices
{
    public static class EPins
    {
        [Dac("Accounts.EPinList")]
        public static object List(object param)
        {
            var data = Database.Fill("SELECT CAST(p.ID AS CHAR) AS SKU, p.ShortDescription AS Product, p.SystemCategory, e.Carrier, e.FaceValue " +
                                     "FROM es_ePinProducts e JOIN ps_Products p ON p.ID = e.ProductID WHERE p.Active = 'Y' ORDER BY e.Carrier, e.FaceValue",
                CommandType.Text);
            data.Tables[0].TableName = "es_ePinsProductList";
            return new DataSetResponse(data);
        }

        [Dac("CashRegister.ReceiveEPinDescription")]
        public static object Description(object param)
        {
            var query = (IDictionary)param;
            return Sales.Products.Receive(new Hashtable
            {
                { "ProductID", new[] { Convert.ToInt32(query["ePinID"]) } },
                { "StoreID", new[] { Convert.ToInt32(query["storeID"]) } }
            });
        }
    }
}

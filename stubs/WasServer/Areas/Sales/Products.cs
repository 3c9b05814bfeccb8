// Part of the WAS server stand-in (stubs/WasServer): what the register looks up to sell.
//   DAC CashRegister.ProductLookUpSearcher: the active products whose ID or UPC is the lookup
//     string, each a ProductDescription at its retail price with the store's rates of its tax code;
//     its Quantity is the store's stock of a stock or serialized product (of its serial, for a
//     serial), 1 for any other (a service, a non-inventory item).
//   DAC CashRegister.ReceiveProductDescription: the same for the asked product IDs (one a serial
//     when serials are given).
// Tables ps_Products, ps_TaxByStore (Database/20_sales.sql), inv_Stock (Database/26_products.sql).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public static class Products
    {
        const string Columns = "SELECT ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, ProductCost, Active, SystemCategory, InventoryType, " +
                               "IFNULL(TaxCode, 0) AS TaxCode, IsTaxable FROM ps_Products ";

        [Dac("CashRegister.ProductLookUpSearcher")]
        public static object LookUp(object param)
        {
            var query = (IDictionary)param;
            var lookup = Convert.ToString(query["LookupString"]);
            var store = Convert.ToInt32(query["StoreID"]);
            var rows = Database.Fill(Columns + "WHERE Active = 'Y' AND (CAST(ID AS CHAR) = @Lookup OR UPC = @Lookup) ORDER BY ID", CommandType.Text,
                new Dictionary<string, object> { { "Lookup", lookup } }).Tables[0];
            var answer = new CashRegisterProductLookUp();
            foreach (DataRow row in rows.Rows)
            {
                answer.Products.Add(Description(row, store, null));
                if (Convert.ToString(row["ID"]) == lookup) answer.ResultCounters.FoudByProductID++;
                else answer.ResultCounters.FoundByUPC++;
            }
            return answer;
        }

        [Dac("CashRegister.ReceiveProductDescription")]
        public static object Receive(object param)
        {
            var query = (IDictionary)param;
            var ids = (int[])query["ProductID"];
            var stores = (int[])query["StoreID"];
            var serials = query["Serial"] as string[];
            var result = new List<ProductDescription>();
            for (var i = 0; i < ids.Length; i++)
            {
                var rows = Database.Fill(Columns + "WHERE ID = @ID", CommandType.Text, new Dictionary<string, object> { { "ID", ids[i] } }).Tables[0];
                var store = stores[Math.Min(i, stores.Length - 1)];
                if (rows.Rows.Count == 0) continue;
                if (serials == null || serials.Length == 0) result.Add(Description(rows.Rows[0], store, null));
                else result.AddRange(serials.Select(serial => Description(rows.Rows[0], store, serial)));
            }
            return result.ToArray();
        }

        static ProductDescription Description(DataRow row, int store, string serial)
        {
            var taxes = Database.Fill("SELECT ID, TaxRate FROM ps_TaxByStore WHERE StoreID = @StoreID AND TaxCodeID = @TaxCode ORDER BY ID", CommandType.Text,
                new Dictionary<string, object> { { "StoreID", store }, { "TaxCode", row["TaxCode"] } }).Tables[0].Rows.Cast<DataRow>()
                .Select(t => Tuple.Create(Convert.ToInt32(t["ID"]), Convert.ToDecimal(t["TaxRate"]), 0m)).ToArray();
            var taxable = Convert.ToBoolean(row["IsTaxable"]);
            var inventory = Convert.ToInt32(row["InventoryType"]);
            var stock = Convert.ToInt32(Database.Fill("SELECT IFNULL(SUM(Quantity), 0) FROM inv_Stock WHERE StoreID = @StoreID AND ProductID = @ID AND (IFNULL(@Serial, '') = '' OR Serial = @Serial)",
                CommandType.Text, new Dictionary<string, object> { { "StoreID", store }, { "ID", row["ID"] }, { "Serial", serial } }).Tables[0].Rows[0][0]);
            return new ProductDescription(Convert.ToInt32(row["ID"]), Convert.ToString(row["UPC"]), Convert.ToString(row["ShortDescription"]),
                Convert.ToDecimal(row["RetailSalePrice"]), Convert.ToString(row["Active"]), Convert.ToInt32(row["SystemCategory"]), serial ?? string.Empty,
                store, taxable ? (double)taxes.Sum(t => t.Item2) : 0, inventory == 1 || inventory == 2 ? stock : 1, (InventoryType)inventory,
                Convert.ToDecimal(row["MinSalePrice"]), 0m, Convert.ToInt32(row["TaxCode"]), Convert.ToDecimal(row["ProductCost"]), taxable)
            {
                TaxList = taxable ? taxes : new Tuple<int, decimal, decimal>[0]
            };
        }
    }
}

// Part of the WAS server stand-in (stubs/WasServer): what 077's store transfer (StoreTransferManager,
// StoreTransfer, J63) and its serial scanner (077 SerialInventoryScanner) ask before a transfer is
// kept: the stores ("Stores_infoItem", the stores table), the next transfer number
// ("StoreTransferNumber": one more than the store transfers stored in inv_Documents), a product by
// its code ("Ps_ProductsItem", as the "Products" query finds it), a product's serial fields
// ("ProductSerialInfo", inv_ProductSerialInfo) and IStoreTransfer.CheckSerialInOtherStore (where a
// serial stands in inv_Stock). The transfer's own save, status and serial deletions are not
// answered (refused).
using System;
using System.Collections;
using System.Data;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.StoreTransfer;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class StoreTransferEntities
    {
        [EntityQuery("Stores_infoItem")]
        public static ServiceMessage Stores(ServiceMessage query)
        {
            return Each(query, typeof(Stores_infoItem), asked => Database.Fill("SELECT ID, ID AS LastVersionID, Nick FROM stores WHERE active = 'Y' ORDER BY ID", CommandType.Text).Tables[0]);
        }

        [EntityQuery("StoreTransferNumber")]
        public static ServiceMessage Number(ServiceMessage query)
        {
            return Each(query, typeof(StoreTransferNumber), asked => Database.Fill(
                "SELECT CAST(COUNT(*) + 1 AS CHAR) AS Next_Number, 1 AS IsValid FROM inv_Documents WHERE DocumentTypeID = 20", CommandType.Text).Tables[0]);
        }

        [EntityQuery("Ps_ProductsItem")]
        public static ServiceMessage Product(ServiceMessage query)
        {
            var answer = new ServiceMessage();
            foreach (DictionaryEntry asked in query)
            {
                if (!(asked.Value is Ps_ProductsItem)) continue;
                var products = new ServiceMessage();
                products.AddQuery("Products", asked.Value);
                answer.AddQuery((string)asked.Key, Products.ProductEntities.Products(products).GetValue("Products"));
            }
            return answer;
        }

        [EntityQuery("ProductSerialInfo")]
        public static ServiceMessage SerialInfo(ServiceMessage query)
        {
            var answer = Each(query, typeof(ProductSerialInfo), asked => Database.Fill(
                "SELECT ID, SerialID, Number, Type, Label, Description, MinLength, MaxLength, IsUnique, IsRequired, IsPrimary, Active " +
                "FROM inv_ProductSerialInfo WHERE ProductID = @ProductID AND Active = 1 ORDER BY Number", CommandType.Text,
                ShellData.Parameters("ProductID", ((ProductSerialInfo)asked).ProductID.ForeignKeyID)).Tables[0]);
            // Each field refers to the product asked about.
            foreach (DictionaryEntry asked in query)
                if (asked.Value is ProductSerialInfo serial)
                    foreach (Entity field in (FLCollection)answer.GetValue((string)asked.Key))
                        field.FastSetValue("ProductID", new ForeignKey(serial.ProductID.ForeignKeyID));
            return answer;
        }

        // Each asked entity of the type answered under its own name with the rows its query gives.
        static ServiceMessage Each(ServiceMessage query, Type type, Func<Entity, DataTable> rows)
        {
            ShellData.Session();
            var answer = new ServiceMessage();
            foreach (DictionaryEntry asked in query)
                if (type.IsInstanceOfType(asked.Value))
                    answer.AddQuery((string)asked.Key, ShellData.Entities("", type, rows((Entity)asked.Value)).GetValue(""));
            return answer;
        }
    }

    public class StoreTransferService : IStoreTransfer
    {
        // 2 in the store, 4 in another store, 5 in none (IStoreTransfer's codes).
        public int CheckSerialInOtherStore(int storeId, int productId, string serial)
        {
            ShellData.Session();
            var stores = Database.Fill("SELECT StoreID FROM inv_Stock WHERE ProductID = @ProductID AND Serial = @Serial AND Quantity > 0", CommandType.Text,
                ShellData.Parameters("ProductID", productId, "Serial", serial)).Tables[0].Rows;
            if (stores.Count == 0) return 5;
            foreach (DataRow row in stores)
                if (Convert.ToInt32(row[0]) == storeId) return 2;
            return 4;
        }

        public void UpdateStatusHeder(int headerId, int status) { throw new NotSupportedException(); }
        public bool CanDeleteSrialOUT(int serialStockId) { throw new NotSupportedException(); }
        public bool CanDeleteSrialIN(int serialStockId) { throw new NotSupportedException(); }
        public System.Collections.Generic.List<global::Service.Facade.Interfaces.Contracts.ShipperTypes> GetShipperServiceTypeList() { throw new NotSupportedException(); }
    }
}

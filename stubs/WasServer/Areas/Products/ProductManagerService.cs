// Part of the WAS server stand-in (stubs/WasServer): IProductManager, the product maintenance
// members the product manager and editor call (issue 22): whether a UPC is used by another
// product, whether a product is referred to, and the removal of a product's pictures (no picture
// storage stands behind this host: there is nothing to remove, and nothing is uploaded), and for
// the register whether a sold product has suggested add-on items (ps_SuggestItems,
// Database/20_sales.sql), and whether a product may be suggested (a stored, active one). The
// register's other members (serials, SIMs, sale and inventory information, trade-in values) are
// not answered here yet; the serial scanners' serial checks, a product's heading in a store and
// its quantity there are.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Service.Facade.Interfaces;
using ValnoLia.ProductCatalogService.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public class ProductManagerService : IProductManager
    {
        public bool IsUPCExists(int productID, string upc)
        {
            ShellData.Session();
            return Database.Fill("SELECT 1 FROM ps_Products WHERE UPC = @UPC AND ID <> @ID", CommandType.Text,
                ShellData.Parameters("UPC", upc, "ID", productID)).Tables[0].Rows.Count > 0;
        }

        // A product a discount profile or an offer of the catalog refers to.
        public bool IsProductInAnyTransactions(int productID)
        {
            ShellData.Session();
            return Database.Fill("SELECT 1 FROM dm_ProfileProducts WHERE ProductID = @ID", CommandType.Text,
                ShellData.Parameters("ID", productID)).Tables[0].Rows.Count > 0;
        }

        public bool ContainsSuggestItems(int productID, bool withActivation)
        {
            return Convert.ToInt32(Database.Fill("SELECT COUNT(*) FROM ps_SuggestItems WHERE ProductID = @ProductID AND (@WithActivation OR WithActivation = 0)",
                CommandType.Text, ShellData.Parameters("ProductID", productID, "WithActivation", withActivation)).Tables[0].Rows[0][0]) > 0;
        }

        public void RemoveFilesFromAmazonCloud(IEnumerable<Uri> files)
        {
            ShellData.Session();
        }

        public bool AllowDeleteCategory(int categoryCode) { throw new NotSupportedException(); }
        public bool AllowDeleteDepartment(int departmentCode) { throw new NotSupportedException(); }
        public bool[] AreSerialsAllowed(int productID, string serialColumn, string[] serials, string inventoryStatus, int storeID, int documentTypeID) =>
            Array.ConvertAll(serials, serial => IsSerialAllowed(productID, serialColumn, serial, inventoryStatus, storeID, documentTypeID));

        // The serial scanner's check (095, J67): a serial taken in ("I": receiving) must not be in stock yet,
        // one taken out must be in the store's stock (inv_Stock.Serial; its linked serial as Serial2).
        public bool IsSerialAllowed(int productID, string serialColumn, string serial, string inventoryStatus, int storeID, int documentTypeID)
        {
            ShellData.Session();
            var inStock = Database.Fill("SELECT 1 FROM inv_Stock WHERE ProductID = @ProductID AND Quantity > 0 AND (@In OR StoreID = @StoreID) AND " +
                (serialColumn == "Serial2" ? "LinkedSerial" : "Serial") + " = @Serial", CommandType.Text,
                ShellData.Parameters("ProductID", productID, "In", inventoryStatus == "I", "StoreID", storeID, "Serial", serial)).Tables[0].Rows.Count > 0;
            return inventoryStatus == "I" ? !inStock : inStock;
        }
        public int IsSerialAllowedInt(int productID, string serialColumn, string serial, string inventoryStatus, int storeID, int documentTypeID) { throw new NotSupportedException(); }
        // The suggested items' lookup cell (077's frmProductManagerSIInsert, the product editor): a stored, active product.
        public bool IsValidSuggestItem(int productID)
        {
            ShellData.Session();
            return Database.Fill("SELECT 1 FROM ps_Products WHERE ID = @ID AND Active = 'Y'", CommandType.Text,
                ShellData.Parameters("ID", productID)).Tables[0].Rows.Count > 0;
        }
        public SoldProductInfo GetESNLastExchangeInfo(int lineNumber) { throw new NotSupportedException(); }
        public SoldProductInfo GetSIMLastExchangeInfo(int lineNumber) { throw new NotSupportedException(); }
        public SaleItem GetLinkedSIM(int productID, string serial) { throw new NotSupportedException(); }
        // A SIM's link with its phone in stock (inv_Stock.LinkedProductID/LinkedSerial), named by either
        // side: the store transfer passes the SIM or its phone, the register the SIM.
        public void UnlinkSIM2(int productID, string serial)
        {
            ShellData.Session();
            Database.Execute("UPDATE inv_Stock SET LinkedProductID = NULL, LinkedSerial = NULL WHERE (LinkedProductID = @ProductID AND LinkedSerial = @Serial) OR (ProductID = @ProductID AND Serial = @Serial)",
                CommandType.Text, ShellData.Parameters("ProductID", productID, "Serial", serial));
        }
        public bool IsCellLinkedWithSIMs(int cellProductID, int simProductID)
        {
            ShellData.Session();
            return Database.Fill("SELECT 1 FROM inv_Stock WHERE ProductID = @Cell AND LinkedProductID = @SIM", CommandType.Text,
                ShellData.Parameters("Cell", cellProductID, "SIM", simProductID)).Tables[0].Rows.Count > 0;
        }
        public void UnlinkSIMs(int cellProductID, int simProductID)
        {
            ShellData.Session();
            Database.Execute("UPDATE inv_Stock SET LinkedProductID = NULL, LinkedSerial = NULL WHERE ProductID = @Cell AND LinkedProductID = @SIM",
                CommandType.Text, ShellData.Parameters("Cell", cellProductID, "SIM", simProductID));
        }
        public decimal GetProductCommission(int productID) { throw new NotSupportedException(); }
        // A product in a store (the serial scanner's heading, no linked SIM) and its quantity there (inv_Stock).
        public StoreProductInfo GetProductSaleInfo(int productID, int storeID)
        {
            ShellData.Session();
            var info = new StoreProductInfo { ProductID = productID, StoreID = storeID, ShortDescription = Convert.ToString(Database.Fill("SELECT ShortDescription FROM ps_Products WHERE ID = @ID",
                CommandType.Text, ShellData.Parameters("ID", productID)).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault()) };
            // No SIM: read back as DBNull, sent as null (the contract's serializer knows no DBNull).
            info.FastSetValue("LinkedSIM", null);
            return info;
        }
        public int GetProductRestQuantity(int productID, int storeID)
        {
            ShellData.Session();
            return Convert.ToInt32(Database.Fill("SELECT IFNULL(SUM(Quantity), 0) FROM inv_Stock WHERE ProductID = @ProductID AND StoreID = @StoreID",
                CommandType.Text, ShellData.Parameters("ProductID", productID, "StoreID", storeID)).Tables[0].Rows[0][0]);
        }
        public global::Service.Facade.Common.InventoryLevelInfo GetInventoryLevelInfo(int productID, int locationID, Guid locationGuid,
            int salesTrendPeriod, int reorderPointPeriod, int restockLevelPeriod, int sosCalcType) { throw new NotSupportedException(); }
        public WhiteListInfo CheckProductInWhiteList(string upc, int? productID, int? vendorID) { throw new NotSupportedException(); }
        public Ps_ProductsItem[] ProductLookUp(string lookup, int vendorID) { throw new NotSupportedException(); }
        public DataTable GetProductTradeInValues(int productID) { throw new NotSupportedException(); }
        public void UpdateProductTradeInValues(int productID, DataTable changes) { throw new NotSupportedException(); }
        public Uri UploadProductFile(byte[] data, string fileExtension, was.server.business.v2108.FileFosting.ResourceType resourceType, string olrIdentity) { throw new NotSupportedException(); }
    }
}

// Part of the WAS server stand-in (stubs/WasServer): IProductManager, the product maintenance
// members the product manager and editor call: whether a UPC is used by another
// product, whether a product is referred to, and the removal of a product's pictures (no picture
// storage stands behind this host: there is nothing to remove, and nothing is uploaded), and for
// the register whether a sold product has suggested add-on items (ps_SuggestItems,
// Database/20_sales.sql), and whether a product may be suggested (a stored, active one); the serial
// scanners' serial checks, a product's heading in a store and its quantity there, the links of
// SIMs with phones in stock (inv_Stock), an activation line's phone or SIM as last sold, the
// category and department deletion checks, the trade-in values and a product's inventory level
// figures in a store, and the product editor's commission amount. The white list check answers that
// no white list is kept. Refused: the upload of a product's files (the outside cloud file hosting,
// none stands behind this host) and the vendor product lookup (099's DictionarySource.LookupProduct,
// which nothing calls).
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

        // The category manager's and editors' checks (J78): a category no product is filed under, a department
        // none of whose categories has one.
        public bool AllowDeleteCategory(int categoryCode)
        {
            ShellData.Session();
            return Database.Fill("SELECT 1 FROM ps_Products WHERE CategoryCode = @Code", CommandType.Text,
                ShellData.Parameters("Code", categoryCode)).Tables[0].Rows.Count == 0;
        }
        public bool AllowDeleteDepartment(int departmentCode)
        {
            ShellData.Session();
            return Database.Fill("SELECT 1 FROM ps_Products p JOIN ps_Categories c ON c.ID = p.CategoryCode WHERE c.DepartmentCode = @Code", CommandType.Text,
                ShellData.Parameters("Code", departmentCode)).Tables[0].Rows.Count == 0;
        }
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
        // The store transfer receiving's scanner (095's STReceivingScannerDriver, document type 23) asks with the
        // sending store: the serial comes from there, whose posted shipping took it out of stock (Transfers.cs), so it is
        // taken in as a receiving's is.
        public int IsSerialAllowedInt(int productID, string serialColumn, string serial, string inventoryStatus, int storeID, int documentTypeID) =>
            IsSerialAllowed(productID, serialColumn, serial, documentTypeID == 23 ? "I" : inventoryStatus, storeID, documentTypeID) ? 1 : 0;
        // The suggested items' lookup cell (077's frmProductManagerSIInsert, the product editor): a stored, active product.
        public bool IsValidSuggestItem(int productID)
        {
            ShellData.Session();
            return Database.Fill("SELECT 1 FROM ps_Products WHERE ID = @ID AND Active = 'Y'", CommandType.Text,
                ShellData.Parameters("ID", productID)).Tables[0].Rows.Count > 0;
        }
        // The activation line's phone or SIM as last sold (sl_ReceiptItems, by the serial activations holds); not Valid when
        // no receipt sold it.
        public SoldProductInfo GetESNLastExchangeInfo(int lineNumber) => LastSale(lineNumber, "esn_imei");
        public SoldProductInfo GetSIMLastExchangeInfo(int lineNumber) => LastSale(lineNumber, "sim");

        static SoldProductInfo LastSale(int lineNumber, string serialColumn)
        {
            ShellData.Session();
            var sale = Database.Fill("SELECT i.ProductID, i.UnitPrice, i.Discount, i.Tax, IF(i.ExtendedPrice = 0, 0, i.Tax * 100 / i.ExtendedPrice) AS Rate, p.ProductCost " +
                "FROM activations a JOIN sl_ReceiptItems i ON i.Serial = a." + serialColumn + " AND i.Quantity > 0 JOIN ps_Products p ON p.ID = i.ProductID " +
                "WHERE a.lineNumber = @Line ORDER BY i.ID DESC LIMIT 1", CommandType.Text, ShellData.Parameters("Line", lineNumber)).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
            return sale == null ? new SoldProductInfo() : new SoldProductInfo { Valid = true, ProductID = Convert.ToInt32(sale["ProductID"]), UnitPrice = Convert.ToDecimal(sale["UnitPrice"]),
                Discount = Convert.ToDecimal(sale["Discount"]), Tax = Convert.ToDecimal(sale["Rate"]), TaxValue = Convert.ToDecimal(sale["Tax"]), ProductCost = Convert.ToDecimal(sale["ProductCost"]) };
        }

        // The SIM the phone's serial is linked with in stock (the activation screen's check); null when none.
        public SaleItem GetLinkedSIM(int productID, string serial)
        {
            ShellData.Session();
            var link = Database.Fill("SELECT LinkedProductID, LinkedSerial FROM inv_Stock WHERE ProductID = @ProductID AND Serial = @Serial AND LinkedSerial IS NOT NULL",
                CommandType.Text, ShellData.Parameters("ProductID", productID, "Serial", serial)).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
            return link == null ? null : new SaleItem { ProductID = Convert.ToInt32(link[0]), Serial = Convert.ToString(link[1]) };
        }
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
        // The product editor's commission amount (ps_Products.ProductCommission, which its commissions tab stores); 0 when none is.
        public decimal GetProductCommission(int productID)
        {
            ShellData.Session();
            return Convert.ToDecimal(Database.Fill("SELECT IFNULL(MAX(ProductCommission), 0) FROM ps_Products WHERE ID = @ID", CommandType.Text,
                ShellData.Parameters("ID", productID)).Tables[0].Rows[0][0]);
        }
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
        // The product editor's inventory level view and the suggested orders' request manager: the store's stock (inv_Stock),
        // what its transfers sent out and in and are not yet received (inv_StoreTransferLines), and the daily average sold over
        // the trend period (sl_ReceiptItems) times the reorder and restock periods. Orders are not counted (a purchase
        // order's lines are kept in its document's data).
        public global::Service.Facade.Common.InventoryLevelInfo GetInventoryLevelInfo(int productID, int locationID, Guid locationGuid,
            int salesTrendPeriod, int reorderPointPeriod, int restockLevelPeriod, int sosCalcType)
        {
            ShellData.Session();
            var row = Database.Fill("SELECT (SELECT IFNULL(SUM(Quantity), 0) FROM inv_Stock WHERE ProductID = @ProductID AND StoreID = @StoreID) AS OnHand, " +
                "(SELECT IFNULL(SUM(IF(l.Direction = 'O', l.Quantity, -l.Quantity)), 0) FROM inv_StoreTransfers t JOIN inv_StoreTransferLines l ON l.HeaderID = t.ID WHERE l.ProductID = @ProductID AND t.StoreOut = @StoreID) AS TransitOut, " +
                "(SELECT IFNULL(SUM(IF(l.Direction = 'O', l.Quantity, -l.Quantity)), 0) FROM inv_StoreTransfers t JOIN inv_StoreTransferLines l ON l.HeaderID = t.ID WHERE l.ProductID = @ProductID AND t.StoreIn = @StoreID) AS TransitIn, " +
                "(SELECT IFNULL(SUM(i.Quantity), 0) FROM sl_ReceiptItems i JOIN sl_Receipts r ON r.ReceiptID = i.ReceiptID WHERE i.ProductID = @ProductID AND r.StoreID = @StoreID " +
                "AND r.CreatedOn >= NOW() - INTERVAL @Days DAY) / GREATEST(@Days, 1) AS DailyAvg", CommandType.Text,
                ShellData.Parameters("ProductID", productID, "StoreID", locationID, "Days", salesTrendPeriod)).Tables[0].Rows[0];
            var daily = Convert.ToDecimal(row["DailyAvg"]);
            return new global::Service.Facade.Common.InventoryLevelInfo { OnHand = Convert.ToInt32(row["OnHand"]), InTransit = Math.Max(0, Convert.ToInt32(row["TransitOut"])),
                InTransitIn = Math.Max(0, Convert.ToInt32(row["TransitIn"])), SalesTrendDailyAvg = daily,
                SalesTrendReorderPoint = (int)Math.Ceiling(daily * reorderPointPeriod), SalesTrendRestockLevel = (int)Math.Ceiling(daily * restockLevelPeriod) };
        }
        // The white lists are an outside service's (asked only where the store has one switched on); none is stored: every product passes.
        public WhiteListInfo CheckProductInWhiteList(string upc, int? productID, int? vendorID)
        {
            ShellData.Session();
            return null;
        }
        public Ps_ProductsItem[] ProductLookUp(string lookup, int vendorID) { throw new NotSupportedException(); }
        // The product editor's trade-in values (J76): one row a grade code (wc_GradeCode) with the product's value there in
        // the register's trade-in values (tr_TradeInValues, Database/25_salesservices.sql), active when it has one; a grade
        // set inactive is taken out of them.
        public DataTable GetProductTradeInValues(int productID)
        {
            ShellData.Session();
            var values = new DataTable("TradeInValues");
            values.Columns.Add("ProductID", typeof(int));
            values.Columns.Add("GradeCodeID", typeof(int));
            values.Columns.Add("GradeCodeName", typeof(string));
            values.Columns.Add("Value", typeof(decimal));
            values.Columns.Add("IsActive", typeof(bool));
            ShellData.Fill(values, "SELECT @ProductID AS ProductID, g.Id AS GradeCodeID, g.Name AS GradeCodeName, IFNULL(t.Value, 0) AS Value, t.ProductID IS NOT NULL AS IsActive " +
                "FROM wc_GradeCode g LEFT JOIN tr_TradeInValues t ON t.GradeCodeID = g.Id AND t.ProductID = @ProductID WHERE g.IsActive = 1 ORDER BY g.Id", "ProductID", productID);
            return values;
        }
        public void UpdateProductTradeInValues(int productID, DataTable changes)
        {
            ShellData.Session();
            foreach (DataRow row in changes.Rows)
                Database.Execute(true.Equals(row["IsActive"]) ? "REPLACE INTO tr_TradeInValues (ProductID, GradeCodeID, Value) VALUES (@ProductID, @GradeCodeID, @Value)"
                    : "DELETE FROM tr_TradeInValues WHERE ProductID = @ProductID AND GradeCodeID = @GradeCodeID", CommandType.Text,
                    ShellData.Parameters("ProductID", productID, "GradeCodeID", row["GradeCodeID"], "Value", row["Value"]));
        }
        public Uri UploadProductFile(byte[] data, string fileExtension, was.server.business.v2108.FileFosting.ResourceType resourceType, string olrIdentity) { throw new NotSupportedException(); }
    }
}

// Part of the WAS server stand-in (stubs/WasServer): the product catalog lookup (J73) that
// 109's ProductLookupComponent orders and receives products through. PurchaseOrderLookUp and
// PurchaseOrderReceivingLookUp answer the ps_Products rows whose code is the search text or whose
// UPC or description contains it (Product, each also a TargetProduct the client chooses from); the
// vendor's reference code does not narrow the catalog here (no vendor catalog is stored).
// SerialLookUp (the bin transfer tool's and its serial scanner's, J71; a return's lines, J62) finds a serial in the store's
// stock, with the bin, grade and reason code it is kept under; other text as PurchaseOrderLookUp, with the store's stock
// as Rest and the vendor it came from. InvAdjCountLookUp and InvAdjBlindCountLookUp
// (the count editor's scan and blind count, J65) answer the products found as PurchaseOrderLookUp finds
// them, with their stock at the request's store as Rest; the blind count also finds a serial kept there.
// The vendor catalog's lookup (an order's lookup for an electronic vendor, J61/J73) answers the vendor's
// ps_VendorCatalog items, and the product kept for an item's SKU is read from ps_Products_Vendors. The
// catalog window's (109 VendorProductCatalogForm) categories are the vendor's items' and its search
// answers the items found, in 113's ProductItemDownloader. The serial list lookups of the adjustments',
// the store transfer shipping's and the purchase order's file import (J64, J63, J61) read the file's
// serials (SerialList below). InvAdjLookUp (a code typed into an add adjustment's line, J64) answers as
// InvAdjCountLookUp. The invoicing lookup is Inventory/Invoicing.cs's. Refused: the serial list lookup by
// SerialLookUpRequest (109's ProductSerialListLookUp, which nothing calls).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public class ProductCatalogService : IProductCatalogService
    {
        public ProductCatalogResponse PurchaseOrderLookUp(PurchaseOrderLookUpRequest request)
        {
            ShellData.Session();
            var answer = new ProductCatalogResponse();
            var text = (request.SearchText ?? "").Trim();
            ShellData.Fill(answer.Product,
                "SELECT ID AS VersionID, CAST(ID AS CHAR) AS Code, UPC, '' AS UPCAlias, UPC AS SKU, '' AS Serial, ShortDescription AS ShortName, ShortDescription AS FullName, " +
                "InventoryType AS InventoryTypeID, SystemCategory AS SystemCategoryID, ProductCost AS Cost, MinSalePrice AS MinPrice, RetailSalePrice AS Price, " +
                "0 AS Rest, 0 AS Quantity, 0 AS IsEOL FROM ps_Products " +
                "WHERE CAST(ID AS CHAR) = @Text OR UPC LIKE CONCAT('%', @Text, '%') OR ShortDescription LIKE CONCAT('%', @Text, '%') ORDER BY ID", "Text", text);
            foreach (var product in answer.Product)
                answer.TargetProduct.AddTargetProductRow(product.Code);
            answer.AcceptChanges();
            return answer;
        }

        public ProductCatalogResponse PurchaseOrderReceivingLookUp(PurchaseReceivingLookUpRequest request) => PurchaseOrderLookUp(request);

        // A serial in the store's stock (in the request's bin when one is given) is the product with
        // that serial; other text is looked up as PurchaseOrderLookUp looks it up.
        public ProductCatalogResponse SerialLookUp(SerialLookUpRequest request)
        {
            ShellData.Session();
            var answer = new ProductCatalogResponse();
            ShellData.Fill(answer.Product,
                "SELECT p.ID AS VersionID, CAST(p.ID AS CHAR) AS Code, p.UPC, '' AS UPCAlias, p.UPC AS SKU, s.Serial, p.ShortDescription AS ShortName, p.ShortDescription AS FullName, " +
                "p.InventoryType AS InventoryTypeID, p.SystemCategory AS SystemCategoryID, p.ProductCost AS Cost, p.MinSalePrice AS MinPrice, p.RetailSalePrice AS Price, " +
                "s.Quantity AS Rest, s.Quantity, 0 AS IsEOL, s.BinID, s.GradeCodeID AS GradeCodeId, IFNULL(s.ReasonCodeID, @NoReason) AS ReasonCodeId FROM inv_Stock s JOIN ps_Products p ON p.ID = s.ProductID " +
                "WHERE s.Serial = @Text AND s.Quantity > 0 AND (@Store <= 0 OR s.StoreID = @Store) AND (@Bin <= 0 OR s.BinID = @Bin) ORDER BY p.ID",
                "Text", (request.SearchText ?? "").Trim(), "Store", request.StoreID, "Bin", request.BinID, "NoReason", Guid.Empty.ToString());
            if (answer.Product.Count == 0)
            {
                // Other text is a product as an order finds it, with the store's stock of it as Rest and the
                // vendor the stock came from (a return's grid refuses a product of no stock).
                answer = PurchaseOrderLookUp(request);
                foreach (var product in answer.Product)
                    foreach (DataRow stock in Database.Fill("SELECT SUM(Quantity) AS Rest, MAX(VendorID) AS VendorID FROM inv_Stock WHERE ProductID = @ID AND StoreID = @Store HAVING SUM(Quantity) > 0",
                        CommandType.Text, ShellData.Parameters("ID", product.VersionID, "Store", request.StoreID)).Tables[0].Rows)
                    {
                        product["Rest"] = stock["Rest"];
                        product["SenderVendorCode"] = stock["VendorID"];
                    }
                answer.AcceptChanges();
                return answer;
            }
            foreach (var product in answer.Product)
                answer.TargetProduct.AddTargetProductRow(product.Code);
            answer.AcceptChanges();
            return answer;
        }

        public ProductCatalogResponse SerialListLookUp(SerialLookUpRequest request, byte[] fileArray, string fileName) => throw new NotSupportedException();
        public ProductCatalogResponse InvAdjCountLookUp(InvAdjCountLookUpRequest request)
        {
            ShellData.Session();
            var answer = new ProductCatalogResponse();
            ShellData.Fill(answer.Product,
                "SELECT p.ID AS VersionID, CAST(p.ID AS CHAR) AS Code, p.UPC, '' AS UPCAlias, p.UPC AS SKU, '' AS Serial, p.ShortDescription AS ShortName, p.ShortDescription AS FullName, " +
                "p.InventoryType AS InventoryTypeID, p.SystemCategory AS SystemCategoryID, p.ProductCost AS Cost, p.MinSalePrice AS MinPrice, p.RetailSalePrice AS Price, " +
                "(SELECT IFNULL(SUM(s.Quantity), 0) FROM inv_Stock s WHERE s.ProductID = p.ID AND s.StoreID = @Store) AS Rest, 0 AS Quantity, 0 AS IsEOL FROM ps_Products p " +
                "WHERE CAST(p.ID AS CHAR) = @Text OR p.UPC LIKE CONCAT('%', @Text, '%') OR p.ShortDescription LIKE CONCAT('%', @Text, '%') ORDER BY p.ID",
                "Text", (request.SearchText ?? "").Trim(), "Store", request.StoreID);
            foreach (var product in answer.Product)
                answer.TargetProduct.AddTargetProductRow(product.Code);
            answer.AcceptChanges();
            return answer;
        }

        public ProductCatalogResponse InvAdjLookUp(InvAdjCountLookUpRequest request) => InvAdjCountLookUp(request);
        public ProductCatalogResponse InvAdjSubSerialListLookUp(InvAdjCountLookUpRequest request, byte[] fileArray, string fileName) => SerialList(request, fileArray, fileName);
        public ProductCatalogResponse InvAdjSerialListLookUp(InvAdjCountLookUpRequest request, byte[] fileArray, string fileName) => SerialList(request, fileArray, fileName);

        // A shipment file's serials (the adjustments' and the store transfer shipping's import, the
        // purchase order's): one a row, first column, of an xlsx file's first sheet or a text (CSV)
        // file's lines; the second column may name its product (code, UPC or the vendor's SKU). A
        // document that takes goods out (a subtract adjustment, a shipping) finds the serial in the
        // store's stock; one that takes them in (an order, a receiving, an add adjustment: the types
        // 0, 2, 5) finds the named product, the serial not yet in stock. Other rows are left out.
        static ProductCatalogResponse SerialList(InvAdjCountLookUpRequest request, byte[] fileArray, string fileName)
        {
            ShellData.Session();
            var answer = new ProductCatalogResponse();
            var taken = new[] { 0, 2, 5 }.Contains(request.DocumentTypeID);
            foreach (var row in FileRows(fileArray, fileName))
                ShellData.Fill(answer.Product, taken
                    ? "SELECT p.ID AS VersionID, CAST(p.ID AS CHAR) AS Code, p.UPC, '' AS UPCAlias, p.UPC AS SKU, @Serial AS Serial, p.ShortDescription AS ShortName, " +
                      "p.ShortDescription AS FullName, p.InventoryType AS InventoryTypeID, p.SystemCategory AS SystemCategoryID, p.ProductCost AS Cost, p.MinSalePrice AS MinPrice, " +
                      "p.RetailSalePrice AS Price, 0 AS Rest, 1 AS Quantity, 0 AS IsEOL FROM ps_Products p WHERE @Serial <> '' AND (CAST(p.ID AS CHAR) = @Product OR p.UPC = @Product " +
                      "OR p.ID IN (SELECT ProductID FROM ps_Products_Vendors WHERE SKU = @Product)) AND NOT EXISTS (SELECT 1 FROM inv_Stock s WHERE s.Serial = @Serial AND s.Quantity > 0) ORDER BY p.ID LIMIT 1"
                    : "SELECT p.ID AS VersionID, CAST(p.ID AS CHAR) AS Code, p.UPC, '' AS UPCAlias, p.UPC AS SKU, s.Serial, p.ShortDescription AS ShortName, p.ShortDescription AS FullName, " +
                      "p.InventoryType AS InventoryTypeID, p.SystemCategory AS SystemCategoryID, p.ProductCost AS Cost, p.MinSalePrice AS MinPrice, p.RetailSalePrice AS Price, " +
                      "s.Quantity AS Rest, s.Quantity, 0 AS IsEOL FROM inv_Stock s JOIN ps_Products p ON p.ID = s.ProductID WHERE s.Serial = @Serial AND s.StoreID = @Store AND s.Quantity > 0 LIMIT 1",
                    "Serial", row[0], "Product", row.Length > 1 ? row[1] : "", "Store", request.StoreID);
            answer.AcceptChanges();
            return answer;
        }

        static IEnumerable<string[]> FileRows(byte[] fileArray, string fileName)
        {
            if (string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase))
                using (var book = new XLWorkbook(new MemoryStream(fileArray)))
                    return book.Worksheet(1).RowsUsed().Select(r => new[] { r.Cell(1).GetString().Trim(), r.Cell(2).GetString().Trim() }).ToList();
            return new StreamReader(new MemoryStream(fileArray)).ReadToEnd().Split('\n')
                .Select(line => line.Split(',', ';', '\t').Select(cell => cell.Trim().Trim('"').Trim()).ToArray()).Where(cells => cells[0].Length > 0).ToList();
        }
        // The vendor catalog window's categories: those of the vendor's items (by its reference number), after
        // "All" (every category) when asked with all items.
        public VendorCategoriesSchema.VendorCategoriesResponceDataTable VendorCategoriesSelect(bool WithAllItems, string VendorID)
        {
            ShellData.Session();
            var answer = new VendorCategoriesSchema.VendorCategoriesResponceDataTable();
            if (WithAllItems)
                answer.AddVendorCategoriesResponceRow(AllCategories);
            foreach (DataRow row in Database.Fill("SELECT DISTINCT c.Category FROM ps_VendorCatalog c JOIN BusinessAddressBook b ON b.BAN = c.VendorID " +
                "WHERE b.ReferenceNum = @Vendor AND c.Category <> '' ORDER BY c.Category", CommandType.Text, ShellData.Parameters("Vendor", VendorID)).Tables[0].Rows)
                answer.AddVendorCategoriesResponceRow((string)row[0]);
            answer.AcceptChanges();
            return answer;
        }

        const string AllCategories = "All";

        // The vendor catalog window's search: the vendor's items found as the lookup finds them (every item for
        // no text), in the chosen category, carried by a downloader that hands them out as one page.
        public VendorCatalogResponce SelectVendorProductCatalog(VendorCatalogRequest searchRequest)
        {
            var category = (searchRequest.Category ?? "").Trim();
            var items = VendorItems(searchRequest, "(@Text = '' OR c.SKU = @Text OR c.UPC = @Text OR c.ShortName LIKE CONCAT('%', @Text, '%')) AND (@Category IN ('', @All) OR c.Category = @Category)",
                "Category", category, "All", AllCategories);
            return new VendorCatalogResponce { ProductDownloader = new ProductItemDownloader { Items = items }, TotalQuantity = items.Length };
        }

        // The items of the vendor (by its reference number) whose SKU or UPC is the text or whose name holds it.
        public ProductCatalogItem[] VendorProductCatalogLookUp(VendorCatalogRequest searchRequest) =>
            VendorItems(searchRequest, "(c.SKU = @Text OR c.UPC = @Text OR c.ShortName LIKE CONCAT('%', @Text, '%'))");

        // An item without a UPC answers it empty: the window reads a chosen row's UPC as a string.
        static ProductCatalogItem[] VendorItems(VendorCatalogRequest searchRequest, string where, params object[] values)
        {
            ShellData.Session();
            var parameters = ShellData.Parameters(values);
            parameters["Vendor"] = searchRequest.VendorID;
            parameters["Text"] = (searchRequest.SearchCriteria ?? "").Trim();
            return Database.Fill("SELECT c.* FROM ps_VendorCatalog c JOIN BusinessAddressBook b ON b.BAN = c.VendorID WHERE b.ReferenceNum = @Vendor AND " + where + " ORDER BY c.SKU",
                CommandType.Text, parameters).Tables[0].Rows.Cast<DataRow>()
                .Select(r => new ProductCatalogItem { SKU = (string)r["SKU"], UPC = r["UPC"] as string ?? "", ShortName = (string)r["ShortName"], FullName = r["FullName"] as string ?? (string)r["ShortName"],
                    Category = (string)r["Category"], InventoryType = Convert.ToInt32(r["InventoryType"]), Price = Convert.ToDecimal(r["Price"]),
                    RestQuantity = Convert.ToInt32(r["Quantity"]), IsActual = Convert.ToInt32(r["IsActual"]) != 0 }).ToArray();
        }

        // The product kept for the vendor's SKU; -1 (not yet a product) when none is.
        public ProductVendorResponce VendorProductCatalogGetID(ProductVendorRequest request)
        {
            ShellData.Session();
            var found = Database.Fill("SELECT ProductID FROM ps_Products_Vendors WHERE VendorID = @Vendor AND SKU = @SKU ORDER BY IsPrimary DESC, ID",
                CommandType.Text, ShellData.Parameters("Vendor", request.VendorID, "SKU", request.SKU)).Tables[0];
            return new ProductVendorResponce { ID = found.Rows.Count > 0 ? Convert.ToInt32(found.Rows[0][0]) : -1 };
        }

        public ProductCatalogResponse InvoicingProductLookup(InvoicingLookupRequest request) => Inventory.Invoicing.Products(request);

        // A blind count's scan: the product whose code or UPC is the text, or the serial kept at the store.
        public ProductCatalogResponse InvAdjBlindCountLookUp(InvAdjCountLookUpRequest request)
        {
            ShellData.Session();
            var answer = new ProductCatalogResponse();
            ShellData.Fill(answer.BlindLookUp,
                "SELECT p.ID, p.ID AS VersionID, p.UPC, p.UPC AS SKU, p.ShortDescription AS ProductName, IFNULL(p.CategoryCode, 0) AS ProductCategoryID, p.InventoryType, " +
                "p.SystemCategory AS SystemCategoryID, (SELECT IFNULL(SUM(q.Quantity), 0) FROM inv_Stock q WHERE q.ProductID = p.ID AND q.StoreID = @Store) AS Rest, s.Serial AS Serial1 " +
                "FROM ps_Products p LEFT JOIN inv_Stock s ON s.ProductID = p.ID AND s.StoreID = @Store AND s.Serial = @Text AND s.Quantity > 0 " +
                "WHERE CAST(p.ID AS CHAR) = @Text OR p.UPC = @Text OR s.ID IS NOT NULL ORDER BY p.ID",
                "Text", (request.SearchText ?? "").Trim(), "Store", request.StoreID);
            answer.AcceptChanges();
            return answer;
        }
    }
}

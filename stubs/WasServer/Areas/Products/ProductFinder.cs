// Part of the WAS server stand-in (stubs/WasServer): suggested orders (J72).
// IProductFinder.FindProduct answers each active product of the ticked stores ("1,2" or "1|2|")
// with its stock there (inv_Stock) and the store's reorder point and restock level
// and supplier (ps_ReorderLevels, Database/26_products.sql): a product at or below its reorder point is
// suggested up to its restock level; without ShowWithZeroQty only suggested lines are listed. No
// sales trend or vendor catalog stands behind the host. Post and SaveDraft keep the requested lines
// as inventory documents (inv_Documents, as Areas/Inventory/Documents.cs keeps them): one a request
// type, store and supplier, type 0 a purchase order from the supplier, another a transfer request
// from the supplier store, open when posted and a draft when saved; nothing else follows from them.
// ProductDataUpdate keeps each line's supplier as the store's supplier of the product (ps_ReorderLevels)
// and answers the lines again with their suggested quantity.
using System;
using System.Data;
using System.IO;
using System.Linq;
using WasServer.Sql;
using ValnoLia.Contract.SOS;
using WasServer.Services;

namespace WasServer.Areas.Products
{
    public class ProductFinder : IProductFinder
    {
        public ProductResultSchema FindProduct(ProductFilterSchema filter)
        {
            ShellData.Session();
            var f = filter.ProductFilter.Rows[0];
            var answer = new ProductResultSchema();
            ShellData.Fill(answer.ProductResult,
                "SELECT * FROM (SELECT p.ID AS ProductID, p.ShortDescription AS Description, p.UPC, p.ProductCost AS Cost, p.InventoryType, p.SystemCategory, " +
                "l.ID AS OrderForId, l.Nick AS OrderForName, 0 AS RequestType, IFNULL(r.SupplierID, -1) AS SupplierId, " +
                "CAST(IFNULL((SELECT SUM(s.Quantity) FROM inv_Stock s WHERE s.ProductID = p.ID AND s.StoreID = l.ID), 0) AS INT) AS OnHand, " +
                "IFNULL(r.ReorderPoint, 0) AS ReorderPoint, IFNULL(r.RestockLevel, 0) AS RestockLevel, 0 AS MinQty, 0 AS OnOrder, 0 AS InTransit, 0 AS QtyDrafts " +
                "FROM ps_Products p JOIN stores l ON FIND_IN_SET(l.ID, @Locations) LEFT JOIN ps_ReorderLevels r ON r.ProductID = p.ID AND r.StoreID = l.ID " +
                "WHERE p.Active = 'Y' AND (@InventoryType <= 0 OR p.InventoryType = @InventoryType) AND (@SystemCategory < 0 OR p.SystemCategory = @SystemCategory)) x " +
                "ORDER BY OrderForId, Description",
                "Locations", (f["Locations"] as string ?? "").Replace('|', ',').Trim(','),
                "InventoryType", f["InventoryType"] is int t ? t : -1, "SystemCategory", f["SystemCategory"] is int c ? c : -1);
            bool zero = f["ShowWithZeroQty"] is bool z && z;
            foreach (var row in answer.ProductResult.Select())
            {
                int onHand = (int)row["OnHand"], suggested = onHand <= (int)row["ReorderPoint"] ? Math.Max((int)row["RestockLevel"] - onHand, 0) : 0;
                if (suggested == 0 && !zero) { row.Delete(); continue; }
                row["SuggQty"] = row["OrderQty"] = suggested;
                row["ExtendedCost"] = suggested * (decimal)row["Cost"];
                row["Sugg_DateOrder"] = DateTime.Today.ToString("yyyy-MM-dd");
                foreach (System.Data.DataColumn column in answer.ProductResult.Columns)
                    if (row.IsNull(column)) row[column] = column.DataType == typeof(string) ? (object)"" : Convert.ChangeType(0, column.DataType);
            }
            answer.ProductResult.AcceptChanges();
            var count = answer.ProductResultCount.NewRow();
            count["ProductCount"] = answer.ProductResult.Rows.Count;
            answer.ProductResultCount.Rows.Add(count);
            answer.AcceptChanges();
            return answer;
        }

        public ProductVendorResultSchema FindVendor(ProductVendorFilterSchema filter) => new ProductVendorResultSchema();
        public CreatedDocumentsSchema Post(ProductRequestSchema request) => Keep(request, 2);
        public CreatedDocumentsSchema SaveDraft(ProductRequestSchema request) => Keep(request, 1);

        public ProductDataRefreshSchema ProductDataUpdate(ProductDataUpdateSchema update)
        {
            ShellData.Session();
            var answer = new ProductDataRefreshSchema();
            foreach (DataRow line in update.ProductDataUpdate.Rows)
            {
                Database.Execute("INSERT INTO ps_ReorderLevels (ProductID, StoreID, SupplierID) VALUES (@ProductID, @StoreID, @SupplierID) ON DUPLICATE KEY UPDATE SupplierID = @SupplierID",
                    CommandType.Text, ShellData.Parameters("ProductID", line["ProductID"], "StoreID", line["OrderForId"], "SupplierID", line["SupplierId"]));
                ShellData.Fill(answer.ProductDataRefresh,
                    "SELECT ProductID, StoreID AS OrderForId, SupplierID AS SupplierId, '' AS VendorSKU, ReorderPoint, RestockLevel, '' AS NESStore, '' AS NESAllStore, " +
                    "IF(OnHand <= ReorderPoint, GREATEST(RestockLevel - OnHand, 0), 0) AS SuggQty FROM (SELECT r.*, " +
                    "IFNULL((SELECT SUM(s.Quantity) FROM inv_Stock s WHERE s.ProductID = r.ProductID AND s.StoreID = r.StoreID), 0) AS OnHand " +
                    "FROM ps_ReorderLevels r WHERE r.ProductID = @ProductID AND r.StoreID = @StoreID) x",
                    "ProductID", line["ProductID"], "StoreID", line["OrderForId"]);
            }
            answer.AcceptChanges();
            return answer;
        }
    
        static CreatedDocumentsSchema Keep(ProductRequestSchema request, int status)
        {
            var session = ShellData.Session();
            var answer = new CreatedDocumentsSchema();
            foreach (var lines in request.ProductRequest.Rows.Cast<ProductRequestSchema.ProductRequestRow>().GroupBy(r => new { r.DocType, r.LocationId, r.SenderId }))
            {
                int type = lines.Key.DocType == 0 ? 0 : 20;
                var id = Guid.NewGuid();
                var number = Inventory.Documents.Next(type).ToString();
                var document = new ProductRequestSchema();
                foreach (var line in lines)
                    document.ProductRequest.ImportRow(line);
                var xml = new StringWriter();
                document.WriteXml(xml, XmlWriteMode.WriteSchema);
                var first = lines.First();
                Database.Execute(
                    "INSERT INTO inv_Documents (ID, DocumentTypeID, DocumentNumber, DocumentStatusID, SenderID, SenderCode, ReceiverID, ReceiverCode, CreatedUser, CreatingDate, TotalAmount, StoreID, SchemaName, Data, SavedTS) " +
                    "VALUES (@ID, @DocumentTypeID, @DocumentNumber, @DocumentStatusID, @SenderID, @SenderID, @ReceiverID, @ReceiverID, @CreatedUser, @CreatingDate, @TotalAmount, @StoreID, @SchemaName, @Data, NOW(3))",
                    CommandType.Text, ShellData.Parameters("ID", id.ToString(), "DocumentTypeID", type, "DocumentNumber", number, "DocumentStatusID", status,
                        "SenderID", first.SenderId, "ReceiverID", first.LocationId, "CreatedUser", first.UserID, "CreatingDate", DateTime.Parse(first.DocDate),
                        "TotalAmount", lines.Sum(l => l.Quantity * l.Cost), "StoreID", session.LogonedDepartment, "SchemaName", document.DataSetName, "Data", xml.ToString()));
                var created = answer.CreatedDocuments.NewCreatedDocumentsRow();
                created.DocId = id;
                created.DocType = lines.Key.DocType;
                created.DocNumber = number;
                answer.CreatedDocuments.AddCreatedDocumentsRow(created);
            }
            return answer;
        }
    }
}

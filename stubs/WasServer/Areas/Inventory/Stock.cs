// Part of the WAS server stand-in (stubs/WasServer): the stock services a count calls through
// IServiceFacade.DoProcess (037 StockListManager), on inv_Stock (Database/26_products.sql) and
// inv_StockLocks (Database/22_inventory.sql):
//   stock list (8EA14E01) -> the stock rows of the listed locations (of one product when asked), with
//                            the products' columns the count reads, as the answer's "Table"
//   stock lock (E7F9C47E) -> with IsBlock unset the location's lock status, else a lock kept (its LockID
//                            answered) or released (the given LockID, or all the location's for 0):
//                            "Table" (LockID, IsBlock)
//   stock unlink lots (C18FE462) -> each sent serial (of its product) loses its SIM-phone link, named by
//                            either side (as UnlinkSIM2): a linked SIM row detached in a shipping,
//                            return-to-vendor or invoicing document (034's grids); an empty answer
// A lock only marks the location: nothing here refuses other documents on locked stock.
using System;
using System.Data;
using System.Linq;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class Stock
    {
        [DoProcess("8EA14E01-C828-4C34-AA19-250CFA3E34BC")]
        public static LowResponseMessage List(LowRequestMessage request)
        {
            ShellData.Session();
            var filter = request.RequestData.Tables["InvStockRequest"].Rows[0];
            Func<string, object> value = name => filter.Table.Columns.Contains(name) && !filter.IsNull(name) ? filter[name] : null;
            var answer = new DataSet();
            answer.Tables.Add(ShellData.Table("Table",
                "SELECT s.StoreID AS LocationID, s.ProductID, s.ProductID AS LastVersionID, IFNULL(p.UPC, '') AS UPC, p.ShortDescription AS Description, s.Serial, " +
                "s.BinID AS BinId, s.GradeCodeID AS GradeCodeId, p.SystemCategory, p.InventoryType, p.ProductCost AS Cost, s.Quantity " +
                "FROM inv_Stock s JOIN ps_Products p ON p.ID = s.ProductID LEFT JOIN wc_InvReconciliationType r ON r.ReconciliationTypeId = @ReconciliationType " +
                "WHERE FIND_IN_SET(s.StoreID, @Locations) AND (@ProductID IS NULL OR s.ProductID = @ProductID) " +
                "AND (IFNULL(r.InventoryTypeId, 0) <= 0 OR p.InventoryType = r.InventoryTypeId) AND (IFNULL(r.SystemCategoryId, 0) <= 0 OR p.SystemCategory = r.SystemCategoryId) " +
                "ORDER BY s.ProductID, s.Serial",
                ShellData.Parameters("Locations", string.Join(",", (value("LocationList") ?? "").ToString().Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)),
                    "ProductID", value("ProductId"), "ReconciliationType", value("ReconciliationType"))));
            return ShellData.Answer(answer);
        }

        [DoProcess("E7F9C47E-2979-4557-AE8F-DA95D8FB6844")]
        public static LowResponseMessage Lock(LowRequestMessage request)
        {
            ShellData.Session();
            var row = request.RequestData.Tables["InvStockLock"].Rows[0];
            Func<string, object> value = name => row.Table.Columns.Contains(name) && !row.IsNull(name) ? row[name] : null;
            var parameters = ShellData.Parameters("LocationID", value("LocationId"), "LockID", value("LockID") ?? 0, "ReconciliationTypeID", value("ReconciliationTypeID"),
                "BinIDs", value("BinIDs"), "DepartmentIDs", value("DepartmentIDs"), "CategoryIDs", value("CategoryIDs"), "SystemCategoryID", value("SystemCategoryID"));
            string status;
            if (value("IsBlock") == null)
                status = "SELECT IFNULL(MAX(LockID), 0) AS LockID, CAST(COUNT(*) > 0 AS INT) AS IsBlock FROM inv_StockLocks WHERE LocationID = @LocationID AND Released = 0";
            else if (Convert.ToInt32(value("IsBlock")) == 1)
            {
                Database.Execute("INSERT INTO inv_StockLocks (LocationID, ReconciliationTypeID, BinIDs, DepartmentIDs, CategoryIDs, SystemCategoryID) " +
                    "VALUES (@LocationID, @ReconciliationTypeID, @BinIDs, @DepartmentIDs, @CategoryIDs, @SystemCategoryID)", CommandType.Text, parameters);
                status = "SELECT CAST(MAX(LockID) AS INT) AS LockID, 1 AS IsBlock FROM inv_StockLocks WHERE LocationID = @LocationID";
            }
            else
            {
                Database.Execute("UPDATE inv_StockLocks SET Released = 1 WHERE LocationID = @LocationID AND (@LockID = 0 OR LockID = @LockID)", CommandType.Text, parameters);
                status = "SELECT @LockID AS LockID, 0 AS IsBlock";
            }
            return ShellData.Answer(Retyped(ShellData.Table("Table", status, parameters)));
        }

        [DoProcess("C18FE462-5FF5-4769-A6A9-7E90244E7E90")]
        public static LowResponseMessage UnlinkLots(LowRequestMessage request)
        {
            ShellData.Session();
            foreach (DataRow row in request.RequestData.Tables["StockUnlinkLots"].Rows)
                Database.Execute("UPDATE inv_Stock SET LinkedProductID = NULL, LinkedSerial = NULL WHERE (LinkedProductID = @ProductID AND LinkedSerial = @Serial) OR (ProductID = @ProductID AND Serial = @Serial)",
                    CommandType.Text, ShellData.Parameters("ProductID", row["ProductID"], "Serial", row["Serial"]));
            return ShellData.Answer(new DataSet());
        }

        // The client casts both columns to int.
        static DataSet Retyped(DataTable table)
        {
            var typed = new DataTable("Table");
            foreach (DataColumn column in table.Columns)
                typed.Columns.Add(column.ColumnName, typeof(int));
            foreach (DataRow row in table.Rows)
                typed.Rows.Add(row.ItemArray.Select(v => (object)Convert.ToInt32(v)).ToArray());
            var answer = new DataSet();
            answer.Tables.Add(typed);
            return answer;
        }
    }
}

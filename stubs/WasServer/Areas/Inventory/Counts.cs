// Part of the WAS server stand-in (stubs/WasServer): a count's post (041 InvCount, document type 14, kept
// through the adjustment's DoProcess with the posted status 2, 034 InvCountViewer.Post). The reconciliation
// answers plainly from what the count carries (posted again, its lines whose count changed, Documents.Change): each line's counted quantity (FactQuantity) becomes its
// product's stock in its bin, or the count's bins, at the count's store (inv_Stock rows without a serial), and the count's stock
// lock (inv_StockLocks) is released, as the viewer leaves it to the post. Serial stock is not reconciled.
using System;
using System.Data;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class Counts
    {
        internal static void Posted(DataSet document, DataRow header, object store)
        {
            Func<string, int> value = name => header.Table.Columns.Contains(name) && !header.IsNull(name) ? Convert.ToInt32(header[name]) : 0;
            if (value("DocumentTypeId") != 14 || value("DocumentStatusId") != 2)
                return;
            var lines = document.Tables["InvAdjustmentDetails"];
            // A line without a bin (a scanned or blind count's, 034 InvCountGrid.BuildRowByProduct) counts its product in the
            // bins the count was locked on (the Reconciliation Area dialog's, -1 all): its first stock row there takes the count.
            const string counted = " WHERE StoreID = @StoreID AND ProductID = @ProductID AND IFNULL(Serial, '') = '' AND (BinID = @BinID OR @BinID = 0 " +
                "AND (SELECT BinIDs = '-1' OR FIND_IN_SET(BinID, BinIDs) FROM inv_StockLocks WHERE LockID = @LockID))";
            if (lines != null && lines.Columns.Contains("FactQuantity"))
                foreach (DataRow line in lines.Rows)
                    foreach (var set in new[] { "0" + counted, "@Quantity" + counted + " ORDER BY ID LIMIT 1" })
                        Database.Execute("UPDATE inv_Stock SET Quantity = " + set, CommandType.Text,
                            ShellData.Parameters("Quantity", line["FactQuantity"], "StoreID", store, "ProductID", line["ProductId"], "BinID", line["BinId"], "LockID", value("LockID")));
            Database.Execute("UPDATE inv_StockLocks SET Released = 1 WHERE LockID = @LockID", CommandType.Text, ShellData.Parameters("LockID", value("LockID")));
        }
    }
}

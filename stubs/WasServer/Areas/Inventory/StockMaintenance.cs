// Part of the WAS server stand-in (stubs/WasServer): a stock maintenance's post (041 StockMaintenanceDocument,
// document type 17, created closed, status 4, by 015 BinTransferToolForm's Post through the stock maintenance's
// DoProcess). Answered plainly from what the document carries when its kept status was neither 2 nor 4, and from what it
// changed when it was (Documents.Change):
// each line's serials (StockMaintenanceSerialProduct) move to the line's bin and grade in the store's stock
// (inv_Stock), a line without serials takes its quantity from its old bin to its new one. Removed lines and
// serials (their operations) are left out.
using System;
using System.Data;
using System.Linq;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class StockMaintenance
    {
        internal static void Posted(DataSet document, DataRow header)
        {
            var lines = document.Tables["StockMaintenanceDetails"];
            var serials = document.Tables["StockMaintenanceSerialProduct"];
            if (lines == null)
                return;
            foreach (DataRow line in Documents.KeptLines(lines))
            {
                var stock = ShellData.Parameters("StoreID", header["ReceiverId"], "BinID", line["BinID"], "OldBinID", line["OldBinID"], "GradeCodeID", line["GradeCodeID"],
                    "ProductID", line["ProductId"], "Quantity", line["Quantity"], "Serial", null);
                var its = Documents.KeptSerials(serials, line);
                foreach (var serial in its)
                {
                    stock["Serial"] = serial["Serial1"];
                    Database.Execute("UPDATE inv_Stock SET BinID = @BinID, GradeCodeID = @GradeCodeID WHERE StoreID = @StoreID AND ProductID = @ProductID AND Serial = @Serial", CommandType.Text, stock);
                }
                if (its.Length > 0)
                    continue;
                Database.Execute("UPDATE inv_Stock SET Quantity = Quantity - @Quantity WHERE StoreID = @StoreID AND ProductID = @ProductID AND BinID = @OldBinID AND IFNULL(Serial, '') = '' LIMIT 1", CommandType.Text, stock);
                if (Database.Execute("UPDATE inv_Stock SET Quantity = Quantity + @Quantity WHERE StoreID = @StoreID AND ProductID = @ProductID AND BinID = @BinID AND IFNULL(Serial, '') = '' LIMIT 1", CommandType.Text, stock) == 0)
                    Database.Execute("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Quantity, GradeCodeID) VALUES (@StoreID, @BinID, @ProductID, @Quantity, @GradeCodeID)", CommandType.Text, stock);
            }
        }
    }
}

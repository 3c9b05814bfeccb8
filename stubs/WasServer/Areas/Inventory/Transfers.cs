// Part of the WAS server stand-in (stubs/WasServer): a store transfer's shipping and receiving posts (041 STShipping,
// STReceiving, document types 22 and 23; 034 WirelessDocumentViewerBase's post saves them with the posted status 2,
// or they are saved closed, 4). Answered plainly from what the document carries when its kept status was
// neither, and from what it changed when it was (Documents.Change): a shipping's line serials (SerialProduct) leave the sending store's stock (inv_Stock) and a line without
// serials takes its quantity out of the product's stock there; a receiving's serials become serial stock of the
// receiving store and a line without serials adds its quantity there, in the receiving's bin (as Receivings.cs); the
// receiving's lines move its shipping's back quantities and status (Documents.Save).
// Removed lines and serials (their operations) are left out. A transfer line saved is given its approved quantity
// (041 STDetail reads ApprovedQty; its writer has none): its parent line's, or, where that has none, its quantity.
using System;
using System.Data;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class Transfers
    {
        internal static void Posted(DataSet document, DataRow header, bool shipped)
        {
            Func<DataRow, string, int> value = Documents.Value;
            var lines = document.Tables["STDetails"];
            var serials = document.Tables["SerialProduct"];
            if (lines == null)
                return;
            foreach (DataRow line in Documents.KeptLines(lines))
            {
                var stock = ShellData.Parameters("StoreID", header[shipped ? "SenderId" : "ReceiverId"], "BinID", Math.Max(value(header, "BinID"), 0),
                    "ProductID", line["ProductId"], "Quantity", line["Quantity"], "Serial", null);
                var its = Documents.KeptSerials(serials, line);
                foreach (var serial in its)
                {
                    stock["Serial"] = serial["Serial1"];
                    Database.Execute(shipped ? "DELETE FROM inv_Stock WHERE StoreID = @StoreID AND ProductID = @ProductID AND Serial = @Serial"
                        : "INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity) VALUES (@StoreID, @BinID, @ProductID, @Serial, 1)", CommandType.Text, stock);
                }
                if (its.Length > 0)
                    continue;
                if (shipped)
                    Database.Execute("UPDATE inv_Stock SET Quantity = Quantity - @Quantity WHERE StoreID = @StoreID AND ProductID = @ProductID AND IFNULL(Serial, '') = '' LIMIT 1", CommandType.Text, stock);
                else if (Database.Execute("UPDATE inv_Stock SET Quantity = Quantity + @Quantity WHERE StoreID = @StoreID AND ProductID = @ProductID AND BinID = @BinID AND IFNULL(Serial, '') = ''", CommandType.Text, stock) == 0)
                    Database.Execute("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Quantity) VALUES (@StoreID, @BinID, @ProductID, @Quantity)", CommandType.Text, stock);
            }
        }

        // Each line's approved quantity: its parent line's, else that line's quantity.
        internal static void Approved(DataTable lines)
        {
            if (!lines.Columns.Contains("ApprovedQty"))
                lines.Columns.Add("ApprovedQty", typeof(string));
            foreach (DataRow line in lines.Rows)
            {
                var parent = Documents.ParentLine(line);
                if (parent != null && line.IsNull("ApprovedQty"))
                    line["ApprovedQty"] = parent.Table.Columns.Contains("ApprovedQty") && !parent.IsNull("ApprovedQty") ? parent["ApprovedQty"] : parent["Quantity"];
            }
        }
    }
}

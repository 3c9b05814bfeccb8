// Part of the WAS server stand-in (stubs/WasServer): a receiving's post (041 PurchaseOrderReceiving, document
// type 2, kept through the order's DoProcess; 034 WirelessDocumentViewerBase's post saves it with the posted
// status 2, or it is saved closed, 4). Answered plainly from what the receiving carries when its kept
// status was neither, and from what it changed when it was (Documents.Change): each line's serials (SerialProduct) become serial stock of the receiving store in the
// receiving's bin (inv_Stock, one a serial, as the serial scanner reads it), a line without serials adds its
// quantity to the product's stock without a serial there. Removed lines and serials (their operations) are left out.
using System;
using System.Data;
using System.Linq;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class Receivings
    {
        internal static void Posted(DataSet document, DataRow header)
        {
            Func<DataRow, string, int> value = Documents.Value;
            var lines = document.Tables["CommodityDetails"];
            var serials = document.Tables["SerialProduct"];
            if (lines == null)
                return;
            foreach (DataRow line in Documents.KeptLines(lines))
            {
                var stock = ShellData.Parameters("StoreID", header["ReceiverId"], "BinID", Math.Max(value(header, "BinID"), 0), "ProductID", line["ProductId"],
                    "VendorID", header["SenderId"], "Quantity", line["Quantity"], "Serial", null);
                var its = Documents.KeptSerials(serials, line);
                foreach (var serial in its)
                {
                    stock["Serial"] = serial["Serial1"];
                    Database.Execute("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity, VendorID) VALUES (@StoreID, @BinID, @ProductID, @Serial, 1, @VendorID)", CommandType.Text, stock);
                }
                if (its.Length == 0 && Database.Execute("UPDATE inv_Stock SET Quantity = Quantity + @Quantity WHERE StoreID = @StoreID AND ProductID = @ProductID AND BinID = @BinID AND IFNULL(Serial, '') = ''", CommandType.Text, stock) == 0)
                    Database.Execute("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Quantity, VendorID) VALUES (@StoreID, @BinID, @ProductID, @Quantity, @VendorID)", CommandType.Text, stock);
            }
        }
    }
}

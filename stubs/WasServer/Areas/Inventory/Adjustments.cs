// Part of the WAS server stand-in (stubs/WasServer): an adjustment's post (041 InvAdjustmentAdd and
// InvAdjustmentSub, document types 5 and 6, kept through the adjustment's DoProcess; 034's viewers post it saved
// with the posted status 2). Answered plainly from what the adjustment carries when its kept status was not
// posted, and from what it changed when it was (Documents.Change): each line's serials (InvSerialProduct) enter (Add, in the serial's bin) or leave (Subtract) the
// store's stock (inv_Stock), a line without serials adds its quantity to, or takes it from, the product's first
// stock row without a serial there (in the line's bin when it names one; an Add with none makes one, in the
// line's bin or else the store's first bin, as the register's sale does). Removed
// lines and serials (their operations) are left out.
using System;
using System.Data;
using System.Linq;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class Adjustments
    {
        internal static void Posted(DataSet document, DataRow header, bool add)
        {
            var lines = document.Tables["InvAdjustmentDetails"];
            var serials = document.Tables["InvSerialProduct"];
            if (lines == null)
                return;
            foreach (DataRow line in Documents.KeptLines(lines))
            {
                var stock = ShellData.Parameters("StoreID", header[add ? "ReceiverId" : "SenderId"], "BinID", line["BinId"], "ProductID", line["ProductId"],
                    "Quantity", (add ? 1 : -1) * Convert.ToInt32(line["Quantity"]), "Serial", null);
                var its = Documents.KeptSerials(serials, line);
                foreach (var serial in its)
                {
                    stock["Serial"] = serial["Serial1"];
                    stock["BinID"] = serial["BinId"];
                    Database.Execute(add ? "INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity) VALUES (@StoreID, @BinID, @ProductID, @Serial, 1)"
                        : "DELETE FROM inv_Stock WHERE StoreID = @StoreID AND ProductID = @ProductID AND Serial = @Serial", CommandType.Text, stock);
                }
                if (its.Length == 0 && Database.Execute("UPDATE inv_Stock SET Quantity = Quantity + @Quantity WHERE StoreID = @StoreID AND ProductID = @ProductID " +
                    "AND IFNULL(Serial, '') = '' AND (@BinID = 0 OR BinID = @BinID) ORDER BY ID LIMIT 1", CommandType.Text, stock) == 0 && add)
                    Database.Execute("INSERT INTO inv_Stock (StoreID, BinID, ProductID, Quantity) VALUES (@StoreID, COALESCE(NULLIF(@BinID, 0), (SELECT MIN(b.ID) FROM inv_Bins b), 0), @ProductID, @Quantity)", CommandType.Text, stock);
            }
        }
    }
}

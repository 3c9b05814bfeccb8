// Part of the WAS server stand-in (stubs/WasServer): a return to vendor's shipment post (041 ReturnShipping,
// document type 10; 034 RTV_Viewer's post saves it with the posted status 2, or it is saved closed, 4). Answered
// plainly from what the shipment carries when its kept status was neither, and from what it changed when it was
// (Documents.Change): each line's serials
// (SerialProduct) leave the sending store's stock (inv_Stock), a line without serials takes its quantity out of
// the product's stock there; each serial, or a line without serials, becomes a line awaiting the vendor's credit
// (inv_RMALines: the shipment's RMA and return method, the line's product, reason, cost and restocking fee, as
// RMAReconciliation.cs lists them). Removed lines and serials (their operations) are left out.
using System;
using System.Data;
using System.Linq;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class ReturnShipments
    {
        internal static void Posted(DataSet document, DataRow header)
        {
            Func<DataRow, string, int> value = Documents.Value;
            var lines = document.Tables["ReturnDetails"];
            var serials = document.Tables["SerialProduct"];
            if (lines == null)
                return;
            foreach (DataRow line in Documents.KeptLines(lines))
            {
                var stock = ShellData.Parameters("StoreID", header["SenderId"], "ProductID", line["ProductId"], "Quantity", line["Quantity"], "Serial", null,
                    "DocumentID", header["Id"].ToString(), "RMANumber", header.Table.Columns.Contains("RMA") ? header["RMA"] : null, "ReturnTypeID", Math.Max(value(header, "ReturnMethodId"), 0),
                    "Cost", line["ExtendedCost"], "RestockingFee", line.Table.Columns.Contains("Discount") ? line["Discount"] : 0,
                    "ReasonID", line.Table.Columns.Contains("ReturnReasonId") && value(line, "ReturnReasonId") != -1 ? line["ReturnReasonId"] : null);
                var its = Documents.KeptSerials(serials, line);
                foreach (var serial in its)
                {
                    stock["Serial"] = serial["Serial1"];
                    stock["Cost"] = line["Cost"];
                    Database.Execute("DELETE FROM inv_Stock WHERE StoreID = @StoreID AND ProductID = @ProductID AND Serial = @Serial", CommandType.Text, stock);
                    Database.Execute("INSERT INTO inv_RMALines (DocumentID, RMANumber, ReturnTypeID, ESN, ProductID, ReasonID, Cost, RestockingFee) VALUES (@DocumentID, @RMANumber, @ReturnTypeID, @Serial, @ProductID, @ReasonID, @Cost, @RestockingFee)", CommandType.Text, stock);
                }
                if (its.Length > 0)
                    continue;
                Database.Execute("UPDATE inv_Stock SET Quantity = Quantity - @Quantity WHERE StoreID = @StoreID AND ProductID = @ProductID AND IFNULL(Serial, '') = '' LIMIT 1", CommandType.Text, stock);
                Database.Execute("INSERT INTO inv_RMALines (DocumentID, RMANumber, ReturnTypeID, ProductID, ReasonID, Cost, RestockingFee) VALUES (@DocumentID, @RMANumber, @ReturnTypeID, @ProductID, @ReasonID, @Cost, @RestockingFee)", CommandType.Text, stock);
            }
        }
    }
}

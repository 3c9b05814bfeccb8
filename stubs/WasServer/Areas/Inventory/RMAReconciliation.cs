// Part of the WAS server stand-in (stubs/WasServer): the RMA reconciliation's service of
// IServiceFacade.DoProcess (2FB88ADD, 034 RMAReconciliationScreen; J62). The returned
// lines waiting for the vendor's credit are inv_RMALines, each on a kept return document
// (inv_Documents: its receiver the vendor, its sender the store); a posted return shipment puts its
// lines there (ReturnShipments.cs).
//   search (the filter's RMAReconciliationFiilter) -> RMAReconciliationSchema: the vendor's lines
//     of the return type, by status (-1 all), stores, RMA number, document number, serial, reason
//     ("None" for none), the product's category and inventory type, the document's dates and balance bounds
//   post (the Additional header with the changed lines) -> each line's credit added to its paid
//     amount, closed when paid in full and the header closes such lines (else as the line sets it), the post
//     recorded in inv_RMAPayments; no vendor's account is credited.
using System;
using System.Data;
using ValnoLia.Documents.Contract.ReturnToVendor;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class RMAReconciliation
    {
        [DoProcess("2FB88ADD-8911-4567-8702-BA4F5919EABB")]
        public static LowResponseMessage Run(LowRequestMessage request)
        {
            ShellData.Session();
            var data = request.RequestData;
            var answer = new RMAReconciliationSchema();
            if (data.Tables.Contains("Additional"))
            {
                var header = data.Tables["Additional"].Rows[0];
                foreach (DataRow line in data.Tables["RMAReconciliation"].Rows)
                {
                    var values = ShellData.Parameters("ID", line["ID"], "Amount", line["PaymentCredit"], "Closing", header["Closing"], "PaymentStatusID", line["PaymentStatusID"],
                        "UserID", header["UserId"], "Title", header["Title"], "Memo", header["Memo"], "CreatingDate", header["CreatingDate"]);
                    Database.Execute("UPDATE inv_RMALines SET Paid = Paid + @Amount, PaymentStatusID = IF(@Closing AND Cost - RestockingFee - Paid <= 0, 4, @PaymentStatusID) WHERE ID = @ID", CommandType.Text, values);
                    Database.Execute("INSERT INTO inv_RMAPayments (LineID, Amount, UserID, Title, Memo, CreatingDate, CreatedTS) " +
                        "VALUES (@ID, @Amount, @UserID, @Title, @Memo, @CreatingDate, NOW())", CommandType.Text, values);
                }
                return ShellData.Answer(answer);
            }
            var filter = data.Tables["RMAReconciliationFiilter"].Rows[0];
            Func<string, object> value = name => filter.Table.Columns.Contains(name) && !filter.IsNull(name) ? filter[name] : null;
            ShellData.Fill(answer.RMAReconciliation,
                "SELECT l.ID, d.DocumentNumber, l.RMANumber, l.ESN, l.Cost, l.RestockingFee, l.Paid, 0 AS PaymentCredit, l.Cost - l.RestockingFee - l.Paid AS Balance, " +
                "0 AS IsModified, l.PaymentStatusID, IF(l.PaymentStatusID = 2, 'Open', 'Closed') AS PaymentStatus " +
                "FROM inv_RMALines l JOIN inv_Documents d ON d.ID = l.DocumentID LEFT JOIN ps_Products p ON p.ID = l.ProductID " +
                "WHERE d.ReceiverID = @VendorID AND l.ReturnTypeID = @ReturnTypeID AND (@PaymentStatusID = -1 OR l.PaymentStatusID = @PaymentStatusID) " +
                "AND (IFNULL(@Locations, '') = '' OR FIND_IN_SET(d.SenderID, REPLACE(REPLACE(@Locations, '|', ','), ';', ','))) " +
                "AND (@RMANumber IS NULL OR l.RMANumber = @RMANumber) AND (@DocumentNumber IS NULL OR d.DocumentNumber = @DocumentNumber) AND (@ESN IS NULL OR l.ESN = @ESN) " +
                "AND (@ReasonCode IS NULL OR IFNULL(CAST(l.ReasonID AS CHAR), 'None') = @ReasonCode) AND (@CategoryID IS NULL OR p.CategoryCode = @CategoryID) " +
                "AND (@InventoryTypeID IS NULL OR p.InventoryType = @InventoryTypeID) AND (@DateFrom IS NULL OR d.CreatingDate >= @DateFrom) AND (@DateTo IS NULL OR d.CreatingDate <= @DateTo) " +
                "AND (@BalanceFrom IS NULL OR l.Cost - l.RestockingFee - l.Paid >= @BalanceFrom) AND (@BalanceTo IS NULL OR l.Cost - l.RestockingFee - l.Paid <= @BalanceTo) " +
                "ORDER BY l.ID",
                "VendorID", value("VendorID"), "ReturnTypeID", value("ReturnTypeID"), "PaymentStatusID", value("PaymentStatusID") ?? -1, "Locations", value("Locations"),
                "RMANumber", value("RMANumber"), "DocumentNumber", value("DocumentNumber"), "ESN", value("ESN"), "ReasonCode", value("ReasonCode"), "CategoryID", value("CategoryID"),
                "InventoryTypeID", value("InventoryTypeID"), "DateFrom", value("DateFrom"), "DateTo", value("DateTo"), "BalanceFrom", value("BalanceFrom"), "BalanceTo", value("BalanceTo"));
            answer.AcceptChanges();
            return ShellData.Answer(answer);
        }
    }
}

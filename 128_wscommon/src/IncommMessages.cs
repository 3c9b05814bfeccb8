using System;
using System.Collections.Generic;
using System.Data;

namespace wscommon
{
    /// <summary>
    /// The notice printed and shown when an Incomm (AlreRen) payment of a sale met an issue at
    /// the provider: the sale's notes then hold the IncommIssueNotificationKey marker, and the
    /// receipt carries ReceiptIssueNotification under that key.
    /// </summary>
    public static class IncommMessages
    {
        /// <summary>
        /// The key of the notice in the receipt printer's data and the report parameters, and the
        /// marker in a sale's notes that the sale has such an issue.
        /// </summary>
        public const string IncommIssueNotificationKey = "IncommIssueNotification";

        /// <summary>
        /// The receipt types (ReceiptTypeID of vw_SalesReceiptsHeader) that a notice is printed
        /// for, with the word used for them in the notice.
        /// </summary>
        public static readonly IDictionary<int, string> ReceiptPrinterReceiptTypes = new Dictionary<int, string>
        {
            { 1, "sale" },
            { 2, "return" },
            { 3, "exchange" },
            { 4, "payment" },
            { 5, "refund" }
        };

        /// <summary>
        /// True when the Notes of the first row of the receipt header hold the issue marker.
        /// </summary>
        public static bool HasIssueNotificationInNotes(DataTable salesReceiptsHeader)
        {
            if (salesReceiptsHeader == null || salesReceiptsHeader.Rows.Count == 0
                || !salesReceiptsHeader.Columns.Contains("Notes"))
            {
                return false;
            }
            object notes = salesReceiptsHeader.Rows[0]["Notes"];
            return notes != null && notes != DBNull.Value
                && Convert.ToString(notes).IndexOf(IncommIssueNotificationKey, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The notice printed on the receipt of that receipt type.</summary>
        public static string ReceiptIssueNotification(string receiptType)
        {
            return string.Format(
                "The payment provider did not confirm this {0} at once. The transaction is being verified; please keep this receipt until it is confirmed.",
                DescribeReceiptType(receiptType));
        }

        /// <summary>
        /// The notice shown to the cashier when the provider reported the exception
        /// exceptionName, with the operator code to give to the provider's support.
        /// </summary>
        public static string GetIssueNotification(string receiptType, string exceptionName, string operatorCode)
        {
            return string.Format(
                "The payment provider did not confirm this {0} at once ({1}). The transaction is being verified; give the customer the receipt and, if asked, the provider's support operator code {2}.",
                DescribeReceiptType(receiptType), exceptionName, operatorCode);
        }

        /// <summary>
        /// The word for a receipt type given as a slip code (Consts.TransactionTypes, "P" for a
        /// payment) or already as a word.
        /// </summary>
        private static string DescribeReceiptType(string receiptType)
        {
            switch (receiptType)
            {
                case Consts.TransactionTypes.Sale:
                    return "sale";
                case Consts.TransactionTypes.Return:
                    return "return";
                case Consts.TransactionTypes.Exchange:
                    return "exchange";
                case Consts.TransactionTypes.Refund:
                    return "refund";
                case "P":
                    return "payment";
                default:
                    return string.IsNullOrEmpty(receiptType) ? "transaction" : receiptType.ToLowerInvariant();
            }
        }
    }
}

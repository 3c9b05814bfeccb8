/*
 * Holds search criteria for customer receipts as public fields with defaults.
 */
using System;

namespace ValnoLia.Documents.Client.Common.Sale
{
    public class ReceiptFilter
    {
        #region Fields

        public string invoiceNum = string.Empty;

        public int customerID;

        /// <summary>
        /// DateTime.Now is read once per instance, so both dates default to the moment the filter
        /// is created.
        /// </summary>
        public DateTime? dateFrom = DateTime.Now;

        public DateTime? dateTo = DateTime.Now;

        public decimal? amountFrom;

        public decimal? amountTo;

        public string receiptNum = string.Empty;
        public string serial = string.Empty;

        public int storeID;

        #endregion
    }
}

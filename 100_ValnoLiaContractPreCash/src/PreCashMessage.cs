/*
 * Plain serializable data classes exchanged with the PreCash service. A request carries store and
 * user IDs, a user name and raw page text. A response carries payment details, void details, a
 * customer, a transaction type and a product ID and description.
 */
using System;

using MelreVex.Wireless.Business.Dictionaries;

namespace ValnoLia.Contract.PreCash
{
    [Serializable]
    public class PreCashRequestMessage
    {
        public int storeID = 0;
        public int userID = 0;
        public string PageContent = string.Empty;
        public string userName = string.Empty;
    }

    [Serializable]
    public class PreCashResponseMessage
    {
        public PaymentInfo Payment = null;
        public TransactionInfo Void = null;
        public Customer Customer = null;

        /// <summary>
        /// Starts as Unknown, so a response that is never filled in reports neither Payment nor
        /// Void.
        /// </summary>
        public TransactionType transactionType = TransactionType.Unknown;

        public int PreCashProductID = -1;
        public string PreCashProductDescription = string.Empty;

    }
    
    [Serializable]
    public class TransactionInfo
    {
        public decimal Amount = 0;
        public decimal feeCost = 0;
        public decimal feeMinPrice = 0;
        public decimal feePrice = 0;

        public string ServiceProvider = "Unknown";
        public string AccountNumber = string.Empty;
        public string AuthNum = string.Empty;
        public string ExpirationDate = string.Empty;
        public string ProductDescription = string.Empty;

        /// <summary>
        /// Stays -1 until a product is assigned, the same default the response uses for
        /// PreCashProductID.
        /// </summary>
        public int ProductID = -1;
    }

    [Serializable]
    public class PaymentInfo : TransactionInfo
    {
        public string CustomerAddress = string.Empty;
        public string CustomerPhone = string.Empty;
        public string LastName = string.Empty;
        public string FirstName = string.Empty;
    }
    [Serializable]
    public enum TransactionType
    {
        Unknown = -1,
        Payment = 0,
        Void = 1
    }
}

using System;

namespace ValnoLia.Service.Alreren.Contract
{
    /// <summary>
    /// Binary-serializable only; with no DataContract attributes, WCF serializes all public fields.
    /// </summary>
    [Serializable]
    public class AlrerenRequestMessage
    {
        public int storeID;
        public int userID;
        public string PageContent = String.Empty;
        public string  userName = String.Empty;
    }

    /// <summary>
    /// Shared base of the payment and cancellation messages, so both carry the same fee, amount and
    /// account fields.
    /// </summary>
    [Serializable]
    public class PaymentInfo
    {
        /// <summary>
        /// Starts as "Unknown" and stays so when the page names no provider.
        /// </summary>
        public string provider = "Unknown";
        public decimal feeCost;
        public decimal feeMinPrice;
        public decimal feePrice;
        public FeeType feeType = FeeType.Unknown;
        public decimal netPaymentCost;
        public decimal netPaymentPrice;
        public decimal dealerFee;
        public string accountNumber = String.Empty;
        public string customerAccount = String.Empty;
        public string confirmationID = String.Empty;
        public string paymentDescription = String.Empty;
        public string feeDescription = String.Empty;
        /// <summary>
        /// -1 is the default and marks that no product was resolved; AlrerenProductID on the response
        /// uses the same default.
        /// </summary>
        public int ProductID = -1;
    }

    [Serializable]
    public class QpaymentMessage : PaymentInfo
    {
        public string customerName = String.Empty;
    }

    [Serializable]
    public class QpaymentCancellationMessage : PaymentInfo
    {
        public DateTime paymentDate;
        public DateTime cancellationDate;
        public string reason = String.Empty;
        public string cancellationNumber = String.Empty;
    }

    [Serializable]
    public class AlrerenResponseMessage
    {
        public PaymentType paymentType = PaymentType.Unknown;
        /// <summary>
        /// The payments of a Sale response, each one a line (and an optional fee line) on the
        /// register.
        /// </summary>
        public System.Collections.Generic.List<QpaymentMessage> payments = new System.Collections.Generic.List<QpaymentMessage>();
        public QpaymentCancellationMessage paymentCancellation;
        public int AlrerenProductID = -1;
    }
}

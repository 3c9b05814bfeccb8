using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    /// <summary>
    /// Carries a payout amount together with the TransactionID it belongs to.
    /// </summary>
    [DataContract]
    public class TransactionReturnNotification
    {
        public TransactionReturnNotification()
        {
        }

        /// <summary>
        /// Return is a PayOut operation; amounts are entered in the cash drawer without having the register balance set to zero (0.00).
        /// The only difference between a return and a drop is that a return has an associated TransactionID.
        /// </summary>
        public TransactionReturnNotification(int storeId, string storeName, string register, string employee, DateTimeOffset date, string transactionID, decimal amount)
        {
            StoreId = storeId;
            StoreName = storeName;
            Register = register;
            User = employee;
            Date = date;
            TransactionID = transactionID;
            Amount = amount;
        }

        [DataMember]
        public int StoreId { get; set; }

        [DataMember]
        public string StoreName { get; set; }

        [DataMember]
        public string Register { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public DateTimeOffset Date { get; set; }

        /// <summary>
        /// A string id, while TransactionNotification uses an int for its TransactionId.
        /// </summary>
        [DataMember]
        public string TransactionID { get; set; }

        [DataMember]
        public decimal Amount { get; set; }
    }
}

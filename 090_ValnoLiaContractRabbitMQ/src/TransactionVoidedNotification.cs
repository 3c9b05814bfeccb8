/*
 * Describes a voided transaction as a data contract. It records store, register, user, time,
 * notes, the transaction id, a total amount and a list of PaymentItemMQ entries.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class TransactionVoidedNotification
    {
        public TransactionVoidedNotification()
        {
        }

        /// <summary>
        /// Nothing here checks that amount equals the sum of the payment amounts. A null payments
        /// list is accepted and stored.
        /// </summary>
        public TransactionVoidedNotification(int storeId, string storeName, 
            string register, string employee, DateTimeOffset date, 
            string notes, string transactionID, decimal amount,
            List<PaymentItemMQ> payments)
        {
            StoreId = storeId;
            StoreName = storeName;
            Register = register;
            User = employee;
            Date = date;
            Notes = notes;
            TransactionID = transactionID;
            Amount = amount;
            // The list is kept by reference, so items the caller adds or removes later also change
            // Payments.
            Payments = payments; 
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

        [DataMember]
        public string Notes { get; set; }

        /// <summary>
        /// TransactionID is a string here, while TransactionNotification uses an int TransactionId.
        /// </summary>
        [DataMember]
        public string TransactionID { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public List<PaymentItemMQ> Payments { get; set; }
    }

    /// <summary>
    /// One payment line of a voided transaction, giving its id, name, description and decimal
    /// amount.
    /// </summary>
    public class PaymentItemMQ
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public decimal Amount { get; set; }
    }
}

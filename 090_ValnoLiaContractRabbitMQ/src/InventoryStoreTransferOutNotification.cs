/*
 * Describes stock sent from one store to another as a data contract. It names both stores, the
 * user and the time, and the transfer document with its money total and unit count.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class InventoryStoreTransferOutNotification
    {
		public InventoryStoreTransferOutNotification()
		{
		}

        /// <summary>
        /// Sender and receiver ids are both int and their names are both string, so swapping the
        /// two stores compiles without error. Keep the sender arguments before the receiver
        /// arguments.
        /// </summary>
        public InventoryStoreTransferOutNotification(int storeSenderId, string storeSenderName, int storeReceiverId, string storeReceiverName, string employee, DateTimeOffset date, Guid documentId, string documentNumber, decimal documentAmount, int totalQuantity)
        {
            StoreSenderId = storeSenderId;
            StoreSenderName = storeSenderName;
            StoreReceiverId = storeReceiverId;
            StoreReceiverName = storeReceiverName;
            User = employee;
            Date = date;
            DocumentId = documentId;
            DocumentNumber = documentNumber;
            DocumentAmount = documentAmount;
            TotalQuantity = totalQuantity;
        }

        [DataMember]
        public int StoreSenderId { get; set; }

        [DataMember]
        public string StoreSenderName { get; set; }

        [DataMember]
        public int StoreReceiverId { get; set; }

        [DataMember]
        public string StoreReceiverName { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public DateTimeOffset Date { get; set; }

        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// DocumentAmount is a decimal money total and TotalQuantity is an int count of units.
        /// Neither one is computed from the other here.
        /// </summary>
        [DataMember]
        public decimal DocumentAmount { get; set; }

        [DataMember]
        public int TotalQuantity { get; set; }
    }
}

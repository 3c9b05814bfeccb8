/*
 * Describes a posted inventory count as a data contract. It records the store, the user and the
 * time, the department, category, bin and system category that were counted, and the document by
 * both its Guid and its number.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class InventoryCountPostedNotification
    {
        public InventoryCountPostedNotification()
        {
        }

        /// <summary>
        /// Seven of the ten parameters are strings, so passing department, category, bin or
        /// systemCategory in the wrong order still compiles. Callers must follow this order
        /// exactly.
        /// </summary>
        public InventoryCountPostedNotification(int storeId, string storeName, string employee, DateTimeOffset date, string department, string category, string bin, Guid documentId, string documentNumber, string systemCategory)
        {
            StoreId = storeId;
            StoreName = storeName;
            User = employee;
            Date = date;
            Department = department;
            Category = category;
            Bin = bin;
            DocumentId = documentId;
            DocumentNumber = documentNumber;
            SystemCategory = systemCategory;
        }

        [DataMember]
        public int StoreId { get; set; }

        [DataMember]
        public string StoreName { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public DateTimeOffset Date { get; set; }

        [DataMember]
        public string Department { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string Bin { get; set; }

        /// <summary>
        /// DocumentId and DocumentNumber are set independently, and nothing here checks that they
        /// refer to the same document.
        /// </summary>
        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public string DocumentNumber { get; set; }

        [DataMember]
        public string SystemCategory { get; set; }
    }
}

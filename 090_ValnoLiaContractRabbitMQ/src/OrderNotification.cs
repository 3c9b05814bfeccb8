/*
 * Describes an order document event as a data contract. It carries company, vendor reference,
 * store, order and reference identifiers, a document type, the user name and the time.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class OrderNotification
    {
        public OrderNotification()
        {
        }

        /// <summary>
        /// StoreId is the only int among the identifiers, while companyId, vendorReference, orderId
        /// and referenceNumber are all strings, so mixing up their order still compiles.
        /// </summary>
        public OrderNotification(string companyId, string vendorReference, int storeId, 
                                    string orderId, string referenceNumber, string documentType,
                                    string userName, DateTimeOffset date)
        {
            CompanyId = companyId;
            VendorReference = vendorReference;
            StoreId = storeId;
            OrderId = orderId;
            ReferenceNumber = referenceNumber;
            DocumentType = documentType;
            UserName = userName;
            Date = date;
        }

        [DataMember]
        public string CompanyId { get; set; }

        [DataMember]
        public string VendorReference { get; set; }

        [DataMember]
        public int StoreId { get; set; }

        [DataMember]
        public string OrderId { get; set; }

        [DataMember]
        public string ReferenceNumber { get; set; }

        [DataMember]
        public string DocumentType { get; set; }

        /// <summary>
        /// This contract names the acting person UserName, unlike the register contracts, which use
        /// User.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public DateTimeOffset Date { get; set; }
    }
}

/*
 * Carries an event as eight plain strings in a data contract. Because no DataMember sets a Name,
 * the serialized member names are exactly these lowercase property names.
 */
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class OSMSNotification
    {
        public OSMSNotification() { }

        /// <summary>
        /// The parameter Amount differs only in case from the property amount. Assignments here go
        /// from parameter to property.
        /// </summary>
        public OSMSNotification(string storeID, string registerID, string batchID, string eventtype, string transactionID, string userID, string dateTime, string Amount)
        {
            storeId = storeID;
            registerId = registerID;
            batchId = batchID;
            eventType = eventtype;
            transactionId = transactionID;
            userId = userID;
            datetime = dateTime;
            amount = Amount;
        }

        /// <summary>
        /// Renaming any of these properties changes its name in the serialized output. Nothing here
        /// parses or validates datetime or amount; whatever string is given is sent as is.
        /// </summary>
        [DataMember]
        public string storeId { get; set; }
        [DataMember]
        public string registerId { get; set; }
        [DataMember]
        public string batchId { get; set; }
        [DataMember]
        public string eventType { get; set; }
        [DataMember]
        public string transactionId { get; set; }
        [DataMember]
        public string userId { get; set; }
        [DataMember]
        public string datetime { get; set; }
        [DataMember]
        public string amount { get; set; }
    }
}

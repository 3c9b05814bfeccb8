/*
 * Describes a cash drop at a store register as a data contract. Its seven DataMember properties
 * make up the whole serialized payload, and the constructor sets each one from its arguments in
 * parameter order.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class DropNotification
    {
        public DropNotification()
        {
        }

        /// <summary>
        /// Drop is a PayIn operation; amounts are entered in the cash drawer without having the register balance set to zero (0.00).
        /// </summary>
        public DropNotification(int storeId, string storeName, string register, string employee, DateTimeOffset date, decimal dropAmount, string notes)
        {
            StoreId = storeId;
            StoreName = storeName;
            Register = register;
            // The employee argument is stored in User, so consumers see the property name User on
            // the wire and never the parameter name.
            User = employee;
            Date = date;
            DropAmount = dropAmount;
            Notes = notes;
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
        public decimal DropAmount { get; set; }

        [DataMember]
        public string Notes { get; set; }
    }
}

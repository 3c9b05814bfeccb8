/*
 * Describes opening a register as a data contract. It carries only store, register, user and time,
 * with no cash amounts.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class RegisterOpenNotification
    {
        public RegisterOpenNotification()
        {
        }

        public RegisterOpenNotification(int storeId, string storeName, string register, string employee, DateTimeOffset date)
        {
            StoreId = storeId;
            StoreName = storeName;
            Register = register;
            // The employee argument is stored in User, which is the name consumers see.
            User = employee;
            Date = date;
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
    }
}

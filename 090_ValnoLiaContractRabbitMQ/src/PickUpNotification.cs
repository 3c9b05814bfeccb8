/*
 * Describes a cash pickup at a store register as a data contract. It has the same shape as
 * DropNotification, but the amount is named PickupAmount.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class PickUpNotification
    {
        public PickUpNotification()
        {
        }

        public PickUpNotification(int storeId, string storeName, string register, string employee, DateTimeOffset date, decimal pickupAmount, string notes)
        {
            StoreId = storeId;
            StoreName = storeName;
            Register = register;
            // The employee argument is stored in User, which is the name that appears on the wire.
            User = employee;
            Date = date;
            PickupAmount = pickupAmount;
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
      
        /// <summary>
        /// PickupAmount is taken as given, and its sign is not checked here.
        /// </summary>
        [DataMember]
        public decimal PickupAmount { get; set; }
       
        [DataMember]
        public string Notes { get; set; }
    }
}

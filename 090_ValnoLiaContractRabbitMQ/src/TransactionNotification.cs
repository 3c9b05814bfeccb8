/*
 * Identifies a transaction in a data contract, along with the employee and location id arrays tied
 * to it.
 */
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class TransactionNotification
    {
        public TransactionNotification()
        {
        }

        public TransactionNotification(int transactionId, string olrId, int[] employeesId, int[] locationsId) 
        {
            TransactionId = transactionId;
            // The olrId argument is stored in AccessCode. The two arrays are kept by reference,
            // not copied, so a later change by the caller shows up in this object.
            AccessCode = olrId;
            Employees = employeesId;
            Locations = locationsId;
        }

        [DataMember]
        public int TransactionId { get; set; }

        [DataMember]
        public string AccessCode { get; set; }

        [DataMember]
        public int[] Employees { get; set; }

        [DataMember]
        public int[] Locations { get; set; }
    }
}

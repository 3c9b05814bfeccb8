/*
 * Describes closing a register as a data contract. It records the counted cash, the system's cash
 * figure, their variance, the batch and notes, along with store, user and time.
 */
using System;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.RabbitMQ
{
    [DataContract]
    public class RegisterCloseNotification
    {
        public RegisterCloseNotification()
        {
        }

        /// <summary>
        /// Variance is taken as an argument and is not derived from manualCount and systemCount. It
        /// matches them only if the caller computed it that way, and nothing here fixes the sign
        /// convention.
        /// </summary>
        public RegisterCloseNotification(int storeId, string storeName, string register, string employee, DateTimeOffset date, decimal manualCount, decimal systemCount, decimal variance, int batchId, string notes)
        {
            StoreId = storeId;
            StoreName = storeName;
            Register = register;
            User = employee;
            Date = date;
            ManualCount = manualCount;
            SystemCount = systemCount;
            Variance = variance;
            BatchId = batchId;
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
        public decimal ManualCount { get; set; }

        [DataMember]
        public decimal SystemCount { get; set; }

        [DataMember]
        public decimal Variance { get; set; }

        /// <summary>
        /// BatchId is an int here, while OSMSNotification carries batchId as a string.
        /// </summary>
        [DataMember]
        public int BatchId { get; set; }

        [DataMember]
        public string Notes { get; set; }
    }
}

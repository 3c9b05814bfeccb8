using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// A tax of a line item: its id, rate and amount.
    /// </summary>
    [DataContract]
    public class Tax
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public decimal Rate { get; set; }

        [DataMember]
        public decimal Value { get; set; }
    }
}

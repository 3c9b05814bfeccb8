using System;
using System.Runtime.Serialization;

namespace Service.Facade.Common
{
    /// <summary>
    /// The inventory figures of a product at a location: on hand, on order, in transit, and the
    /// sales trend over the product's periods with the reorder point and restock level it gives.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InventoryLevelInfo
    {
        [DataMember]
        public int OnHand { get; set; }

        [DataMember]
        public int OnOrder { get; set; }

        /// <summary>Units shipped out of the location and not yet received.</summary>
        [DataMember]
        public int InTransit { get; set; }

        /// <summary>Units shipped to the location and not yet received.</summary>
        [DataMember]
        public int InTransitIn { get; set; }

        /// <summary>Units sold a day on average over the sales trend period.</summary>
        [DataMember]
        public decimal SalesTrendDailyAvg { get; set; }

        [DataMember]
        public int SalesTrendReorderPoint { get; set; }

        [DataMember]
        public int SalesTrendRestockLevel { get; set; }
    }
}

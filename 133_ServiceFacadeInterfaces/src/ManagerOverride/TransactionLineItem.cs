using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// One sale item of an approval request, with its coupons and taxes.
    /// </summary>
    [DataContract]
    public class TransactionLineItem
    {
        [DataMember]
        public string IdLineItem { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Serial { get; set; }

        [DataMember]
        public int Quantity { get; set; }

        /// <summary>'S' for a sold item, 'R' for a returned one.</summary>
        [DataMember]
        public char ItemAction { get; set; }

        [DataMember]
        public decimal UnitPrice { get; set; }

        [DataMember]
        public decimal ExtendedPrice { get; set; }

        [DataMember]
        public List<Coupon> Coupons { get; set; }

        [DataMember]
        public List<string> Discounts { get; set; }

        [DataMember]
        public int IsDiscountReadonly { get; set; }

        [DataMember]
        public List<Tax> TaxList { get; set; }
    }
}

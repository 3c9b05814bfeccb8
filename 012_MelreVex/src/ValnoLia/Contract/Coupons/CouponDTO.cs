using System.Runtime.Serialization;

namespace ValnoLia.Contract.Coupons
{
    /// <summary>
    /// A coupon as the coupon look-up returns it for a product: its id and name, what kind of
    /// discount it gives (amount, percent or a fixed price) with the value, and its limit. A value
    /// the coupon leaves unset stays null.
    /// </summary>
    [DataContract]
    public class CouponDTO
    {
        [DataMember]
        public int Indentity { get; set; }

        [DataMember]
        public string CouponName { get; set; }

        [DataMember]
        public bool IsDiscountAmount { get; set; }

        [DataMember]
        public decimal? DiscountAmount { get; set; }

        [DataMember]
        public bool IsDiscountPercent { get; set; }

        [DataMember]
        public decimal? DiscountPercent { get; set; }

        [DataMember]
        public bool IsPriceAmount { get; set; }

        [DataMember]
        public decimal? PriceAmount { get; set; }

        [DataMember]
        public int LimitType { get; set; }

        [DataMember]
        public bool IsMaxDiscountLimit { get; set; }

        [DataMember]
        public decimal? MaxDiscountLimit { get; set; }
    }
}

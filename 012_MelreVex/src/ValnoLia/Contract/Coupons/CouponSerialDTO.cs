using System.Runtime.Serialization;

namespace ValnoLia.Contract.Coupons
{
    /// <summary>
    /// One serial (promo code) of a coupon: its code, the coupon it belongs to, and how often it
    /// has been used against how often it may be used.
    /// </summary>
    [DataContract]
    public class CouponSerialDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int CouponId { get; set; }

        [DataMember]
        public string Serial { get; set; }

        [DataMember]
        public int UsedCount { get; set; }

        [DataMember]
        public int MaxUse { get; set; }
    }
}

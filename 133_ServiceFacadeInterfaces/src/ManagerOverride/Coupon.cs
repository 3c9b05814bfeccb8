using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// A coupon applied to a line item of an approval request.
    /// </summary>
    [DataContract]
    public class Coupon
    {
        /// <summary>The register's id of the applied coupon; a decision names removed coupons by it.</summary>
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public int CouponId { get; set; }

        [DataMember]
        public decimal CouponAmount { get; set; }

        [DataMember]
        public string CouponName { get; set; }

        [DataMember]
        public bool IsDiscountPercent { get; set; }

        [DataMember]
        public decimal DiscountPercent { get; set; }

        /// <summary>True for a coupon that waits for the manager's approval.</summary>
        [DataMember]
        public bool IsNeedToApproved { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>The serial of a serial coupon; null for others.</summary>
        [DataMember]
        public string CouponSerialId { get; set; }
    }
}

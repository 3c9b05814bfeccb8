using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// A coupon of an approval request the manager changed.
    /// </summary>
    [DataContract]
    public class CouponModified
    {
        /// <summary>The Id the coupon was sent with (the register's id of the applied coupon).</summary>
        [DataMember]
        public string CouponId { get; set; }

        /// <summary>True when the manager removed the coupon.</summary>
        [DataMember]
        public bool IsCouponRemoved { get; set; }
    }
}

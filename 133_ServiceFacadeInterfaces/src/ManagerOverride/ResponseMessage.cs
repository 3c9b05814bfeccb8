using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// The manager's answer to an approval request: the decision, the manager's comments and
    /// the coupons the manager changed.
    /// </summary>
    [DataContract]
    public class ResponseMessage
    {
        [DataMember]
        public ResponseDecision Decision { get; set; }

        [DataMember]
        public string Comments { get; set; }

        /// <summary>The coupons the manager changed; null when none.</summary>
        [DataMember]
        public List<CouponModified> CouponsModified { get; set; }
    }
}

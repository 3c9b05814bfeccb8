using System.Collections.Generic;
using System.Runtime.Serialization;
using MelreVex.Wireless.Business;

namespace Service.Facade.Interfaces.ManagerOverride
{
    /// <summary>
    /// The transaction a manager is asked to approve: who asks, for which customer and store,
    /// the receipt kind and its line items with their coupons.
    /// </summary>
    [DataContract]
    public class ApprovalRequest
    {
        [DataMember]
        public string CommentsFromEmployee { get; set; }

        [DataMember]
        public string EmployeeName { get; set; }

        [DataMember]
        public string Customer { get; set; }

        [DataMember]
        public string Store { get; set; }

        [DataMember]
        public List<TransactionLineItem> TransactionLineItemsList { get; set; }

        /// <summary>True when the request is for discounts (coupons) of the order.</summary>
        [DataMember]
        public bool IsOrderDicount { get; set; }

        [DataMember]
        public ReceiptType ReceiptType { get; set; }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the AddECP service operation.
    /// </summary>
    [Serializable]
    public class AddECPInputMsg
    {
        public ExpectedCommissionData[] ExpectedCommmissions;
        public PaymentCommissionData[] Payments;

        public AddECPInputMsg()
        {
        }
    }
}

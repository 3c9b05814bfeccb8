using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the AddECP service operation.
    /// </summary>
    [Serializable]
    public class AddECPOutMsg
    {
        public int[] NewExpectedCommissionIdentities;
        public int[] NewPaymentCommissionIdentities;

        public AddECPOutMsg()
        {
        }
    }
}

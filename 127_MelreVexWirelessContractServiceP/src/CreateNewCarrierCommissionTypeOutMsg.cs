using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the CreateNewCarrierCommissionType service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrierCommissionTypeOutMsg
    {
        public int[] addedItemIdentities;

        public CreateNewCarrierCommissionTypeOutMsg()
        {
        }
    }
}

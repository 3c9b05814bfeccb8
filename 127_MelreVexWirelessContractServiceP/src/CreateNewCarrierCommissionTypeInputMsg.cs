using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the CreateNewCarrierCommissionType service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrierCommissionTypeInputMsg
    {
        public CarrierCommissionTypeData[] addedItems;

        public CreateNewCarrierCommissionTypeInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// Asks the service to delete commission types of carriers.
    /// </summary>
    [Serializable]
    public class DeleteCarrierCommissionTypeInputMsg
    {
        public DeleteCarrierCommissionTypeItem[] deletedIdentities;

        public DeleteCarrierCommissionTypeInputMsg()
        {
        }
    }
}

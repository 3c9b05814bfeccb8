using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// Asks the service to delete contract terms of carriers.
    /// </summary>
    [Serializable]
    public class DeleteCarrierContractTermInputMsg
    {
        public DeleteCarrierContractTermItem[] deletedItems;

        public DeleteCarrierContractTermInputMsg()
        {
        }
    }
}

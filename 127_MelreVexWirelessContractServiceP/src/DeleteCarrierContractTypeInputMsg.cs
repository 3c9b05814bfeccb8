using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// Asks the service to delete contract types of carriers.
    /// </summary>
    [Serializable]
    public class DeleteCarrierContractTypeInputMsg
    {
        public DeleteCarrierContractTypeItem[] indentityDeletedItems;

        public DeleteCarrierContractTypeInputMsg()
        {
        }
    }
}

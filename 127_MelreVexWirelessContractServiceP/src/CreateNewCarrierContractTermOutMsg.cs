using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the CreateNewCarrierContractTerm service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrierContractTermOutMsg
    {
        public int[] addedItemIdentities;

        public CreateNewCarrierContractTermOutMsg()
        {
        }
    }
}

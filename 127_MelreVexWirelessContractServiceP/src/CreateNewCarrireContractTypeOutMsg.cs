using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the CreateNewCarrireContractType service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrireContractTypeOutMsg
    {
        public int[] addedItemIdentities;

        public CreateNewCarrireContractTypeOutMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the CreateNewCarrireContractType service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrireContractTypeInputMsg
    {
        public CarrierContractTypeData[] addedItems;

        public CreateNewCarrireContractTypeInputMsg()
        {
        }
    }
}

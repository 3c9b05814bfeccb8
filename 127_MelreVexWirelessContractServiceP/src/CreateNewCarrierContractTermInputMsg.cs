using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the CreateNewCarrierContractTerm service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrierContractTermInputMsg
    {
        public CarrierContractTermData[] addedItems;

        public CreateNewCarrierContractTermInputMsg()
        {
        }
    }
}

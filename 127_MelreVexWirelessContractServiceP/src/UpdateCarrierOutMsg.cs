using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the UpdateCarrier service operation.
    /// </summary>
    [Serializable]
    public class UpdateCarrierOutMsg
    {
        public CarrierContractTermData[] ContractTerms;
        public CarrierContractTypeData[] ContractTypes;
        public CarrierCommissionTypeData[] CommissionTypes;

        public UpdateCarrierOutMsg()
        {
        }
    }
}

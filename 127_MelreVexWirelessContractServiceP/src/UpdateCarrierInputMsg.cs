using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the UpdateCarrier service operation.
    /// </summary>
    [Serializable]
    public class UpdateCarrierInputMsg
    {
        public CarrierData[] Carriers;
        public CarrierCommissionTypeData[] CommissionTypes;
        public CarrierContractTermData[] ContractTerms;
        public CarrierContractTypeData[] ContractTypes;
        public DealerData[] Dealers;

        public UpdateCarrierInputMsg()
        {
        }
    }
}

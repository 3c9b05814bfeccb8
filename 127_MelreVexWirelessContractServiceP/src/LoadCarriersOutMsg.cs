using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadCarriers service operation.
    /// </summary>
    [Serializable]
    public class LoadCarriersOutMsg
    {
        public CarrierData[] Carriers;
        public CarrierContractTermData[] ContractTerms;
        public CarrierCommissionTypeData[] CommissionTypes;
        public CarrierContractTypeData[] ContractTypes;
        public CarrierMarketData[] CarrierMarkets;
        public DealerData[] Dealers;

        public LoadCarriersOutMsg()
        {
        }
    }
}

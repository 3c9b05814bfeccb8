using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the CarrierCreateNew service operation.
    /// </summary>
    [Serializable]
    public class CarrierCreateNewOutMsg
    {
        public int NewCarrierIdentity;
        public CarrierContractTermData[] CarrierTerms;
        public CarrierContractTypeData[] CarrierTypes;
        public CarrierMarketData[] CarrierMarkets;
        public CarrierCommissionTypeData[] CarrierCommissions;
        public MarketStoreData[] MarketStores;

        public CarrierCreateNewOutMsg()
        {
        }
    }
}

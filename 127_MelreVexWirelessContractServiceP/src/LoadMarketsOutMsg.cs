using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadMarkets service operation.
    /// </summary>
    [Serializable]
    public class LoadMarketsOutMsg
    {
        public CarrierMarketData Market;
        public MarketStoreData[] MarketStores;

        public LoadMarketsOutMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the ChangeStoreMarket service operation.
    /// </summary>
    [Serializable]
    public class ChangeStoreMarketInputMsg
    {
        public MarketStoreData[] OldMarketStores;
        public Guid NewMarketID;

        public ChangeStoreMarketInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadMarkets service operation.
    /// </summary>
    [Serializable]
    public class LoadMarketsInputMsg
    {
        public Guid MarketID;
        public bool MarketIDSpecified;

        public LoadMarketsInputMsg()
        {
        }
    }
}

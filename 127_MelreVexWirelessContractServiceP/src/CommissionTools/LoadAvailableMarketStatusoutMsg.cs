using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// The reply with the market availability records of the service plans or plan options.
    /// </summary>
    [Serializable]
    public class LoadAvailableMarketStatusoutMsg
    {
        private AvailableMarketData[] _availableMarkets;

        public LoadAvailableMarketStatusoutMsg()
        {
        }

        public AvailableMarketData[] AvailableMarkets
        {
            get { return _availableMarkets; }
            set { _availableMarkets = value; }
        }
    }
}

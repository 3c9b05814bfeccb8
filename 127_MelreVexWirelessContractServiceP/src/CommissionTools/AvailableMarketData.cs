using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// Whether a service plan (or plan option: ServicePlanID then holds the option) is available in a market; a plan with no record is available.
    /// </summary>
    [Serializable]
    public class AvailableMarketData
    {
        private int _servicePlanID;
        private Guid _marketID;
        private bool _isAvailable;

        public AvailableMarketData()
        {
        }

        public int ServicePlanID
        {
            get { return _servicePlanID; }
            set { _servicePlanID = value; }
        }

        public Guid MarketID
        {
            get { return _marketID; }
            set { _marketID = value; }
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
            set { _isAvailable = value; }
        }
    }
}

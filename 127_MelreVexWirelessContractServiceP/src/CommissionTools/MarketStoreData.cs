using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A store that belongs to a carrier market, as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class MarketStoreData
    {
        private Guid _marketIdentity;
        private int _storeIdentity;

        public MarketStoreData()
        {
        }

        public MarketStoreData(Guid marketIdentity, int storeIdentity)
        {
            _marketIdentity = marketIdentity;
            _storeIdentity = storeIdentity;
        }

        public Guid MarketIdentity
        {
            get { return _marketIdentity; }
            set { _marketIdentity = value; }
        }

        public int StoreIdentity
        {
            get { return _storeIdentity; }
            set { _storeIdentity = value; }
        }
    }
}

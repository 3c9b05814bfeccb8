using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A market of a carrier as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class CarrierMarketData
    {
        private Guid _identity;
        private string _name;
        private int _carrierID;
        private bool _isActive;
        private string _referenceNumber;
        private string _quavonixId;

        public CarrierMarketData()
        {
        }

        public Guid Identity
        {
            get { return _identity; }
            set { _identity = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int CarrierID
        {
            get { return _carrierID; }
            set { _carrierID = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

        /// <summary>
        /// The reference of the market in the master data.
        /// </summary>
        public string QuavonixId
        {
            get { return _quavonixId; }
            set { _quavonixId = value; }
        }
    }
}

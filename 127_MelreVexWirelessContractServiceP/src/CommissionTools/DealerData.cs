using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A dealer code of a carrier for a store as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class DealerData
    {
        private int _id;
        private int _carrierID;
        private string _code;
        private bool _isActive;
        private string _referenceNumber;
        private int _storeID;

        public DealerData()
        {
        }

        /// <summary>
        /// A DealerData with its values, in the order the service sends them.
        /// </summary>
        public DealerData(int id, int carrierID, string code, bool isActive, string referenceNumber, int storeID)
        {
            _id = id;
            _carrierID = carrierID;
            _code = code;
            _isActive = isActive;
            _referenceNumber = referenceNumber;
            _storeID = storeID;
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int CarrierID
        {
            get { return _carrierID; }
            set { _carrierID = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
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

        public int StoreID
        {
            get { return _storeID; }
            set { _storeID = value; }
        }
    }
}

using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A service plan option group of a carrier as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionGroupData
    {
        private int _id;
        private string _name;
        private bool _isActive;
        private int _carrierID;
        private string _referenceNumber;
        private string _b2Bid;

        public ServicePlanOptionGroupData()
        {
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public int CarrierID
        {
            get { return _carrierID; }
            set { _carrierID = value; }
        }

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

        public string B2Bid
        {
            get { return _b2Bid; }
            set { _b2Bid = value; }
        }
    }
}

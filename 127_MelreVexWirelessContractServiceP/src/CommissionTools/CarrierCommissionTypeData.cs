using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A commission type of a carrier as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class CarrierCommissionTypeData
    {
        private int _id;
        private string _name;
        private int _carrierID;
        private bool _isActive;
        private string _referenceNumber;

        public CarrierCommissionTypeData()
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

        /// <summary>
        /// The carrier the item belongs to.
        /// </summary>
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
    }
}

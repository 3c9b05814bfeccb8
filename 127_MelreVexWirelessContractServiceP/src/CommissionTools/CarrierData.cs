using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A carrier as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class CarrierData
    {
        private int _id;
        private string _name;
        private bool _isActive;
        private string _referenceNumber;
        private string _serverName;
        private string _quavonixId;
        private bool _managedByDealer;
        private int _systemCarrierId;

        public CarrierData()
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

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

        /// <summary>
        /// The carrier service the carrier uses.
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        /// <summary>
        /// The reference of the carrier in the master data.
        /// </summary>
        public string QuavonixId
        {
            get { return _quavonixId; }
            set { _quavonixId = value; }
        }

        /// <summary>
        /// True when the dealer manages the carrier markets (not the master data).
        /// </summary>
        public bool ManagedByDealer
        {
            get { return _managedByDealer; }
            set { _managedByDealer = value; }
        }

        public int SystemCarrierId
        {
            get { return _systemCarrierId; }
            set { _systemCarrierId = value; }
        }
    }
}

using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A contract term of a carrier to delete.
    /// </summary>
    [Serializable]
    public class DeleteCarrierContractTermItem
    {
        private int _carrierIdentity;
        private int _termIdentities;

        public DeleteCarrierContractTermItem()
        {
        }

        /// <summary>
        /// A DeleteCarrierContractTermItem with its values, in the order the service sends them.
        /// </summary>
        public DeleteCarrierContractTermItem(int carrierIdentity, int termIdentities)
        {
            _carrierIdentity = carrierIdentity;
            _termIdentities = termIdentities;
        }

        public int CarrierIdentity
        {
            get { return _carrierIdentity; }
            set { _carrierIdentity = value; }
        }

        public int TermIdentities
        {
            get { return _termIdentities; }
            set { _termIdentities = value; }
        }
    }
}

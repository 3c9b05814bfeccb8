using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A contract type of a carrier to delete.
    /// </summary>
    [Serializable]
    public class DeleteCarrierContractTypeItem
    {
        private int _carrierIdentity;
        private int _contractTypeIdentity;

        public DeleteCarrierContractTypeItem()
        {
        }

        /// <summary>
        /// A DeleteCarrierContractTypeItem with its values, in the order the service sends them.
        /// </summary>
        public DeleteCarrierContractTypeItem(int carrierIdentity, int contractTypeIdentity)
        {
            _carrierIdentity = carrierIdentity;
            _contractTypeIdentity = contractTypeIdentity;
        }

        public int CarrierIdentity
        {
            get { return _carrierIdentity; }
            set { _carrierIdentity = value; }
        }

        public int ContractTypeIdentity
        {
            get { return _contractTypeIdentity; }
            set { _contractTypeIdentity = value; }
        }
    }
}

using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A commission type of a carrier to delete.
    /// </summary>
    [Serializable]
    public class DeleteCarrierCommissionTypeItem
    {
        private int _carrierIdentity;
        private int _commissionTypeIdentity;

        public DeleteCarrierCommissionTypeItem()
        {
        }

        /// <summary>
        /// A DeleteCarrierCommissionTypeItem with its values, in the order the service sends them.
        /// </summary>
        public DeleteCarrierCommissionTypeItem(int carrierIdentity, int commissionTypeIdentity)
        {
            _carrierIdentity = carrierIdentity;
            _commissionTypeIdentity = commissionTypeIdentity;
        }

        public int CarrierIdentity
        {
            get { return _carrierIdentity; }
            set { _carrierIdentity = value; }
        }

        public int CommissionTypeIdentity
        {
            get { return _commissionTypeIdentity; }
            set { _commissionTypeIdentity = value; }
        }
    }
}

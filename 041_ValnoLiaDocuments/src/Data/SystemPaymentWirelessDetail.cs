/*
 * Keeps system values for a payment line, a back payment amount and an int status ID, both
 * starting at zero and stored as set.
 */
using System;

namespace ValnoLia.Documents.Data
{
    [Serializable]
    public class SystemPaymentWirelessDetail
    {
        #region Member Data
        private decimal _backPaymentAmount;
        private int _itemStatusId;
        #endregion
        #region Member Property
        public decimal BackPaymentAmount
        {
            get { return _backPaymentAmount; }
            set { _backPaymentAmount = value; }
        }
        /// <summary>
        /// This status is an int, whereas SerialItem.ItemStatus is a DocumentStatus; any conversion
        /// is left to the caller.
        /// </summary>
        public int ItemStatus
        {
            get { return _itemStatusId; }
            set { _itemStatusId = value; }
        }

        #endregion
    }
}

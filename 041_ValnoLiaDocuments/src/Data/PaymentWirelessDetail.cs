/*
 * Holds one payment line: its own ID, the ParentID of the record it belongs to, an amount and an
 * IncomeExpense int. Both GUIDs start as Guid.Empty and both numbers at zero until a caller
 * assigns them.
 */
using System;

namespace ValnoLia.Documents.Data
{
    [Serializable]
    public class PaymentWirelessDetail
    {
        #region Member Data
        private Guid _id = Guid.Empty;
        private Guid _parentID = Guid.Empty;
        private decimal _paymentAmount;
        private int _incomeExpense;
        #endregion
        #region Member Property
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public decimal PaymentAmount
        {
            get { return _paymentAmount; }
            set { _paymentAmount = value; }
        }
        public int IncomeExpense
        {
            get { return _incomeExpense; }
            set { _incomeExpense = value; }
        }
        /// <summary>
        /// This is the only link from the line to its owner; it stays Guid.Empty until set.
        /// </summary>
        public Guid ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }

        #endregion
    }
}

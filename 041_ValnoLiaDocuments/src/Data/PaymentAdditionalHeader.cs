/*
 * Holds extra payment header fields, each as a plain property over its own field: tracking number,
 * payment term and method IDs, a check or card number, a discount date and amount, notes and a
 * memo. The constructor sets empty strings, zero IDs and discount, and the current local time for
 * the discount date. It leaves _memo unset, so Memo reads null on a new instance while Notes reads
 * empty.
 */
using System;
namespace ValnoLia.Documents.Data
{
    [Serializable]
    public class PaymentAdditionalHeader
    {
        public PaymentAdditionalHeader()
        {
            _trackNumber = string.Empty;
            _paymentTermId = 0;
            _paymentMethod = 0;
            _checkCardNumber = string.Empty;
            _discDate = DateTime.Now;
            // 0M is the decimal zero; a fresh payment header carries no discount, unlike the
            // commodity header, whose term discount starts at -1.
            _discount = 0M;
            _notes = string.Empty;
        }
        #region Member Data
        private string _trackNumber;
        private int _paymentTermId;
        private int _paymentMethod;
        private string _checkCardNumber;
        private DateTime _discDate;
        private decimal _discount;
        private string _notes;
        private string _memo;
        #endregion
        #region Member Property
        public string TrackingNumber
        {
            get { return _trackNumber; }
            set { _trackNumber = value; }
        }
        /// <summary>
        /// Returns the stored term ID as an int, not a name.
        /// </summary>
        public int PaymentTerms
        {
            get { return _paymentTermId; }
            set { _paymentTermId = value; }
        }
        public int PaymentMethod
        {
            get { return _paymentMethod; }
            set { _paymentMethod = value; }
        }
        public string CheckCardNumber
        {
            get { return _checkCardNumber; }
            set { _checkCardNumber = value; }
        }
        public DateTime DiscountDate
        {
            get { return _discDate; }
            set { _discDate = value; }
        }
        public decimal Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        #endregion
    }
}

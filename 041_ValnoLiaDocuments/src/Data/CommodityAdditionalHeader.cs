/*
 * Holds the extra header fields of a commodity document as a plain property bag. It covers
 * tracking and reference numbers, return, shipping, billing, payment and discount details, a bin,
 * an RMA value, and two flags for editing the shipping cost and the document date. Every property
 * reads and writes its own backing field with no checks, so any value, null strings included, is
 * accepted. The constructor sets most strings to empty, the ID fields to 0, the bin and term
 * discount to -1, both dates to the local time of construction and both flags to true. The name
 * fields paired with those IDs stay null until a caller assigns them.
 */
using System;

namespace ValnoLia.Documents.Data
{
    /// <summary>
    /// Marked serializable, so runtime serialization captures every field here, including name
    /// fields that are still null.
    /// </summary>
    [Serializable]
    public class CommodityAdditionalHeader
    {
        #region Member Data
        /// <summary>
        /// The two DateTime.Now calls are separate reads of the clock, so RequiredDate and
        /// DiscontDate on a new instance can differ by a few ticks.
        /// </summary>
        public CommodityAdditionalHeader()
        {
            _trackNumber = string.Empty;
            _refNumber = string.Empty;
            _title = string.Empty;
            _returnMethod = 0;
            _reqDate = DateTime.Now;
            _shipViaID = 0;
            _shipTo = string.Empty;
            _billTo = string.Empty;
            _note = string.Empty;
            _memo = string.Empty;
            _paymentTermID = 0;
            _paymentMethodID = 0;
            _checkCardNum = string.Empty;
            _discountDate = DateTime.Now;
            // Starts at -1 rather than 0, so a fresh header's term discount can be told apart from
            // an explicit zero discount.
            _termDiscount = -1;
            _senderAddress = string.Empty;
            _receiverAddress = string.Empty;
            _freight = string.Empty;
            _fob = string.Empty;
            // The bin starts at -1 while ShipVia, PaymentTermID and PaymentMethodID start at 0, so
            // an unassigned bin reads as -1.
            _binID = -1;
            _binName = string.Empty;
            _rma = string.Empty;

            // Both edit flags start true, so a new header permits changing the shipping cost and
            // the document date until a caller clears them.
            _allowChangeShippingCost = true;
            _allowChangeDocDate = true;
        }
        private string _trackNumber;
        private string _refNumber;
        private string _title = string.Empty;
        private int _returnMethod;
        /// <summary>
        /// Has no default in the constructor: it reads null on a new instance, while the
        /// ReturnMethod ID beside it reads 0.
        /// </summary>
        private string _returnMethodName;
        private DateTime _reqDate;
        private int _shipViaID;
        private string _shipViaName;
        private string _shipTo;
        private string _billTo;
        private string _note;
        private string _memo;
        private int _paymentTermID;
        private string _paymentTermName;
        private int _paymentMethodID;
        private string _paymentMethodName;
        private string _checkCardNum;
        private DateTime _discountDate;
        private decimal _termDiscount;
        private string _senderAddress;
        private string _receiverAddress;
        private string _freight;
        private string _fob;
        private int _binID;
        private string _binName;
        private string _rma;
        private bool _allowChangeShippingCost;
        private bool _allowChangeDocDate;
        #endregion
        #region Member Property
        public string TrackingNumber
        {
            get { return _trackNumber; }
            set { _trackNumber = value; }
        }
        public string ReferenceNumber
        {
            get { return _refNumber; }
            set { _refNumber = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public int ReturnMethod
        {
            get { return _returnMethod; }
            set { _returnMethod = value; }
        }

        public string ReturnMethodName
        {
            get { return _returnMethodName; }
            set { _returnMethodName = value; }
        }

        public DateTime RequiredDate
        {
            get { return _reqDate; }
            set { _reqDate = value; }
        }
        public int ShipVia
        {
            get { return _shipViaID; }
            set { _shipViaID = value; }
        }

        /// <summary>
        /// Pairs with ShipVia, but nothing here keeps the ID and the name in step: setting one
        /// leaves the other unchanged. The same holds for the return method and the payment term
        /// and method pairs.
        /// </summary>
        public string ShippViaName
        {
            get { return _shipViaName; }
            set { _shipViaName = value; }
        }
        public string ShipTo
        {
            get { return _shipTo; }
            set { _shipTo = value; }
        }
        public string BillTo
        {
            get { return _billTo; }
            set { _billTo = value; }
        }
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        public int PaymentTermID
        {
            get { return _paymentTermID; }
            set { _paymentTermID = value; }
        }

        public string PaymentTermName
        {
            get { return _paymentTermName; }
            set { _paymentTermName = value; }
        }
        public int PaymentMethodID
        {
            get { return _paymentMethodID; }
            set { _paymentMethodID = value; }
        }

        public string PaymentMethodName
        {
            get { return _paymentMethodName; }
            set { _paymentMethodName = value; }
        }
        /// <summary>
        /// Stored exactly as given; this class applies no format check or masking.
        /// </summary>
        public string CheckCardNumber
        {
            get { return _checkCardNum; }
            set { _checkCardNum = value; }
        }
        /// <summary>
        /// Backed by _discountDate, which the constructor fills with the construction time, not
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DiscontDate
        {
            get { return _discountDate; }
            set { _discountDate = value; }
        }
        /// <summary>
        /// Reads -1 on a new header, per the constructor, until a real discount is assigned.
        /// </summary>
        public decimal TermDiscount
        {
            get { return _termDiscount; }
            set { _termDiscount = value; }
        }
        public string SenderAddress
        {
            get { return _senderAddress; }
            set { _senderAddress = value; }
        }
        public string ReceiverAddress
        {
            get { return _receiverAddress; }
            set { _receiverAddress = value; }
        }
        public string Freight
        {
            get { return _freight; }
            set { _freight = value; }
        }
        public string FOB
        {
            get { return _fob; }
            set { _fob = value; }
        }
        /// <summary>
        /// Paired with BinName the same way as the other ID and name pairs: each is set on its own.
        /// </summary>
        public int BinID
        {
            get { return _binID; }
            set { _binID = value; }
        }

        public string BinName
        {
            get { return _binName; }
            set { _binName = value; }
        }

        public string RMANumber
        {
            get { return _rma; }
            set { _rma = value; }
        }

        /// <summary>
        /// True if allow change shipping cost
        /// False if not allowd to change shipping cost
        /// </summary>
        public bool AllowChangeShippingCost
        {
            // Only stores the flag; no setter in this class consults it before a value changes.
            get { return _allowChangeShippingCost; }
            set { _allowChangeShippingCost = value; }
        }

        /// <summary>
        /// True if allow change document date
        /// False if not allowd to change document date
        /// </summary>
        public bool AllowChangeDocDate
        {
            // Stored only; the class itself never checks it.
            get { return _allowChangeDocDate; }
            set { _allowChangeDocDate = value; }
        }
        #endregion
    }
}

/*
 * Models a return-to-vendor payment document that holds return detail lines, the return documents
 * it derives from, and shipping and restocking-fee data. Instances come from NewPaymentDocument,
 * which sets the type, creator and creation date, then marks the document new and clean.
 * RecalcTotals derives the subtotal, total and total quantity from the detail collection. Equality
 * and hashing use the system header ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    [Serializable]
    public class RMAPaymentDocument : WirelessDocument
    {
        #region Members
        protected string _rmaNumber = string.Empty;
        protected string _refNumber = string.Empty;
        protected string _title = string.Empty;
        /// <summary>
        /// Starts at 1, unlike the other numeric fields, which default to zero.
        /// </summary>
        protected int _returnMethod = 1;
        protected string _returnMethodName = string.Empty;
        protected string _note = string.Empty;
        protected string _memo = string.Empty;
        protected string _shippViaName = string.Empty;
        protected string _shippingTrackingNumber = string.Empty;
        protected string _senderAddress = string.Empty;
        protected string _receiverAddress = string.Empty;
        protected int _shipVia;
        protected int _restockingFeeMethod;
        protected decimal _docRestockingFee;
        private string _freight = string.Empty;
        private string _fob = string.Empty;
        /// <summary>
        /// Read-only reference, but ParentDocument returns this same list, so callers can add to or
        /// clear it directly.
        /// </summary>
        private readonly List<ReturnDocument> _parentDocuments = new List<ReturnDocument>();
        protected readonly ReturnWirelessDetails _items;
        #endregion Members

        protected RMAPaymentDocument()
        {
            // The detail collection is built with this document as its owner before MarkFull runs.
            _items = new ReturnWirelessDetails(this);
            MarkFull();
        }

        #region Information
        public override string ToString()
        {
            // Uses the header Number, whereas Equals and GetHashCode use the ID.
            return "RMAPaymentDocument/" + _cmnHeader.Number;
        }

        public override bool Equals(object obj)
        {
            var doc = obj as RMAPaymentDocument;
            // Non-RMAPaymentDocument objects and null compare unequal.
            return doc != null && _sysCmnHeader.ID.Equals(doc.ID);
        }

        public override int GetHashCode()
        {
            // Built from the same ID that Equals compares, so equal documents produce equal hash
            // codes.
            return ("RMAPaymentDocument/" + _sysCmnHeader.ID).GetHashCode();
        }
        #endregion Information

        #region Properties
        public List<ReturnDocument> ParentDocument
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parentDocuments; }
        }
        #endregion Properties

        #region Business Rules methods
        internal override void RecalcTotals()
        {
            SubTotalAmount = _items.GetSubTotal();
            // The total is the subtotal; no fee or freight is added here.
            TotalAmount = SubTotalAmount;
            if (decimal.Zero < SubTotalAmount)
            {
                TotalAmount = TotalAmount;
            }

            var totalQuantity = 0;
            foreach (ReturnWirelessDetail detail in _items)
            {
                // Lines with ProductID 0 are skipped; for lines (product 5, qty 2), (product 0,
                // qty 3) and (product 7, qty 1), TotalQuantity becomes 3.
                if (detail.ProductID != 0)
                {
                    totalQuantity += detail.Quantity;
                }
            }

            TotalQuantity = totalQuantity;
        }
        #endregion Business Rules methods

        #region Document Details
        [Description("Document Details")]
        public ReturnWirelessDetails Details
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items; }
        }

        public void AddParentDocument(ReturnDocument document)
        {
            // Duplicates are not checked, so adding the same document twice lists it twice.
            this._parentDocuments.Add(document);
        }
        #endregion Document Details

        #region Factory methods
        internal static RMAPaymentDocument NewPaymentDocument(int createdUser, DateTime createdDate, DocumentTypes docType)
        {
            var document1 = new RMAPaymentDocument
            {
                DocumentTypeID = docType.GetHashCode(),
                CreatedUser = createdUser,
                CreatingDate = createdDate
            };

            // Both marks come after the initializer's property assignments.
            document1.MarkNew();
            document1.MarkClean();
            return document1;
        }
        #endregion Factory methods
    }
}

/*
 * Keeps the invoicing lines of one wireless document as a child list and keeps the document's
 * totals in step with it. Removing a line by ID or by index triggers RecalcTotals on the owning
 * document. New rows added through data binding are built by DocumentFactory for that document.
 * Lookups by ID scan the items in order, while ContainsDeleted scans the removed items instead.
 */
using System;
using System.ComponentModel;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;

namespace ValnoLia.Documents.Processes.Invoicing
{
    [Serializable]
    public sealed class InvoicingDetails : BusinessListBase<InvoicingDetails, InvoicingDetail>
    {
        #region Business Methods

        /// <summary>
        /// Set only by the internal constructor; the private constructor leaves it null.
        /// </summary>
        private WirelessDocument _document;

        [Browsable(false)]
        public WirelessDocument Document
        {
            get { return _document; }
        }

        public InvoicingDetail this[Guid id]
        {
            get
            {
                // Linear scan that returns the first line with that ID, or null when none matches.
                foreach (InvoicingDetail detail in Items)
                    if (detail.ID.Equals(id))
                        return detail;
                return null;
            }
        }

        public void Remove(Guid id)
        {
            foreach (InvoicingDetail detail in Items)
            {
                // Only the first matching line is removed, and RecalcTotals runs afterwards
                // whether or not a match was found.
                if (detail.ID.Equals(id))
                {
                    Remove(detail);
                    break;
                }
            }
            Document.RecalcTotals();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _document.RecalcTotals();
        }

        [Browsable(false)]
        public bool IsSaveable
        {
            get { return IsValid && IsDirty; }
        }

        public decimal GetSubTotal()
        {
            decimal total = 0;
            // Lines with ProductID 0 are left out. For example, lines with extended costs 55 and
            // 10, where the second has ProductID 0, give a subtotal of 55.
            foreach (InvoicingDetail detail in Items)
                if (detail.ProductID != 0)
                    total += detail.ExtendedCost;
            return total;
        }

        internal void MakeOldAllItems()
        {
            foreach (InvoicingDetail detail in Items)
            {
                detail.MakeOld();
                // The serial products of each line are marked old along with the line.
                foreach (SerialProduct sp in detail.SerialList)
                {
                    sp.MakeOld();
                }
            }
        }

        #endregion

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            // The new row is created for this list's document and made clean before it is handed
            // to the binding list.
            InvoicingDetail newInvoicingDetail = DocumentFactory.NewInvoicingDetail(Document);
            newInvoicingDetail.MakeClean();
            e.NewObject = newInvoicingDetail;
        }

        #region Validation Rules

        public bool Contains(Guid id)
        {
            foreach (InvoicingDetail detail in Items)
            {
                if (detail.ID.Equals(id))
                    return true;
            }
            return false;
        }

        public bool ContainsDeleted(Guid id)
        {
            // Searches DeletedList, which holds the removed items, not the live ones.
            foreach (InvoicingDetail detail in DeletedList)
            {
                if (detail.ID.Equals(id))
                    return true;
            }
            return false;
        }

        #endregion

        #region Constructors

        private InvoicingDetails()
        {
            _document = null;
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;
        }

        /// <summary>
        /// Constructor when initiating a New items lines.
        /// This class serve as a list of child objects, must call MarkAsChild() in the factory method
        /// so that the parent object does not have to call MarkNew() for each child item.
        /// </summary>
        internal InvoicingDetails(WirelessDocument doc)
        {
            _document = doc;
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;
            MarkAsChild();
        }

        #endregion
    }
}

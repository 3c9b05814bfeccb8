/*
 * Holds the return detail lines of one document and keeps that document's totals in step. Removing
 * a line recalculates them, and new lines added through data binding come from the document
 * factory for this document. Besides lookups by ID among live and deleted items, it sums the
 * extended cost and the restocking fees and can mark every line and its serials as old.
 */
namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    using System;

    using ValnoLia.Document.Base;
    using System.ComponentModel;


    /// <summary>
    /// Collection of Return Details.
    /// </summary>
    [Serializable()]
    public sealed class ReturnWirelessDetails : BusinessListBase<ReturnWirelessDetails, ReturnWirelessDetail>
    {
        #region Variables
        private WirelessDocument _document;

        #endregion

        #region Properties

        [Browsable(false)]
        public WirelessDocument Document
        {
            get
            {
                return this._document;
            }
        }

        /// <summary>
        /// Linear search by ID; returns null when no line matches.
        /// </summary>
        public ReturnWirelessDetail this[Guid id]
        {
            get
            {
                foreach (ReturnWirelessDetail detail in this)
                {
                    if (detail.ID.Equals(id)) return detail;
                }

                return null;
            }
        }

        #endregion

        #region Ovverrided Methods
        /// <summary>
        /// Stops after the first match, since continuing to enumerate a list that was just changed
        /// would fail.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (ReturnWirelessDetail detail in this)
            {
                if (detail.ID.Equals(id))
                {
                    this.Remove(detail);
                    break;
                }
            }
        }

        /// <summary>
        /// when an item is removed reset the document totals
        /// </summary>
        /// <param name="index"></param>
        protected override void RemoveItem(int index)
        {
            // Totals are recalculated after the item is gone, so they no longer include it; this
            // uses the document given to the constructor.
            base.RemoveItem(index);
            _document.RecalcTotals();
        }

        [Browsable(false)]
        public bool IsSaveable
        {
            get
            {
                return this.IsValid && this.IsDirty;
            }
        }


        public decimal GetSubTotal()
        {
            decimal cost = new decimal();
            foreach (ReturnWirelessDetail detail in this)
                cost += detail.ExtendedCost;
            return cost;
        }

        public decimal GetRestockingFee()
        {
            decimal restocking = new decimal();
            // Each line adds its fee per unit times its quantity, e.g. a fee of 1.50 on 4 units
            // adds 6.00; an empty list gives 0.
            foreach (ReturnWirelessDetail detail in this)
                restocking += detail.RestockingFee * detail.Quantity;
            return restocking;
        }

        #endregion

        #region Internals

        internal void MakeOldAllItems()
        {
            foreach (ReturnWirelessDetail detail in this)
            {
                // Each serial of the detail is marked old as well, not just the detail.
                detail.MakeOld();

                foreach (SerialProduct serial in detail.SerialList)
                {
                    serial.MakeOld();
                }
            }
        }
        #endregion

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);

            // The new line comes from the document factory for this document and is handed back
            // through e.NewObject, the object the binding add then inserts.
            ReturnWirelessDetail newItem = DocumentFactory.NewReturnDetail(this.Document);

            e.NewObject = newItem;

        }

        public bool Contains(Guid id)
        {
            foreach (ReturnWirelessDetail item in Items)
            {
                if (item.ID == id)
                {
                    return true;
                }
            }
            return false;
        }

        public bool ContainsDeleted(Guid id)
        {
            // Searches only the lines removed from the list and kept in DeletedList, unlike
            // Contains, which searches the live items.
            foreach (ReturnWirelessDetail item in DeletedList)
            {
                if (item.ID == id)
                {
                    return true;
                }
            }
            return false;
        }
        #region C'tor

        ReturnWirelessDetails()
        {
            this._document = null;
            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
        }

        /// <summary>
        /// Only this constructor links a document and marks the list as a child; the parameterless
        /// one leaves the document null.
        /// </summary>
        internal ReturnWirelessDetails(WirelessDocument doc)
        {
            this._document = doc;
            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
            this.MarkAsChild();
        }

        #endregion
    }
}

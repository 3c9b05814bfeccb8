/*
 * Holds the detail lines of one stock maintenance document and finds, removes and checks lines by
 * their Guid ID using linear scans. MakeOldAllItems marks every live line and each of its serials
 * as old; the document calls it after save and after restore.
 */
using System;
using System.ComponentModel;

using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Validation;

using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.StockMaintenance
{
    [Serializable()]
    public sealed class StockMaintenanceDetails : BusinessListBase<StockMaintenanceDetails, StockMaintenanceDetail>
    {
        private WirelessDocument _document;

        [Browsable(false)]
        public WirelessDocument Document
        {
            get { return _document; }
        }

        /// <summary>
        /// Returns the first live line with the given ID, or null when none matches; deleted lines
        /// are not searched.
        /// </summary>
        public StockMaintenanceDetail this[Guid id]
        {
            get
            {
                foreach (StockMaintenanceDetail detail in Items)
                {
                    if (detail.ID.Equals(id))
                    {
                        return detail;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Removes only the first match and does nothing when no line has the ID; the break also
        /// stops the loop over Items once Remove has changed it.
        /// </summary>
        public void Remove(Guid id)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].ID.Equals(id))
                {
                    Remove(Items[i]);
                    break;
                }
            }
        }

        [Browsable(false)]
        public bool IsSaveable
        {
            get
            {
                // A list is saveable only when its validation passes and something has changed.
                return IsValid && IsDirty;
            }
        }

        /// <summary>
        /// Only live Items are visited; lines in DeletedList keep their state.
        /// </summary>
        internal void MakeOldAllItems()
        {
            foreach (StockMaintenanceDetail det in Items)
            {
                det.MakeOld();
                foreach (StockMaintenanceSerialProduct serial in det.SerialList)
                {
                    serial.MakeOld();
                }
            }
        }

        /// <summary>
        /// Supplies the object the binding layer adds, built by the same factory the document uses,
        /// so each new row gets a fresh ID.
        /// </summary>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            StockMaintenanceDetail detail = DocumentFactory.NewStockMaintenanceDetail();
            e.NewObject = detail;
        }

        public bool Contains(Guid id)
        {
            foreach (StockMaintenanceDetail det in Items)
            {
                if (det.ID.Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks only at lines that were removed and are held in DeletedList.
        /// </summary>
        public bool ContainsDeleted(Guid id)
        {
            foreach (StockMaintenanceDetail det in DeletedList)
            {
                if (det.ID.Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Leaves no owning document and, unlike the internal constructor, does not mark the list
        /// as a child.
        /// </summary>
        private StockMaintenanceDetails()
        {
            _document = null;
            base.AllowNew = true;
            base.AllowEdit = true;
            base.AllowRemove = true;
        }

        /// <summary>
        /// The document builds its own list through this constructor; the list keeps the back
        /// reference and is marked as a child.
        /// </summary>
        internal StockMaintenanceDetails(WirelessDocument doc)
        {
            _document = doc;
            base.AllowNew = true;
            base.AllowEdit = true;
            base.AllowRemove = true;
            MarkAsChild();
        }
    }
}

using System;
using System.Data.SqlClient;
using ValnoLia.Document.Base;

namespace ValnoLia.Documents.Processes.StoreTransfer 
{
    /// <summary>
    /// Store transfer details collection
    /// </summary>
    [Serializable]
    public sealed class STDetails : BusinessListBase<STDetails, STDetail>
    {
        #region Fields and Constructors

        WirelessDocument _document = null;
        #endregion

        #region Properties

        /// <summary>
        /// Link to WirelessDocument aggregation
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public WirelessDocument Document
        {
            get
            {
                return _document;
            }
        }

        /// <summary>
        /// Indexer. Get item ot list by ID
        /// </summary>
        public STDetail this[Guid id]
        {
            get
            {
                foreach (STDetail item in Items)
                {
                    if (item.ID.Equals(id))
                        return item;
                }
                return null;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Remove detail item with specified ID.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (STDetail child in Items)
            {
                if (child.ID.Equals(id))
                {
                    Remove(child);
                    break;
                }
            }
        }

        /// <summary>
        /// Recalc doc total after row removed.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);           
            _document.RecalcTotals();
            _document.MarkAsDirty();
        }

        /// <summary>
        /// Marks each detail and every serial product under it as old, so none of them is treated
        /// as new on the next save.
        /// </summary>
        internal void MakeOldAllItems()
        {
            foreach (STDetail item in Items)
            {
                item.MakeOld();

                foreach (SerialProduct sItem in item.SerialList)
                {
                    sItem.MakeOld();
                }
            }
        }
        
        /// <summary>
        /// Overrides default implementation to create a new detail for the document.
        /// </summary>
        protected override void OnAddingNew(System.ComponentModel.AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            STDetail newObject = DocumentFactory.NewSTDetail(Document);
            e.NewObject = newObject;
        }

        /// <summary>
        /// Check if item with specified ID presents in collection.
        /// </summary>
        public bool Contains(Guid id)
        {
            // A linear scan over live items; removed items are only found by ContainsDeleted.
            foreach (STDetail child in Items)
            {
                if (child.ID.Equals(id))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check if item with specified ID presents in deleted list.
        /// </summary>
        public bool ContainsDeleted(Guid id)
        {
            foreach (STDetail child in DeletedList)
            {
                if (child.ID.Equals(id))
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Leaves the document unset, so removing an item from a collection built this way fails
        /// when totals are recalculated.
        /// </summary>
        private STDetails()
        {
            _document = null;
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;
        }

        internal STDetails(WirelessDocument doc)
        {
            _document = doc;
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;
   
            MarkAsChild();
        }
    }
}

/*
 * Holds the serial products of one stock maintenance detail. It offers lookup and removal by ID, a
 * bulk status setter and membership checks among live and deleted products. New products for data
 * binding are created through the document factory with the owning detail.
 */
namespace ValnoLia.Documents.Processes.StockMaintenance
{
    using System;

    using ValnoLia.Document.Base;
    using System.ComponentModel;

    /// <summary>
    /// Item for Stock Maintenence Serial Products Detail Class
    /// </summary>
    [Serializable()]
    public class StockMaintenanceSerialProductList : BusinessListBase<StockMaintenanceSerialProductList, StockMaintenanceSerialProduct>
    {
        #region Private Member

        private StockMaintenanceDetail _detail;

        #endregion

        #region Properties

        [Browsable(false)]
        public StockMaintenanceDetail Detail
        {
            get
            {
                return this._detail;
            }
        }

        /// <summary>
        /// Linear search by ID; returns null when nothing matches.
        /// </summary>
        public StockMaintenanceSerialProduct this[Guid id]
        {
            get
            {
                foreach (StockMaintenanceSerialProduct detail in this)
                {
                    if (detail.ID.Equals(id)) return detail;
                }

                return null;
            }
        }

        #endregion

       
        #region Methods

        /// <summary>
        /// Removes only the first match and stops, since the list changes under the enumeration.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (StockMaintenanceSerialProduct detail in this)
            {
                if (detail.ID.Equals(id))
                {
                    this.Remove(detail);
                    break;
                }
            }
        }

        /// <summary>
        /// Gives every live product the numeric value of the status; removed products in the
        /// deleted list are not touched.
        /// </summary>
        internal void SetChildStatus(DocumentStatus status)
        {
            foreach (StockMaintenanceSerialProduct item in this)
            {
                item.ItemStatus = (int)status;
            }
        }

        #endregion

        #region Ovverrided Methods

        public bool IsSaveable
        {
            get
            {
                return this.IsValid && this.IsDirty;
            }
        }

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            // New products are built for the owning detail, which is null when the parameterless
            // constructor was used.
            StockMaintenanceSerialProduct newItem = DocumentFactory.NewStockMaintenanceSerialProduct(this._detail);
            e.NewObject = newItem;
        }

        public bool Contains(Guid id)
        {
            foreach (StockMaintenanceSerialProduct item in Items)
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
            // Checks only the removed products kept in DeletedList.
            foreach (StockMaintenanceSerialProduct item in DeletedList)
            {
                if (item.ID == id)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region C'tor

        /// <summary>
        /// Both constructors allow adding, editing and removing and mark the list as a child; only
        /// the second links the owning detail.
        /// </summary>
        StockMaintenanceSerialProductList()
        {
            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
            this.MarkAsChild();
        }

        internal StockMaintenanceSerialProductList(StockMaintenanceDetail detail)
        {
            this._detail = detail;
            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
            this.MarkAsChild();
        }

        #endregion
    }
}

/*
 * Holds the commodity detail lines of one WirelessDocument as a bindable child list, with lookup,
 * removal and membership checks by Guid. Removing a line asks the owning document to recalculate
 * its totals. GetSubTotal sums ExtendedCost over lines that have a product. New rows come from
 * DocumentFactory, tied to the same document. MakeOldAllItems marks each line and its serial
 * entries as old.
 */
using System;
using System.Collections.Generic;
using ValnoLia.Document.Base;

namespace ValnoLia.Documents
{
    [Serializable()]
    public sealed class CommodityWirelessDetails : BusinessListBase<CommodityWirelessDetails, CommodityWirelessDetail>
    {
        #region 属性
        /// <summary>
        /// Stays null when the parameterless constructor is used, so Remove and RemoveItem need a
        /// collection built with a document.
        /// </summary>
        WirelessDocument _document = null;
        [System.ComponentModel.Browsable(false)]
        public WirelessDocument Document
        {
            get
            {
                return _document;
            }
        }

        public CommodityWirelessDetail this[Guid id]
        {
            get
            {
                // Linear scan that returns the first line with a matching ID, or null when none
                // matches.
                foreach (CommodityWirelessDetail obj in this.Items)
                {
                    if (obj.ID.Equals(id))
                        return obj;
                }
                return null;
            }
        }
        #endregion

        #region Collection override

        /// <summary>
        /// 按照ID，移除细节
        /// </summary>
        public void Remove(Guid id)
        {
            // Only the first match is removed, and the loop stops right away because the list it
            // is enumerating has just changed.
            foreach (CommodityWirelessDetail item in this.Items)
            {
                if (item.ID.Equals(id))
                {
                    base.Remove(item);
                    break;
                }
            }
            // Runs even when no line matched the ID.
            this.Document.RecalcTotals();
        }

        /// <summary>
        /// 移除
        /// </summary>
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _document.RecalcTotals();
        }
        #endregion

        #region 核心方法

        [System.ComponentModel.Browsable(false)]
        public bool IsSaveable
        {
            get
            {
                // A list with pending changes that fails validation, or a valid list with no
                // changes, is not saveable.
                return this.IsValid && this.IsDirty;
            }
        }


        /// <summary>
        /// 获得小计
        /// </summary>
        public decimal GetSubTotal()
        {
            decimal sum = default(decimal);

            foreach (CommodityWirelessDetail obj in this.Items)
            {
                // Lines with ProductID 0 are skipped; for example, costs of 10 (product 7) and 5
                // (product 0) give 10.
                if (obj.ProductID != 0)
                    sum += obj.ExtendedCost;
            }

            return sum;
        }

        /// <summary>
        /// 将所有对象及其序列号标记为 old
        /// </summary>
        internal void MakeOldAllItems()
        {
            foreach (CommodityWirelessDetail commdetail in this.Items)
            {
                commdetail.MakeOld();
                // Each line's serial entries are marked too, not only the line itself.
                foreach (SerialProduct serial in commdetail.SerialList)
                {
                    serial.MakeOld();
                }
            }
        }

        #endregion
        protected override void OnAddingNew(System.ComponentModel.AddingNewEventArgs e)
        {
            base.OnAddingNew(e);

            // The new row is created for this list's document and passed through MakeClean before
            // it is handed back as the added object.
            CommodityWirelessDetail item = DocumentFactory.NewCommodityDetail(this.Document);
            item.MakeClean();
            e.NewObject = item;
        }

        #region 构造函数

        public bool Contains(Guid id)
        {
            foreach (CommodityWirelessDetail item in this.Items)
            {
                if (item.ID.Equals(id))
                {
                    return true;
                }
            }
            return false;
        }
        public bool ContainsDeleted(Guid id)
        {
            // Looks only at lines already removed and held in DeletedList, not at current items.
            foreach (CommodityWirelessDetail item in this.DeletedList)
            {
                if (item.ID.Equals(id))
                {
                    return true;
                }
            }
            return false;
        }

        CommodityWirelessDetails()
        {
            this._document = null;

            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
        }



        internal CommodityWirelessDetails(WirelessDocument doc)
        {
            this._document = doc;

            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;

            // Marks this list as a child of the document.
            MarkAsChild();
        }
        #endregion
    }
}

/*
 * Models an inventory adjustment that adds stock, built on InvAdjustmentDocument and serialized
 * under the InvAdjustmentAddSchema root. The factory creates a document with a fresh Guid and the
 * InvAdjustmentAdd document type, stamps the creating user and date, and marks it new but clean.
 * Totals are kept either by a full recalculation over the items or by applying the deltas from one
 * changed line. The document is savable only while its total quantity is nonzero, and it may carry
 * a reconciliation document, which is stored as given.
 */
using System;
using System.Xml.Serialization;
using ValnoLia.Document.Base;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    [XmlRoot("InvAdjustmentAddSchema", DataType = "InvAdjustmentAddDocument")]
    public class InvAdjustmentAdd : InvAdjustmentDocument
    {
        private InvReconciliation _reconciliation;

        internal static InvAdjustmentAdd NewInvAdjustmentAdd(int createdUser, DateTime createdDate)
        {
            // The object initializer runs after the private constructor, so the Guid, document
            // type and full flag are already set; MarkNew then MarkClean leaves a document that is
            // new yet not dirty.
            var document = new InvAdjustmentAdd { CreatedUser = createdUser, CreatingDate = createdDate };
            document.MarkNew();
            document.MarkClean();
            return document;
        }

        private InvAdjustmentAdd()
        {
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.InvAdjustmentAdd);
            MarkFull();
        }

        /// <summary>
        /// Chains to the private constructor first, so the copied header lands on a document that
        /// already has its own Guid and type.
        /// </summary>
        private InvAdjustmentAdd(WirelessDocument parentDoc) : this()
        {
            CopyHeader(parentDoc);
        }

        /// <summary>
        /// this() first assigns a fresh Guid, which is then replaced by the given id, and the
        /// document is marked as a child of its owner.
        /// </summary>
        internal InvAdjustmentAdd(Guid id) : this()
        {
            ID = id;
            MarkAsChild();
        }

        #region Standard object members

        public override String ToString()
        {
            return "InventoryAdjustmentAdd/" + _cmnHeader.Number;
        }

        public override bool Equals(object obj)
        {
            var c = obj as InvAdjustmentAdd;
            if (null == c)
            {
                return false;
            }
            else
            {
                // Equality compares document numbers, and the hash uses the number as well.
                return _cmnHeader.Number.Equals(c.DocumentNumber);
            }
        }

        public override int GetHashCode()
        {
            return ("InventoryAdjustmentAdd/" + _cmnHeader.Number).GetHashCode();
        }
        #endregion

        [System.ComponentModel.Browsable(true)]
        public override bool IsSavable
        {
            // Quantities are summed with their signs, so lines of +3 and -3 give a total of 0 and
            // the document cannot be saved even if it is otherwise valid.
            get { return base.IsSavable && TotalQuantity != 0; }
        }

        public InvReconciliation ReconciliationDocument
        {
            get { return _reconciliation; }
            set { _reconciliation = value; }
        }

        internal override void RecalcTotals()
        {
            // Rebuilds every total from scratch; each item is cast to CommodityWirelessDetail, so
            // the list must hold only that type.
            SubTotalAmount = _items.GetSubTotal();
            TotalAmount = SubTotalAmount + ShippingCost;
            TotalQuantity = 0;
            foreach (CommodityWirelessDetail i in _items)
            {
                TotalQuantity += i.Quantity;
            }
        }

        internal override void RecalcTotalsWithDelta(WirelessDetail item, decimal extendedCostDelta, int quantityDelta)
        {
            // Example: subtotal 100, shipping 10, cost delta 25 and quantity delta 2 give subtotal
            // 125, total 135 and two more units; this matches RecalcTotals only if the deltas are
            // exact.
            SubTotalAmount = SubTotalAmount + extendedCostDelta;
            TotalAmount = SubTotalAmount + ShippingCost;
            TotalQuantity += quantityDelta;
        }

        protected override string Element
        {
            get { return "InvAdjustmentAddDocument"; }
        }
    }
}

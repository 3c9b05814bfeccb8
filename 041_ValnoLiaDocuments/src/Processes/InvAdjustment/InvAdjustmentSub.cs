/*
 * Subtraction variant of the inventory adjustment document. It sets its own document type and
 * element name, holds an optional reference to a reconciliation document, and computes amount and
 * quantity totals from its details. It refuses to be saved while its total quantity is zero.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    [XmlRoot(
        ElementName = "InvAdjustmentSubSchema",
        DataType = "InvAdjustmentSubDocument")]
    public class InvAdjustmentSub : InvAdjustmentDocument
    {
        #region ctor

        internal static InvAdjustmentSub NewInvAdjustmentSub(
            int createdUser, DateTime createdDate)
        {
            // The factory sets the creator fields, then calls MarkNew followed by MarkClean, so a
            // new document starts with no pending changes.
            InvAdjustmentSub inst =
                new InvAdjustmentSub { CreatedUser = createdUser, CreatingDate = createdDate };
            inst.MarkNew();
            inst.MarkClean();
            return inst;
        }

        private InvAdjustmentSub()
            : base()
        {
            // Every construction path runs this, so each instance gets a fresh ID and the subtract
            // document type; the ID-taking constructor then replaces the ID.
            this.ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.InvAdjustmentSub);
            MarkFull();
        }

        private InvAdjustmentSub(WirelessDocument parentDoc)
            : this()
        {
            this.CopyHeader(parentDoc);
        }

        internal InvAdjustmentSub(Guid id)
            : this()
        {
            this.ID = id;
            this.MarkAsChild();
        }

        #endregion ctor

        #region Fields, Properties

        /// <summary>
        /// The reconciliation document.
        /// </summary>
        private InvReconciliation _reconciliation;

        #endregion Fields, Properties

        #region operations

        public override string ToString()
        {
            return "Inventory Adjustment Subtract/" + this._cmnHeader.Number.ToString();
        }

        public override bool Equals(object obj)
        {
            InvAdjustmentSub rDoc = obj as InvAdjustmentSub;
            if (rDoc == null)
            {
                return false;
            }
            else
            {
                // Only another InvAdjustmentSub can be equal, compared by document number.
                return _cmnHeader.Number.Equals(rDoc.DocumentNumber);
            }
        }

        public override int GetHashCode()
        {
            return ("Inventory Adjustment Subtract/" + _cmnHeader.Number).GetHashCode();
        }

        #endregion operations

        #region Read & write

        /// <summary>
        /// Override this method and return true
        /// if and ony if the Document is in state, 
        /// in which it can be saved to database;
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override bool IsSavable
        {
            // On top of validity and dirtiness, a total quantity of exactly zero blocks saving;
            // RecalcTotals is what keeps TotalQuantity current.
            get { return base.IsSavable && TotalQuantity != 0; }
        }

        public InvReconciliation ReconciliationDocument
        {
            get { return this._reconciliation; }

            set { this._reconciliation = value; }
        }

        /// <summary>
        /// Override to return correct element name for ORMProcessor
        /// </summary>
        protected override string Element
        {
            get
            {
                return "InvAdjustmentSubDocument";
            }
        }

        #endregion

        #region Math

        /// <summary>
        /// Recalculate totals
        /// </summary>
        internal override void RecalcTotals()
        {
            // Subtotal comes from the details, the total adds ShippingCost, and quantity is summed
            // per detail, all between BeginBulkLoad and EndBulkLoad. Example: details with
            // quantities 3 and 2 give TotalQuantity 5.
            this.BeginBulkLoad();
            this.SubTotalAmount = this._items.GetSubTotal();

            this.TotalAmount = this.SubTotalAmount + ShippingCost;

            this.TotalQuantity = 0;
            foreach (CommodityWirelessDetail detail in this._items)
            {
                this.TotalQuantity += detail.Quantity;
            }
            this.EndBulkLoad();
        }

        #endregion Math
    }
}

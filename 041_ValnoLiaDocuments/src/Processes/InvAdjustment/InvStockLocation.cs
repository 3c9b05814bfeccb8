/*
 * Holds one bin's share of an inventory adjustment line: its bin, grade, adjustment code, quantity
 * and cost. Each location lives as a child in an InvStockLocationList, which belongs to one
 * InvAdjustmentDetail. Most setters raise PropertyHasChanged only when the value really changes.
 * Setting Quantity also asks the owning detail to recalculate, so a location must sit in a list
 * that has a detail before its Quantity is changed. OnReadXml loads the fields from an XML
 * fragment and OnWriteXml writes them back as child elements.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using ValnoLia.Document.Base;
using ValnoLia.Documents;
using ValnoLia.Documents.ORMProcessors;
using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable()]
    public class InvStockLocation : BusinessBase<InvStockLocation>
    {
        /// <summary>
        /// The ID of the detail passed to the internal constructor; nothing else shown assigns it.
        /// </summary>
        private Guid _detail;

        private Guid _id = Guid.Empty;
        private Guid _commodityDetail = Guid.Empty;
        /// <summary>
        /// Kept in XML under the element name DopUni1.
        /// </summary>
        private Guid _adjustedCodeId = Guid.Empty; // Defalut Adjusted Code from Detail
        /// <summary>
        /// Holds a DocumentStatus value as an int, written by InvStockLocationList.SetChildStatus.
        /// </summary>
        private int _itemStatus;
        private int _isFromStock;

        private int _binId;
        private int _gradeCodeId;
        private int _quantity;
        private int _restQuantity;
        /// <summary>
        /// Has no setter; only OnReadXml assigns it.
        /// </summary>
        private int _initialQuantity;

        private decimal _cost;
        private decimal _extendedCost;

        /// <summary>
        /// Identity comes from _id: a new Guid from a constructor, or the Id read by OnReadXml.
        /// </summary>
        protected override object GetIdValue()
        {
            return _id;
        }

        /// <summary>
        /// Null when the parent is not an InvStockLocationList.
        /// </summary>
        private InvStockLocationList List
        {
            get { return Parent as InvStockLocationList; }
        }

        /// <summary>
        /// Reached through the parent list, so it throws NullReferenceException when the location
        /// has no parent list.
        /// </summary>
        private InvAdjustmentDetail Detail
        {
            get { return List.Detail; }
        }

        /// <summary>
        /// Marks ID as both the primary key and the identity column for data-bound designers.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return _id; }
            internal set { _id = value; }
        }

        public int BinId
        {
            get { return _binId; }
            set
            {
                // An equal value is ignored, so no change notice fires.
                if (value != _binId)
                {
                    _binId = value;
                    PropertyHasChanged("BinId");
                }
            }
        }


        public int GradeCodeId
        {
            get { return _gradeCodeId; }
            set
            {
                if (value != _gradeCodeId)
                {
                    _gradeCodeId = value;
                    PropertyHasChanged("GradeCodeId");
                }
            }
        }

        public int Quantity
        {
            get { return _quantity; }
            set
            {
                if (value != _quantity)
                {
                    _quantity = value;
                    // _quantity is stored before the detail recalculates, and the change notice is
                    // raised only after that call returns. For example, going from 3 to 5, the
                    // detail's recalculation already sees 5.
                    Detail.RecalcQtyByLocations();
                    PropertyHasChanged("Quantity");
                }
            }
        }

        public int RestQuantity
        {
            get { return _restQuantity; }
            set
            {
                if (value != _restQuantity)
                {
                    _restQuantity = value;
                    PropertyHasChanged("RestQuantity");
                }
            }
        }

        public decimal Cost
        {
            get { return _cost; }
            set
            {
                if (value != _cost)
                {
                    _cost = value;
                    PropertyHasChanged("Cost");
                }
            }
        }

        public decimal ExtendedCost
        {
            get { return _extendedCost; }
            set
            {
                if (value != _extendedCost)
                {
                    _extendedCost = value;
                    PropertyHasChanged("ExtendedCost");
                }
            }
        }

        public int InitialQuantity
        {
            get { return _initialQuantity; }
        }

        public int IsFromStock
        {
            get
            {
                return _isFromStock;
            }
            // Unlike the other setters, this one has no equality check and raises no change
            // notice.
            set
            {
                _isFromStock = value;
            }
        }

        public Guid AdjustedCodeId
        {
            get { return _adjustedCodeId; }
            set { if (value != _adjustedCodeId) { _adjustedCodeId = value; PropertyHasChanged("AdjustedCodeId"); } }
        }

        public Guid DetailID
        {
            get { return _commodityDetail; }
            set { if (value != _commodityDetail) { _commodityDetail = value; PropertyHasChanged("DetailID"); } }
        }
        

        /// <summary>
        /// Hidden from property grids and settable only inside this assembly.
        /// </summary>
        [Browsable(false)]
        internal int ItemStatus
        {
            get { return _itemStatus; }
            set
            {
                if (value != _itemStatus)
                {
                    _itemStatus = value;
                    PropertyHasChanged("ItemStatus");
                }
            }
        }

        /// <summary>
        /// Creates a new Guid only: it sets no detail ID, no default adjusted code and no child
        /// mark.
        /// </summary>
        private InvStockLocation()
        {
            _id = Guid.NewGuid();
        }

        internal InvStockLocation(CommodityWirelessDetail detail)
        {
            // A null detail throws ArgumentNullException.
            if (detail == null)
            {
                throw new ArgumentNullException("criteria",
                    "Input parameter must have 'CommodityWirelessDetail' type!");
            }

            _id = Guid.NewGuid();
            _detail = detail.ID;

            // Only an InvAdjustmentDetail supplies a default adjusted code; any other detail type
            // leaves Guid.Empty.
            InvAdjustmentDetail d = detail as InvAdjustmentDetail;
            if (d != null)
            {
                _adjustedCodeId = d.DefaultAdjustedCode;
            }

            MarkAsChild();
        }

        internal virtual string Element
        {
            get
            {
                return "InvStockLocation";
            }
        }

        /// <summary>
        /// Takes the location's XML as a string. Each ReadElement call gets the field's current
        /// value as its last argument, and its result is cast to the field's type.
        /// </summary>
        internal virtual void OnReadXml(string detail)
        {
            using (XmlTextReader reader = new XmlTextReader(new StringReader(detail)))
            {
                reader.Read();
                // Read moves to the first node, and ReadStartElement passes the root's start tag,
                // so the reader sits on the first child element.
                reader.ReadStartElement();

                _id = (Guid)InvAdjustmentDocument.ReadElement(detail, "Id", reader, _id);
                _commodityDetail = (Guid)InvAdjustmentDocument.ReadElement(detail, "CommodityDocumentDetailListId", reader, _commodityDetail);
                _binId = (int)InvAdjustmentDocument.ReadElement(detail, "BinId", reader, _binId);
                _gradeCodeId = (int)InvAdjustmentDocument.ReadElement(detail, "GradeCodeId", reader, _gradeCodeId);
                _adjustedCodeId = (Guid)InvAdjustmentDocument.ReadElement(detail, "DopUni1", reader, _adjustedCodeId);
                _quantity = (int)InvAdjustmentDocument.ReadElement(detail, "Quantity", reader, _quantity);
                _restQuantity = (int)InvAdjustmentDocument.ReadElement(detail, "RestQuantity", reader, _restQuantity);
                _itemStatus = (int)InvAdjustmentDocument.ReadElement(detail, "ItemStatusId", reader, _itemStatus);
                _cost = (decimal)InvAdjustmentDocument.ReadElement(detail, "Cost", reader, _cost);
                _extendedCost = (decimal)InvAdjustmentDocument.ReadElement(detail, "ExtendedCost", reader, _extendedCost);

                // Takes a snapshot of the loaded quantity. For example, if the XML gives 4, both
                // values become 4, and a later Quantity = 6 leaves InitialQuantity at 4.
                _initialQuantity = _quantity;               
            }
        }

        /// <summary>
        /// Writes only child elements into the writer's current element; the caller must open and
        /// close the enclosing element.
        /// </summary>
        internal virtual void OnWriteXml(XmlWriter writer)
        {
            writer.WriteElementString("Id", ID.ToString());
            writer.WriteElementString("CommodityDocumentDetailListId", DetailID.ToString());
            writer.WriteElementString("BinId", BinId.ToString());
            writer.WriteElementString("GradeCodeId", GradeCodeId.ToString());
            writer.WriteElementString("DopUni1", AdjustedCodeId.ToString());
            writer.WriteElementString("Quantity", Quantity.ToString());
            writer.WriteElementString("RestQuantity", RestQuantity.ToString());
            writer.WriteElementString("ItemStatusId", ItemStatus.ToString());
            writer.WriteElementString("IsFromStock", IsFromStock.ToString());
        }
    }
    
    /// <summary>
    /// Holds the stock locations of one InvAdjustmentDetail.
    /// </summary>
    public class InvStockLocationList : BusinessListBase<InvStockLocationList, InvStockLocation>
    {
        private InvAdjustmentDetail _detail;

        [Browsable(false)]
        public InvAdjustmentDetail Detail
        {
            get { return _detail; }
        }

        /// <summary>
        /// Scans the items in order and returns the first location with a matching ID, or null if
        /// there is none.
        /// </summary>
        public InvStockLocation this[Guid id]
        {
            get
            {
                foreach (InvStockLocation location in Items)
                {
                    if (location.ID.Equals(id))
                        return location;
                }

                return null;
            }
        }

        /// <summary>
        /// Removes only the first match and does nothing when no item matches.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (InvStockLocation detail in Items)
            {
                if (detail.ID.Equals(id))
                {
                    base.Remove(detail);
                    // Leaves the loop right after the removal, before the enumerator moves on over
                    // the changed collection.
                    break;
                }
            }
        }

        internal void SetChildStatus(DocumentStatus status)
        {
            foreach (InvStockLocation detail in Items)
            {
                // Goes through the ItemStatus setter, so only locations whose status differs raise
                // a change notice.
                detail.ItemStatus = (int)status;
            }
        }

        public bool IsSaveable
        {
            get { return IsValid && IsDirty; }
        }

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);

            // Every row added through data binding is built by the factory from this list's
            // detail, in place of whatever the base handler supplied.
            InvStockLocation line = DocumentFactory.NewInvStockLocation(this._detail);
            e.NewObject = line;
        }

        public bool Contains(Guid id)
        {
            foreach (InvStockLocation detail in Items)
            {
                if (detail.ID.Equals(id))
                    return true;
            }
            
            return false;
        }

        /// <summary>
        /// Searches DeletedList rather than the live items.
        /// </summary>
        public bool ContainsDeleted(Guid id)
        {
            foreach (InvStockLocation detail in DeletedList)
            {
                if (detail.ID.Equals(id))
                    return true;
            }

            return false;
        }
       
        /// <summary>
        /// Leaves _detail null, so the Detail property and the Quantity setter of its items have no
        /// detail to reach.
        /// </summary>
        private InvStockLocationList()
        {
            // Allow new objects to be added to the list
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;

            MarkAsChild();
        }

        /// <summary>
        /// The only constructor that ties the list to a detail, which the Quantity setter of its
        /// locations depends on.
        /// </summary>
        internal InvStockLocationList(InvAdjustmentDetail detail)
        {
            this._detail = detail;

            // Allow new objects to be added to the list
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;

            MarkAsChild();
        }
    }
}

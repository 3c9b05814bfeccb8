/*
 * Defines the in-memory line items of a wireless document: a base detail with quantity, cost,
 * status and parent links, and a commodity detail that adds descriptions, pricing, edit flags and
 * a serial-number list. Most tracked setters follow the same pattern: assign, raise a change
 * notification, then mark the owning document dirty. Quantity and Cost also push the change in
 * extended cost and quantity into the document's running totals. Each detail finds its owning
 * document through a reflected Document property on its parent collection and caches it. Details
 * load from an XML string read strictly in sequence and write themselves to an XmlWriter, with
 * OperationType telling the persistence layer whether to add, modify, sign or unsign the record.
 */
using System;
using System.Xml;
using System.IO;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Reflection;
using ValnoLia.Documents;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Document.Base.Security;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents
{
	#region WirelessDetail
    /// <summary>
    /// Abstract base for a document line item; identity is the Guid in _id, and most setters reach
    /// the owning document through WirelessDocument, so a detail must sit in a parent collection
    /// before those setters run.
    /// </summary>
    [Serializable()]
    public abstract class WirelessDetail : BusinessBase<WirelessDetail>
    {
        #region Business Methods
        /// <summary>
        /// Record key; GetIdValue, Equals, GetHashCode and ToString all use it.
        /// </summary>
        protected Guid _id = Guid.Empty;
        /// <summary>
        /// New details start in the Open status until a status is assigned or read from XML.
        /// </summary>
        protected DocumentStatus _itemStatusId = DocumentStatus.Open;
        protected string _itemStatusName = string.Empty;
        /// <summary>
        /// Holds the last assigned, copied or loaded extended cost; the ExtendedCost getter does
        /// not read it and always returns cost times quantity.
        /// </summary>
        protected decimal _cost;
        protected decimal _extendedCost;
        protected int _quantity;
        /// <summary>
        /// Updated without a change notification or dirty marking, so changing it alone does not
        /// dirty the document.
        /// </summary>
        protected int _backQuantity;

        protected int _productId;
        protected int _lastProductId;

        /// <summary>
        /// Becomes true once ItemStatusID is set to a different value; nothing in these classes
        /// clears it, and OnWriteXml emits it as IsStatusEdit.
        /// </summary>
        protected bool _isStatusEdit;

        protected Guid _parentItemID = Guid.Empty;
        protected Guid _parentID = Guid.Empty;
        protected string _parentDocNumber = string.Empty;//Rev10.1
        
        /// <summary>
        /// Set by OnWriteXml and cleared by MakeOld and MakeClean, so it reports whether the detail
        /// has been written since it was last marked old or clean.
        /// </summary>
        protected bool _xmlSaved;

        [NotUndoable]
        //this attribute is very important for the ORM processor. We don't want to
        //bind the processor to the parent object, but to the object itself
        //because this property is a transient state in a dumb parent collection
        protected WirelessDocument _parent;

        protected WirelessDetail()
        {
            //nothing
        }

        /// <summary>
        /// Gives the business base the Guid key as this object's identity.
        /// </summary>
        protected override object GetIdValue()
        {
            return _id;
        }

        /// <summary>
        /// Change notifications are dropped while the owning document reports bulk loading, so
        /// filling many details at once does not raise one event per property; setters still call
        /// MarkAsDirty separately.
        /// </summary>
        protected override void PropertyHasChanged(string propertyName)
        {
            if (!WirelessDocument.IsBulkLoading)
                base.PropertyHasChanged(propertyName);
        }

        /// <summary>
        /// Picks the record operation for the XML writer from the quantity, the deleted, new and
        /// dirty flags, and the owning document's status and posted flag. Example: quantity 0 in a
        /// document whose status is not Open gives SignedType if the document is posted, else
        /// UnSignedType; a new item in an Open document gives Add.
        /// </summary>
        [Browsable(false)]
        internal virtual int OperationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Stays -1 when no branch applies, for example an existing, clean item in an Open
                // document.
                int type = -1;
                //RecordType.UnSignedType: delete
                if ((0 == _quantity && (int)DocumentStatus.Open != WirelessDocument.DocumentStatusID) || IsDeleted)
                {
                    // A zero-quantity item in a non-Open document, or any deleted item, becomes a
                    // signed record when the document is posted and an unsigned one otherwise.
                    if (WirelessDocument.IsPosted)
                        type = (int)RecordType.SignedType;
                    else
                        type = (int)RecordType.UnSignedType;
                }
                    //RecordType.Add: add
                else if (IsNew)
                {
                    // Only reached when the item is neither deleted nor zeroed in a non-Open
                    // document.
                    type = (int)RecordType.Add;
                }
                    //RecordType.UnSignedType: unsighed some records beased on some rule
                else if (!IsNew && ((int)DocumentStatus.Open != WirelessDocument.DocumentStatusID) && !WirelessDocument.IsPosted)
                {
                    // Existing items in a non-Open, unposted document become SignedInv here
                    // whether or not they are dirty.
                    if (IsDeleted)
                        type = (int)RecordType.UnSignedType;
                    else
                        type = (int)RecordType.SignedInv;
                }
                    //RecordType.Modify: Modify
                else if (!IsNew && IsDirty)
                {
                    // The remaining case: an existing, changed item in an Open or posted document.
                    type = (int)RecordType.Modify;
                }
                return type;
            }
        }
        #endregion


        #region Business Properties

        [Description("Detail ID")]
        [DataObjectField(true, true)]
        public Guid ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning the same Guid does nothing, so no notification or dirty marking
                // occurs.
                if (value != _id)
                {
                    _id = value;
                    PropertyHasChanged("ID");

                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        public int Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _quantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _quantity)
                {
                    // Old values must be captured before _quantity changes, because ExtendedCost
                    // is computed live from _cost and _quantity. Example: cost 2.50, quantity 4 to
                    // 6 gives old 10.00, new 15.00, so the document totals receive +5.00 and +2.
                    decimal oldExtendCost = ExtendedCost;
                    int oldQuantiy = Quantity;
                    _quantity = value;
                    decimal newExtendCost = ExtendedCost;
                    int newQuantity = Quantity;

                    //Rev13.5
                    //update document total
                    WirelessDocument.RecalcTotalsWithDelta(this, newExtendCost - oldExtendCost, newQuantity - oldQuantiy);

                    // Raised after the totals update, so listeners see the document totals already
                    // adjusted.
                    PropertyHasChanged("Quantity");

                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        public decimal Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cost; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _cost)
                {
                    // Same delta approach as Quantity with a quantity delta of zero. Example:
                    // quantity 3, cost 2 to 5 gives an extended-cost delta of 6 - 15 = +9.
                    decimal oldExtendCost = ExtendedCost;

                    _cost = value;

                    decimal newExtendCost = ExtendedCost;

                    //Rev13.5
                    //update document total
                    WirelessDocument.RecalcTotalsWithDelta(this, newExtendCost - oldExtendCost, 0);

                    PropertyHasChanged("Cost");

                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        //there is no property called extended cost in the sp
        //but the detail item on the screen will always calculate the extended cost for display
        public virtual decimal ExtendedCost
        {
            // Always computed; with quantity 0 the result is 0 whatever the cost.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cost * _quantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Compares with and stores _extendedCost only; a new value here does not change
                // what the getter returns.
                if (value != _extendedCost)
                {
                    _extendedCost = value;
                    PropertyHasChanged("ExtendedCost");

                    WirelessDocument.MarkAsDirty();
                }
            }

        }

        public int BackQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _backQuantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Plain assignment: no notification and no totals or dirty update.
                if (value != _backQuantity)
                {
                    _backQuantity = value;
                }
            }
        }

        public int ProductID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _productId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Plain assignment with no notification or dirty marking; callers must mark the
                // document dirty themselves if a product change must be saved.
                if (value != _productId)
                {
                    _productId = value;
                    //Not allow to call the function setProductItemID
                    //The process(instancing gift item)is done by customer 
                    //Example: Update the document header first,then update the document detail.
                }
            }
        }

        public int LastVersionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lastProductId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _lastProductId)
                {
                    _lastProductId = value;
                    PropertyHasChanged("LastVersionID");

                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        public int ItemStatusID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int)_itemStatusId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Besides notifying and dirtying, this flags the status as edited for the XML
                // writer; the int is cast straight to DocumentStatus without a range check.
                if (value != (int)_itemStatusId)
                {
                    _itemStatusId = (DocumentStatus)value;
                    _isStatusEdit = true;
                    PropertyHasChanged("ItemStatusID");

                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        [Browsable(false)]
        public string ItemStatusName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _itemStatusName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Display text only; no notification or dirty marking.
                if (value != _itemStatusName)
                {
                    _itemStatusName = value;
                }
            }
        }

        public Guid ParentItemID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parentItemID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _parentItemID)
                {
                    _parentItemID = value;
                    PropertyHasChanged("ParentItemID");

                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        [Browsable(false)]
        public Guid ParentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parentID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _parentID)
                {
                    _parentID = value;
                    PropertyHasChanged("ParentID");

                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        [Description("Parent Document Number")]
        public string ParentDocNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parentDocNumber; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Plain assignment; OnWriteXml does not emit this value, although OnReadXml loads
                // it.
                if (value != _parentDocNumber)
                {
                    _parentDocNumber = value;
                }
            }
        }

        [Browsable(false)]
        internal Guid DocumentID
        {
            // Reads and writes the owning document's ID, so setting it on any detail changes the
            // ID every sibling detail reports.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return WirelessDocument.ID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { WirelessDocument.ID = value; }
        }


        /// <summary>
        /// Read-only outside the class; only the ItemStatusID setter turns it on.
        /// </summary>
        [Description("Is status edit?")]
        internal bool IsStatusEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isStatusEdit; }
        }

        #endregion

        #region Behavior Implementations

        [Browsable(false)]
		public WirelessDocument WirelessDocument
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Lazily resolves the owning document by reading a property named Document from
                // the parent collection via reflection and caches it in _parent, so later calls
                // skip reflection. The parent collection must expose Document, and the result is
                // null if that value is not a WirelessDocument.
                lock (this)
                {
                    if (_parent == null)
                    {
                        PropertyInfo propInfo = Parent.GetType().GetProperty("Document");
                        _parent = propInfo.GetValue(Parent, null) as WirelessDocument;
                    }
                }
                return _parent;
            }
		}

        /// <summary>
        /// Links this detail to the source: the source's ID becomes ParentItemID and the source's
        /// document ID becomes ParentID. Fields are written directly, so no notifications, totals
        /// updates or dirty marking happen. The source must itself be attached to a document.
        /// </summary>
        public virtual bool Copy(WirelessDetail detail)
        {
            _parentItemID = detail.ID;
            _parentID = detail.WirelessDocument.ID;
            _productId = detail.ProductID;
            _lastProductId = detail.LastVersionID;
            return true;
        }

        /// <summary>
        /// Loads the base fields from one detail's XML by reading forward only. Elements read with
        /// ReadElementContentAs* must be the current element in exactly the order used here, or the
        /// reader throws. The order expected here differs from the order OnWriteXml writes. Fields
        /// are assigned directly, so totals and dirty state are not touched.
        /// </summary>
        internal virtual void OnReadXml(string detail)
        {

            //Not allowed to save direct children objects in outside PO or CPO.
            //Transition=YES, Source type= PO , doc type = CPO

            using (XmlTextReader reader = new XmlTextReader(new StringReader(detail)))
            {
                // No resolver is set, so external entities or DTDs referenced by the string are
                // not fetched.
                reader.XmlResolver = null;
                // Moves onto the first node so the searches below start from the document's start.
                reader.Read();

                // If Id is absent, the reader has run to the end and the next strict read fails; a
                // present Id must be Guid text.
                if (reader.ReadToFollowing("Id", ORMHelpers.Namespace))
                {
                    this._id = new Guid(reader.ReadElementContentAsString());
                }

                // LastVersionID and then ProductId must immediately follow Id, because these calls
                // read the current element without searching.
                _lastProductId = reader.ReadElementContentAsInt("LastVersionID", ORMHelpers.Namespace);
                _productId = reader.ReadElementContentAsInt("ProductId", ORMHelpers.Namespace);

                // Uses the current element if it is already Quantity and otherwise searches
                // forward, so elements between ProductId and Quantity are skipped.
                if ("Quantity" == reader.LocalName || reader.ReadToFollowing("Quantity", ORMHelpers.Namespace))
                    _quantity = reader.ReadElementContentAsInt("Quantity", ORMHelpers.Namespace);

                // BackQuantity must come right after Quantity.
                _backQuantity = reader.ReadElementContentAsInt("BackQuantity", ORMHelpers.Namespace);

                if ("ItemStatusId" == reader.LocalName || reader.ReadToFollowing("ItemStatusId", ORMHelpers.Namespace))
                    _itemStatusId = (DocumentStatus)reader.ReadElementContentAsInt("ItemStatusId", ORMHelpers.Namespace);

                // ItemStatusName must directly follow ItemStatusId; DocumentHeaderId must come
                // next and is read only to move past it, since the document's own ID is used
                // instead.
                _itemStatusName = reader.ReadElementString("ItemStatusName", ORMHelpers.Namespace);

                //ignore the DocId field, by now i didn't find a method to ignore the node, so
                //should read out the value.
                reader.ReadElementString("DocumentHeaderId", ORMHelpers.Namespace);

                // Optional parent fields are detected by a plain substring test on the raw XML,
                // then read at the current position or found by searching forward; ParentDocId
                // must therefore appear before ParentDocNumber, and ParentDocNumber before
                // ParentItemId.
                if (detail.Contains("<ParentDocId"))
                {
                    if ("ParentDocId" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ParentDocId", ORMHelpers.Namespace);
                    }
                    this._parentID = new Guid(reader.ReadElementString("ParentDocId", ORMHelpers.Namespace));
                }

                //Rev10.1
                if (detail.Contains("<ParentDocNumber"))
                {
                    if ("ParentDocNumber" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ParentDocNumber", ORMHelpers.Namespace);
                    }
                    this._parentDocNumber = reader.ReadElementString("ParentDocNumber", ORMHelpers.Namespace);
                }
                //ParentItemID
                if (detail.Contains("<ParentItemId"))
                {
                    if ("ParentItemId" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ParentItemId", ORMHelpers.Namespace);
                    }
                    this._parentItemID = new Guid(reader.ReadElementString("ParentItemId", ORMHelpers.Namespace));
                }
            }
        }

        /// <summary>
        /// Writes the base fields as unqualified elements at the writer's current position, so the
        /// caller must have opened the enclosing element. OperationType is computed at write time,
        /// so it reflects the state at the moment of saving.
        /// </summary>
        internal virtual void OnWriteXml(XmlWriter writer)
        {
            // Numbers are written with the current culture's ToString, unlike the en-US formatting
            // used for costs in the commodity writer.
            writer.WriteElementString("OperationType", OperationType.ToString());
            writer.WriteElementString("Id", ID.ToString());

            writer.WriteElementString("Quantity", Quantity.ToString());
            writer.WriteElementString("LastVersionID", LastVersionID.ToString());
            writer.WriteElementString("ItemStatusId", ItemStatusID.ToString());
            writer.WriteElementString("ProductId", ProductID.ToString());
            // Parent links are written only when they are set; ParentDocNumber and BackQuantity
            // are never written here.
            if (Guid.Empty != ParentItemID)
                writer.WriteElementString("ParentItemId", ParentItemID.ToString());
			
            if (Guid.Empty != ParentID)
                writer.WriteElementString("ParentDocId", ParentID.ToString());
            writer.WriteElementString("DocumentHeaderId", DocumentID.ToString());

            //Not allowed to save direct children objects in outside PO or CPO.
            //Transition=YES, Source type= PO , doc type = CPO
            writer.WriteElementString("IsStatusEdit", this.IsStatusEdit == true ? "true" : "false");
            // Lets callers tell which details have been serialized since the last MakeOld or
            // MakeClean.
            _xmlSaved = true;
        }

        /// <summary>
        /// The base detail has no element name; subclasses supply one.
        /// </summary>
        internal virtual string Element
        {
            get { return string.Empty; }
        }
        internal bool IsXmlSaved
        {
            get { return _xmlSaved; }
        }

        #endregion

        #region Common Rules
        /// <summary>
        /// Both helpers clear _xmlSaved together with the business-base state, so a detail marked
        /// old or clean counts as not yet written.
        /// </summary>
        internal void MakeOld()
        {
            base.MarkOld();
            _xmlSaved = false;
        }
        internal void MakeClean()
        {
            base.MarkClean();
            _xmlSaved = false;
        }

	    #endregion
        #region Validation Rules

        /// <summary>
        /// Registers a minimum-value rule of -1 on ProductID, so values below -1 break the rule.
        /// </summary>
        protected override void AddBusinessRules()
        {

            ValidationRules.AddRule(CommonRules.IntegerMinValue, new CommonRules.IntegerMinValueRuleArgs("ProductID", -1));

        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return "WirelessDetail/" + this._id.ToString();
        }
        #endregion

        #region Equals

        /// <summary>
        /// Equality depends only on the Guid key: two details with the same ID are equal even when
        /// their other fields differ.
        /// </summary>
        public override bool Equals(object obj)
        {

            WirelessDetail item = obj as WirelessDetail;
            if (item == null)
            {
                return false;
            }

            return this._id.Equals(item.ID);

        }

        #endregion

        #region GetHashCode

        /// <summary>
        /// Hashes the same prefixed string ToString returns, so details that are equal by ID also
        /// share a hash code.
        /// </summary>
        public override int GetHashCode()
        {

            return ("WirelessDetail/" + this._id.ToString()).GetHashCode();

        }

        #endregion

        #region Authorization

        protected override void AddAuthorizationRules()
        {
        }

		/// <summary>
		/// Every static permission check returns true, and no authorization rules are registered.
		/// </summary>
		public static bool CanAddObject()
        {
            return true;
        }
        public static bool CanGetObject()
        {
            return true;
        }
        public static bool CanDeleteObject()
        {
            return true;
        }
        public static bool CanEditObject()
        {

            return true;
        }

        #endregion
    }
	#endregion

	#region CommodityWirelessDetail
    /// <summary>
    /// Line item for a stock product: adds descriptions, UPC, a link record, quantities, pricing,
    /// permission flags and an owned serial list to the base detail.
    /// </summary>
    [Serializable()]
    public abstract class CommodityWirelessDetail : WirelessDetail
    {
        #region Business Methods
        protected string _shortDescription = string.Empty;
        protected string _fullDescription = string.Empty;
        protected string _upc = string.Empty;
        protected Guid _linkRecord = Guid.Empty;
        protected int _parentQuantity;
        protected int _receivedQuantity;
        /// <summary>
        /// Delete, cost edit and quantity edit are all allowed until XML or a setter says
        /// otherwise.
        /// </summary>
        protected bool _isDelete = true;
        protected bool _isEditCost = true;
        protected bool _isEditQuantity = true;
        protected int _inventoryType;
        /// <summary>
        /// Stays -1 until a category is set or loaded.
        /// </summary>
        protected int _systemCategory = -1;
        protected bool _isEOL;//Rev20

        protected decimal _retailPrice;//Rev23.0
        protected decimal _minPrice;//Rev23.0

        /// <summary>
        /// Created in the constructor with this detail as its owner, so each commodity detail has
        /// its own list and SerialList is never null after construction.
        /// </summary>
        protected SerialProductList m_serialList;
        protected CommodityWirelessDetail()
        {
            m_serialList = new SerialProductList(this);
        }

        protected override object GetIdValue()
        {
            return _id;
        }

        /// <summary>
        /// A change in the serial list alone makes the detail dirty, which also lets OperationType
        /// choose Modify for an otherwise unchanged existing item.
        /// </summary>
        [Browsable(false)]
        public override bool IsDirty
        {
            get
            {
                return base.IsDirty || m_serialList.IsDirty;
            }
        }
        #endregion

        #region Business Properties

        /// <summary>
        /// These commodity properties, through IsEOL, assign directly without notifications or
        /// dirty marking, so changing only them does not dirty the document.
        /// </summary>
        public string ShortDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _shortDescription; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _shortDescription)
                {
                    _shortDescription = value;
                }
            }
        }

        public string FullDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fullDescription; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _fullDescription)
                {
                    _fullDescription = value;
                }
            }
        }

        public string UPC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _upc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _upc)
                {
                    _upc = value;
                }
            }
        }

        [Browsable(false)]
        public Guid LinkRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _linkRecord; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _linkRecord)
                {
                    _linkRecord = value;
                }
            }
        }

        [Browsable(true)]
        public int ParentQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parentQuantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _parentQuantity)
                {
                    _parentQuantity = value;
                }
            }
        }

        [Browsable(true)]
        public int ReceivedQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _receivedQuantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _receivedQuantity)
                {
                    _receivedQuantity = value;
                }
            }
        }

        [Description("Is detail can be delete?")]
        public bool IsAllowDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isDelete; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _isDelete)
                {
                    _isDelete = value;
                }
            }
        }

        [Description("Is cost can be edit?")]
        public bool IsAllowEditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isEditCost; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _isEditCost)
                {
                    _isEditCost = value;
                }
            }
        }

        [Description("Is quantity can be edit?")]
        public bool IsAllowEditQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isEditQuantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _isEditQuantity)
                {
                    _isEditQuantity = value;
                }
            }
        }

        [Browsable(true), Description("Inventory Type")]
        public int InventoryType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _inventoryType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _inventoryType)
                {
                    _inventoryType = value;
                }
            }
        }

        [Browsable(true), Description("System Category")]
        public int SystemCategory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _systemCategory; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _systemCategory)
                {
                    _systemCategory = value;
                }
            }
        }

        [Browsable(true), Description("Retail Price")]
        public decimal RetailPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _retailPrice; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _retailPrice)
                {
                    _retailPrice = value;
                }
            }
        }

        [Browsable(true), Description("MinPrice")]
        public decimal MinPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _minPrice; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _minPrice)
                {
                    _minPrice = value;
                }
            }
        }

        //Rev20
        [Browsable(true), Description("IsEOL")]
        public bool IsEOL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isEOL; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _isEOL)
                {
                    _isEOL = value;
                }
            }
        }

        public SerialProductList SerialList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_serialList; }
        }

        #endregion

        #region Behavior Implementations

        /// <summary>
        /// Runs the base copy first for the parent links and product IDs, then copies commodity
        /// fields only when the source is also a commodity detail; for any other source only the
        /// base fields are copied.
        /// </summary>
        public override bool Copy(WirelessDetail detail)
        {

            base.Copy(detail);

            if (detail is CommodityWirelessDetail)
            {

                CommodityWirelessDetail item = detail as CommodityWirelessDetail;

                _shortDescription = item.ShortDescription;
                _fullDescription = item.FullDescription;
                _upc = item.UPC;
                _linkRecord = item.LinkRecord;
                // Quantity and cost are copied straight into fields, bypassing the setters, so the
                // document totals are not adjusted here.
                _quantity = item.Quantity;
                _cost = item.Cost;
                // Copies the source's computed extended cost. Example: quantity 3 at cost 4 gives
                // 12, and the source's quantity 3 also becomes this detail's ParentQuantity.
                _extendedCost = item.ExtendedCost;
                _parentQuantity = item.Quantity;
                _systemCategory = item.SystemCategory;
                _inventoryType = item.InventoryType;
                _isEOL = item.IsEOL;//Rev20
                _minPrice = item.MinPrice; //Rev23.0
                _retailPrice = item.RetailPrice;//Rev23.0
            }


            return true;
        }

        /// <summary>
        /// Runs the base reader first, then reads the same string again from the start with a
        /// second reader for the commodity fields. Optional elements are detected by substring
        /// tests on the raw text; the rest must appear strictly in the order read below.
        /// </summary>
        internal override void OnReadXml(string detail)
        {
            base.OnReadXml(detail);

            using (XmlTextReader reader = new XmlTextReader(new StringReader(detail)))
            {
                reader.XmlResolver = null;

                // Reads the first node and then steps past the root start tag, so reading starts
                // inside the detail element.
                reader.Read();
                reader.ReadStartElement();
                //ID has already loaded by Processor, Don't need to load it again.

                //Rev20:here
                if (detail.Contains("IsEOL"))
                {
                    if ("IsEOL" != reader.LocalName)
                    {
                        reader.ReadToFollowing("IsEOL", ORMHelpers.Namespace);
                    }
                    this._isEOL = reader.ReadElementContentAsBoolean("IsEOL", ORMHelpers.Namespace);
                }

                if (detail.Contains("ShortDescription"))
                {
                    if ("ShortDescription" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ShortDescription", ORMHelpers.Namespace);
                    }
                    this._shortDescription = reader.ReadElementContentAsString("ShortDescription", ORMHelpers.Namespace);
                }

                if (detail.Contains("FullDescription"))
                {
                    if ("FullDescription" != reader.LocalName)
                    {
                        reader.ReadToFollowing("FullDescription", ORMHelpers.Namespace);
                    }
                    this._fullDescription = reader.ReadElementContentAsString("FullDescription", ORMHelpers.Namespace);
                }

                if (detail.Contains("UPC"))
                {
                    if ("UPC" != reader.LocalName)
                    {
                        reader.ReadToFollowing("UPC", ORMHelpers.Namespace);
                    }
                    this._upc = reader.ReadElementContentAsString("UPC", ORMHelpers.Namespace);
                }

                if (detail.Contains("LinkRecordId"))
                {
                    if ("LinkRecordId" != reader.LocalName)
                    {
                        reader.ReadToFollowing("LinkRecordId", ORMHelpers.Namespace);
                    }
                    this._linkRecord = new Guid(reader.ReadElementContentAsString("LinkRecordId", ORMHelpers.Namespace));
                }

                // Cost is found by searching forward; ExtendedCost, RetailPrice and MinPrice must
                // then follow it directly, and the loaded ExtendedCost only fills _extendedCost.
                if (reader.ReadToFollowing("Cost", ORMHelpers.Namespace))
                    _cost = reader.ReadElementContentAsDecimal("Cost", ORMHelpers.Namespace);

                this._extendedCost = reader.ReadElementContentAsDecimal("ExtendedCost", ORMHelpers.Namespace);

                this._retailPrice = reader.ReadElementContentAsDecimal("RetailPrice", ORMHelpers.Namespace);
                this._minPrice = reader.ReadElementContentAsDecimal("MinPrice", ORMHelpers.Namespace);

                if (detail.Contains("ParentQuantity"))//Rev11.1
                {
                    if ("ParentQuantity" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ParentQuantity", ORMHelpers.Namespace);
                    }
                    this._parentQuantity = reader.ReadElementContentAsInt("ParentQuantity", ORMHelpers.Namespace);
                }

                // ReceivedQuantity must follow ParentQuantity, or MinPrice when ParentQuantity is
                // absent.
                this._receivedQuantity = reader.ReadElementContentAsInt("ReceivedQuantity", ORMHelpers.Namespace);

                // AllowDelete is located by searching forward if needed; AllowEditCost,
                // AllowEditQuantity, InventoryType and SystemCategory must then follow it directly
                // in that order.
                if ("AllowDelete" == reader.LocalName || reader.ReadToFollowing("AllowDelete", ORMHelpers.Namespace))
                    _isDelete = reader.ReadElementContentAsBoolean("AllowDelete", ORMHelpers.Namespace);

                this._isEditCost = reader.ReadElementContentAsBoolean("AllowEditCost", ORMHelpers.Namespace);

                this._isEditQuantity = reader.ReadElementContentAsBoolean("AllowEditQuantity", ORMHelpers.Namespace);

                this._inventoryType = reader.ReadElementContentAsInt("InventoryType", ORMHelpers.Namespace);

                this._systemCategory = reader.ReadElementContentAsInt("SystemCategory", ORMHelpers.Namespace);

            }

        }

        /// <summary>
        /// Appends LinkRecordId, when it is set, and the cost fields after the base elements;
        /// descriptions, pricing, flags and serials are not written here.
        /// </summary>
        internal override void OnWriteXml(XmlWriter writer)
        {

            base.OnWriteXml(writer);

            //Commodity attribute
            if (Guid.Empty != LinkRecord)
                writer.WriteElementString("LinkRecordId", LinkRecord.ToString());
            // en-US formatting keeps a period as the decimal separator whatever the thread
            // culture, so 1234.5 is written as 1234.5 and not 1234,5.
            writer.WriteElementString("Cost", Cost.ToString(new CultureInfo("en-US")));
            writer.WriteElementString("ExtendedCost", ExtendedCost.ToString(new CultureInfo("en-US")));
        }

        /// <summary>
        /// Element name for this kind of detail, replacing the empty base value.
        /// </summary>
        internal override string Element
        {
            get { return "CommodityDetails"; }
        }
        #endregion

        #region Common Rules

        /// <summary>
        /// Overrides the base rules without calling them, so the ProductID minimum rule is not
        /// registered for commodity details.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return "CommodityWirelessDetail/" + this._id.ToString();
        }
        #endregion

        #region Equals

        /// <summary>
        /// Only another commodity detail can be equal, and then only by ID; a base-typed detail
        /// with the same ID compares unequal from this side.
        /// </summary>
        public override bool Equals(object obj)
        {

            CommodityWirelessDetail item = obj as CommodityWirelessDetail;
            if (item == null)
            {
                return false;
            }

            return this._id.Equals(item.ID);

        }

        #endregion

        #region GetHashCode

        /// <summary>
        /// Uses a different prefix from the base hash, matching this class's ToString.
        /// </summary>
        public override int GetHashCode()
        {

            return ("CommodityWirelessDetail/" + this._id.ToString()).GetHashCode();

        }

        #endregion
    }
	#endregion


}

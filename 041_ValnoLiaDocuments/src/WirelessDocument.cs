/*
 * Holds the shared header of a document in two objects: _cmnHeader for business fields and
 * _sysCmnHeader for id, type, status, posting and the edit flags. Properties expose these fields,
 * and the setters of persisted fields mark the header edited and raise change notification.
 * BeginBulkLoad and EndBulkLoad bracket a run of sets during which that notification is held back.
 * OnRestore, OnSave and OnVoid reset the edit flags and the persistence state after a load, save
 * or void. The IXmlSerializable members write the header as a flat list of elements and read it
 * back with a reader that expects most elements in a fixed order and searches forward for optional
 * ones, while subclasses supply the totals calculation and the root element name.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.ORMProcessors;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.ReturnToVendor;

namespace ValnoLia.Documents
{
    /// <summary>
    /// Defines the parent document for all documents.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ReturnDocument))]
    [XmlInclude(typeof(CommodityWirelessDocument))]
    public abstract class WirelessDocument : BusinessBase<WirelessDocument>, IXmlSerializable
    {
        /// <summary>
        /// Set by BeginBulkLoad and cleared by EndBulkLoad. While true, PropertyHasChanged drops
        /// the call to the base class, but setters still write the header fields and set the edit
        /// flags, so values set during a bulk load still count for IsCommonEdit and IsStatusEdit.
        /// </summary>
        protected bool _bulkLoad;

        /// <summary>
        /// Implemented by each concrete document. Called from the ShippingCost and Discount setters
        /// before their change notification and from RecalcTotalsWithDelta, so it runs while one of
        /// those setters is still in progress, before listeners hear of the change.
        /// </summary>
        internal abstract void RecalcTotals();

        /// <summary>
        /// Common document header.
        /// </summary>
        protected ValnoLia.Documents.Data.CommonHeader _cmnHeader = new ValnoLia.Documents.Data.CommonHeader();
        /// <summary>
        /// System common header.
        /// </summary>
        protected ValnoLia.Documents.Data.SystemCommonHeader _sysCmnHeader = new ValnoLia.Documents.Data.SystemCommonHeader();
        #region Statuses
        /// <summary>
        /// Status ids of a document as the detail grids compare them with DocumentStatusID: open,
        /// closed and cancelled (voided) are the DocumentStatus ones; a store transfer's awaiting
        /// approval and awaiting shipping are fixed by no caller, so they take the next free numbers
        /// after the invoicing statuses (up to 17).
        /// </summary>
        public const int Open = (int)DocumentStatus.Open;
        public const int Closed = (int)DocumentStatus.Closed;
        public const int Cancelled = (int)DocumentStatus.Voided;
        /// <summary>
        /// DocumentStatusID's setter casts an int to DocumentStatus, and C# enum casts never check
        /// for a declared member, so 18 and 19 are stored as given and written back unchanged by
        /// OnWriteXml.
        /// </summary>
        public const int AwaitingForApproval = 18;
        public const int AwaitingForShipping = 19;
        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of <see cref="WirelessDocument"/>.
        /// </summary>
        protected WirelessDocument()
            : base()
        {
            // Empty Constructor
        }

        #endregion

        /// <summary>
        /// Returns the value that identifies the document.
        /// </summary>
        /// <returns></returns>
        protected override object GetIdValue()
        {
            // The identity handed to the base class is the Guid in the system header, the same
            // value that ID, Equals and GetHashCode use.
            return _sysCmnHeader.ID;
        }

        #region Business Logic

        /// <summary>
        /// Mark current date is in bulk update and skip date auditing, used to set property without triggering events
        /// </summary>
        public void BeginBulkLoad()
        {
            // Nothing counts nested calls: a single EndBulkLoad ends the bulk load however many
            // BeginBulkLoad calls came before it.
            this._bulkLoad = true;
        }

        /// <summary>
        /// Stop bulkload of proprety changed, but we trigger ProrpetyHasChanged event on every property
        /// </summary>
        public void EndBulkLoad()
        {
            // The flag is cleared first, so notification raised from here on reaches the base
            // class again; then one OnUnknownPropertyChanged call takes the place of the
            // per-property calls dropped during the load.
            this._bulkLoad = false;
            OnUnknownPropertyChanged();
        }

        [Browsable(false)]
        public override bool IsSavable
        {
            get
            {
                // A document whose header TotalQuantity is zero can never be saved, whatever the
                // base says; the test is != 0, so a negative total such as -3 still passes.
                return base.IsSavable && this.TotalQuantity != 0;
            }
        }

        /// <summary>
        /// Override property changed to stop bulk operation.
        /// </summary>
        /// <param name="propertyName"></param>
        protected override void PropertyHasChanged(string propertyName)
        {
            // Only the base call is skipped. A setter that calls this has already stored its value
            // and set its edit flag by the time it runs.
            if (!this._bulkLoad) base.PropertyHasChanged(propertyName);
        }

        /// <summary>
        /// Return true if bulk load, false if not
        /// </summary>
        internal bool IsBulkLoading => this._bulkLoad;

        /// <summary>
        /// Return operation type based on states of document.
        /// </summary>
        internal int OperationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // IsDeleted is tested first, so a document that is both new and deleted reports
                // Delete; otherwise IsNew picks Insert and anything else Save. OnWriteXml writes
                // this value as the OperationType element, and OnReadXml reads that element and
                // discards it, since the value comes from state.
                int opType = -1;
                if (IsDeleted)
                    opType = (Int32)ORMOperationType.Delete;
                else if (IsNew)
                    opType = (Int32)ORMOperationType.Insert;
                else if (!IsNew)
                    opType = (Int32)ORMOperationType.Save;
                return opType;
            }
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Id of document.
        /// </summary>
        [Description("Document ID"), DataObjectField(true, true)]
        public Guid ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sysCmnHeader.ID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setters of persisted header fields follow one pattern: compare, store, set
                // IsCommonEdit, then notify. Setting the value already held does nothing, so no
                // flag is set and no notification fires.
                if (value != this._sysCmnHeader.ID)
                {
                    this._sysCmnHeader.ID = value;
                    this._sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("ID");
                }
            }
        }

        /// <summary>
        /// Number of document.
        /// </summary>
        [Description("Document Number"), DataObjectField(false, false, false, 50)]
        public string DocumentNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._cmnHeader.Number;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Null becomes the empty string before the comparison, so assigning null to a
                // number that is already empty is a no-op rather than an edit.
                if (value == null) value = string.Empty;
                if (value != this._cmnHeader.Number)
                {
                    _cmnHeader.Number = value;
                    this._sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("DocumentNumber");
                }
            }
        }

        /// <summary>
        /// Id of sender.
        /// </summary>
        [Description("Sender ID"), DataObjectField(false, false, false)]
        public int SenderID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.Sender;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.Sender)
                {
                    _cmnHeader.Sender = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("SenderID");
                }
            }
        }

        /// <summary>
        /// Name of sender.
        /// </summary>
        [Description("Sender Name")]
        public string SenderName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.SenderName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // SenderName, like the other name and code properties, only stores the value: it
                // sets no edit flag and makes no PropertyHasChanged call, so changing it alone
                // leaves IsCommonEdit as it was.
                if (value == null) value = string.Empty;
                if (value != this._cmnHeader.SenderName)
                {
                    _cmnHeader.SenderName = value;
                }
            }
        }

        /// <summary>
        /// Code of sender.
        /// </summary>
        [Description("Sender Code"), DataObjectField(false, false, false)]
        public int SenderCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._cmnHeader.SenderCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.SenderCode)
                {
                    this._cmnHeader.SenderCode = value;
                }
            }
        }

        /// <summary>
        /// Id of receiver.
        /// </summary>
        [Description("Receiver Last version ID"), DataObjectField(false, false, false)]
        public int ReceiverID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._cmnHeader.Receiver;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.Receiver)
                {
                    _cmnHeader.Receiver = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("ReceiverID");
                }
            }
        }

        /// <summary>
        /// Code of receiver.
        /// </summary>
        [Description("Receiver Code"), DataObjectField(false, false, false)]
        public int ReceiverCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._cmnHeader.ReceiverCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.ReceiverCode)
                {
                    _cmnHeader.ReceiverCode = value;
                }
            }
        }

        /// <summary>
        /// Name of receiver.
        /// </summary>
        [Description("Receiver Name")]
        public string ReceiverName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.ReceiverName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null) value = string.Empty;
                if (value != this._cmnHeader.ReceiverName)
                {
                    _cmnHeader.ReceiverName = value;
                }
            }
        }

        /// <summary>
        /// Creating date.
        /// </summary>
        [Description("Creating Date"), DataObjectField(false, false, false)]
        public DateTime CreatingDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.CreatingDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // CreatingDate is the date checked by the DateRequired rule. It is separate from
                // CreatedTS, and OnWriteXml writes it as CreatingDateST.
                if (value != this._cmnHeader.CreatingDate)
                {
                    _cmnHeader.CreatingDate = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("CreatingDate");
                }
            }
        }

        /// <summary>
        ///Creation timestamp in UTC.
        /// </summary>
        [Description("Created Timestamp"), DataObjectField(false, false, false)]
        public DateTime CreatedTS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.CreatedTS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // OnWriteXml writes this value once as stored and once after ToUniversalTime, and
                // OnReadXml turns the UTC copy back with ToLocalTime.
                if (value != this._cmnHeader.CreatedTS)
                {
                    _cmnHeader.CreatedTS = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("CreatedTS");
                }
            }
        }

        /// <summary>
        /// Total amount.
        /// </summary>
        [Description("Total Amount")]
        public virtual decimal TotalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.TotalAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.TotalAmount)
                {
                    _cmnHeader.TotalAmount = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("TotalAmount");
                }
            }
        }

        /// <summary>
        /// Subtotal amount.
        /// </summary>
        [Description("SubTotal Amount")]
        public virtual decimal SubTotalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.SubTotalAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.SubTotalAmount)
                {
                    _cmnHeader.SubTotalAmount = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("SubTotalAmount");
                }
            }
        }

        /// <summary>
        /// Total amount from ASN.
        /// </summary>
        [Description("Back Total Amount")]
        public decimal BackTotalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sysCmnHeader.BackTotalAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._sysCmnHeader.BackTotalAmount)
                {
                    // BackTotalAmount lives in the system header and, like BackTotalQuantity, is
                    // stored without an edit flag or notification.
                    _sysCmnHeader.BackTotalAmount = value;
                }
            }
        }

        /// <summary>
        /// Total quantity.
        /// </summary>
        [Description("Total Quantity")]
        public int TotalQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.TotalQuantity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.TotalQuantity)
                {
                    _cmnHeader.TotalQuantity = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("TotalQuantity");
                }
            }
        }

        /// <summary>
        /// Total quantity from ASN.
        /// </summary>
        [Description("Back Total Quantity"), Browsable(true)]
        public int BackTotalQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sysCmnHeader.BackTotalQuantity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._sysCmnHeader.BackTotalQuantity)
                {
                    _sysCmnHeader.BackTotalQuantity = value;
                }
            }
        }

        /// <summary>
        /// Shipping cost.
        /// </summary>
        [Description("Shipping Cost")]
        public decimal ShippingCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.ShippingCost;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.ShippingCost)
                {
                    _cmnHeader.ShippingCost = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    // RecalcTotals runs after the new cost is stored, so the recalculation sees
                    // it, and before PropertyHasChanged, so listeners notified of ShippingCost
                    // already find the updated totals.
                    this.RecalcTotals();
                    this.PropertyHasChanged("ShippingCost");
                }
            }
        }

        /// <summary>
        /// Discount amount.
        /// </summary>
        [Description("Discount")]
        public virtual decimal Discount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.Discount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.Discount)
                {
                    _cmnHeader.Discount = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    // Same order as ShippingCost: store, recalculate, then notify.
                    this.RecalcTotals();
                    this.PropertyHasChanged("Discount");
                }
            }
        }

        /// <summary>
        /// Document type Id.
        /// </summary>
        [Description("Type of the Document")]
        public int DocumentTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sysCmnHeader.DocumentType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._sysCmnHeader.DocumentType)
                {
                    _sysCmnHeader.DocumentType = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("DocumentTypeID");
                }
            }
        }

        /// <summary>
        /// Document status Id.
        /// </summary>
        [Description("Status of the Document")]
        public int DocumentStatusID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The status is held as an enum and exposed as its int value, so the Open, Closed
                // and Cancelled constants compare directly with this property.
                return (Int32)_sysCmnHeader.DocumentStatusID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != (Int32)this._sysCmnHeader.DocumentStatusID)
                {
                    _sysCmnHeader.DocumentStatusID = (DocumentStatus)value;
                    // A status change sets IsStatusEdit instead of IsCommonEdit, so changing only
                    // the status leaves IsCommonEdit false; OnWriteXml writes each flag as its own
                    // element.
                    _sysCmnHeader.IsStatusEdit = true;
                    this.PropertyHasChanged("DocumentStatusID");
                }
            }
        }

        /// <summary>
        /// Document status name.
        /// </summary>
        [Description("Status of the Document")]
        public string DocumentStatusName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sysCmnHeader.DocumentStatusName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null) value = string.Empty;
                if (value != this._sysCmnHeader.DocumentStatusName)
                {
                    _sysCmnHeader.DocumentStatusName = value;
                }
            }
        }

        /// <summary>
        /// Was document posted or not
        /// </summary>
        [Description("Is Document was Posted?")]
        public bool IsPosted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No setter: within this class IsPosted is set only by OnRestore, OnSave and
                // OnVoid, from the status.
                return this._sysCmnHeader.IsPosted;
            }
        }

        /// <summary>
        /// Id of user who created document.
        /// </summary>
        [Description("Created By User")]
        public int CreatedUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cmnHeader.CreatedUser; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.CreatedUser)
                {
                    _cmnHeader.CreatedUser = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("CreatedUser");
                }
            }
        }

        /// <summary>
        /// Name of user who created document.
        /// </summary>
        [Description("Created By User")]
        public string CreatedUserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.CreatedUserName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null) value = string.Empty;
                if (value != this._cmnHeader.CreatedUserName)
                {
                    _cmnHeader.CreatedUserName = value;
                }
            }
        }

        /// <summary>
        /// Id of user who confirmed document.
        /// </summary>
        [Description("Confirmed By User")]
        public int ConfirmedBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cmnHeader.ConfirmedBy; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._cmnHeader.ConfirmedBy)
                {
                    _cmnHeader.ConfirmedBy = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("ConfirmedBy");
                }
            }
        }

        /// <summary>
        ///  Name of user who confirmed document
        /// </summary>
        [Description("Confirmed By User")]
        public string ConfirmedByName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cmnHeader.ConfirmedByName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null) value = string.Empty;
                if (value != this._cmnHeader.ConfirmedByName)
                {
                    _cmnHeader.ConfirmedByName = value;
                }
            }
        }

        /// <summary>
        /// Id of reason code.
        /// </summary>
        [Description("Reason Code"), DataObjectField(true, true)]
        public Guid ReasonCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return _cmnHeader.ReasonCode; 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Guid.Empty stands for no reason code, and OnWriteXml omits the ReasonCode
                // element in that case.
                if (value != this._cmnHeader.ReasonCode)
                {
                    _cmnHeader.ReasonCode = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("ReasonCode");
                }
            }
        }

        /// <summary>
        /// Is document allow to make void.
        /// </summary>
        [Description("Is document can be void?")]
        public bool IsAllowVoid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sysCmnHeader.IsAllowVoided;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._sysCmnHeader.IsAllowVoided)
                {
                    _sysCmnHeader.IsAllowVoided = value;
                }
            }
        }

        /// <summary>
        /// Is detail allow to add to document.
        /// </summary>
        [Description("Is detail can be added to document?")]
        public bool IsAllowAddItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sysCmnHeader.IsAddItem;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._sysCmnHeader.IsAddItem)
                {
                    _sysCmnHeader.IsAddItem = value;
                }
            }
        }

        /// <summary>
        /// Is allow to change status or not.
        /// </summary>
        [Description("Is allow to change status?")]
        public bool IsAllowChangeStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sysCmnHeader.IsAllowChangeStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._sysCmnHeader.IsAllowChangeStatus)
                {
                    _sysCmnHeader.IsAllowChangeStatus = value;
                }
            }
        }

        /// <summary>
        /// Is the header edited or not?
        /// </summary>
        [Description("Is common header edit?")]
        internal bool IsCommonEdit
        {
            // The three edit flags have no setters here: property setters raise them, and
            // ClearEdit lowers all three together.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sysCmnHeader.IsCommonEdit; }
        }

        /// <summary>
        /// Is the additional header edited or not?
        /// </summary>
        [Description("Is additional header edit")]
        internal bool IsAdditionalEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sysCmnHeader.IsAdditionalEdit; }
        }

        /// <summary>
        /// Is the status edited or not?
        /// </summary>
        [Description("Is status edit?")]
        internal bool IsStatusEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sysCmnHeader.IsStatusEdit; }
        }

        /// <summary>
        /// Is document void or not.
        /// </summary>
        [Description("Is Voided?")]
        public bool IsVoided
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sysCmnHeader.IsVoid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._sysCmnHeader.IsVoid)
                {
                    // Voiding through this setter counts as a header edit; OnVoid is a separate
                    // step that changes the persistence state.
                    _sysCmnHeader.IsVoid = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    this.PropertyHasChanged("IsVoided");
                }
            }
        }

        #endregion

        internal void MarkChild()
        {
            // Makes the protected base MarkAsChild callable from other types in this assembly.
            base.MarkAsChild();
        }

        protected void CopyHeader(WirelessDocument doc)
        {
            // A null source leaves this document untouched. The three fields are written straight
            // into the header, bypassing the setters, so no edit flag is set and no notification
            // fires; every other header field keeps its own value.
            if (doc == null) return;
            this._cmnHeader.Number = doc.DocumentNumber;
            this._cmnHeader.Sender = doc.SenderID;
            this._cmnHeader.Receiver = doc.ReceiverID;
        }

        /// <summary>
        /// Recalculate totals with delta.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="extendedCostDelta"></param>
        /// <param name="quantityDelta"></param>
        internal virtual void RecalcTotalsWithDelta(WirelessDetail item, decimal extendedCostDelta, int quantityDelta)
        {
            // The item and both deltas are ignored here and a full recalculation runs instead; the
            // method is virtual, so a subclass can make use of the deltas.
            this.RecalcTotals();
        }

        /// <summary>
        /// When document was restore, we shuld mark it as old and calc bussines rules.
        /// </summary>
        internal virtual void OnRestore()
        {
            // IsPosted is false only for the Draft status; any other status, including Open or
            // Voided, yields true.
            this._sysCmnHeader.IsPosted = DocumentStatus.Draft == this._sysCmnHeader.DocumentStatusID ? false : true;
            // The base state is updated and the edit flags cleared before the validation rules are
            // checked, so the check runs against the fully restored header.
            this.MarkOld();
            base.MarkFull();
            this.ClearEdit();
            base.ValidationRules.CheckRules();
        }

        /// <summary>
        /// When document was saved we should mark it as old and clear the edited states.
        /// </summary>
        internal virtual void OnSave()
        {
            // Same steps as OnRestore, except that no rules are checked after saving.
            this._sysCmnHeader.IsPosted = DocumentStatus.Draft == this._sysCmnHeader.DocumentStatusID ? false : true;
            this.MarkOld();
            base.MarkFull();
            this.ClearEdit();
        }

        /// <summary>
        /// Differs from OnSave only in calling MarkNew instead of MarkOld; IsPosted and the edit
        /// flags are handled the same way.
        /// </summary>
        internal virtual void OnVoid()
        {
            this._sysCmnHeader.IsPosted = DocumentStatus.Draft == this._sysCmnHeader.DocumentStatusID ? false : true;
            this.MarkNew();
            base.MarkFull();
            this.ClearEdit();
        }

        /// <summary>
        /// Clear edited states
        /// </summary>
        private void ClearEdit()
        {
            // Run last in each of the three On* methods, so the flags OnWriteXml writes next are
            // all false until a setter runs again.
            _sysCmnHeader.IsCommonEdit = false;
            _sysCmnHeader.IsAdditionalEdit = false;
            _sysCmnHeader.IsStatusEdit = false;
        }

        /// <summary>
        /// Mark the business object as dirty.
        /// </summary>
        internal void MarkAsDirty()
        {
            // MarkDirty(true) is followed by a PropertyHasChanged for IsDirty; during a bulk load
            // that second call stops at the override above.
            base.MarkDirty(true);
            this.PropertyHasChanged("IsDirty");
        }

        protected override void AddBusinessRules()
        {
            // DocumentNumber must be non-empty and at most 50 characters, matching the length in
            // its DataObjectField attribute. SenderID and ReceiverID must be at least 1, so 0
            // breaks either rule. CreatingDate is required, and ID must be a Guid.
            base.ValidationRules.AddRule(CommonRules.GuidRequired, "ID");
            base.ValidationRules.AddRule(CommonRules.StringRequired, new RuleArgs("DocumentNumber", "Document Number"));
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DocumentNumber", 50));
            base.ValidationRules.AddRule(CommonRules.IntegerMinValue, new CommonRules.IntegerMinValueRuleArgs("SenderID", 1));
            base.ValidationRules.AddRule(CommonRules.IntegerMinValue, new CommonRules.IntegerMinValueRuleArgs("ReceiverID", 1));
            base.ValidationRules.AddRule(CommonRules.DateRequired, "CreatingDate");
        }

        public override string ToString()
        {
            // Shows only the number, so two documents with the same number print alike even with
            // different IDs.
            return "WirelessDocument/" + _cmnHeader.Number;
        }

        public override bool Equals(object obj)
        {
            WirelessDocument wd = obj as WirelessDocument;
            if (wd == null) return false;

            // Equality is by ID alone: two distinct objects with the same Guid are equal even if
            // every other field differs, and two documents that both hold Guid.Empty compare
            // equal.
            return this._sysCmnHeader.ID.Equals(wd.ID);
        }

        public override int GetHashCode()
        {
            // Hashes the ID with the same prefix ToString uses, so objects that Equals treats as
            // equal hash alike; setting ID changes both equality and the hash.
            return ("WirelessDocument/" + this._sysCmnHeader.ID).GetHashCode();
        }

        #region IXmlSerializable Members

        System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema()
        {
            // No schema is offered; the shape of the XML is fixed by OnWriteXml and OnReadXml.
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // ReadOuterXml consumes the whole element, children included, from the caller's reader
            // and leaves that reader after the end tag, so the caller can go on with the next
            // sibling whatever OnReadXml manages to parse.
            string xmlData = reader.ReadOuterXml();
            OnReadXml(xmlData);
        }

        protected virtual void OnReadXml(string xmlData)
        {
            // The captured text is parsed again by a private reader. Setting XmlResolver to null
            // stops that reader from fetching external entities or DTDs.
            using (var sr = new StringReader(xmlData))
            using (XmlTextReader xr = new XmlTextReader(sr))
            {
                xr.XmlResolver = null;
                xr.Read(); // skip xml declaration
                // ReadStartElement throws unless the root is named after Element, so a subclass
                // and its XML must agree on that name.
                xr.ReadStartElement(this.Element);
                // The reads that name an element through ReadElementString or ReadElementContentAs
                // expect it to be the current one and throw otherwise, so those elements must
                // appear in exactly this order. Optional elements go through guarded blocks
                // instead.
                xr.ReadElementString("OperationType", ORMHelpers.Namespace);
                this.ID = new Guid(xr.ReadElementString("Id", ORMHelpers.Namespace));
                this._cmnHeader.Number = xr.ReadElementContentAsString("DocNumber", ORMHelpers.Namespace);
                this._cmnHeader.Sender = xr.ReadElementContentAsInt("SenderId", ORMHelpers.Namespace);

                // Each optional block works the same way. A substring search of the raw text
                // decides whether the element exists at all, and if the reader is not already on
                // it, ReadToFollowing jumps forward to it, passing over any elements in between.
                // An absent element leaves the field unchanged.
                if (xmlData.Contains("<SenderName"))
                {
                    if (xr.LocalName != "SenderName")
                    {
                        if (xr.ReadToFollowing("SenderName", ORMHelpers.Namespace))
                        {
                            this.SenderName = xr.ReadElementString("SenderName", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this.SenderName = xr.ReadElementString("SenderName", ORMHelpers.Namespace);
                    }
                }

                // OnWriteXml here writes neither SenderName nor SenderCode, so these blocks find
                // something only when some other writer added the elements.
                if (xmlData.Contains("<SenderCode"))
                {
                    if (xr.LocalName != "SenderCode")
                    {
                        if (xr.ReadToFollowing("SenderCode", ORMHelpers.Namespace))
                        {
                            this._cmnHeader.SenderCode = xr.ReadElementContentAsInt("SenderCode", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this._cmnHeader.SenderCode = xr.ReadElementContentAsInt("SenderCode", ORMHelpers.Namespace);
                    }
                }

                // Required after the optional sender elements: if a ReadToFollowing above has
                // skipped past ReceiverId, this read throws.
                this._cmnHeader.Receiver = xr.ReadElementContentAsInt("ReceiverId", ORMHelpers.Namespace);

                // ReceiverCode and ReceiverName are optional and follow ReceiverId with the same
                // guarded pattern; ReceiverName goes through its setter, which only stores the
                // value.
                if (xmlData.Contains("<ReceiverCode"))
                {
                    if (xr.LocalName != "ReceiverCode")
                    {
                        if (xr.ReadToFollowing("ReceiverCode", ORMHelpers.Namespace))
                        {
                            this._cmnHeader.ReceiverCode = xr.ReadElementContentAsInt("ReceiverCode", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this._cmnHeader.ReceiverCode = xr.ReadElementContentAsInt("ReceiverCode", ORMHelpers.Namespace);
                    }
                }

                if (xmlData.Contains("<ReceiverName"))
                {
                    if (xr.LocalName != "ReceiverName")
                    {
                        if (xr.ReadToFollowing("ReceiverName", ORMHelpers.Namespace))
                        {
                            this.ReceiverName = xr.ReadElementString("ReceiverName", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this.ReceiverName = xr.ReadElementString("ReceiverName", ORMHelpers.Namespace);
                    }
                }

                // find the string version of creatingDate first
                if (xmlData.Contains("<CreatingDateST"))
                {
                    if (xr.LocalName != "CreatingDateST")
                    {
                        if (xr.ReadToFollowing("CreatingDateST", ORMHelpers.Namespace))
                        {
                            // The text is parsed with the current culture. OnWriteXml writes
                            // the sortable yyyy-MM-ddTHH:mm:ss form with the invariant culture,
                            // for example 2020-03-05T14:30:00, which any culture reads; a
                            // receiving writes a short date of the current culture.
                            this._cmnHeader.CreatingDate = Convert.ToDateTime(xr.ReadElementContentAsString("CreatingDateST", ORMHelpers.Namespace), Thread.CurrentThread.CurrentCulture);
                        }
                    }
                    else
                    {
                        this._cmnHeader.CreatingDate = Convert.ToDateTime(xr.ReadElementContentAsString("CreatingDateST", ORMHelpers.Namespace), Thread.CurrentThread.CurrentCulture);
                    }
                }

                // If CreatingDateST was absent, CreatingDate keeps its previous value, as no other
                // date element is read for it. From here through DocumentStatusId, every element
                // is required and in this order.
                this._cmnHeader.TotalAmount = xr.ReadElementContentAsDecimal("TotalAmount", ORMHelpers.Namespace);
                this._cmnHeader.SubTotalAmount = xr.ReadElementContentAsDecimal("SubTotalAmount", ORMHelpers.Namespace);
                this._sysCmnHeader.BackTotalAmount = xr.ReadElementContentAsDecimal("BackTotalAmount", ORMHelpers.Namespace);
                this._cmnHeader.TotalQuantity = xr.ReadElementContentAsInt("TotalQuantity", ORMHelpers.Namespace);
                this._sysCmnHeader.BackTotalQuantity = xr.ReadElementContentAsInt("BackTotalQuantity", ORMHelpers.Namespace);
                this._cmnHeader.ShippingCost = xr.ReadElementContentAsDecimal("ShippingCost", ORMHelpers.Namespace);
                this._cmnHeader.Discount = xr.ReadElementContentAsDecimal("Discount", ORMHelpers.Namespace);
                this._sysCmnHeader.DocumentType = xr.ReadElementContentAsInt("DocumentTypeId", ORMHelpers.Namespace);
                // Written straight into the header rather than through DocumentStatusID, so
                // IsStatusEdit stays as it was.
                this._sysCmnHeader.DocumentStatusID = (DocumentStatus)xr.ReadElementContentAsInt("DocumentStatusId", ORMHelpers.Namespace);

                if (xmlData.Contains("<DocumentStatusName"))
                {
                    if (xr.LocalName != "DocumentStatusName")
                    {
                        if (xr.ReadToFollowing("DocumentStatusName", ORMHelpers.Namespace))
                        {
                            this._sysCmnHeader.DocumentStatusName = xr.ReadElementContentAsString("DocumentStatusName", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this._sysCmnHeader.DocumentStatusName = xr.ReadElementContentAsString("DocumentStatusName", ORMHelpers.Namespace);
                    }
                }

                this._cmnHeader.CreatedUser = xr.ReadElementContentAsInt("CreatedUser", ORMHelpers.Namespace);

                if (xmlData.Contains("<CreatedUserName"))
                {
                    if (xr.LocalName != "CreatedUserName")
                    {
                        if (xr.ReadToFollowing("CreatedUserName", ORMHelpers.Namespace))
                        {
                            this._cmnHeader.CreatedUserName = xr.ReadElementContentAsString("CreatedUserName", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this._cmnHeader.CreatedUserName = xr.ReadElementContentAsString("CreatedUserName", ORMHelpers.Namespace);
                    }
                }
                else if (-777 == this._cmnHeader.CreatedUser)
                {
                    // The SUPER_USER constant is used only when no CreatedUserName element exists
                    // and CreatedUser is -777; any other id without a name element leaves the name
                    // unchanged.
                    this._cmnHeader.CreatedUserName = wscommon.ApplicationConstants.SUPER_USER;
                }

                // CreatedTS is required and parsed first; if CreatedTSST exists, its value
                // replaces this one. CreatedTSST holds UTC text, which Convert.ToDateTime returns
                // with an unspecified kind, and ToLocalTime treats that kind as UTC. Example at a
                // local offset of +2 hours: a CreatedTSST time of 12:30:00 becomes 14:30:00 local,
                // the same as the CreatedTS element.
                this._cmnHeader.CreatedTS = Convert.ToDateTime(xr.ReadElementContentAsString("CreatedTS", ORMHelpers.Namespace), Thread.CurrentThread.CurrentUICulture);

                // find the string version of CreatedTS first
                if (xmlData.Contains("<CreatedTSST"))
                {
                    if (xr.LocalName != "CreatedTSST")
                    {
                        xr.ReadToFollowing("CreatedTSST", ORMHelpers.Namespace);
                    }
                    this._cmnHeader.CreatedTS = Convert.ToDateTime(xr.ReadElementContentAsString("CreatedTSST", ORMHelpers.Namespace), Thread.CurrentThread.CurrentUICulture).ToLocalTime();
                }

                // ConfirmedBy is the last required element; everything after it is optional.
                this._cmnHeader.ConfirmedBy = xr.ReadElementContentAsInt("ConfirmedBy", ORMHelpers.Namespace);
                // ConfirmedByName is read only when present here; OnWriteXml does not write it.
                if (xr.LocalName == "ConfirmedByName")
                    this._cmnHeader.ConfirmedByName = xr.ReadElementContentAsString("ConfirmedByName", ORMHelpers.Namespace);

                // IsVoided is searched for without a substring test. OnWriteXml puts ReasonCode
                // and the three edit flags between ConfirmedBy and IsVoided; the forward jump
                // passes over them, so none of those is restored from the XML and the edit flags
                // keep their current values.
                if ("IsVoided" != xr.LocalName)
                {
                    if (xr.ReadToFollowing("IsVoided", ORMHelpers.Namespace))
                    {
                        // The bare ReadElementContentAsBoolean parses the current element, which
                        // ReadToFollowing has just placed on IsVoided; xs:boolean text such as
                        // true, false, 1 or 0 is accepted.
                        this._sysCmnHeader.IsVoid = xr.ReadElementContentAsBoolean();
                    }
                }
                else
                {
                    this._sysCmnHeader.IsVoid = xr.ReadElementContentAsBoolean("IsVoided", ORMHelpers.Namespace);
                }

                // AllowVoid, AllowAddItem and AllowChangeStatus are read in that order after
                // IsVoided and stored without edit flags; OnWriteXml writes none of them, so XML
                // it produced leaves the three permissions as they were.
                if (xmlData.Contains("<AllowVoid"))
                {
                    if (xr.LocalName != "AllowVoid")
                    {
                        if (xr.ReadToFollowing("AllowVoid", ORMHelpers.Namespace))
                        {
                            this._sysCmnHeader.IsAllowVoided = xr.ReadElementContentAsBoolean("AllowVoid", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this._sysCmnHeader.IsAllowVoided = xr.ReadElementContentAsBoolean("AllowVoid", ORMHelpers.Namespace);
                    }
                }

                if (xmlData.Contains("<AllowAddItem"))
                {
                    if (xr.LocalName != "AllowAddItem")
                    {
                        if (xr.ReadToFollowing("AllowAddItem", ORMHelpers.Namespace))
                        {
                            this._sysCmnHeader.IsAddItem = xr.ReadElementContentAsBoolean("AllowAddItem", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this._sysCmnHeader.IsAddItem = xr.ReadElementContentAsBoolean("AllowAddItem", ORMHelpers.Namespace);
                    }
                }

                if (xmlData.Contains("<AllowChangeStatus"))
                {
                    if (xr.LocalName != "AllowChangeStatus")
                    {
                        if (xr.ReadToFollowing("AllowChangeStatus", ORMHelpers.Namespace))
                        {
                            this._sysCmnHeader.IsAllowChangeStatus = xr.ReadElementContentAsBoolean("AllowChangeStatus", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        this._sysCmnHeader.IsAllowChangeStatus = xr.ReadElementContentAsBoolean("AllowChangeStatus", ORMHelpers.Namespace);
                    }
                }
            }
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            // The root element is opened here and OnWriteXml adds the children; Element supplies
            // the same name that OnReadXml requires when the XML is read back.
            writer.WriteStartElement(this.Element);
            OnWriteXml(writer);
        }

        protected virtual void OnWriteXml(XmlWriter writer)
        {
            // en-US formats decimals with a period and no group separators, for example 1234.5m
            // becomes 1234.5, the form that ReadElementContentAsDecimal parses.
            System.Globalization.CultureInfo info = new System.Globalization.CultureInfo("en-US");
            // OnReadXml reads the required elements by fixed position, so moving or renaming any
            // element here changes what the reader accepts.
            writer.WriteElementString("OperationType", this.OperationType.ToString());
            writer.WriteElementString("Id", this.ID.ToString());
            writer.WriteElementString("DocNumber", this.DocumentNumber);
            writer.WriteElementString("SenderId", this.SenderID.ToString());
            writer.WriteElementString("ReceiverId", this.ReceiverID.ToString());
            // Written without a zone, in local time, with the invariant culture. The reader parses
            // it back with the current culture.
            writer.WriteElementString("CreatingDateST", this.CreatingDate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteElementString("TotalAmount", this.TotalAmount.ToString(info));
            writer.WriteElementString("SubTotalAmount", this.SubTotalAmount.ToString(info));
            writer.WriteElementString("TotalQuantity", this.TotalQuantity.ToString());
            writer.WriteElementString("ShippingCost", this.ShippingCost.ToString(info));
            writer.WriteElementString("Discount", this.Discount.ToString(info));
            writer.WriteElementString("DocumentTypeId", this.DocumentTypeID.ToString());
            writer.WriteElementString("DocumentStatusId", this.DocumentStatusID.ToString());
            writer.WriteElementString("CreatedUser", this.CreatedUser.ToString());
            // CreatedTS is written twice: once as stored and once converted to UTC as CreatedTSST.
            // At a local offset of +2 hours, a local 14:30:00 appears as T14:30:00 in CreatedTS
            // and as T12:30:00 in CreatedTSST; the reader prefers the second and converts it back.
            writer.WriteElementString("CreatedTS", this.CreatedTS.ToString("yyyy-MM-ddTHH:mm:ss"));
            writer.WriteElementString("CreatedTSST", this.CreatedTS.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss"));
            writer.WriteElementString("ConfirmedBy", this.ConfirmedBy.ToString());

            // ReasonCode is omitted when it is Guid.Empty.
            if (Guid.Empty != this.ReasonCode)
            {
                writer.WriteElementString("ReasonCode", this.ReasonCode.ToString());
            }

            // The edit flags go out as lowercase true or false, the xs:boolean form; right after
            // OnSave, OnRestore or OnVoid all three are false.
            writer.WriteElementString("IsCommonEdit", this.IsCommonEdit ? "true" : "false");
            writer.WriteElementString("IsAdditionalEdit", this.IsAdditionalEdit ? "true" : "false");
            writer.WriteElementString("IsStatusEdit", this.IsStatusEdit ? "true" : "false");
            writer.WriteElementString("IsVoided", this.IsVoided ? "true" : "false");
        }

        protected virtual string Element
        {
            get
            {
                // A subclass overrides this to name its root element; ReadXml and WriteXml both
                // use it.
                return String.Empty;
            }
        }

        #endregion

        #region Authorization Rules

        /// <summary>
        /// No authorization rules are registered for single properties; the static Can* methods
        /// below check roles instead.
        /// </summary>
        protected override void AddAuthorizationRules()
        { }

        public static bool CanAddObject()
        {
            // Checks the current user of the ValnoLia security context for the Administrator role.
            // The same test decides CanEditObject and CanDeleteObject, and none of the three looks
            // at a particular document.
            return ValnoLia.Document.Base.Security.ApplicationContext.User.IsInRole("Administrator");
        }

        public static bool CanGetObject()
        {
            // Reading is open to any user.
            return true;
        }

        public static bool CanDeleteObject()
        {
            bool result = false;
            // Written with a flag variable, but the result is the same as the one-line role test
            // in CanAddObject.
            if (ValnoLia.Document.Base.Security.ApplicationContext.User.IsInRole("Administrator"))
            {
                result = true;
            }
            return result;
        }

        public static bool CanEditObject()
        {
            return ValnoLia.Document.Base.Security.ApplicationContext.User.IsInRole("Administrator");
        }
        #endregion
    }
}

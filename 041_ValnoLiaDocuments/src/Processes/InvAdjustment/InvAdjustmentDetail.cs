/*
 * Holds one line of an inventory adjustment, count or reconciliation document, plus a list type
 * that keeps those lines for a parent document. Each line carries system, physical (BackQuantity),
 * adjusted and manual quantities, a bin, a grade and an adjustment code. Many of these values can
 * be rebuilt from the line's serial list, and the "Elementary" and "SerZero" views give line
 * totals when there are no serials and serial-based counts when there are. Setters raise change
 * notifications and mark the owning document dirty. OnReadXml and OnWriteXml map the fields to XML
 * elements. The collection finds lines by id and recalculates document totals when a line is
 * removed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.Contract;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    public class InvAdjustmentDetail : CommodityWirelessDetail
    {
        #region FIELDS
        /// <summary>
        /// Warehouse bin of the line; SetBinBySerials sets it to 0 when the serials do not share
        /// one bin.
        /// </summary>
        protected int _binId;
        protected int _gradeCodeId;
        /// <summary>
        /// Adjusted quantity. It is stored in XML under the element name "BackQuantity", not under
        /// its own name.
        /// </summary>
        protected int _adjQuantity;
        /// <summary>
        /// Manual quantity, stored in XML as "AdditionQty"; it enters both Difference and
        /// NewQuantity.
        /// </summary>
        protected int _manQuantity;
        /// <summary>
        /// Check flag kept as 0 or 1 and mirrored to and from the serial list through the Checked
        /// setter and SetCheckedBySerials.
        /// </summary>
        protected int _checked;
        /// <summary>
        /// Adjustment code id, stored in XML as "DopUni1"; it stays Guid.Empty unless a document
        /// type or the serials set it.
        /// </summary>
        protected Guid _adjustedCodeId = Guid.Empty;
        protected int _lockID;
        protected InvSerialProductList _serialList;
        protected InvStockLocationList _locationList;
        /// <summary>
        /// Fixed default code that the docType constructor and DefaultAdjustedCode use for addition
        /// documents.
        /// </summary>
        private readonly Guid DefaultAdjustedCodeAdd = new Guid("50000000-0000-0000-0000-000000000000");
        /// <summary>
        /// Fixed default code that the docType constructor and DefaultAdjustedCode use for
        /// subtraction documents.
        /// </summary>
        private readonly Guid DefaultAdjustedCodeSub = new Guid("60000000-0000-0000-0000-000000000000");
        /// <summary>
        /// Raised only while CheckAllSerials is pushing this line's check value into its serials,
        /// and reset in a finally block.
        /// </summary>
        public bool CheckAllSerialsInProcess = false;
        /// <summary>
        /// Raised while SetCheckedBySerials runs, so that the Checked setter does not push the
        /// value back down into the serials.
        /// </summary>
        public bool SetCheckedBySerialsInProcess = false;
        #endregion
        #region CONSTRUCTION

        public static InvAdjustmentDetail NewInvAdjustmentDetail()
        {
            return new InvAdjustmentDetail();
        }
        public static InvAdjustmentDetail NewInvAdjustmentDetail(DocumentTypes docType)
        {
            return new InvAdjustmentDetail(docType);
        }
        public static InvAdjustmentDetail NewInvAdjustmentDetail(InvAdjustmentDetail copyFrom)
        {
            return new InvAdjustmentDetail(copyFrom);
        }

        /// <summary>
        /// Gives every new line its own id, marks it as a child object and creates empty serial and
        /// location lists that point back to this line.
        /// </summary>
        protected InvAdjustmentDetail()
        {
            this._id = Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
            this._serialList = new InvSerialProductList(this);
            this._locationList = new InvStockLocationList(this);
        }

        /// <summary>
        /// Only InvAdjustmentAdd and InvAdjustmentSub pick a default adjustment code; any other
        /// document type leaves it as Guid.Empty.
        /// </summary>
        protected InvAdjustmentDetail(DocumentTypes docType)
            : this()
        {
            if (docType == DocumentTypes.InvAdjustmentAdd)
                this._adjustedCodeId = DefaultAdjustedCodeAdd;
            if (docType == DocumentTypes.InvAdjustmentSub)
                this._adjustedCodeId = DefaultAdjustedCodeSub;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so it sets the id, flags and
        /// lists itself. The copy keeps a fresh id, and its serial and location lists start empty;
        /// they are made before Copy, whose Checked setter walks the serials.
        /// </summary>
        protected InvAdjustmentDetail(InvAdjustmentDetail copyFrom)
        {
            this._id = Guid.NewGuid();
            this._serialList = new InvSerialProductList(this);
            this._locationList = new InvStockLocationList(this);
            // Copy runs before MarkAsChild and MarkFull, so the setters it calls act on an object
            // that is not yet flagged as a child.
            this.Copy(copyFrom);
            this.MarkAsChild();
            this.MarkFull();
        }
        #endregion

        /// <summary>
        /// Runs the base copy first, then copies the adjustment fields only when the source is also
        /// an InvAdjustmentDetail. It returns true in both cases.
        /// </summary>
        public override bool Copy(WirelessDetail detail)
        {
            base.Copy(detail);
            InvAdjustmentDetail copyDetails = detail as InvAdjustmentDetail;
            if (copyDetails != null)
            {
                // Checked is set first. Its setter walks this line's own serial list, which the
                // copy constructor has just left empty.
                this.Checked = copyDetails.Checked;
                this.BinId = copyDetails.BinId;
                this.GradeCodeId = copyDetails.GradeCodeId;
                this.ManQuantity = copyDetails.ManQuantity;
                this.AdjQuantity = copyDetails.AdjQuantity;
                // Writes the field directly, so the BackQuantity setter's RecalcTotals on the
                // document does not run during a copy.
                _backQuantity = copyDetails.BackQuantity;
                this.AdjustedCodeId = copyDetails.AdjustedCodeId;
            }
            return true;
        }
        #region COPY

        /// <summary>
        /// Turns an undefined product into a line. The line takes over that product's id and uses
        /// its quantity as the physical quantity. Its product id becomes the hash code of the
        /// product's identifier, and the identifier is kept in BlindLookup.
        /// </summary>
        public void Copy(InvUndefinedProduct undefinedProduct)
        {
            _id = undefinedProduct.Id;
            _backQuantity = undefinedProduct.Quantity;
            _productId = undefinedProduct.Identifier.GetHashCode();
            _lastProductId = 0;
            SystemCategory = 0;
            BlindLookup = undefinedProduct.Identifier;
        }
        #endregion 
        #region EQUAL

        public override string ToString()
        {
            return "InvAdjustmentDetail/" + this._id.ToString();
        }
        /// <summary>
        /// Two lines are equal when their ids are equal, whatever their other values are.
        /// </summary>
        public override bool Equals(object obj)
        {
            InvAdjustmentDetail other = obj as InvAdjustmentDetail;
            if (other == null) { return false; }
            return this._id.Equals(other.ID);
        }
        /// <summary>
        /// Hashes the same id-based string that ToString builds, so lines that are equal also have
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ("InvAdjustmentDetail/" + this._id.ToString()).GetHashCode();
        }
        #endregion
        #region SAVING

        /// <summary>
        /// Adjustment rules apply to add and sub documents. A zero-quantity line on a non-Temporary
        /// document is saved if it is Deleted on a Closed document. It is not saved if its
        /// operation is anything other than DeleteElement, or if it is DeleteElement on a new
        /// document. A line with operation NoChange is never saved. On a count document, a line
        /// whose system and physical quantities are both 0 is skipped.
        /// </summary>
        public virtual bool IsSavable2DB
        {
            get
            {
                // Not allowed to save elements that are new and deleted
                if (this.IsDeleted && this.IsNew)
                    return false;
                // Don't save anything if the document hasn't changed
                if (!this.IsNew && !this.IsDirty && this.WirelessDocument.IsPosted)
                    return false;
                if (this.WirelessDocument is InvAdjustmentAdd || this.WirelessDocument is InvAdjustmentSub)
                {
                    if (this.Quantity == 0 && this.WirelessDocument.DocumentStatusID != DocumentStatuses.Temporary)
                    {
                        if (this.OperationType == (int)DetailOperationTypes.Deleted && this.WirelessDocument.DocumentStatusID == DocumentStatuses.Closed)
                            return true;
                        if (this.OperationType != (int)DetailOperationTypes.DeleteElement)
                            return false;
                        if (this.OperationType == (int)DetailOperationTypes.DeleteElement && this.WirelessDocument.IsNew)
                            return false;
                    }
                    if (this.OperationType == (int)DetailOperationTypes.NoChange)
                        return false;
                }
                if (this.WirelessDocument is InvCount)
                {
                    if (this.Quantity == 0 && this.BackQuantity == 0)
                        return false;
                }
                return true;
            }
        }
        #endregion
        public string BlindLookup { get; set; }

        #region PROPERTIES

        /// <summary>
        /// Count documents work out the operation type from this line's own state, and
        /// reconciliation documents always report Quantity. Every other document type uses the base
        /// logic.
        /// </summary>
        [Browsable(false)]
        internal override int OperationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.WirelessDocument is InvCount)
                    return GetInvCountOperationType(this.WirelessDocument as InvCount);
                else if (this.WirelessDocument is InvReconciliation)
                    return GetInvReconciliationOperationType();
                return base.OperationType;
            }
        }
        private int GetInvReconciliationOperationType()
        {
            return (int)DetailOperationTypes.Quantity;
        }
        /// <summary>
        /// A deleted line gives Deleted and a new line gives Insert. An existing line on a document
        /// that is neither Temporary nor posted gives Update. Any other existing line gives
        /// Quantity.
        /// </summary>
        private int GetInvCountOperationType(InvCount doc)
        {
            int type = (int)DetailOperationTypes.NoChange;
            if (this.IsDeleted)
                type = (int)DetailOperationTypes.Deleted;
            else if (this.IsNew)
                type = (int)DetailOperationTypes.Insert;
            else if (!this.IsNew && doc.DocumentStatusID != DocumentStatuses.Temporary && !this.WirelessDocument.IsPosted)
            {
                if (this.IsDeleted)
                    type = (int)DetailOperationTypes.DeleteElement;
                else
                    type = (int)DetailOperationTypes.Update;
            }
            else if (!this.IsNew)
                type = (int)DetailOperationTypes.Quantity;
            return type;
        }

        /// <summary>
        /// Public wrapper around the base MarkDirty, so outside callers can choose whether the
        /// change event is raised.
        /// </summary>
        public void MarkDirty(bool suppressEvent)
        {
            base.MarkDirty(suppressEvent);
        }

        /// <summary>
        /// A value set from outside is pushed into the serials. A change notification is raised
        /// only if at least one serial was updated, so a line with no serials changes its value
        /// without any notification. When SetCheckedBySerials drives the change, the serials are
        /// left alone and the notification is always raised.
        /// </summary>
        public int Checked
        {
            get { return this._checked; }
            set
            {
                if (this._checked != value)
                {
                    this._checked = value;
                    if (!SetCheckedBySerialsInProcess)
                    {
                        if (CheckAllSerials(_checked))
                            PropertyHasChanged("Checked");
                    }
                    else
                        PropertyHasChanged("Checked");

                }
            }
        }
        /// <summary>
        /// Matched serials take the new value only when Serial4 is "MA" or "MS". Unmatched serials
        /// always take it. The method returns true if any serial was assigned a value.
        /// </summary>
        private bool CheckAllSerials(int val)
        {
            bool change = false;
            CheckAllSerialsInProcess = true;

            try
            {
                foreach (InvSerialProduct item in SerialList)
                {
                    if (item.IsMatched())
                    {
                        if (item.Serial4 == "MA" || item.Serial4 == "MS")
                        {
                            item.Checked = val;
                            change = true;
                        }
                    }
                    if (!item.IsMatched())
                    {
                        item.Checked = val;
                        change = true;
                    }

                }
            }
            finally
            {
                CheckAllSerialsInProcess = false;
            }

            return change;
        }

        /// <summary>
        /// Rebuilds the line flag from the serials. An unchecked line with a checked serial becomes
        /// 1. A checked line with a checked serial stays as it is. If no serial is checked, the
        /// line becomes 0. The early returns still pass through the finally block, which resets the
        /// flag.
        /// </summary>
        public void SetCheckedBySerials()
        {
            SetCheckedBySerialsInProcess = true;
            try
            {
                foreach (InvSerialProduct item in SerialList)
                {
                    if (_checked == 0 && item.Checked == 1)
                    {
                        Checked = 1;
                        return;
                    }
                    else if (_checked == 1 && item.Checked == 1)
                    {
                        return;
                    }
                }
                Checked = 0;
            }
            finally
            {
                SetCheckedBySerialsInProcess = false;
            }
        }

        /// <summary>
        /// Looks through every serial of every line in the same adjustment document. A serial that
        /// links to the changed serial, or that the changed serial links to, gets the changed
        /// serial's bin. The changed serial itself is skipped. On other document types nothing
        /// happens.
        /// </summary>
        public void UpdateLinkedBins(InvSerialProduct changedSerial)
        {
            InvAdjustmentDocument aadoc = this.WirelessDocument as InvAdjustmentDocument;

            if (aadoc == null)
                return;
            foreach (InvAdjustmentDetail det in aadoc.Details)
                foreach (InvSerialProduct ser in det.SerialList)
                    if ((changedSerial.LinkSerial == ser.ID) || (changedSerial.ID == ser.LinkSerial))
                        if (!ReferenceEquals(changedSerial, ser))
                            ser.SetBinId(changedSerial.BinId);
        }

        /// <summary>
        /// Sets the line bin to the bin that all serials share, or 0 if the serials differ or the
        /// list is empty. For example, bins 3, 3, 5 give 0, and 4, 4 give 4.
        /// </summary>
        public void SetBinBySerials()
        {
            if (SerialList.Count == 0)
            {
                BinId = 0;
                return;
            }

            int binid = SerialList[0].BinId;

            foreach (InvSerialProduct item in SerialList)
            {
                if (item.BinId != binid)
                {
                    binid = 0;
                    break;
                }
            }
            BinId = binid;
        }

        public bool IsAdjSub
        {
            get { return (this.WirelessDocument is InvAdjustmentSub); }
        }
        public bool IsAdjAdd
        {
            get { return (this.WirelessDocument is InvAdjustmentAdd); }
        }

        /// <summary>
        /// Gives the default code that matches the document type: the add code, the sub code, or
        /// Guid.Empty for other documents.
        /// </summary>
        public Guid DefaultAdjustedCode
        {
            get
            {
                if (IsAdjAdd)
                    return DefaultAdjustedCodeAdd;
                if (IsAdjSub)
                    return DefaultAdjustedCodeSub;
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Uses the same rule as SetBinBySerials. A code shared by all serials is kept, and mixed
        /// codes or an empty list fall back to DefaultAdjustedCode.
        /// </summary>
        public void SetAdjustedCodeBySerials()
        {
            if (SerialList.Count == 0)
            {
                AdjustedCodeId = DefaultAdjustedCode;
                return;
            }

            Guid _adjCodeId = SerialList[0].AdjustedCodeId;

            foreach (InvSerialProduct item in SerialList)
            {
                if (item.AdjustedCodeId != _adjCodeId)
                {
                    _adjCodeId = DefaultAdjustedCode;
                    break;
                }
            }
            AdjustedCodeId = _adjCodeId;
        }

        /// <summary>
        /// Sets Cost to the average SystemCost of the serials; for example, costs 10 and 20 give
        /// 15. When the list is empty, Cost is left unchanged, and the early return also avoids
        /// dividing by zero.
        /// </summary>
        public void SetCostBySerials()
        {
            decimal total;
            total = 0;
            if (SerialList.Count == 0) return;
            foreach (InvSerialProduct item in SerialList)
            {
                total += item.SystemCost;
            }
            this.Cost = total / SerialList.Count;
        }

        public InvSerialProductList SerialList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._serialList; }
        }
        public InvStockLocationList StockLocationList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._locationList; }
        }

        /// <summary>
        /// Replaces the location list with a new empty one. Code that still holds the old list
        /// keeps its own reference to it.
        /// </summary>
        public void CreateLocationList()
        {
            this._locationList = new InvStockLocationList(this);
        }

        /// <summary>
        /// Like the setters below, this one does nothing when the value is unchanged. Otherwise it
        /// raises the notification and marks the document dirty if the line is attached to one.
        /// </summary>
        public int BinId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._binId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._binId)
                {
                    this._binId = value;
                    PropertyHasChanged("BinId");
                    if (this.WirelessDocument != null)
                        this.WirelessDocument.MarkAsDirty();
                }
            }
        }
        public int GradeCodeId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._gradeCodeId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._gradeCodeId)
                {
                    this._gradeCodeId = value;
                    PropertyHasChanged("GradeCodeId");
                    if (this.WirelessDocument != null)
                        this.WirelessDocument.MarkAsDirty();
                }
            }
        }

        public Guid AdjustedCodeId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._adjustedCodeId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._adjustedCodeId)
                {
                    this._adjustedCodeId = value;
                    PropertyHasChanged("AdjustedCodeId");
                    if (this.WirelessDocument != null)
                        this.WirelessDocument.MarkAsDirty();
                }
            }
        }
        /// <summary>
        /// Physical quantity, stored in XML as "FactQuantity". Unlike the other setters, it also
        /// makes the document recalculate its totals.
        /// </summary>
        public int BackQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._backQuantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._backQuantity)
                {
                    this._backQuantity = value;
                    PropertyHasChanged("BackQuantity");
                    if (this.WirelessDocument != null)
                    {
                        this.WirelessDocument.MarkAsDirty();
                        this.WirelessDocument.RecalcTotals();
                    }
                }
            }
        }
        public int ManQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._manQuantity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._manQuantity)
                {
                    this._manQuantity = value;
                    PropertyHasChanged("ManQuantity");
                    if (this.WirelessDocument != null)
                        this.WirelessDocument.MarkAsDirty();
                }
            }
        }
        public int LockID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._lockID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._lockID)
                {
                    this._lockID = value;
                    PropertyHasChanged("LockID");
                    if (this.WirelessDocument != null)
                        this.WirelessDocument.MarkAsDirty();
                }
            }
        }
        
        /// <summary>
        /// Shows the manual quantity with its sign reversed in both directions; for example,
        /// setting 3 stores -3 in ManQuantity.
        /// </summary>
        public int ManQuantitySub
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ManQuantity * -1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.ManQuantity = value * -1; }
        }
        /// <summary>
        /// For lines without serials, this reads the size of the manual quantity, and setting n
        /// stores -n. Lines with serials read 0 and ignore writes.
        /// </summary>
        public int SerZeroManQuantityDeficit
        {
            get
            {
                if (this.SerialList.Count == 0)
                    return Math.Abs(this.ManQuantity);
                else
                    return 0;
            }
            set
            {
                if (this.SerialList.Count == 0)
                    this.ManQuantity = (-1 * value);
            }
        }
        /// <summary>
        /// Shows the manual quantity only for lines without serials. Lines with serials read 0 and
        /// ignore writes.
        /// </summary>
        public int SerZeroManQuantity
        {
            get
            {
                if (this.SerialList.Count == 0)
                    return this.ManQuantity;
                else
                    return 0;
            }
            set
            {
                if (this.SerialList.Count == 0)
                    this.ManQuantity = value;
            }
        }
        public int AdjQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._adjQuantity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != this._adjQuantity)
                {
                    this._adjQuantity = value;
                    PropertyHasChanged("AdjQuantity");
                    if (this.WirelessDocument != null)
                        this.WirelessDocument.MarkAsDirty();
                }
            }
        }
        /// <summary>
        /// Absolute value of AdjQuantity; for example, -4 reads as 4. Values assigned to it are
        /// ignored.
        /// </summary>
        public int AbsAdjQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._adjQuantity >= 0)
                    return this._adjQuantity;
                return -1 * this._adjQuantity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// The getter returns 0 for lines with serials, but the setter writes AdjQuantity whatever
        /// the serial count is.
        /// </summary>
        public int SerZeroAdjQuantity
        {
            get
            {
                if (this.SerialList.Count == 0)
                    return this.AdjQuantity;
                else
                    return 0;
            }
            set
            {
                this.AdjQuantity = value;
            }
        }
        /// <summary>
        /// Physical minus system, adjusted and manual quantities. For example, BackQuantity 10,
        /// Quantity 7, AdjQuantity 1 and ManQuantity 0 give 2. HasOverstock and HasDeficit use its
        /// sign for lines without serials.
        /// </summary>
        public int Difference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.BackQuantity - this.Quantity - this.AdjQuantity - this.ManQuantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        public int AbsDifference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Difference >= 0)
                    return Difference;
                else
                    return -1 * Difference;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// System quantity plus adjusted and manual quantities; with the numbers above, 7 + 1 + 0 =
        /// 8.
        /// </summary>
        public int NewQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Quantity + this.AdjQuantity + this.ManQuantity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// For a line without serials this is the physical quantity. With serials, each serial
        /// counts as one unit.
        /// </summary>
        public int ElementaryPhysicalQty
        {
            get
            {
                if (SerialList.Count == 0)
                    return BackQuantity;
                return SerialList.Count;
            }
            set { }
        }
        /// <summary>
        /// For lines without serials this gives Difference rather than the physical quantity; with
        /// serials it gives the serial count.
        /// </summary>
        public int ElementaryPhysicalQtyCopy
        {
            get
            {
                if (SerialList.Count == 0)
                    return Difference;
                else
                    return ElementaryPhysicalQty;
            }
        }
        public int SerZeroPhysicalQty
        {
            get
            {
                if (SerialList.Count == 0)
                    return BackQuantity;
                else
                    return 0;
            }
        }
        public int ElementarySystemQty
        {
            get
            {
                if (SerialList.Count == 0)
                    return Quantity;
                return SerialList.Count;
            }
            set { }
        }
        /// <summary>
        /// For lines without serials this gives Difference; with serials it gives the serial count
        /// as a negative number.
        /// </summary>
        public int ElementarySystemQtyCopy
        {
            get
            {
                if (SerialList.Count == 0)
                    return Difference;
                else
                    return -1 * ElementarySystemQty;
            }
        }
        public int SerZeroSystemQty
        {
            get
            {
                if (SerialList.Count == 0)
                    return Quantity;
                else
                    return 0;
            }
        }
        /// <summary>
        /// With serials, this counts those whose Serial4 is "MA" or "MS". Without serials it is the
        /// manual quantity, which is also the only case where a write takes effect.
        /// </summary>
        public int ElementaryFixedQty
        {
            get
            {
                if (SerialList.Count == 0)
                    return ManQuantity;
                int sum = 0;

                foreach (InvSerialProduct serial in SerialList)
                    if (serial.Serial4 == "MA" || serial.Serial4 == "MS")
                        sum++;
                return sum;
            }
            set
            {
                if (this.SerialList.Count == 0)
                    this.ManQuantity = value;
            }
        }
        /// <summary>
        /// With serials, this counts those whose Serial4 is "AA" or "AS". Without serials it is the
        /// adjusted quantity.
        /// </summary>
        public int ElementaryAdjQty
        {
            get
            {
                if (SerialList.Count == 0)
                    return AdjQuantity;
                int sum = 0;

                foreach (InvSerialProduct serial in SerialList)
                    if (serial.Serial4 == "AA" || serial.Serial4 == "AS")
                        sum++;
                return sum;
            }
            set
            {
                if (this.SerialList.Count == 0)
                    this.AdjQuantity = value;
            }
        }
        /// <summary>
        /// With serials, this counts those that have both Serial1 and Serial2 filled in and whose
        /// Serial4 is neither "MS" nor "AS".
        /// </summary>
        public int ElementaryNewQty
        {
            get
            {
                if (SerialList.Count == 0)
                    return NewQuantity;
                int sum = 0;

                foreach (InvSerialProduct serial in SerialList)
                    if (serial.Serial1.Length > 0 && serial.Serial2.Length > 0 && serial.Serial4 != "MS" && serial.Serial4 != "AS")
                        sum++;
                return sum;
            }
            set
            {
                if (this.SerialList.Count == 0)
                    this.NewQuantity = value;
            }
        }
        /// <summary>
        /// With serials, there is overstock if any serial has an empty Serial1. Without serials,
        /// there is overstock if Difference is positive.
        /// </summary>
        public bool HasOverstock()
        {            
            if(SerialList.Count > 0)
                return HasEmptySerials((int)SerialsIndex.Column1);
            return Difference > 0;
        }
        /// <summary>
        /// With serials, there is a deficit if any serial has an empty Serial2. Without serials,
        /// there is a deficit if Difference is negative.
        /// </summary>
        public bool HasDeficit()
        {
            if(SerialList.Count > 0)
                return HasEmptySerials((int)SerialsIndex.Column2);
            return Difference < 0;
        }
        /// <summary>
        /// With serials, the line counts as matched if at least one serial has both columns filled
        /// in. Without serials, it counts as matched when Difference is 0.
        /// </summary>
        public bool HasMatched()
        {
            if(SerialList.Count > 0)
                return SerialHasMatched();
            return Difference == 0;
        }

        /// <summary>
        /// Checks the serial column chosen by Index for an empty entry. Any index other than the
        /// two columns handled here gives false.
        /// </summary>
        private bool HasEmptySerials(int Index)
        {
            switch (Index)
            {
                case (int)SerialsIndex.Column1: 
                    for (int i=0;i<_serialList.Count; i++)
                        if (_serialList[i].Serial1.Length == 0)
                            return true;
                    return false;
                case (int)SerialsIndex.Column2:
                    for (int i = 0; i < _serialList.Count; i++)
                        if (_serialList[i].Serial2.Length == 0)
                            return true;
                    return false;
            }
            return false;
        }
        private bool SerialHasMatched()
        {
            for (int i = 0; i < _serialList.Count; i++)
                if(_serialList[i].Serial2.Length != 0 && _serialList[i].Serial1.Length != 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Sets the system quantity to the sum of the stock-location quantities. An empty location
        /// list sets it to 0.
        /// </summary>
        public void RecalcQtyByLocations()
        {
            int total = 0;
            foreach (InvStockLocation row in this.StockLocationList)
                total += row.Quantity;
            this.Quantity = total;
        }
        /// <summary>
        /// Returns the position of the first serial whose Serial1 equals the text exactly (an
        /// ordinal, case-sensitive match), or -1 if there is none.
        /// </summary>
        public int GetSerialIndex(string serial)
        {
            for (int i = 0; i < _serialList.Count; i++)
                if (_serialList[i].Serial1.Equals(serial))
                    return i;
            return -1;
        }
        /// <summary>
        /// serialindex 1 to 4 chooses which serial column is compared. Any other value never
        /// matches, so the method returns -1.
        /// </summary>
        public int GetSerialIndex(string serial, int serialindex)
        {
            for (int i = 0; i < _serialList.Count; i++)
            {
                if (_serialList[i].Serial1.Equals(serial) && serialindex == 1)
                    return i;
                if (_serialList[i].Serial2.Equals(serial) && serialindex == 2)
                    return i;
                if (_serialList[i].Serial3.Equals(serial) && serialindex == 3)
                    return i;
                if (_serialList[i].Serial4.Equals(serial) && serialindex == 4)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns null rather than throwing when no serial has that Serial1 value.
        /// </summary>
        public InvSerialProduct FindSerial(string serial)
        {
            int index = GetSerialIndex(serial);
            if (index == -1)
                return null;
            return _serialList[index];
        }
        public InvSerialProduct FindSerial(string serial, int serialindex)
        {
            int index = GetSerialIndex(serial, serialindex);
            if (index == -1)
                return null;
            return _serialList[index];
        }
        #endregion

        /// <summary>
        /// The base reads its own fields first. Then a second reader is opened over the same text,
        /// with DTD processing ignored and no resolver. Read followed by ReadStartElement moves it
        /// past the root start tag. The values go straight into the fields, so no change
        /// notifications or dirty marks happen while loading.
        /// </summary>
        internal override void OnReadXml(string detail)
        {
            base.OnReadXml(detail);
            using (XmlTextReader reader = new XmlTextReader(new StringReader(detail)))
            {
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.XmlResolver = null;
                reader.Read();
                reader.ReadStartElement();
                // The XML element "BackQuantity" holds the adjusted quantity, and the element
                // "FactQuantity" two lines below fills the physical quantity, which is the
                // property named BackQuantity.
                this._adjQuantity = (int)InvAdjustmentDocument.ReadElement(detail, "BackQuantity", reader, this._adjQuantity);
                this._binId = (int)InvAdjustmentDocument.ReadElement(detail, "BinId", reader, this._binId);
                this._gradeCodeId = (int)InvAdjustmentDocument.ReadElement(detail, "GradeCodeId", reader, this._gradeCodeId);
                this._adjustedCodeId = (Guid)InvAdjustmentDocument.ReadElement(detail, "DopUni1", reader, this._adjustedCodeId);
                this._backQuantity = (int)InvAdjustmentDocument.ReadElement(detail, "FactQuantity", reader, this._backQuantity);
                this._manQuantity = (int)InvAdjustmentDocument.ReadElement(detail, "AdditionQty", reader, this._manQuantity);
                this._parentID = (System.Guid)InvAdjustmentDocument.ReadElement(detail, "ParentDocId", reader, this._parentID);
                this._lockID = (int)InvAdjustmentDocument.ReadElement(detail, "LockID", reader, this._lockID);
            }
        }
        /// <summary>
        /// Writes through the properties, under the same element names that OnReadXml reads.
        /// Adjusted quantity goes out as "BackQuantity" and physical quantity as "FactQuantity".
        /// </summary>
        internal override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);
            writer.WriteElementString("BinId", this.BinId.ToString());
            writer.WriteElementString("GradeCodeId", this.GradeCodeId.ToString());
            writer.WriteElementString("DopUni1", this.AdjustedCodeId.ToString());
            writer.WriteElementString("FactQuantity", this.BackQuantity.ToString());
            writer.WriteElementString("AdditionQty", this.ManQuantity.ToString());
            writer.WriteElementString("BackQuantity", this.AdjQuantity.ToString());
            writer.WriteElementString("LockID", this.LockID.ToString());
        }
        /// <summary>
        /// Element name that this line type reports for its XML.
        /// </summary>
        internal override string Element
        {
            get { return "InvAdjustmentDetails"; }
        }
    }

    /// <summary>
    /// Keeps the adjustment lines of one document. Lookups by id are linear scans over the live
    /// items, and removals make the owning document recalculate its totals.
    /// </summary>
    [Serializable]
    public class InvAdjustmentDetails : BusinessListBase<InvAdjustmentDetails, InvAdjustmentDetail>
    {
        #region PARENT

        /// <summary>
        /// Owning document, set only by the public constructor. Remove, RemoveItem and OnAddingNew
        /// all use it.
        /// </summary>
        private WirelessDocument _document;
        [Browsable(false)]
        public WirelessDocument Document
        {
            get { return _document; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Returns the first live line with that id, or null. Deleted lines are not searched.
        /// </summary>
        public InvAdjustmentDetail this[Guid id]
        {
            get
            {
                foreach (InvAdjustmentDetail item in this.Items)
                    if (item.ID.Equals(id))
                        return item;
                return null;
            }
        }
        /// <summary>
        /// Removes only the first line with a matching id. The document is marked dirty even when
        /// no line matched.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (InvAdjustmentDetail item in this.Items)
                if (item.ID.Equals(id))
                {
                    this.Remove(item);
                    break;
                }
            this.Document.MarkAsDirty();
        }
        /// <summary>
        /// Runs on every removal, including the one from Remove(Guid), so document totals follow
        /// the remaining lines.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _document.RecalcTotals();
        }
        #endregion
        [Browsable(false)]
        public bool IsSaveable
        {
            get { return (this.IsValid && this.IsDirty); }
        }

        #region PROPERTIES

        /// <summary>
        /// Adds up ExtendedCost over the live lines; an empty list gives 0.
        /// </summary>
        public decimal GetSubTotal()
        {
            decimal sum;
            sum = 0;

            foreach (InvAdjustmentDetail detail in this.Items)
                sum += detail.ExtendedCost;
            return sum;
        }

        /// <summary>
        /// Marks every line and each of its serials as no longer new.
        /// </summary>
        internal void MakeOldAllItems()
        {
            foreach (InvAdjustmentDetail item in this.Items)
            {
                item.MakeOld();
                foreach (InvSerialProduct serial in item.SerialList)
                    serial.MakeOld();
            }
        }
        internal void MakeClean()
        {
            foreach (InvAdjustmentDetail item in this.Items)
                item.MakeClean();
        }
        #endregion
        #region CONSTRUCTION

        /// <summary>
        /// New rows added through data binding come from the document factory, which is given the
        /// owning document, so the default row the base would create is replaced.
        /// </summary>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            InvAdjustmentDetail newItem = DocumentFactory.NewInventoryAdjustmentDetail(Document);
            e.NewObject = newItem;
        }

        public bool Contains(Guid id)
        {
            foreach (InvAdjustmentDetail det in this.Items)
                if (det.ID.Equals(id))
                    return true;
            return false;
        }
        /// <summary>
        /// Searches only the lines already removed and waiting in DeletedList, unlike Contains,
        /// which searches the live lines.
        /// </summary>
        public bool ContainsDeleted(Guid id)
        {
            foreach (InvAdjustmentDetail det in this.DeletedList)
                if (det.ID.Equals(id))
                    return true;
            return false;
        }
        public InvAdjustmentDetail Find(Guid id)
        {
            foreach (InvAdjustmentDetail detail in this.Items)
                if (detail.ID.Equals(id))
                    return detail;
            return null;
        }
        /// <summary>
        /// Compares the text form of each line's ProductID with the given string and returns the
        /// first match or null.
        /// </summary>
        public InvAdjustmentDetail Find(string product_Id)
        {
            foreach (InvAdjustmentDetail detail in this.Items)
                if (detail.ProductID.ToString() == product_Id)
                    return detail;
            return null;
        }

        /// <summary>
        /// Leaves the document null and does not mark the list as a child.
        /// </summary>
        private InvAdjustmentDetails()
        {
            this._document = null;
            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
        }

        /// <summary>
        /// Used when a document owns the list. It links the document and marks the list as a child,
        /// so it is saved together with its parent.
        /// </summary>
        public InvAdjustmentDetails(WirelessDocument doc)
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

/*
 * Base class for inventory adjustment documents: it holds the shared header fields, a detail list
 * owned by the document, and the XML round trip used to load and save them. OnReadXml parses the
 * header, hands its markup to the base class and pulls the adjustment fields out through
 * ReadElement. It then walks the sibling nodes that follow, adding details first and attaching
 * serials and stock locations to the detail they name. OnWriteXml mirrors that order: header
 * fields, then the open element is closed, then details, serials and stock locations. Property
 * setters flag the shared header as edited and raise change notification only when the value
 * actually differs.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    [XmlInclude(typeof(InvAdjustmentAdd))]
    [XmlInclude(typeof(InvAdjustmentSub))]
    [XmlInclude(typeof(InvCount))]
    [XmlInclude(typeof(InvReconciliation))]
    public abstract class InvAdjustmentDocument : WirelessDocument
    {
        /// <summary>
        /// The adjustment document types by their process names: the physical inventory is the
        /// count (DocumentTypes.InvCount).
        /// </summary>
        public enum DocumentTypeEnum
        {
            PhysicalInventory = DocumentTypes.InvCount
        }

        #region ctor

        protected InvAdjustmentDocument()
        {
            // The detail list is created with this document as its owner and is readonly, so every
            // read, write and ParentID change works on this one list.
            _items = new InvAdjustmentDetails(this);
        }

        #endregion ctor

        #region fields, properties

        /// <summary>
        /// The reconciliation type.
        /// </summary>
        private int _reconciliationType;

        /// <summary>
        /// The start date time.
        /// </summary>
        private DateTime _startDateTime = DateTime.Now;

        /// <summary>
        /// The end date time.
        /// </summary>
        private DateTime _endDateTime = DateTime.Now;

        /// <summary>
        /// The reconciliation type name
        /// </summary>
        private string _reconciliationTypeName = string.Empty;

        /// <summary>
        /// The document title.
        /// </summary>
        protected string _title = string.Empty;

        /// <summary>
        /// The document note.
        /// </summary>
        protected string _note = string.Empty;

        /// <summary>
        /// The document memo.
        /// </summary>
        protected string _memo = string.Empty;

        /// <summary>
        /// The lock ID.
        /// </summary>
        protected int _lockID;

        /// <summary>
        /// The reference number.
        /// </summary>
        protected string _referenceNumber = string.Empty;

        /// <summary>
        /// The previous document status
        /// </summary>
        internal int PrevStatusID;

        /// <summary>Parent ID.</summary>
        private Guid _parentId = Guid.Empty;

        /// <summary>
        /// The reconciliation memo
        /// </summary>
        private string _reconciliationMemo = string.Empty;

        /// <summary>
        /// The reconciliation type.
        /// </summary>
        [Description("Reconciliation Type")]
        public int ReconciliationType
        {
            get
            {
                return this._reconciliationType;
            }

            set
            {
                // Equal values skip the body, so reassigning the current value neither flags the
                // header as edited nor raises PropertyHasChanged.
                if (value != this._reconciliationType)
                {
                    this._reconciliationType = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("ReconciliationType");
                }
            }
        }

        /// <summary>
        /// The reconciliation type name.
        /// </summary>
        [Description("Reconciliation Type Name")]
        public string ReconciliationTypeName
        {
            get
            {
                return _reconciliationTypeName;
            }

            set
            {
                if (value != _reconciliationTypeName)
                {
                    _reconciliationTypeName = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("ReconciliationTypeName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the start date time.
        /// </summary>
        [Description("Start DateTime")]
        public DateTime StartDateTime
        {
            get
            {
                return this._startDateTime;
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the end date time.
        /// </summary>
        [Description("End DateTime")]
        [DataObjectField(false, false, false)]
        public DateTime EndDateTime
        {
            get
            {
                return this._endDateTime;
            }

            set
            {
                if (value != this._endDateTime)
                {
                    this._endDateTime = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("EndDateTime");
                }
            }
        }

        /// <summary>Gets or sets the document title.</summary>
        [Description("Document Title")]
        [DataObjectField(false, false, false, 50)]
        public string Title
        {
            get { return this._title; }

            set
            {
                // Null is coerced to empty, so the field never holds null and assigning null over
                // an empty title counts as no change. Unlike most setters here, it sets
                // IsAdditionalEdit rather than IsCommonEdit.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value != this._title)
                {
                    this._title = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Title");
                }
            }
        }

        /// <summary>
        /// Gets or sets the document note.
        /// </summary>
        [Description("Note")]
        [DataObjectField(false, false, false, 500)]
        public string Note
        {
            get { return this._note; }

            set
            {
                // Unlike Title, null is not coerced here, so assigning null to a non-empty note
                // stores null.
                if (value != this._note)
                {
                    this._note = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("Note");
                }
            }
        }

        /// <summary>
        /// Gets or sets the document memo.
        /// </summary>
        [Description("Memo")]
        [DataObjectField(false, false, false, 500)]
        public string Memo
        {
            get { return this._memo; }

            set
            {
                if (value != this._memo)
                {
                    this._memo = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("Memo");
                }
            }
        }

        /// <summary>Gets or sets the lock id.</summary>
        [Description("LockID")]
        [DataObjectField(false, false, false)]
        public int LockID
        {
            get { return this._lockID; }

            set
            {
                if (value != this._lockID)
                {
                    this._lockID = value;
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("LockID");
                }
            }
        }

        /// <summary>
        /// Gets or sets reference document number.
        /// </summary>
        [Description("Reference Document Number")]
        [DataObjectField(false, false, false, 50)]
        public string ReferenceNumber
        {
            get
            {
                return this._referenceNumber;
            }

            set
            {
                // Same null-to-empty coercion and IsAdditionalEdit flag as Title.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value != this._referenceNumber)
                {
                    this._referenceNumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ReferenceNumber");
                }
            }
        }

        /// <summary>
        /// The items.
        /// </summary>
        protected readonly InvAdjustmentDetails _items;

        /// <summary>Gets list of items.</summary>
        [Description("Document Details")]
        public new InvAdjustmentDetails Details
        {
            get
            {
                return this._items;
            }
        }

        #endregion fields, properties

        /// <summary>
        /// Saving needs both validity and a change; because IsDirty also checks the detail list,
        /// editing only a detail is enough to make the document savable.
        /// </summary>
        public override bool IsSavable
        {
            get
            {
                return this.IsValid && this.IsDirty;
            }
        }

        public void MarkAsDirty()
        {
            base.MarkAsDirty();
        }

        [System.ComponentModel.Browsable(false)]
        public override bool IsDirty
        {
            // A document whose own fields are unchanged still reports dirty when the detail list
            // has pending changes.
            get { return base.IsDirty || this._items.IsDirty; }
        }

        [System.ComponentModel.Browsable(true)]
        public override bool IsValid
        {
            get
            {
                // Combines the base rule set, including the length rules from AddBusinessRules,
                // with the virtual ValidateDocument hook, so an override returning false blocks
                // saving.
                return base.IsValid && this.ValidateDocument();
            }
        }

        #region operations

        internal override void OnRestore()
        {
            base.OnRestore();
            // MakeOldAllItems is applied to the freshly loaded details, and PrevStatusID keeps the
            // status as loaded, before any edit changes it.
            this._items.MakeOldAllItems();

            this.PrevStatusID = this.DocumentStatusID;
        }

        internal override void OnSave()
        {
            base.OnSave();
            // After a save, the details get the same MakeOldAllItems treatment as after a restore.
            this._items.MakeOldAllItems();
        }

        public override string ToString()
        {
            return "InvAdjustmentDocument/" + this._cmnHeader.Number.ToString();
        }

        /// <summary>
        /// Equality and GetHashCode both go by document number.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The 'as' cast accepts any adjustment subtype, so the concrete type of the other
            // document plays no part here; null or any other object is simply unequal.
            InvAdjustmentDocument rDoc = obj as InvAdjustmentDocument;
            if (rDoc == null)
            {
                return false;
            }
            else
            {
                return _cmnHeader.Number.Equals(rDoc.DocumentNumber);
            }
        }

        public override int GetHashCode()
        {
            return ("InvAdjustmentDocument/" + _cmnHeader.Number.ToString()).GetHashCode();
        }

        /// <summary>Gets or sets the parent ID.</summary>
        public Guid ParentID
        {
            get { return this._parentId; }

            // Assignment goes through the virtual SetParentID, so a subclass can extend what gets
            // updated.
            set { this.SetParentID(value); }
        }

        /// <summary>
        /// Sets the parent ID of the document to <paramref name="val" />
        /// and appropriately changes the parent ids of the child elements.
        /// </summary>
        /// <param name="val">The new parent ID.</param>
        protected virtual void SetParentID(Guid val)
        {
            this._parentId = val;
            // Only current details are visited; the DeletedList is not walked.
            foreach (InvAdjustmentDetail detail in this.Details)
            {
                detail.ParentID = val;
            }
        }

        /// <summary>
        /// This function validates documents
        /// </summary>
        /// <returns>True if document is valid</returns>
        internal virtual bool ValidateDocument()
        {
            // The base version accepts every document; because the method is virtual, a subtype
            // can add document-level checks that IsValid then requires.
            bool isValid = true;

            return isValid;
        }

        #endregion operations

        #region Business Rules

        /// <summary>
        /// Add all fields and object rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Base rules are registered first, then length limits matching the DataObjectField
            // sizes: ReferenceNumber 50, Title 50, Note 500.
            base.AddBusinessRules();

            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("ReferenceNumber", 50));
            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Title", 50));
            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Note", 500));
        }

        #endregion Business Rules

        #region reading

        /// <summary>
        /// Reads the element.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="reader">The reader.</param>
        /// <param name="defaultValue">The default value.</param>
        public static object ReadElement(
            string xml, string elementName, XmlTextReader reader, object defaultValue)
        {
            object res = null;
            // defaultValue fixes the result type and must not be null, since GetType is called on
            // it. A Guid is read as a string and parsed once found.
            Type type = defaultValue.GetType();
            if (type == typeof(Guid))
            {
                type = typeof(string);
            }

            // A plain text search of the whole XML decides whether the element exists at all; if
            // it does not, the reader is not moved and defaultValue is returned.
            if (xml.Contains("<" + elementName))
            {
                // OnReadXml passes one reader for all fields, so it usually sits past earlier
                // elements and the search continues forward.
                if (elementName != reader.LocalName)
                {
                    if (reader.ReadToFollowing(elementName, ORMHelpers.Namespace))
                    {
                        res = reader.ReadElementContentAs(type, null, elementName, ORMHelpers.Namespace);
                    }
                    else if (reader.EOF)
                    {
                        // ReadToFollowing only searches forward, so reaching EOF means the element
                        // lies behind the reader. A fresh reader then searches from the start, and
                        // the shared reader stays at EOF. Example: if Note precedes Memo in the
                        // XML, reading Memo moves past Note, and the later Note lookup lands here.
                        using (XmlTextReader xsr = new XmlTextReader(new StringReader(xml)))
                        {
                            if (xsr.ReadToFollowing(elementName, ORMHelpers.Namespace))
                            {
                                res = xsr.ReadElementContentAs(type, null, elementName, ORMHelpers.Namespace);
                            }
                        }
                    }
                }
                else
                {
                    // The reader already sits on the element, so its content is read in place.
                    res = reader.ReadElementContentAs(type, null, elementName, ORMHelpers.Namespace);
                }
            }

            if (res != null)
            {
                // Example: with default Guid.Empty and a GUID string in the element, res holds
                // that string and is parsed here; with no element, Guid.Empty comes back
                // unchanged.
                if (defaultValue.GetType() == typeof(Guid)) res = new Guid((string)res);
                return res;
            }
            return defaultValue;
        }

        protected override void OnReadXml(string xmlData)
        {
            string xml;
            // Two Read calls step onto the header element, and ReadOuterXml captures its full
            // markup for the base class and the field reads below.
            using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
            {
                reader.Read();
                reader.Read();
                xml = reader.ReadOuterXml();
            }
            base.OnReadXml(xml);
            // One reader serves all field lookups in the listed order; ReadElement falls back to a
            // fresh scan whenever an element lies behind it.
            using (XmlTextReader hr = new XmlTextReader(new StringReader(xml)))
            {
                // Each field passes its current value as the default, so a missing element leaves
                // that field unchanged.
                this._reconciliationType = (int)ReadElement(
                    xml, "InventoryMethodId", hr, this._reconciliationType);
                this._reconciliationTypeName = (string)ReadElement(
                    xml, "InventoryMethodName", hr, this._reconciliationTypeName);
                this._title = (string)ReadElement(xml, "Title", hr, this._title);
                this._referenceNumber = (string)ReadElement(xml, "ReferenceNumber", hr, this._referenceNumber);
                this._memo = (string)ReadElement(xml, "Memo", hr, this._memo);
                this._lockID = (int)ReadElement(xml, "LockID", hr, this._lockID);
                this._note = (string)ReadElement(xml, "Note", hr, this._note);
                // The default is the current start time in UTC, and whatever comes back is marked
                // UTC and converted to local. With no DopDt1 element, the local time therefore
                // round-trips to the same value.
                this._startDateTime = (DateTime)ReadElement(xml, "DopDt1", hr, this._startDateTime.ToUniversalTime());
                this._startDateTime = DateTime.SpecifyKind(_startDateTime, DateTimeKind.Utc).ToLocalTime();
            }
            // A second, independent reader walks the whole input again to reach the nodes that
            // follow the header.
            using (XmlTextReader tr = new XmlTextReader(new StringReader(xmlData)))
            {
                // Steps onto the header element as the first reader did, then onto its first
                // child node.
                tr.Read();
                tr.Read();
                tr.Read();

                // Skips every child of the header, then consumes its end tag so the reader stands
                // on the first sibling after it.
                while (tr.NodeType != XmlNodeType.EndElement)
                    tr.Skip();
                tr.ReadEndElement();

                // Nodes are dispatched by name, and each branch consumes its node with
                // ReadOuterXml, Skip or ReadEndElement, so every pass advances and the loop ends
                // at EOF.
                while (!tr.EOF)
                {
                    string nodeName = tr.Name;
                    if ("InvAdjustmentDetails" == nodeName)
                    {
                        string subXmlData = tr.ReadOuterXml();
                        // The new detail has this document as its owner and is added to the list
                        // only after its own XML has been read.
                        InvAdjustmentDetail detail = DocumentFactory.NewInventoryAdjustmentDetail(this);
                        try
                        {
                            detail.OnReadXml(subXmlData);
                            this._items.Add(detail);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ("InvSerialProduct" == nodeName)
                    {
                        string subXmlData = tr.ReadOuterXml();
                        // Serials and stock locations are matched to a detail by the detail ID
                        // inside their XML. The lookup only finds details already added, so they
                        // must come after their detail in the input; those with no match are
                        // dropped.
                        Guid detailId = ORMHelpers.GetDetailIDFromSerialData(subXmlData);
                        InvAdjustmentDetail detail = this._items[detailId];
                        if (detail != null)
                        {
                            InvSerialProduct serial = DocumentFactory.NewInvSerial(detail);
                            try
                            {
                                serial.OnReadXml(subXmlData);
                                detail.SerialList.Add(serial);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else if ("InvStockLocation" == nodeName)
                    {
                        string subXmlData = tr.ReadOuterXml();
                        Guid detailId = ORMHelpers.GetDetailIDFromSerialData(subXmlData);
                        InvAdjustmentDetail detail = this._items[detailId];
                        if (detail != null)
                        {
                            InvStockLocation stockLocation = DocumentFactory.NewInvStockLocation(detail);
                            try
                            {
                                stockLocation.OnReadXml(subXmlData);
                                detail.StockLocationList.Add(stockLocation);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        // Unknown nodes are skipped whole, and a stray end tag, such as the outer
                        // element's closing tag, is consumed.
                        if (XmlNodeType.EndElement == tr.NodeType)
                            tr.ReadEndElement();
                        else
                            tr.Skip();
                    }
                }
            }
            // When the header supplied no parent ID, the first detail's ParentID is adopted.
            if (this._items.Count > 0 && this._parentId == Guid.Empty)
            {
                this._parentId = this._items[0].ParentID;
            }
        }

        #endregion reading

        #region writing

        protected virtual void WriteXmlDetail(
            XmlWriter writer, InvAdjustmentDetail detail)
        {
            // Each detail goes into its own element named by detail.Element, and the detail writes
            // its own fields.
            writer.WriteStartElement(detail.Element);
            detail.OnWriteXml(writer);
            writer.WriteEndElement();
        }

        protected virtual void SaveDetails(XmlWriter writer)
        {
            // Live details are written only when IsSavable2DB holds, and deleted details unless
            // IsNew. Both get the document's LockID stamped first.
            foreach (InvAdjustmentDetail detail in this._items)
            {
                if (detail.IsSavable2DB)
                {
                    detail.LockID = this.LockID;
                    WriteXmlDetail(writer, detail);
                }
            }

            foreach (InvAdjustmentDetail detail in Details.DeletedList)
            {
                if (!detail.IsNew)
                {
                    detail.LockID = this.LockID;
                    WriteXmlDetail(writer, detail);
                }
            }
        }

        protected virtual void SaveSerials(XmlWriter writer)
        {
            foreach (InvAdjustmentDetail detail in this._items)
            {
                // Save serial numbers
                if (detail.IsXmlSaved)
                {
                    // Serials are considered only for details with IsXmlSaved, and serials with
                    // OperationType -1 are never written. Both branches below write the serial. It
                    // is written when it is dirty, the detail's OperationType is not 2 and the
                    // document's is not 5, or otherwise whenever the document is not posted.
                    detail.LockID = this.LockID;
                    foreach (InvSerialProduct serial in detail.SerialList)
                    {
                        if (serial.OperationType != -1)
                        {
                            #region check serial and detail's state

                            if (serial.IsDirty && detail.OperationType != 2 && OperationType != 5)
                            {
                                writer.WriteStartElement(serial.Element);
                                serial.OnWriteXml(writer);
                                writer.WriteEndElement();
                            }
                            else if (!IsPosted)
                            {
                                writer.WriteStartElement(serial.Element);
                                serial.OnWriteXml(writer);
                                writer.WriteEndElement();
                            }

                            #endregion check serial and detail's state
                        }
                    }
                }

                // Deleted serials are written for every detail, whether or not IsXmlSaved holds,
                // provided they are dirty and not new.
                foreach (InvSerialProduct serial in detail.SerialList.DeletedList)
                {
                    if (serial.IsDirty && !serial.IsNew)
                    {
                        writer.WriteStartElement(serial.Element);
                        serial.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                }
            }
        }

        protected virtual void SaveStockLocations(XmlWriter writer)
        {
            foreach (InvAdjustmentDetail detail in this._items)
            {
                // Every stock location of every live detail is written, with no state filter.
                foreach (InvStockLocation stockLocation in detail.StockLocationList)
                {
                    writer.WriteStartElement(stockLocation.Element);
                    stockLocation.OnWriteXml(writer);
                    writer.WriteEndElement();
                }
            }
        }

        protected override void OnWriteXml(XmlWriter writer)
        {
            // Base header output comes first, and the adjustment fields below are written inside
            // the same open element.
            base.OnWriteXml(writer);

            writer.WriteElementString("InventoryMethodId", this.ReconciliationType.ToString());
            // The start time is converted to UTC and formatted as yyyy-MM-ddTHH:mm:ss with no zone
            // suffix.
            writer.WriteElementString("StartDateTime", StartDateTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss"));
            writer.WriteElementString("Title", Title);
            writer.WriteElementString("Note", Note);
            writer.WriteElementString("Memo", this.Memo);
            writer.WriteElementString("LockID", LockID.ToString());
            writer.WriteElementString("ReferenceNumber", this._referenceNumber);

            // Closes the element still open here, so details, serials and stock locations follow
            // as siblings, in the order OnReadXml needs: details before the serials and stock
            // locations that point to them.
            writer.WriteEndElement();

            this.SaveDetails(writer);
            this.SaveSerials(writer);
            this.SaveStockLocations(writer);
        }

        internal override void RecalcTotals()
        {
            // The base document keeps no totals; subclasses override this to compute their own.
            return;
        }

        public void ManuallyRecalcTotals()
        {
            // Calls through the virtual RecalcTotals, so the subclass override runs.
            this.RecalcTotals();
        }

        #endregion writing
    }
}

/*
 * Holds the shared header, detail list and XML round-trip for store-transfer documents, and the
 * request, approval, shipping and receiving types derive from it. Header properties read and write
 * a CommodityAdditionalHeader; each real change flags the additional header as edited and raises a
 * property-changed notice. Totals come from the STDetails list, which the document owns and which
 * receives this document as its parent. OnWriteXml emits the header fields in a fixed order,
 * closes the document element, then writes details and serials as sibling elements, and OnReadXml
 * walks that same layout forward and depends on that order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.ORMProcessors;
using ValnoLia.Documents.Data;

namespace ValnoLia.Documents.Processes.StoreTransfer
{
    /// <summary>
    /// The XmlInclude list lets XmlSerializer handle a reference typed as STDocument when the
    /// object is any of the four derived kinds.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(STRequest))]
    [XmlInclude(typeof(STApproval))]
    [XmlInclude(typeof(STShipping))]
    [XmlInclude(typeof(STReceiving))]
    public abstract class STDocument : WirelessDocument
    {
        /// <summary>
        /// Backing store for every header property below; it is readonly, so the instance built in
        /// the constructor lasts as long as the document.
        /// </summary>
        protected readonly CommodityAdditionalHeader _addHeader;
        // this flag indicates if we need to freight the goods by express, front. 
        protected bool _isExpress;
        /// <summary>
        /// Detail lines of this document, created with the document as owner; totals, dirty state
        /// and XML output all go through this list.
        /// </summary>
        protected readonly STDetails _items;

        /// <summary>
        /// Both members are built here, before any property can reach them, so no getter needs a
        /// null check.
        /// </summary>
        protected STDocument()
        {
            _addHeader = new CommodityAdditionalHeader();
            _items = new STDetails(this);
        }

        /// <summary>
        /// Hidden from property grids; true if the base document state or the detail list reports a
        /// change, so editing one line makes the whole document need saving.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override bool IsDirty
        {
            get
            {
                return base.IsDirty || _items.IsDirty;
            }
        }

        /// <summary>
        /// Title, like ReferenceNumber, ShipViaName, Freight, FOB and TrackingNumber, turns null
        /// into an empty string before comparing, so assigning null to an empty title counts as no
        /// change and raises no notice.
        /// </summary>
        [System.ComponentModel.Description("Document Title")]
        [System.ComponentModel.DataObjectField(false, false, false, 50)]
        public string Title
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.Title;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != _addHeader.Title)
                {
                    _addHeader.Title = value;
                    // Flags that the additional header changed, apart from the base header; the
                    // notice after it lets bound views and dirty tracking see the new value.
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Title");
                }
            }
        }

        /// <summary>
        /// Note, Memo, SenderAddress and ReceiverAddress don't turn null into an empty string, so
        /// null and "" count as different values and switching between them marks the header
        /// edited.
        /// </summary>
        [System.ComponentModel.Description("Note")]
        [System.ComponentModel.DataObjectField(false, false, false, 500)]
        public string Note
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.Note;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.Note)
                {
                    _addHeader.Note = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Note");
                }
            }
        }

        [System.ComponentModel.Description("Memo")]
        [System.ComponentModel.DataObjectField(false, false, false, 500)]
        public string Memo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.Memo;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.Memo)
                {
                    _addHeader.Memo = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Memo");
                }
            }
        }

        [System.ComponentModel.Description("Sender Address")]
        [System.ComponentModel.DataObjectField(false, false, false, 500)]
        public string SenderAddress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.SenderAddress;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.SenderAddress)
                {
                    _addHeader.SenderAddress = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("SenderAddress");
                }
            }
        }

        [System.ComponentModel.Description("Receiver Address")]
        [System.ComponentModel.DataObjectField(false, false, false, 500)]
        public string ReceiverAddress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ReceiverAddress;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.ReceiverAddress)
                {
                    _addHeader.ReceiverAddress = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ReceiverAddress");
                }
            }
        }

        [System.ComponentModel.Description("Reference Document Number")]
        [System.ComponentModel.DataObjectField(false, false, false, 50)]
        public string ReferenceNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ReferenceNumber;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != _addHeader.ReferenceNumber)
                {
                    _addHeader.ReferenceNumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ReferenceNumber");
                }
            }
        }

        /// <summary>
        /// ShipVia is an integer kept in the header; in the XML it travels under the element name
        /// ShippVia.
        /// </summary>
        [System.ComponentModel.Description("Ship Via")]
        public int ShipVia
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ShipVia;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.ShipVia)
                {
                    _addHeader.ShipVia = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ShipVia");
                }
            }
        }

        /// <summary>
        /// Maps to the header's ShippViaName and is neither written nor read by this class's XML
        /// methods.
        /// </summary>
        [System.ComponentModel.Description("Ship Via Name")]
        public string ShipViaName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ShippViaName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != _addHeader.ShippViaName)
                {
                    _addHeader.ShippViaName = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ShipViaName");
                }
            }
        }

        [System.ComponentModel.Description("Freight")]
        [System.ComponentModel.DataObjectField(false, false, false, 50)]
        public string Freight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.Freight;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != _addHeader.Freight)
                {
                    _addHeader.Freight = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Freight");
                }
            }
        }

        [System.ComponentModel.Description("FOB")]
        [System.ComponentModel.DataObjectField(false, false, false, 50)]
        public string FOB
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.FOB;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != _addHeader.FOB)
                {
                    _addHeader.FOB = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("FOB");
                }
            }
        }

        [System.ComponentModel.Description("Tracking Number")]
        [System.ComponentModel.DataObjectField(false, false, false, 50)]
        public string TrackingNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.TrackingNumber;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != _addHeader.TrackingNumber)
                {
                    _addHeader.TrackingNumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("TrackingNumber");
                }
            }
        }

        /// <summary>
        /// Returns the owned list itself, not a copy, so changes made through it act on this
        /// document directly.
        /// </summary>
        [System.ComponentModel.Description("Document Details")]
        public STDetails Details
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// Should a document be changed or not
        /// </summary>
        public bool IsCanEditSender
        {
            // True only while the document is new, so sender fields are editable before the first
            // save; the setter discards its value, so data binding can assign to it with no
            // effect.
            get
            {
                return IsNew;
            }
            // ReSharper disable ValueParameterNotUsed
            set {}
            // ReSharper restore ValueParameterNotUsed
        }

        /// <summary>
        /// Should a document be changed or not
        /// </summary>
        public bool IsCanEditReceiver
        {
            // Same rule as IsCanEditSender; STRequest and STReceiving hide this with a version
            // that always returns false.
            get
            {
                return IsNew;
            }
            // ReSharper disable ValueParameterNotUsed
            set {}
            // ReSharper restore ValueParameterNotUsed
        }

        /// <summary>
        /// Rebuilds TotalQuantity from scratch by summing Quantity over details whose ProductID is
        /// not zero. For quantities 3 (product 12), 2 (product 0) and 4 (product 7) the total is 7.
        /// </summary>
        internal override void RecalcTotals()
        {
            TotalQuantity = 0;
            foreach (STDetail detail in _items)
                if (detail.ProductID != 0)
                    TotalQuantity += detail.Quantity;
        }

        /// <summary>
        /// Incremental form of RecalcTotals that adds one line's quantity change, again only when
        /// its ProductID is not zero; a delta of 3 raises a total of 10 to 13.
        /// </summary>
        internal override void RecalcTotalsWithDelta(WirelessDetail item, decimal extendedCostDelta, int quantityDelta)
        {
            if (item.ProductID != 0)
                TotalQuantity += quantityDelta;
        }

        /// <summary>
        /// Mark the object as dirty so that it will be updated in the database.
        /// </summary>
        public void MarkAsDirty()
        {
            //make sure the object has been marked as dirty
            base.MarkAsDirty();
        }

        /// <summary>
        /// Add detail to the details list
        /// </summary>
        /// <param name="detail">STDetail to add</param>
        /// <returns></returns>
        public STDetail AddDetail(STDetail detail)
        {
            // A null argument adds nothing and returns null, leaving the totals untouched.
            if (detail == null)
                return null;

            // The caller's object never goes into the list; a fresh detail bound to this document
            // is added, then given the argument's values, and that fresh detail is what is
            // returned.
            STDetail newDetail = DocumentFactory.NewSTDetail(this);
            _items.Add(newDetail);
            newDetail.Copy(detail);
            // Totals are rebuilt by a full pass rather than a delta, so the new line's quantity is
            // counted after Copy has set it.
            RecalcTotals();
            return newDetail;
        }

        /// <summary>
        /// set date about Express
        /// </summary>
        public void SetExpress(bool IsExpress)
        {
            // Only stores the flag: it raises no change notice, doesn't mark the document dirty,
            // and the flag is not part of the XML this class writes.
            _isExpress = IsExpress;
        }

        /// <summary>
        /// Read-only view of the flag; changes go through SetExpress or, in derived types, through
        /// the field itself.
        /// </summary>
        public bool IsExpress
        {
            get
            {
                return (_isExpress);
            }
        }

        /// <summary>
        /// After the base step, on both restore and save, the detail list goes through
        /// MakeOldAllItems, and the state it leaves is what the IsNew and IsDirty checks in
        /// OnWriteXml see next time.
        /// </summary>
        internal override void OnRestore()
        {
            base.OnRestore();
            _items.MakeOldAllItems();
        }

        /// <summary>
        /// Same order as on restore: the base step first, then the details.
        /// </summary>
        internal override void OnSave()
        {
            base.OnSave();
            _items.MakeOldAllItems();
        }

        /// <summary>
        /// Built from the document number, while Equals and GetHashCode use the system ID, so two
        /// documents can print alike and still differ.
        /// </summary>
        public override string ToString()
        {
            return "STDocument/" + _cmnHeader.Number.ToString();
        }

        /// <summary>
        /// Any STDocument-derived object with the same ID is equal here; the derived types override
        /// this to also require their own type.
        /// </summary>
        public override bool Equals(object obj)
        {
            STDocument st = obj as STDocument;
            // ReSharper disable RedundantCast
            if (st == null)
                // ReSharper restore RedundantCast
                return false;
            return _sysCmnHeader.ID.Equals(st.ID);
        }

        public override int GetHashCode()
        {
            // Hashing a prefixed ID string gives equal IDs equal hash codes, in line with Equals.
            return ("STDocument/" + _sysCmnHeader.ID.ToString()).GetHashCode();
        }

        #region xml

        /// <summary>
        /// Element name that OnReadXml expects for the document element; each derived type
        /// overrides it, so the reader checks for that type's own name.
        /// </summary>
        protected override string Element
        {
            get { return "STDocument"; }
        }

        /// <summary>
        /// Reads the same text in two passes: the first hands the document element to the base
        /// class, the second pulls this class's header fields and then the detail and serial
        /// elements that follow the document element.
        /// </summary>
        protected override void OnReadXml(string xmlData)
        {
            //  读取父类设置
            string baseXml;
            using (XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(xmlData)))
            {
                // Two Read calls step past the leading nodes to the document element; ReadOuterXml
                // then copies that whole element, header fields included, into baseXml.
                reader.Read();
                reader.Read();
                baseXml = reader.ReadOuterXml();
            }
            // The base class gets only the document element, not the detail and serial elements
            // after it.
            base.OnReadXml(baseXml);

            // Second reader over the same text, positioned the same way, then stepping into the
            // document element so the header fields are its children.
            using (XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(xmlData)))
            {
                reader.Read();
                reader.Read();
                reader.ReadStartElement(Element);

                #region STDocument Head

                // Each field is sought only when its tag appears in baseXml, because
                // ReadToFollowing on a missing element runs to the end of the input and leaves
                // nothing for the detail loop. When the reader already sits on the field it is
                // read in place; otherwise ReadToFollowing moves forward to it, which works only
                // because fields are sought in the order OnWriteXml writes them.
                if (baseXml.Contains("<TrackingNumber"))
                {
                    if ("TrackingNumber" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("TrackingNumber", ORMHelpers.Namespace))
                            _addHeader.TrackingNumber = reader.ReadElementContentAsString("TrackingNumber", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.TrackingNumber = reader.ReadElementString("TrackingNumber", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<ReferenceNumber"))
                {
                    if ("ReferenceNumber" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("ReferenceNumber", ORMHelpers.Namespace))
                            _addHeader.ReferenceNumber = reader.ReadElementContentAsString("ReferenceNumber", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.ReferenceNumber = reader.ReadElementString("ReferenceNumber", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<Title"))
                {
                    if ("Title" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("Title", ORMHelpers.Namespace))
                            _addHeader.Title = reader.ReadElementContentAsString("Title", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.Title = reader.ReadElementString("Title", ORMHelpers.Namespace);
                    }
                }
                // The element is named ShippVia and parsed as an integer, so non-numeric content
                // makes ReadElementContentAsInt throw and the read stops.
                if (baseXml.Contains("<ShippVia"))
                {
                    if ("ShippVia" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("ShippVia", ORMHelpers.Namespace))
                            _addHeader.ShipVia = reader.ReadElementContentAsInt("ShippVia", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.ShipVia = reader.ReadElementContentAsInt("ShippVia", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<Note"))
                {
                    if ("Note" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("Note", ORMHelpers.Namespace))
                            _addHeader.Note = reader.ReadElementContentAsString("Note", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.Note = reader.ReadElementString("Note", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<Memo"))
                {
                    if ("Memo" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("Memo", ORMHelpers.Namespace))
                            _addHeader.Memo = reader.ReadElementContentAsString("Memo", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.Memo = reader.ReadElementString("Memo", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<SenderAddress"))
                {
                    if ("SenderAddress" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("SenderAddress", ORMHelpers.Namespace))
                            _addHeader.SenderAddress = reader.ReadElementContentAsString("SenderAddress", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.SenderAddress = reader.ReadElementString("SenderAddress", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<ReceiverAddress"))
                {
                    if ("ReceiverAddress" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("ReceiverAddress", ORMHelpers.Namespace))
                            _addHeader.ReceiverAddress = reader.ReadElementContentAsString("ReceiverAddress", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.ReceiverAddress = reader.ReadElementString("ReceiverAddress", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<Freight"))
                {
                    if ("Freight" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("Freight", ORMHelpers.Namespace))
                            _addHeader.Freight = reader.ReadElementContentAsString("Freight", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.Freight = reader.ReadElementString("Freight", ORMHelpers.Namespace);
                    }
                }
                if (baseXml.Contains("<FOB"))
                {
                    if ("FOB" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("FOB", ORMHelpers.Namespace))
                            _addHeader.FOB = reader.ReadElementContentAsString("FOB", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _addHeader.FOB = reader.ReadElementString("FOB", ORMHelpers.Namespace);
                    }
                }
                // Skips whatever is left inside the document element, such as tags this class
                // doesn't read, until its closing tag is reached.
                while (XmlNodeType.EndElement != reader.NodeType)
                {
                    reader.Skip();
                }
                
                #endregion
                // Leaves the document element; from here the reader is on the sibling elements
                // that carry details and serials.
                reader.ReadEndElement();

                // Each sibling is handled by its name; ReadOuterXml and Skip both move the reader
                // on, so every branch makes progress and the loop ends at the end of input.
                while (!reader.EOF)
                {
                    string name = reader.Name;

                    if ("STDetails" == name)
                    {
                        // Each STDetails element becomes a new detail bound to this document; if
                        // parsing throws, the exception is swallowed, that detail is not added,
                        // and reading goes on with the next element.
                        string tmpStr = reader.ReadOuterXml();
                        STDetail detailTmp = DocumentFactory.NewSTDetail(this);
                        try
                        {
                            detailTmp.OnReadXml(tmpStr);
                            _items.Add(detailTmp);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if ("SerialProduct" == name && (this is STShipping || this is STReceiving))
                    {
                        // Serial elements are taken only for shipping and receiving documents; in
                        // other types they fall to the else branch and are skipped.
                        string tmpStr = reader.ReadOuterXml();
                        // The owning detail's ID comes from the serial's own data and is looked up
                        // in the list, so a detail must be read before its serials; a serial whose
                        // detail isn't found is dropped, the reader having already moved past it.
                        Guid serialproductId = ORMHelpers.GetDetailIDFromSerialData(tmpStr);

                        STDetail tmpDetail = _items[serialproductId];
                        if (null == tmpDetail)
                            continue;

                        // The serial is created against its detail and added to SerialList only if
                        // its XML reads without an exception.
                        SerialProduct serial = DocumentFactory.NewSerial(tmpDetail);

                        try
                        {
                            serial.OnReadXml(tmpStr);
                            tmpDetail.SerialList.Add(serial);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        if (XmlNodeType.EndElement == reader.NodeType)
                            reader.ReadEndElement();
                        else
                            reader.Skip();
                    }
                }
            }

            // Status 1 is left out of this step; for any other status each detail's SavedQuantity
            // is set to its loaded Quantity, so a line read with Quantity 6 and SavedQuantity 0
            // ends with both at 6.
            if (1 != DocumentStatusID)
            {
                // for transfer header, user may open
                // the transfer request and just click save button to repost the doucment.
                // In this case, we need to set the savedQuantity via the quantity. Otherwise,
                // the savedQuantity may be 0 and the repaly quantity may be greater than saved
                // quality when try to undo this transfer by shipping and receiving document. 
                foreach (STDetail detail in _items)
                {
                    detail.SavedQuantity = detail.Quantity;
                }
            }
        }

        /// <summary>
        /// Header fields are written in the order OnReadXml searches for them; if the two orders
        /// differed, ReadToFollowing could pass a field and lose it along with everything after.
        /// </summary>
        protected override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);

            writer.WriteElementString("TrackingNumber", TrackingNumber);
            writer.WriteElementString("ReferenceNumber", ReferenceNumber);
            writer.WriteElementString("Title", Title);
            writer.WriteElementString("ShippVia", ShipVia.ToString());
            writer.WriteElementString("Note", Note);
            writer.WriteElementString("Memo", Memo);
            writer.WriteElementString("SenderAddress", SenderAddress);
            writer.WriteElementString("ReceiverAddress", ReceiverAddress);
            writer.WriteElementString("Freight", Freight);
            writer.WriteElementString("FOB", FOB);
            // Closes the open document element, so the details and serials below are written after
            // it as siblings, the layout OnReadXml reads after its ReadEndElement.
            writer.WriteEndElement();

            // Writes new and changed details, and unchanged ones too while the document is
            // unposted and its status is not 1; deleted details are written only when they existed
            // before.
            foreach (STDetail detail in _items)
            {
                // New lines with zero quantity are dropped except under status 1: a new line with
                // Quantity 0 under status 2 is skipped, while under status 1 it reaches the IsNew
                // branch and is written.
                if (0 == detail.Quantity && 1 != DocumentStatusID && detail.IsNew)
                    continue;

                if (detail.IsDeleted)
                {
                    if (!detail.IsNew)
                    {
                        writer.WriteStartElement(detail.Element);
                        detail.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                }
                else
                {
                    if (detail.IsNew)
                    {
                        //add all the record
                        writer.WriteStartElement(detail.Element);
                        detail.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                    else if (!detail.IsNew && detail.IsDirty)
                    {
                        writer.WriteStartElement(detail.Element);
                        detail.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                    else if (!IsPosted && 1 != DocumentStatusID)
                    {
                        //limit the record with no change if data posted. 
                        writer.WriteStartElement(detail.Element);
                        detail.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                }
            }

            // Details in the list's DeletedList are written too when they existed before;
            // never-saved ones that were deleted are dropped.
            foreach (STDetail detail in Details.DeletedList)
            {
                if (!detail.IsNew)
                {
                    writer.WriteStartElement(detail.Element);
                    detail.OnWriteXml(writer);
                    writer.WriteEndElement();
                }
            }

            // Serials are written only for details flagged IsXmlSaved, and after all details, so
            // on reading each serial's detail is already in the list.
            foreach (STDetail detail in _items)
            {
                if (detail.IsXmlSaved)
                {
                    foreach (SerialProduct serial in detail.SerialList)
                    {
                        //need track serial changing
                        if (serial.IsDirty && (2 != detail.OperationType) && (5 != detail.OperationType))
                        {
                            // Changed serials are written unless their detail's OperationType is 2
                            // or 5; otherwise an unposted document still writes serials whose own
                            // OperationType is 3.
                            writer.WriteStartElement(serial.Element);
                            serial.OnWriteXml(writer);
                            writer.WriteEndElement();
                        }
                        else if (!IsPosted && 3 == serial.OperationType)
                        {
                            //It's a new document with a new serial product, need to save it to the db
                            writer.WriteStartElement(serial.Element);
                            serial.OnWriteXml(writer);
                            writer.WriteEndElement();
                        }
                    }
                    // Removed serials that existed before are written only when changed and their
                    // detail's OperationType is neither 2 nor 5; new ones are written only once
                    // the document is posted.
                    foreach (SerialProduct serial in detail.SerialList.DeletedList)
                    {
                        if (!serial.IsNew)
                        {
                            //need track serial changing
                            if ((serial.IsDirty) && (2 != detail.OperationType) && (5 != detail.OperationType))
                            {
                                writer.WriteStartElement(serial.Element);
                                serial.OnWriteXml(writer);
                                writer.WriteEndElement();
                            }
                        }
                        else if (IsPosted)
                        {
                            writer.WriteStartElement(serial.Element);
                            serial.OnWriteXml(writer);
                            writer.WriteEndElement();
                        }
                    }
                }
            }
        }
        #endregion
    }
}

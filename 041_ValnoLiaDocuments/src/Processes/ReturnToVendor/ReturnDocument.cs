/*
 * Keeps the shared state of a return-to-vendor document: header text fields, shipping data, a
 * details collection with serial entries, the restocking fee and the totals, along with its XML
 * form. The XmlInclude attributes let XmlSerializer handle the ReturnRequest, ReturnApproving and
 * ReturnShipping subclasses through this abstract base. Most setters store a value only when it
 * differs. They then flag the common header as additionally edited and raise a change
 * notification, and fee or detail changes also rerun RecalcTotals. OnReadXml parses header fields
 * in a fixed order and then the detail and serial elements after the header; OnWriteXml emits the
 * header fields and then only the details and serials whose state calls for writing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

using wl = ValnoLia.Wireless;

using ValnoLia.Documents.ORMProcessors;

using XF = ValnoLia.Documents.XMLFields;

namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    //---------------------------------------------
    [Serializable]
    [XmlInclude(typeof(ReturnRequest))]
    [XmlInclude(typeof(ReturnApproving))]
    [XmlInclude(typeof(ReturnShipping))]
    //---------------------------------------------
    public abstract class ReturnDocument : WirelessDocument
    {

        #region SubTotalAmount

        /// <summary>
        /// The getter always recomputes the subtotal from the details and never returns the value
        /// stored through the setter, so assigning here has no effect on what is read back.
        /// </summary>
        [Description("SubTotal Amount")]
        public override decimal SubTotalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items.GetSubTotal(); }
            // The value is handed to the base property; RecalcTotals assigns through this setter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.SubTotalAmount = value; }
        }

        #endregion

        #region RMANumber

        /// <summary>
        /// Starts as an empty string and is never null after the setter has run, because the setter
        /// turns null into empty.
        /// </summary>
        protected string _rmaNumber = string.Empty;
        /// <summary>
        /// Return materials authorization number
        /// </summary>
        [Description("Return Materials Authorization Number")]
        [DataObjectField(false, false, false, 50)]
        public string RMANumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rmaNumber; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (value != _rmaNumber)
                {
                    _rmaNumber = value;
                    // RMANumber is the only header setter here that calls MarkAsDirty as well as
                    // flagging the additional edit.
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.MarkAsDirty();
                    this.PropertyHasChanged("RMANumber");
                }
            }
        }

        #endregion

        #region ReferenceNumber

        /// <summary>
        /// Like RMANumber, this field is kept non-null by its setter; the reader in OnReadXml
        /// assigns it directly and skips that step.
        /// </summary>
        protected string _refNumber = string.Empty;
        /// <summary>
        /// Reference document number
        /// </summary>
        [Description("Reference Document Number")]
        [DataObjectField(false, false, false, 50)]
        public string ReferenceNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _refNumber; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (value != _refNumber)
                {
                    _refNumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("ReferenceNumber");
                }
            }
        }


        #endregion
                
        #region Title

        /// <summary>
        /// The title setter also turns null into an empty string before it compares, so setting
        /// null on an empty title changes nothing and raises no notification.
        /// </summary>
        protected string _title = string.Empty;
        /// <summary>
        /// Document title
        /// </summary>
        [Description("Document Title")]
        [DataObjectField(false, false, false, 50)]
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _title; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (value != _title)
                {
                    _title = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("Title");
                }
            }
        }

        #endregion


        #region ReturnMethod

        /// <summary>
        /// Starts at 1. OnReadXml overwrites it only when the incoming XML carries the return
        /// method element.
        /// </summary>
        protected int _returnMethod = 1;
        [Description("Return Method")]
        [DataObjectField(false, false, false)]
        public int ReturnMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _returnMethod; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _returnMethod)
                {
                    _returnMethod = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("ReturnMethod");
                }
            }
        }

        #endregion

        #region ReturnMethodName

        /// <summary>
        /// Set only in memory and from OnReadXml. The setter raises no notification and flags no
        /// edit, and OnWriteXml does not write this value back.
        /// </summary>
        protected string _returnMethodName = string.Empty;
        [Description("Return Method Name")]
        public string ReturnMethodName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _returnMethodName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _returnMethodName)
                {
                    _returnMethodName = value;
                }
            }
        }
                
        #endregion
                
        #region Note

        /// <summary>
        /// The Note and Memo setters, like the shipping setters below, have no null-to-empty step,
        /// so a null assignment is stored and written as given.
        /// </summary>
        protected string _note = string.Empty;
        /// <summary>
        /// Note for document
        /// </summary>
        [Description("Note")]
        [DataObjectField(false, false, false, 500)]
        public string Note
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _note; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _note)
                {
                    _note = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("Note");
                }
            }
        }

        #endregion
        
        #region Memo

        protected string _memo = string.Empty;
        /// <summary>
        /// Memo document
        /// </summary>
        [Description("Memo")]
        [DataObjectField(false, false, false, 500)]
        public string Memo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _memo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _memo)
                {
                    _memo = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("Memo");
                }
            }
        }

        #endregion
        
        #region Shipping method & address

        #region ShipVia

        /// <summary>
        /// Numeric shipping method. It is read from and written to the XfShippingMethod element,
        /// while its display name goes only through _shippViaName.
        /// </summary>
        protected int _shipVia;
        [Description("Shipping Via")]
        [Browsable(false)]
        public int ShipVia
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _shipVia; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _shipVia)
                {
                    _shipVia = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("ShipVia");
                }
            }
        }

        #endregion

        #region ShippViaName

        /// <summary>
        /// Filled from OnReadXml or set directly; the setter raises no change notification and
        /// OnWriteXml leaves it out.
        /// </summary>
        protected string _shippViaName = string.Empty;
        [Description("Shipping Via")]
        public string ShipViaName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _shippViaName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _shippViaName)
                {
                    _shippViaName = value;
                }
            }
        }

        #endregion

        #region ShipperServiceId

        /// <summary>
        /// OnWriteXml writes this value, but OnReadXml never sets it.
        /// </summary>
        public int ShipperServiceId
        {
            get;
            set;
        }

        #endregion

        #region ShipperServiceIdReceived

        /// <summary>
        /// OnReadXml stores the incoming shipper service element here rather than in
        /// ShipperServiceId, so the value that was read is kept apart from the value that gets
        /// written.
        /// </summary>
        public int ShipperServiceIdReceived
        {
            get;
            set;
        }

        #endregion

        #region ShippingTrackingNumber

        /// <summary>
        /// Read from and written to the XfShippingTrackingNumber element.
        /// </summary>
        protected string _shippingTrackingNumber = string.Empty;
        [Description("Shipping Tracking Number")]
        [DataObjectField(false, false, false, 50)]
        public string ShippingTrackingNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _shippingTrackingNumber; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _shippingTrackingNumber)
                {
                    _shippingTrackingNumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("ShippingTrackingNumber");
                }
            }
        }

        #endregion

        #region SenderAddress

        /// <summary>
        /// The sender and receiver address setters follow the same pattern: store on change, flag
        /// the additional edit, notify.
        /// </summary>
        protected string _senderAddress = string.Empty;
        /// <summary>
        /// Shipping address;  Ship From:
        /// </summary>
        [Description("Sender Address")]
        [DataObjectField(false, false, false, 500)]
        public string SenderAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _senderAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _senderAddress)
                {
                    _senderAddress = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("SenderAddress");
                }
            }
        }

        #endregion

        #region ReceiverAddress
        
        protected string _receiverAddress = string.Empty;
        /// <summary>
        /// Shipping address;  Ship To:
        /// </summary>
        [Description("Receiver Address")]
        [DataObjectField(false, false, false, 500)]
        public string ReceiverAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _receiverAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _receiverAddress)
                {
                    _receiverAddress = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("ReceiverAddress");
                }
            }
        }

        #endregion

        #region Freight

        /// <summary>
        /// Private, unlike the other header fields, so subclasses reach it only through the Freight
        /// property.
        /// </summary>
        private string _freight = string.Empty;
        [Description("Freight")]
        [DataObjectField(false, false, false, 50)]
        public string Freight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _freight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _freight)
                {
                    _freight = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("Freight");
                }
            }
        }

        #endregion

        #region FOB

        /// <summary>
        /// Private like _freight; OnReadXml fills it from the XfFOB element.
        /// </summary>
        private string _fob = string.Empty;
        [Description("Free On Board")]
        [DataObjectField(false, false, false, 50)]
        public string FOB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fob; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _fob)
                {
                    _fob = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.PropertyHasChanged("FOB");
                }
            }
        }

        #endregion

        #endregion

        #region Details


        /// <summary>
        /// Created once in the constructor with this document as owner and never replaced. Totals,
        /// restocking fees and the XML detail output all read from it.
        /// </summary>
        protected readonly ReturnWirelessDetails _items;

        protected ReturnDocument()
        {
            // The collection is built before any subclass constructor body runs, so subclasses can
            // rely on Details being non-null.
            _items = new ReturnWirelessDetails(this);
        }

        /// <summary>
        /// Add an item Detail (add to the details collection)
        /// </summary>
        public virtual ReturnWirelessDetail AddDetail(ReturnWirelessDetail detail)
        {
            // A null argument adds nothing and returns null without recalculating.
            if (detail == null)
            {
                return null;
            }
            // A fresh detail is made through the factory and added to the collection before it is
            // filled from the argument. The caller's instance therefore never goes into the
            // collection; the returned copy is the one held.
            ReturnWirelessDetail newItem = DocumentFactory.NewReturnDetail(this);
            _items.Add(newItem);
            newItem.Copy(detail);
            // Totals are recalculated on every single add, so a range add recalculates once per
            // item.
            this.RecalcTotals();
            return newItem;
        }

        /// <summary>
        /// Add a list of Detail (add to the details collection)
        /// </summary>
        public virtual void AddRangeDetail(ReturnWirelessDetails details)
        {
            // Each element goes through AddDetail, so each is copied into a new detail rather than
            // moved. A null collection throws NullReferenceException at the foreach.
            foreach (ReturnWirelessDetail item in details)
            {
                this.AddDetail(item);
            }
        }

        /// <summary>
        /// Document details
        /// </summary>
        [Description("Document Details")]
        public ReturnWirelessDetails Details
        {
            // Read-only access to the live collection; callers change its contents but cannot
            // replace it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items; }
        }

        #endregion

        #region RestokingFee

        /// <summary>
        /// Zero means the fee is one document-level amount held in _docRestockingFee; any other
        /// value means the fee is summed from the details. OnRestore may set it to
        /// RestockingFeeMethods.ApplyTo_ItemList.
        /// </summary>
        protected int _restockingFeeMethod;

        [Description("Restocking Fee Method")]
        [DataObjectField(false, false, false)]
        public int RestockingFeeMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _restockingFeeMethod; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Switching the method changes which fee DocumentRestockingFee returns, so totals
                // are recalculated and the notification names DocumentRestockingFee rather than
                // this property.
                if (value != _restockingFeeMethod)
                {
                    _restockingFeeMethod = value;
                    this.RecalcTotals();
                    this.PropertyHasChanged("DocumentRestockingFee");
                }
            }
        }

        [Description("Total Items Restocking Fee")]
        public virtual decimal TotalItemsRestockingFee
        {
            // Computed by the details collection on each read; nothing here caches it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _items.GetRestockingFee(); }
        }

        /// <summary>
        /// Backing store shared by DocumentRestockingFee and Discount. OnReadXml loads it from the
        /// discount element.
        /// </summary>
        protected decimal _docRestockingFee = decimal.Zero;

        [Description("Document Restocking Fee")]
        public virtual decimal DocumentRestockingFee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: with the method at 0 and _docRestockingFee at 15 the result is 15; with
                // any nonzero method the stored 15 is ignored and the item fees summed by the
                // collection are returned.
                if (_restockingFeeMethod != 0)
                {
                    return TotalItemsRestockingFee;
                }
                else
                {
                    return _docRestockingFee;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only the stored document-level amount changes here. While the method is nonzero
                // the getter keeps returning the item total, so the new value shows only after the
                // method goes back to 0.
                if (value != _docRestockingFee)
                {
                    _docRestockingFee = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.RecalcTotals();
                    this.PropertyHasChanged("DocumentRestockingFee");
                }
            }
        }

        #endregion
        
        #region Discount

        [Description("Discount")]
        public override decimal Discount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // Discount mirrors the document-level fee. It reads as zero whenever fees come
                // from the items, so the fee is never counted as both an item fee and a discount.
                if (_restockingFeeMethod != 0)
                {
                    return decimal.Zero;
                }
                else
                {
                    return _docRestockingFee;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writes the same field as the DocumentRestockingFee setter but raises no change
                // notification.
                if (value != _docRestockingFee)
                {
                    _docRestockingFee = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    this.RecalcTotals();
                }
            }
        }

        #endregion

        #region Totals

        /// <summary>
        /// Recomputes subtotal, total and total quantity from the current details. It is called
        /// after detail adds, fee changes and in OnRestore.
        /// </summary>
        internal override void RecalcTotals()
        {
            SubTotalAmount = _items.GetSubTotal();
            // The total starts as the subtotal; the fee is only ever subtracted from it, never
            // added.
            TotalAmount = SubTotalAmount;

            // The fee is subtracted only when the subtotal is positive. Example: subtotal 100 and
            // fee 15 give a total of 85; a subtotal of 0 or below gives total equal to subtotal
            // with no fee taken.
            if (decimal.Zero < SubTotalAmount)
            {
                TotalAmount = TotalAmount - DocumentRestockingFee;
            }

            int totQty = 0;
            foreach (ReturnWirelessDetail detail in _items)
            {
                // Details with ProductID 0 are left out of the quantity. Example: quantities 2
                // (product 5) and 3 (product 0) give TotalQuantity 2.
                if (detail.ProductID != 0)
                {
                    totQty += detail.Quantity;
                }
            }
            TotalQuantity = totQty;
        }

        #endregion

        #region Data operations

        /// <summary>
        /// Reads in two passes over the same text. The first pass finds the fragment to hand to the
        /// base class and to test for tags; the second walks header fields, details and serials in
        /// document order.
        /// </summary>
        protected override void OnReadXml(string xmlData)
        {
            string sourceXml = xmlData;
            using (System.IO.StringReader sr = new System.IO.StringReader(xmlData))
            using (XmlTextReader XmlR = new XmlTextReader(sr))
            {
                // No external resolver is used, so the reader will not fetch DTDs or other outside
                // entities.
                XmlR.XmlResolver = null;
                // The reader advances two nodes and then takes the outer XML of the node it sits
                // on. That string feeds base.OnReadXml and all the tag checks below.
                XmlR.Read();
                XmlR.Read();
                xmlData = XmlR.ReadOuterXml();
            }

            // The base class parses its own header fields first; the fields below are read on top
            // of that.
            base.OnReadXml(xmlData);

            using (System.IO.StringReader sr = new System.IO.StringReader(sourceXml))
            using (XmlTextReader XmlR = new XmlTextReader(sr))
            {
                XmlR.XmlResolver = null;

                XmlR.Read();
                XmlR.Read();
                // Enters the header element named by Element. Each field below is then either at
                // the reader's current node or found by searching forward from it.
                XmlR.ReadStartElement(Element);

                #region Read xml DOC

                // The substring test on xmlData is a cheap gate. When the tag text is absent, the
                // field keeps its current value and the reader does not move.
                if (xmlData.Contains("<Discount"))
                {
                    // If the reader already sits on the element it is read in place; otherwise
                    // ReadToFollowing searches forward. Because the search only goes forward,
                    // fields must appear in the order this method reads them, or later ones can be
                    // missed.
                    if (XF.XfDiscount != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfDiscount, ORMHelpers.Namespace))
                        {
                            // Fields are assigned directly, not through their setters, so loading
                            // raises no change notifications and flags no additional edit.
                            _docRestockingFee = XmlR.ReadElementContentAsDecimal(XF.XfDiscount, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _docRestockingFee = XmlR.ReadElementContentAsDecimal(XF.XfDiscount, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<RMA"))
                {
                    if (XF.XfRmaNumber != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfRmaNumber, ORMHelpers.Namespace))
                        {
                            _rmaNumber = XmlR.ReadElementContentAsString(XF.XfRmaNumber, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _rmaNumber = XmlR.ReadElementString(XF.XfRmaNumber, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<ReferenceNumber"))
                {
                    if (XF.XfReferenceNumber != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfReferenceNumber, ORMHelpers.Namespace))
                        {
                            _refNumber = XmlR.ReadElementContentAsString(XF.XfReferenceNumber, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _refNumber = XmlR.ReadElementString(XF.XfReferenceNumber, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<Title"))
                {
                    if (XF.XfTitle != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfTitle, ORMHelpers.Namespace))
                        {
                            _title = XmlR.ReadElementContentAsString(XF.XfTitle, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _title = XmlR.ReadElementString(XF.XfTitle, ORMHelpers.Namespace);
                    }
                }

                // Reads the numeric return method; ReadElementContentAsInt throws if the content
                // is not an integer, and that exception leaves this method.
                if (xmlData.Contains("<ReturnMethodId"))
                {
                    if (XF.XfReturnMethod != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfReturnMethod, ORMHelpers.Namespace))
                        {
                            _returnMethod = XmlR.ReadElementContentAsInt(XF.XfReturnMethod, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _returnMethod = XmlR.ReadElementContentAsInt(XF.XfReturnMethod, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<ReturnMethodName"))
                {
                    if (XF.XfReturnMethodName != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfReturnMethodName, ORMHelpers.Namespace))
                        {
                            _returnMethodName = XmlR.ReadElementContentAsString(XF.XfReturnMethodName, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _returnMethodName = XmlR.ReadElementString(XF.XfReturnMethodName, ORMHelpers.Namespace);
                    }
                }

                if (xmlData.Contains("<Note"))
                {
                    if (XF.XfNote != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfNote, ORMHelpers.Namespace))
                        {
                            _note = XmlR.ReadElementContentAsString(XF.XfNote, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _note = XmlR.ReadElementString(XF.XfNote, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<Memo"))
                {
                    if (XF.XfMemo != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfMemo, ORMHelpers.Namespace))
                        {
                            _memo = XmlR.ReadElementContentAsString(XF.XfMemo, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _memo = XmlR.ReadElementString(XF.XfMemo, ORMHelpers.Namespace);
                    }
                }

                // A bare prefix test like this also matches longer tag names that begin with the
                // same text.
                if (xmlData.Contains("<ShippVia"))
                {
                    if (XF.XfShippingMethod != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfShippingMethod, ORMHelpers.Namespace))
                        {
                            _shipVia = XmlR.ReadElementContentAsInt(XF.XfShippingMethod, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _shipVia = XmlR.ReadElementContentAsInt(XF.XfShippingMethod, ORMHelpers.Namespace);
                    }
                }

                if (xmlData.Contains("<ShippViaName"))
                {
                    if (XF.XfShippingMethodName != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfShippingMethodName, ORMHelpers.Namespace))
                        {
                            _shippViaName = XmlR.ReadElementContentAsString(XF.XfShippingMethodName, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _shippViaName = XmlR.ReadElementString(XF.XfShippingMethodName, ORMHelpers.Namespace);
                    }
                }

                // The value that was read goes to ShipperServiceIdReceived, not ShipperServiceId.
                if (xmlData.Contains("<ShipperServiceId"))
                {
                    if (XF.XfShipperServiceId != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfShipperServiceId, ORMHelpers.Namespace))
                        {
                            ShipperServiceIdReceived = XmlR.ReadElementContentAsInt(XF.XfShipperServiceId, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        ShipperServiceIdReceived = XmlR.ReadElementContentAsInt(XF.XfShipperServiceId, ORMHelpers.Namespace);
                    }
                }

                if (xmlData.Contains("<TrackingNumber"))
                {
                    if (XF.XfShippingTrackingNumber != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfShippingTrackingNumber, ORMHelpers.Namespace))
                        {
                            _shippingTrackingNumber = XmlR.ReadElementContentAsString(XF.XfShippingTrackingNumber, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _shippingTrackingNumber = XmlR.ReadElementString(XF.XfShippingTrackingNumber, ORMHelpers.Namespace);
                    }
                }

                if (xmlData.Contains("<SenderAddress"))
                {
                    if (XF.XfSenderAddress != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfSenderAddress, ORMHelpers.Namespace))
                        {
                            _senderAddress = XmlR.ReadElementContentAsString(XF.XfSenderAddress, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _senderAddress = XmlR.ReadElementString(XF.XfSenderAddress, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<ReceiverAddress"))
                {
                    if (XF.XfReceiverAddress != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfReceiverAddress, ORMHelpers.Namespace))
                        {
                            _receiverAddress = XmlR.ReadElementContentAsString(XF.XfReceiverAddress, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _receiverAddress = XmlR.ReadElementString(XF.XfReceiverAddress, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<Freight"))
                {
                    if (XF.XfFreight != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfFreight, ORMHelpers.Namespace))
                        {
                            _freight = XmlR.ReadElementContentAsString(XF.XfFreight, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _freight = XmlR.ReadElementString(XF.XfFreight, ORMHelpers.Namespace);
                    }
                }
                if (xmlData.Contains("<FOB"))
                {
                    if (XF.XfFOB != XmlR.LocalName)
                    {
                        if (XmlR.ReadToFollowing(XF.XfFOB, ORMHelpers.Namespace))
                        {
                            _fob = XmlR.ReadElementContentAsString(XF.XfFOB, ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _fob = XmlR.ReadElementString(XF.XfFOB, ORMHelpers.Namespace);
                    }
                }

                #endregion

                // Skips any remaining header children the loop above did not consume, until the
                // header's closing tag is reached.
                while (XmlR.NodeType != XmlNodeType.EndElement)
                {
                    XmlR.Skip();
                }

                // Closes the header element; the reader now sits on the first detail or serial
                // element after it.
                XmlR.ReadEndElement();

                // Details and serials come after the header as siblings. A serial can attach only
                // to a detail already read, so details must come before their serials.
                while (!XmlR.EOF)
                {
                    string el = XmlR.Name;
                    if (XF.XfReturnDetail == el)
                    {
                        // ReadOuterXml moves the reader past the element, so the loop keeps
                        // advancing without a separate Skip.
                        string xmlDetail = XmlR.ReadOuterXml();
                        ReturnWirelessDetail item = DocumentFactory.NewReturnDetail(this);
                        try
                        {
                            // The detail is added only after its own parse succeeds. A failing
                            // detail is dropped with a debug line, and the rest of the document
                            // still loads.
                            item.OnReadXml(xmlDetail);
                            _items.Add(item);
                        }
                        catch (Exception)
                        { // product not found
                            System.Diagnostics.Debug.WriteLine("ERROR we couldn't find the product " + ">>" + "\r\n" + xmlDetail + "\r\n" + "<<");
                        }
                    }
                    else if (XF.XfSerialProduct == el)
                    {
                        string xmlSerial = XmlR.ReadOuterXml();
                        // The parent detail's ID is taken from the serial's own XML and looked up
                        // in the details already loaded.
                        Guid parId = ORMHelpers.GetDetailIDFromSerialData(xmlSerial);
                        ReturnWirelessDetail det = _items[parId];
                        // A serial whose parent detail is not in the collection is discarded
                        // without creating an item.
                        if (det != null) // not add if we did not find a string
                        {
                            SerialProduct item = DocumentFactory.NewSerial(det);
                            try
                            {
                                item.OnReadXml(xmlSerial);
                                det.SerialList.Add(item);
                            }
                            catch (Exception)
                            { // a broken serial entry is skipped, the document still loads
                            }
                        }
                    }
                    else if (XmlR.NodeType == XmlNodeType.EndElement)
                    {
                        // do not break the read xml parse
                        XmlR.ReadEndElement();
                    }
                    else
                    {
                        // Any other node is skipped so the loop always moves forward and reaches
                        // EOF.
                        XmlR.Skip();
                    }
                }
            } // using (xmlR)
        }//OnReadXml

        /// <summary>
        /// The base class opens the header element and writes its fields; this method adds the
        /// return fields, closes that element, then writes details and serials as siblings in the
        /// same order OnReadXml expects.
        /// </summary>
        protected override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);

            // ReturnMethodName and ShipViaName are not written, although OnReadXml reads them.
            writer.WriteElementString(XF.XfRmaNumber, this.RMANumber);
            writer.WriteElementString(XF.XfReferenceNumber, this.ReferenceNumber);
            writer.WriteElementString(XF.XfTitle, this.Title);
            writer.WriteElementString(XF.XfReturnMethod, this.ReturnMethod.ToString());
            writer.WriteElementString(XF.XfNote, this.Note);
            writer.WriteElementString(XF.XfMemo, this.Memo);

            writer.WriteElementString(XF.XfShippingMethod, this.ShipVia.ToString());
            // Writes ShipperServiceId, while reading fills ShipperServiceIdReceived, so a
            // load-then-save writes the ShipperServiceId held in memory.
            writer.WriteElementString(XF.XfShipperServiceId, ShipperServiceId.ToString());
            writer.WriteElementString(XF.XfShippingTrackingNumber, this.ShippingTrackingNumber);
            writer.WriteElementString(XF.XfSenderAddress, this.SenderAddress);
            writer.WriteElementString(XF.XfReceiverAddress, this.ReceiverAddress);
            writer.WriteElementString(XF.XfFreight, this.Freight);
            writer.WriteElementString(XF.XfFOB, this.FOB);
            // Closes the header element that the base class opened.
            writer.WriteEndElement();

            foreach (ReturnWirelessDetail item in _items)
            {
                // The gate lets a detail through if it has a nonzero quantity, the document status
                // is Return, or the detail is not new. Example: a new detail with quantity 0 on a
                // document whose status is not Return is never written.
                if (item.Quantity != 0 || DocumentStatuses.Return == DocumentStatusID || !item.IsNew)
                {
                    // Deleted details are written only if they already existed; a detail that was
                    // created and deleted before any save leaves no trace.
                    if (item.IsDeleted)
                    {
                        if (!item.IsNew)
                        {
                            writer.WriteStartElement(item.Element);
                            item.OnWriteXml(writer);
                            writer.WriteEndElement();
                        }
                    }
                    else if (item.IsNew)
                    {
                        writer.WriteStartElement(item.Element);
                        item.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                    else if (!item.IsNew && item.IsDirty)
                    {
                        writer.WriteStartElement(item.Element);
                        item.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                    else if (!IsPosted && DocumentStatuses.Return != DocumentStatusID)
                    {
                        writer.WriteStartElement(item.Element);
                        item.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                }
            }

            // Details removed from the collection sit in DeletedList; only those that were not new
            // are written, so removed existing rows still reach the output.
            foreach (ReturnWirelessDetail item in Details.DeletedList)
            {
                if (!item.IsNew)
                {
                    writer.WriteStartElement(item.Element);
                    item.OnWriteXml(writer);
                    writer.WriteEndElement();
                }
            }

            // Serials are written after every detail, and only for details whose IsXmlSaved flag
            // is set, so each serial follows its parent in the output.
            foreach (ReturnWirelessDetail item in _items)
            {
                if (item.IsXmlSaved)
                {
                    foreach (SerialProduct det in item.SerialList)
                    {
                        // Dirty serials are written unless the parent detail's operation type is
                        // PreZvonok or PreZvonokOld.
                        if (det.IsDirty && OperationTypes.PreZvonok != item.OperationType && OperationTypes.PreZvonokOld != item.OperationType)
                        {
                            writer.WriteStartElement(det.Element);

                            det.OnWriteXml(writer);

                            writer.WriteEndElement();
                        }
                        else if (!IsPosted && DetailStatuses.Deleted == det.OperationType)
                        {
                            writer.WriteStartElement(det.Element);

                            det.OnWriteXml(writer);

                            writer.WriteEndElement();
                        }
                    }

                    // Removed serials that already existed are written when dirty, with the same
                    // PreZvonok exclusion. Removed new serials are written only when the document
                    // is posted.
                    foreach (SerialProduct det in item.SerialList.DeletedList)
                    {
                        if (!det.IsNew)
                        {
                            if (det.IsDirty && OperationTypes.PreZvonok != item.OperationType && OperationTypes.PreZvonokOld != item.OperationType)
                            {
                                writer.WriteStartElement(det.Element);

                                det.OnWriteXml(writer);

                                writer.WriteEndElement();
                            }
                        }
                        else
                        {
                            if (IsPosted)
                            {
                                writer.WriteStartElement(det.Element);

                                det.OnWriteXml(writer);

                                writer.WriteEndElement();
                            }
                        }
                    }
                }
            }
        }//OnWriteXml

        internal override void OnRestore()
        {
            // When no document-level fee is stored and any detail has a positive fee, the method
            // switches to item-level fees so the restored totals use the item amounts. The loop
            // stops at the first such detail.
            if (decimal.Zero == _docRestockingFee)
            {
                foreach (ReturnWirelessDetail item in _items)
                {
                    if (decimal.Zero < item.RestockingFee)
                    {
                        _restockingFeeMethod = (int)RestockingFeeMethods.ApplyTo_ItemList;
                        break;
                    }
                }
            }

            // Totals are recalculated before the base restore and before the details are processed
            // by MakeOldAllItems.
            RecalcTotals();

            base.OnRestore();

            // Runs after base.OnRestore has finished.
            _items.MakeOldAllItems();
        }

        internal override void OnSave()
        {
            // The base save runs first, then the details collection's MakeOldAllItems.
            base.OnSave();
            _items.MakeOldAllItems();
        }

        #endregion

        #region Comparers

        public override string ToString()
        {
            // Uses the number from _cmnHeader, while Equals and GetHashCode use the ID from
            // _sysCmnHeader.
            return "ReturnDocument/" + _cmnHeader.Number;
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a ReturnDocument, null included, compares unequal.
            ReturnDocument doc = obj as ReturnDocument;
            if (doc == null)
                return false;
            // Two documents with the same ID are equal even if their other fields differ.
            return _sysCmnHeader.ID.Equals(doc.ID);
        }

        public override int GetHashCode()
        {
            // Hashes a string built from the same ID that Equals compares, so documents with equal
            // IDs get equal hash codes.
            return ("ReturnDocument/" + _sysCmnHeader.ID.ToString()).GetHashCode();
        }

        #endregion
    }
}

/*
 * Defines an abstract, XML-serializable document that adds a header of shipping, payment and
 * address fields and a collection of goods lines to the base wireless document. Each header
 * property reads and writes a field of _addHeader. Most setters act only on a changed value, then
 * set an edit flag on _sysCmnHeader and call PropertyHasChanged. Totals come from the line
 * collection through RecalcTotals or RecalcTotalsWithDelta, and AddDetail keeps them current.
 * OnReadXml parses the document element twice, once through the base class and once for the header
 * fields in a fixed order, then loads the line and serial elements that follow it; OnWriteXml
 * writes the header, then picks lines and serials by their state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Data;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
    /// <summary>
    /// It serves as base type for documents that contain ordinary goods.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(PurchaseOrderOrdering))]
    [XmlInclude(typeof(PurchaseOrderApproving))]
    [XmlInclude(typeof(PurchaseOrderReceiving))]
    [XmlInclude(typeof(PurchaseOrderBilling))]
    public abstract class CommodityWirelessDocument : WirelessDocument
    {
        /// <summary>
        /// Matches one or more of tab, line feed, vertical tab, form feed and carriage return. It
        /// is used only in the ReferenceNumber setter, where each run is deleted, not replaced by a
        /// space. Ordinary spaces are not matched, so "AB 12" keeps its inner space.
        /// </summary>
        private readonly string _pattern = "[\t\n\x000B\f\r]+";
        /// <summary>
        /// Holds the values behind this class's header properties. It is created once in the
        /// constructor and never replaced, so every getter can read it without a null check.
        /// OnReadXml writes its fields directly, which loads values without going through the
        /// setters, their edit flags or their PropertyHasChanged calls.
        /// </summary>
        protected readonly CommodityAdditionalHeader _addHeader;
        /// <summary>
        /// Line collection created with this document passed in. It supplies the subtotal, takes
        /// part in IsDirty, is summed by RecalcTotals, and is the source and target of the line
        /// elements in the XML methods.
        /// </summary>
        protected readonly CommodityWirelessDetails _items;

        /// <summary>
        /// Both members are built before any derived constructor body runs, so a subclass
        /// constructor that touches the header or the lines finds them already in place.
        /// </summary>
        protected CommodityWirelessDocument()
        {
            _addHeader = new CommodityAdditionalHeader();
            _items = new CommodityWirelessDetails(this);
        }

        #region Properties

        #region Business

        #region Info of Document

        /// <summary>
        /// The getter ignores any stored value and asks the line collection on every read, so the
        /// subtotal always follows the current lines. The setter passes the value to the base
        /// property; this getter never returns that stored value.
        /// </summary>
        [Description("SubTotal Amount")]
        public override decimal SubTotalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _items.GetSubTotal();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.SubTotalAmount = value;
            }
        }

        /// <summary>
        /// It indicates the fact that there is data that are not saved if value is True.
        /// </summary>
        [Browsable(false)]
        public override bool IsDirty
        {
            // Combined with the line collection's own state, so any change the collection reports
            // makes the document dirty even when no header field was edited.
            get
            {
                return base.IsDirty ||
                       _items.IsDirty;
            }
        }

        /// <summary>
        /// Tracking Number
        /// </summary>
        [Description("Tracking Number")]
        [DataObjectField(false, false, false, 50)]
        public string TrackingNumber
        {
            // The length 50 in DataObjectField matches the StringMaxLength rule added for
            // TrackingNumber in AddBusinessRules. The attribute only describes the field and does
            // not stop a longer value from being stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.TrackingNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Most header setters below follow this shape: compare with the stored value and,
                // only when it differs, store it, set IsAdditionalEdit on the shared system header
                // and call PropertyHasChanged with the property's name. Assigning the same value
                // again marks nothing and raises no change. String inequality is ordinal and
                // case-sensitive, so going from "abc" to "ABC" counts as a change.
                if (value != _addHeader.TrackingNumber)
                {
                    _addHeader.TrackingNumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("TrackingNumber");
                }
            }
        }

        /// <summary>
        /// Reference Document Number.
        /// </summary>
        [Description("Reference Document Number")]
        [DataObjectField(false, false, false, 50)]
        public string ReferenceNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ReferenceNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Null becomes an empty string first, because Regex.Replace throws on a null input
                // and the value is compared with the stored one just below; assigning null
                // therefore clears the field to "".
                if (value == null) value = String.Empty; //try to reset the existing value
                // The test uses the input before cleaning. A value that differs from the stored
                // one only by removed characters, such as "AB12\n" against a stored "AB12", still
                // takes this branch, stores "AB12" again and is reported as an edit.
                if (value != _addHeader.ReferenceNumber)
                {
                    // Control whitespace runs are removed first, then outer spaces are trimmed: "
                    // AB\r\n12 " becomes " AB12 " after the replace and "AB12" after Trim. The
                    // trimmed text is what the getter returns and what OnWriteXml writes.
                    value = Regex.Replace(value, _pattern, "");
                    _addHeader.ReferenceNumber = value.Trim();

                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ReferenceNumber");
                }
            }
        }

        /// <summary>
        /// Document Title.
        /// </summary>
        [Description("Document Title")]
        [DataObjectField(false, false, false, 50)]
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.Title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Like ReferenceNumber, Title never stores null through its setter. The other
                // string setters keep a null as given, and OnWriteXml then writes it as an empty
                // element.
                if (value == null) value = String.Empty; //try to reset the existing value
                if (value != _addHeader.Title)
                {
                    _addHeader.Title = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Title");
                }
            }
        }

        /// <summary>
        /// Return method.
        /// </summary>
        [Description("Return Method")]
        [Browsable(false)]
        public int ReturnMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Loaded from the ReturnMethodId element in OnReadXml and written back under that
                // same element name in OnWriteXml.
                return _addHeader.ReturnMethod;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.ReturnMethod)
                {
                    _addHeader.ReturnMethod = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ReturnMethod");
                }
            }
        }

        /// <summary>
        /// Return method name.
        /// </summary>
        [Description("Return Method Name")]
        public string ReturnMethodName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ReturnMethodName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Name setters such as this one only store a changed value. They set no edit flag
                // on _sysCmnHeader and call no PropertyHasChanged, so assigning a new name by
                // itself raises no change notification.
                if (value != _addHeader.ReturnMethodName)
                {
                    _addHeader.ReturnMethodName = value;
                }
            }
        }

        /// <summary>
        /// Required Date.
        /// </summary>
        [Description("Required Date")]
        public DateTime RequiredDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.RequiredDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // DateTime inequality compares ticks only and ignores Kind, so the same clock time
                // given once as local and once as UTC counts as unchanged.
                if (value != _addHeader.RequiredDate)
                {
                    _addHeader.RequiredDate = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("RequiredDate");
                }
            }
        }

        /// <summary>
        /// Shipping via.
        /// </summary>
        [Description("Shipping Via")]
        [Browsable(true)]
        public int ShipVia
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ShipVia;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value lives in the header's ShipVia field, but the XML methods use the
                // element name ShippVia for it.
                if (value != _addHeader.ShipVia)
                {
                    _addHeader.ShipVia = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ShipVia");
                }
            }
        }

        /// <summary>
        /// Shipping via name.
        /// </summary>
        [Description("Shipping Via")]
        public string ShippViaName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ShippViaName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.ShippViaName)
                {
                    _addHeader.ShippViaName = value;
                }
            }
        }

        /// <summary>
        /// Shipping to postal address.
        /// </summary>
        [Description("Shipping To")]
        [DataObjectField(false, false, false, 100)]
        public string ShippingTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The property is named ShippingTo but keeps its value in the header's ShipTo
                // field. The XML element uses the property name, ShippingTo. BillingTo maps to
                // BillTo the same way.
                return _addHeader.ShipTo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.ShipTo)
                {
                    _addHeader.ShipTo = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("ShippingTo");
                }
            }
        }

        /// <summary>
        /// Billing to postal address.
        /// </summary>
        [Description("Billing To")]
        [DataObjectField(false, false, false, 100)]
        public string BillingTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.BillTo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.BillTo)
                {
                    _addHeader.BillTo = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("BillingTo");
                }
            }
        }

        /// <summary>
        /// Note - free content.
        /// </summary>
        [Description("Note")]
        [DataObjectField(false, false, false, 500)]
        public string Note
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Note and Memo share a length of 500, both in DataObjectField and in the
                // validation rules added in AddBusinessRules.
                return _addHeader.Note;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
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

        /// <summary>
        /// Memo field for writing the remark.
        /// </summary>
        [Description("Memo")]
        [DataObjectField(false, false, false, 500)]
        public string Memo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.Memo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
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

        /// <summary>
        /// Payment term ID.
        /// </summary>
        [Description("Payment Term")]
        [Browsable(false)]
        public int PaymentTermID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The ID and its name are separate header fields. Changing the ID does not update
                // PaymentTermName, and OnReadXml loads each one from its own element.
                return _addHeader.PaymentTermID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.PaymentTermID)
                {
                    _addHeader.PaymentTermID = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("PaymentTermID");
                }
            }
        }

        /// <summary>
        /// Payment term name
        /// </summary>
        [Description("Payment Term")]
        public string PaymentTermName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.PaymentTermName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.PaymentTermName)
                {
                    _addHeader.PaymentTermName = value;
                }
            }
        }

        /// <summary>
        /// Payment method ID.
        /// </summary>
        [Description("Payment Method")]
        [Browsable(false)]
        public int PaymentMethodID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.PaymentMethodID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.PaymentMethodID)
                {
                    _addHeader.PaymentMethodID = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("PaymentMethodID");
                }
            }
        }

        /// <summary>
        /// Payment method name
        /// </summary>
        [Description("Payment Method")]
        public string PaymentMethodName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.PaymentMethodName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.PaymentMethodName)
                {
                    _addHeader.PaymentMethodName = value;
                }
            }
        }

        /// <summary>
        /// Number of check card (if available).
        /// </summary>
        [Description("Check Card Number")]
        [DataObjectField(false, false, false, 20)]
        public string CheckCardNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Limited to 20 characters by the validation rule. The setter stores longer input
                // as given and leaves the limit to the rule check.
                return _addHeader.CheckCardNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.CheckCardNumber)
                {
                    _addHeader.CheckCardNumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("CheckCardNumber");
                }
            }
        }

        /// <summary>
        /// The date on which the invoice should be paid to receive the special discount rate.
        /// </summary>
        [Description("Discont Date")]
        public DateTime DiscontDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // OnWriteXml writes this value with ToShortDateString, which drops the time of
                // day; after a write and a read, a value that had a time comes back at midnight of
                // the same day.
                return _addHeader.DiscontDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.DiscontDate)
                {
                    _addHeader.DiscontDate = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("DiscontDate");
                }
            }
        }

        /// <summary>
        /// Discont percentage if DiscontDate is not reached.
        /// </summary>
        [Description("Term Discount")]
        public decimal TermDiscount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.TermDiscount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Decimal equality ignores trailing zeros, so assigning 2.50 while 2.5 is stored
                // is not a change, and the stored scale stays as it was.
                if (value != _addHeader.TermDiscount)
                {
                    _addHeader.TermDiscount = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("TermDiscount");
                }
            }
        }

        /// <summary>
        /// Address of sender.
        /// </summary>
        [Description("Sender Address")]
        [DataObjectField(false, false, false, 500)]
        public string SenderAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.SenderAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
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

        /// <summary>
        /// Address of receiver.
        /// </summary>
        [Description("Receiver Address")]
        [DataObjectField(false, false, false, 500)]
        public string ReceiverAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.ReceiverAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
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

        /// <summary>
        /// Freight.
        /// </summary>
        [Description("Freight")]

        [DataObjectField(false, false, false, 50)]
        public string Freight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.Freight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.Freight)
                {
                    // Freight is free text, not an amount. It does not enter TotalAmount, which
                    // RecalcTotals builds from the subtotal and ShippingCost only.
                    _addHeader.Freight = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Freight");
                }
            }
        }

        /// <summary>
        /// Free on board.
        /// </summary>
        [Description("Free On Board")]
        [DataObjectField(false, false, false, 50)]
        public string FOB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.FOB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.FOB)
                {
                    _addHeader.FOB = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("FOB");
                }
            }
        }

        /// <summary>
        /// Bin Identified
        /// </summary>
        [Description("Bin ID")]
        public int BinID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.BinID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.BinID)
                {
                    _addHeader.BinID = value;
                    // This setter sets IsCommonEdit instead of IsAdditionalEdit, so the change is
                    // recorded on the common-edit flag of _sysCmnHeader, not the additional-edit
                    // flag.
                    _sysCmnHeader.IsCommonEdit = true;
                    PropertyHasChanged("BinID");
                }
            }
        }

        /// <summary>
        /// Name of Bin
        /// </summary>
        [Description("Name of Bin")]
        [DataObjectField(false, false, false, 50)]
        public string BinName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.BinName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.BinName)
                {
                    _addHeader.BinName = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("BinName");
                }
            }
        }

        /// <summary>
        /// RMA number
        /// </summary>
        [Description("Return Materials Authorization Number")]
        [DataObjectField(false, false, false, 50)]
        public string RMANumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.RMANumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.RMANumber)
                {
                    _addHeader.RMANumber = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("RMANumber");
                }
            }
        }

        /// <summary>
        /// Set Shipping Cost as Read-only.
        /// </summary>
        [Description("Is it possible to change Shipping Cost")]
        [Browsable(false)]
        public bool IsAllowChangeShippingCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.AllowChangeShippingCost;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Like the name properties, the two Allow flags change only the header field, with
                // no edit flag and no notification. OnReadXml loads them from the
                // AllowChangeShippingCost and AllowChangeDocDate elements.
                if (value != _addHeader.AllowChangeShippingCost)
                {
                    _addHeader.AllowChangeShippingCost = value;
                }
            }
        }

        /// <summary>
        /// Set Document Date as Read-only.
        /// </summary>
        [Description("Is it possible to change Document Date")]
        [Browsable(false)]
        public bool IsAllowChangeDocDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addHeader.AllowChangeDocDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _addHeader.AllowChangeDocDate)
                {
                    _addHeader.AllowChangeDocDate = value;
                }
            }
        }

        /// <summary>
        /// List of commodity items.
        /// </summary>
        [Description("Document Details")]
        public CommodityWirelessDetails Details
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the same collection instance held in _items, not a copy, so changes made
                // through it act directly on this document's lines.
                return _items;
            }
        }

        #endregion/*Info of Document*/

        #endregion/*Business*/

        #endregion/*Properties*/

        #region Methods

        /// <summary>
        /// Adds a copy of the argument, not the argument itself. A fresh line made by
        /// DocumentFactory for this document goes into the collection, is filled from detail with
        /// Copy, and then totals are recomputed. The returned object is the one held in Details, so
        /// later edits to the argument do not reach the document. A null detail returns null and
        /// changes nothing.
        /// </summary>
        public virtual CommodityWirelessDetail AddDetail(CommodityWirelessDetail detail)
        {
            if (detail == null) return null;
            CommodityWirelessDetail newDetail = DocumentFactory.NewCommodityDetail(this);
            // The new line is already a member of _items while Copy sets its values.
            _items.Add(newDetail);
            newDetail.Copy(detail);
            // One full recount for each added line; see RecalcTotals.
            RecalcTotals();
            return newDetail;
        }

        /// <summary>
        /// Passes each entry to AddDetail. Null entries are therefore skipped, every added line is
        /// a copy, and totals are recounted once per entry. A null collection throws as soon as the
        /// foreach starts.
        /// </summary>
        public virtual void AddRangeDetail(CommodityWirelessDetails details)
        {
            foreach (CommodityWirelessDetail det in details)
            {
                AddDetail(det);
            }
        }

        #region for internals

        /// <summary>
        /// Rebuilds all three totals from scratch. Only lines with a non-zero ProductID add to the
        /// quantity: lines with quantities 3, 2 and 4 and ProductIDs 7, 0 and 9 give a
        /// TotalQuantity of 7. The subtotal comes from the collection, and TotalAmount adds
        /// ShippingCost to it, so a subtotal of 120.50 with shipping of 10 gives 130.50.
        /// </summary>
        internal override void RecalcTotals()
        {
            // Summed apart, so that totals which come out the same leave the document unchanged.
            int quantity = 0;
            foreach (CommodityWirelessDetail item in _items)
            {
                if (item.ProductID != 0)
                    quantity += item.Quantity;
            }
            TotalQuantity = quantity;

            SubTotalAmount = _items.GetSubTotal();
            // SubTotalAmount is read back through its getter, which asks the collection again, so
            // TotalAmount is built on the subtotal just computed.
            TotalAmount = SubTotalAmount + ShippingCost;
        }

        #endregion /*for internals*/

        #region for intervals

        /// <summary>
        /// This method is called after detail is changed.
        /// </summary>
        /// <param name="item">The changed <see cref="WirelessDetail"/>.</param>
        /// <param name="extendedCostDelta">The delta in the extended cost of the item.</param>
        /// <param name="quantityDelta">The delta in the extended quantity of the item.</param>
        internal override void RecalcTotalsWithDelta(WirelessDetail item, decimal extendedCostDelta, int quantityDelta)
        {
            // Applies one line's change to the totals without a full recount, keeping TotalAmount
            // equal to the subtotal plus ShippingCost.
            SubTotalAmount += extendedCostDelta;
            TotalAmount = SubTotalAmount + ShippingCost;
            // The quantity moves by the delta alone; a total of 10 with a delta of -3 becomes 7.
            TotalQuantity += quantityDelta;
        }

        #endregion /*for internals*/

        #region For Serialization

        /// <summary>
        /// Reads the serialized document in two passes over the same string. The first pass cuts
        /// out the document element and hands it to the base class. The second pass walks that
        /// element again for this class's header fields, then reads the line and serial elements
        /// that follow it. Header values go straight into _addHeader, bypassing this class's
        /// setters.
        /// </summary>
        protected override void OnReadXml(string xmlData)
        {
            string xmlWirelessDoc;
            // The two Read calls expect the input to begin with an XML declaration and one
            // whitespace node, so that the reader then stands on the document element; with any
            // other start, ReadOuterXml would return a different node. With XmlResolver set to
            // null, no external DTDs or entities are fetched.
            using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)) { XmlResolver = null })
            {
                reader.Read(); //xml tag
                reader.Read(); //space
                // ReadOuterXml returns the document element with all its children and moves past
                // it; the line and serial elements after it are not part of this string. The
                // Contains tests below search this string.
                xmlWirelessDoc = reader.ReadOuterXml();
            }
            // The base class parses its own fields from the document element first. The second
            // pass below looks only for this class's elements.
            base.OnReadXml(xmlWirelessDoc);

            // A new reader over the original input is needed, because the first one has already
            // moved past the document element.
            using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)) { XmlResolver = null })
            {
                reader.Read();  //xml tag
                reader.Read();  //space
                // Enters the document element. ReadStartElement throws an XmlException if the
                // current element is not named this.Element.
                reader.ReadStartElement(this.Element);
                // Each block first checks the raw markup for the opening tag. An absent field is
                // not searched for, and its header value keeps what it had, such as the
                // constructor default. When the tag is present, the reader moves to it only if it
                // is not already there, since reading the previous element can leave the reader on
                // this one.
                if (xmlWirelessDoc.Contains("<TrackingNumber"))
                {
                    // ReadToFollowing only moves forward, so these blocks must stay in the same
                    // order in which the elements appear in the input.
                    if ("TrackingNumber" != reader.LocalName)
                    {
                        // When the search finds nothing, the field keeps its previous value.
                        if (reader.ReadToFollowing("TrackingNumber", ORMHelpers.Namespace))
                        {
                            _addHeader.TrackingNumber = reader.ReadElementContentAsString("TrackingNumber", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        // ReadElementString and ReadElementContentAsString both return the text
                        // and leave the reader after the end tag, ready for the next field.
                        _addHeader.TrackingNumber = reader.ReadElementString("TrackingNumber", ORMHelpers.Namespace);
                    }
                }
                if (xmlWirelessDoc.Contains("<ReferenceNumber"))
                {
                    if ("ReferenceNumber" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("ReferenceNumber", ORMHelpers.Namespace))
                        {
                            _addHeader.ReferenceNumber = reader.ReadElementContentAsString("ReferenceNumber", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _addHeader.ReferenceNumber = reader.ReadElementString("ReferenceNumber", ORMHelpers.Namespace);
                    }
                }
                if (xmlWirelessDoc.Contains("<Title"))
                {
                    if ("Title" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("Title", ORMHelpers.Namespace))
                        {
                            _addHeader.Title = reader.ReadElementContentAsString("Title", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _addHeader.Title = reader.ReadElementString("Title", ORMHelpers.Namespace);
                    }
                }
                if (xmlWirelessDoc.Contains("<ReturnMethodId"))
                {
                    if ("ReturnMethodId" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("ReturnMethodId", ORMHelpers.Namespace))
                        {
                            // ReadElementContentAsInt throws when the text is not a valid integer,
                            // and the exception leaves OnReadXml, stopping the whole load.
                            _addHeader.ReturnMethod = reader.ReadElementContentAsInt("ReturnMethodId", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _addHeader.ReturnMethod = reader.ReadElementContentAsInt("ReturnMethodId", ORMHelpers.Namespace);
                    }
                }
                if (xmlWirelessDoc.Contains("<ReturnMethodName"))
                {
                    if ("ReturnMethodName" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("ReturnMethodName", ORMHelpers.Namespace))
                        {
                            _addHeader.ReturnMethodName = reader.ReadElementContentAsString("ReturnMethodName", ORMHelpers.Namespace);
                        }
                    }
                    else
                    {
                        _addHeader.ReturnMethodName = reader.ReadElementContentAsString("ReturnMethodName", ORMHelpers.Namespace);
                    }
                }
                if (xmlWirelessDoc.Contains("<RequiringDateST"))
                {
                    if ("RequiringDateST" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("RequiringDateST", ORMHelpers.Namespace))
                        {
                            // The date is read with the current culture, the same culture that
                            // OnWriteXml uses when it writes it with ToShortDateString.
                            _addHeader.RequiredDate = Convert.ToDateTime(reader.ReadElementContentAsString("RequiringDateST", ORMHelpers.Namespace),
                                                                        Thread.CurrentThread.CurrentCulture);
                        }
                    }
                    else
                    {
                        
                        _addHeader.RequiredDate = Convert.ToDateTime(reader.ReadElementContentAsString("RequiringDateST", ORMHelpers.Namespace),
                                                                    Thread.CurrentThread.CurrentCulture);
                    }
                }
                // These blocks read right after the search without testing its result; the
                // Contains test above is what decides that the element is present.
                if (xmlWirelessDoc.Contains("<ShippVia"))
                {
                    if ("ShippVia" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ShippVia", ORMHelpers.Namespace);
                    }
                    _addHeader.ShipVia = reader.ReadElementContentAsInt("ShippVia", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<ShippViaName"))
                {
                    if ("ShippViaName" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ShippViaName", ORMHelpers.Namespace);
                    }
                    _addHeader.ShippViaName = reader.ReadElementContentAsString("ShippViaName", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<ShippingTo"))
                {
                    if ("ShippingTo" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ShippingTo", ORMHelpers.Namespace);
                    }
                    _addHeader.ShipTo = reader.ReadElementContentAsString("ShippingTo", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<BillingTo"))
                {
                    if ("BillingTo" != reader.LocalName)
                    {
                        reader.ReadToFollowing("BillingTo", ORMHelpers.Namespace);
                    }
                    _addHeader.BillTo = reader.ReadElementContentAsString("BillingTo", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<Note"))
                {
                    if ("Note" != reader.LocalName)
                    {
                        reader.ReadToFollowing("Note", ORMHelpers.Namespace);
                    }
                    _addHeader.Note = reader.ReadElementContentAsString("Note", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<Memo"))
                {
                    if ("Memo" != reader.LocalName)
                    {
                        reader.ReadToFollowing("Memo", ORMHelpers.Namespace);
                    }
                    _addHeader.Memo = reader.ReadElementContentAsString("Memo", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<PaymentTermId"))
                {
                    if ("PaymentTermId" != reader.LocalName)
                    {
                        reader.ReadToFollowing("PaymentTermId", ORMHelpers.Namespace);
                    }
                    _addHeader.PaymentTermID = reader.ReadElementContentAsInt("PaymentTermId", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<PaymentTermName"))
                {
                    if ("PaymentTermName" != reader.LocalName)
                    {
                        reader.ReadToFollowing("PaymentTermName", ORMHelpers.Namespace);
                    }
                    _addHeader.PaymentTermName = reader.ReadElementContentAsString("PaymentTermName", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<PaymentMethodId"))
                {
                    if ("PaymentMethodId" != reader.LocalName)
                    {
                        reader.ReadToFollowing("PaymentMethodId", ORMHelpers.Namespace);
                    }
                    _addHeader.PaymentMethodID = reader.ReadElementContentAsInt("PaymentMethodId", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<PaymentMethodName"))
                {
                    if ("PaymentMethodName" != reader.LocalName)
                    {
                        reader.ReadToFollowing("PaymentMethodName", ORMHelpers.Namespace);
                    }
                    _addHeader.PaymentMethodName = reader.ReadElementContentAsString("PaymentMethodName", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<CheckCardNumber"))
                {
                    if ("CheckCardNumber" != reader.LocalName)
                    {
                        reader.ReadToFollowing("CheckCardNumber", ORMHelpers.Namespace);
                    }
                    _addHeader.CheckCardNumber = reader.ReadElementContentAsString("CheckCardNumber", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<DiscontDateST"))
                {
                    if ("DiscontDateST" != reader.LocalName)
                    {
                        reader.ReadToFollowing("DiscontDateST", ORMHelpers.Namespace);
                    }
                    // Parsed with the same culture-bound conversion as RequiringDateST. Text that
                    // the current culture cannot parse makes Convert.ToDateTime throw a
                    // FormatException.
                    _addHeader.DiscontDate = Convert.ToDateTime(reader.ReadElementContentAsString("DiscontDateST", ORMHelpers.Namespace),
                                                                Thread.CurrentThread.CurrentCulture);
                }
                if (xmlWirelessDoc.Contains("<TermDiscount"))
                {
                    if ("TermDiscount" != reader.LocalName)
                    {
                        reader.ReadToFollowing("TermDiscount", ORMHelpers.Namespace);
                    }
                    // ReadElementContentAsDecimal uses the XML Schema format with a period as
                    // separator, which matches the en-US text written by OnWriteXml: 2.5 travels
                    // as "2.5" whatever the thread culture.
                    _addHeader.TermDiscount = reader.ReadElementContentAsDecimal("TermDiscount", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<SenderAddress"))
                {
                    if ("SenderAddress" != reader.LocalName)
                    {
                        reader.ReadToFollowing("SenderAddress", ORMHelpers.Namespace);
                    }
                    _addHeader.SenderAddress = reader.ReadElementContentAsString("SenderAddress", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<ReceiverAddress"))
                {
                    if ("ReceiverAddress" != reader.LocalName)
                    {
                        reader.ReadToFollowing("ReceiverAddress", ORMHelpers.Namespace);
                    }
                    _addHeader.ReceiverAddress = reader.ReadElementContentAsString("ReceiverAddress", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<Freight"))
                {
                    if ("Freight" != reader.LocalName)
                    {
                        reader.ReadToFollowing("Freight", ORMHelpers.Namespace);
                    }
                    _addHeader.Freight = reader.ReadElementContentAsString("Freight", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<FOB"))
                {
                    if ("FOB" != reader.LocalName)
                    {
                        reader.ReadToFollowing("FOB", ORMHelpers.Namespace);
                    }
                    _addHeader.FOB = reader.ReadElementContentAsString("FOB", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<AllowChangeShippingCost"))
                {
                    if ("AllowChangeShippingCost" != reader.LocalName)
                    {
                        reader.ReadToFollowing("AllowChangeShippingCost", ORMHelpers.Namespace);
                    }
                    // ReadElementContentAsBoolean accepts the XML Schema forms true, false, 1 and
                    // 0; any other text throws.
                    _addHeader.AllowChangeShippingCost =
                        reader.ReadElementContentAsBoolean("AllowChangeShippingCost", ORMHelpers.Namespace);
                }
                if (xmlWirelessDoc.Contains("<AllowChangeDocDate"))
                {
                    if ("AllowChangeDocDate" != reader.LocalName)
                    {
                        reader.ReadToFollowing("AllowChangeDocDate", ORMHelpers.Namespace);
                    }
                    _addHeader.AllowChangeDocDate =
                        reader.ReadElementContentAsBoolean("AllowChangeDocDate", ORMHelpers.Namespace);
                }

                while (!(reader.NodeType == XmlNodeType.EndElement)) reader.Skip();
                // The loop before this skips any child of the document element not read above
                // until the reader stands on the closing tag, which this call consumes. The reader
                // is then on the first node after the document element.
                reader.ReadEndElement();
                // Walks the top-level nodes that follow the document element until the input ends.
                // Every branch moves the reader forward, so the loop always makes progress.
                while (!reader.EOF)
                {
                    string node = reader.Name;
                    if ("CommodityDetails" == node)
                    {
                        // Reading the outer markup moves the reader past the element before
                        // parsing, so a line that fails to parse does not leave the reader stuck
                        // on it.
                        string xmlDetail = reader.ReadOuterXml();
                        CommodityWirelessDetail detail = DocumentFactory.NewCommodityDetail(this);
                        try
                        {
                            // The line is added only after it parses. One that throws is left out,
                            // and loading goes on with the next node.
                            detail.OnReadXml(xmlDetail);
                            _items.Add(detail);
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                    else if ("SerialProduct" == node)
                    {
                        string xmlSerialData = reader.ReadOuterXml();
                        // The owning line is found by the GUID stored in the serial's own markup,
                        // among the lines already added. A serial element must therefore come
                        // after its line, and a serial whose line is not found is dropped.
                        Guid guid = ORMHelpers.GetDetailIDFromSerialData(xmlSerialData);
                        var detail = this._items[guid];
                        if (detail != null)
                        {
                            // Created for the owning line, parsed, and only then added to that
                            // line's SerialList; a serial that fails to parse is left out.
                            var serial = DocumentFactory.NewSerial(detail);
                            try
                            {
                                serial.OnReadXml(xmlSerialData);
                                detail.SerialList.Add(serial);
                            }
                            catch (Exception ex)
                            {
                                continue;
                            }
                        }
                    }
                    else if (XmlNodeType.EndElement == reader.NodeType)
                        reader.ReadEndElement();
                    else
                        reader.Skip();
                }
            }
        }

        /// <summary>
        /// Writes the base fields, then this class's header fields in a fixed order, closes the
        /// open element, and writes line and serial elements after it. Which lines and serials
        /// appear depends on their IsNew, IsDeleted and IsDirty state, on DocumentStatusID and on
        /// IsPosted.
        /// </summary>
        protected override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);
            // WriteElementString writes an empty element for a null value, so an unset string
            // field is read back as an empty string.
            writer.WriteElementString("TrackingNumber", this.TrackingNumber);
            writer.WriteElementString("ReferenceNumber", this.ReferenceNumber);
            writer.WriteElementString("Title", this.Title);
            writer.WriteElementString("ReturnMethodId", this.ReturnMethod.ToString());
            // ToShortDateString drops the time of day, so the value that OnReadXml reads back is
            // at midnight of the same day.
            writer.WriteElementString("RequiringDateST", this.RequiredDate.ToShortDateString());
            writer.WriteElementString("ShippVia", this.ShipVia.ToString());
            writer.WriteElementString("ShippingTo", this.ShippingTo);
            writer.WriteElementString("BillingTo", this.BillingTo);
            writer.WriteElementString("Note", this.Note);
            writer.WriteElementString("Memo", this.Memo);
            writer.WriteElementString("PaymentTermId", this.PaymentTermID.ToString());
            writer.WriteElementString("PaymentMethodId", this.PaymentMethodID.ToString());
            writer.WriteElementString("CheckCardNumber", this.CheckCardNumber);
            writer.WriteElementString("DiscontDateST", this.DiscontDate.ToShortDateString());
            // The en-US culture fixes a period as the decimal separator, so 12.5 is written as
            // "12.5" even where the thread culture would give "12,5". OnReadXml reads it back as
            // an XML Schema decimal.
            writer.WriteElementString("TermDiscount", this.TermDiscount.ToString(new CultureInfo("en-US")));
            writer.WriteElementString("SenderAddress", this.SenderAddress);
            writer.WriteElementString("ReceiverAddress", this.ReceiverAddress);
            writer.WriteElementString("Freight", this.Freight);
            writer.WriteElementString("FOB", this.FOB);
            writer.WriteElementString("BinID", this.BinID.ToString());
            writer.WriteElementString("RMA", this.RMANumber);

            // Closes the innermost open element, so the line elements below are written after it
            // rather than inside it, which is where OnReadXml looks for them.
            writer.WriteEndElement();

            foreach (CommodityWirelessDetail detail in _items)
            {
                // A line is considered only when its quantity is non-zero, DocumentStatusID is 1,
                // or it is not new. A new line with quantity 0 is therefore dropped unless the
                // status is 1.
                if (detail.Quantity != 0 || 1 == DocumentStatusID || !detail.IsNew)
                {
                    // Inside that condition, a deleted line is written only when it is not new, a
                    // new line always, and an existing line when it is dirty. An existing, clean
                    // line is written only while the document is not posted and its status is not
                    // 1. For example, an unchanged line of a posted document is not written.
                    if (detail.IsDeleted)
                    {
                        if (!detail.IsNew)
                        {
                            writer.WriteStartElement(detail.Element);
                            detail.OnWriteXml(writer);
                            writer.WriteEndElement();
                        }
                    }
                    else if (detail.IsNew)
                    {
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
                    else if (!this.IsPosted && 1 != DocumentStatusID)
                    {
                        writer.WriteStartElement(detail.Element);
                        detail.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
                }
            }

            // Lines in the collection's DeletedList are written when they are not new; a line that
            // was added and then removed never reaches the output.
            foreach (CommodityWirelessDetail item in this.Details.DeletedList)
            {
                if (!item.IsNew)
                    {
                        writer.WriteStartElement(item.Element);
                        item.OnWriteXml(writer);
                        writer.WriteEndElement();
                    }
            }

            foreach (CommodityWirelessDetail detail in _items)
            {
                // Serials are written only for lines whose IsXmlSaved is true.
                if (detail.IsXmlSaved)
                    {
                        // storing serial product information
                        foreach (SerialProduct serial in detail.SerialList)
                        {
                            // While the document is not posted, every serial in the list is
                            // written through one branch or the other. Once the document is
                            // posted, only dirty serials are written, and only when the line's
                            // OperationType is neither 2 nor 5.
                            if (serial.IsDirty && (2 != detail.OperationType && 5 != detail.OperationType))
                            {
                                writer.WriteStartElement(serial.Element);
                                serial.OnWriteXml(writer);
                                writer.WriteEndElement();
                            }
                            else if (!this.IsPosted)
                            {
                                writer.WriteStartElement(serial.Element);
                                serial.OnWriteXml(writer);
                                writer.WriteEndElement();
                            }
                        }
                        foreach (SerialProduct serial in detail.SerialList.DeletedList)
                        {
                            // Entries still flagged deleted are written only if they are not new,
                            // are dirty, and belong to a line whose OperationType is neither 2 nor
                            // 5. Entries without the deleted flag are written only when the
                            // document is posted.
                            if (serial.IsDeleted)
                            {
                                if (!serial.IsNew && serial.IsDirty && (2 != detail.OperationType && 5 != detail.OperationType))
                                {
                                    writer.WriteStartElement(serial.Element);
                                    serial.OnWriteXml(writer);
                                    writer.WriteEndElement();
                                }
                            }
                            else if (this.IsPosted)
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

        #region For Restore/Save documents

        /// <summary>
        /// Totals are recounted from the restored lines before the base restore runs, and the line
        /// collection's MakeOldAllItems runs last, after the base step.
        /// </summary>
        internal override void OnRestore()
        {
            RecalcTotals();
            base.OnRestore();
            _items.MakeOldAllItems();
        }

        /// <summary>
        /// The base save runs first and MakeOldAllItems after it, the same closing step that
        /// OnRestore uses.
        /// </summary>
        internal override void OnSave()
        {
            base.OnSave();
            _items.MakeOldAllItems();
        }

        #endregion

        #region For Using as key

        /// <summary>
        /// Built from the document number, so a number of 42 gives "CommodityWirelessDocument/42".
        /// Equals and GetHashCode use the ID instead, so two objects with the same text here can
        /// still differ as keys.
        /// </summary>
        public override string ToString()
        {
            return "CommodityWirelessDocument/" + _cmnHeader.Number.ToString();
        }

        /// <summary>
        /// Compares only IDs. Instances of different subclasses with the same ID are equal, and
        /// anything that is not a CommodityWirelessDocument, including null, is not.
        /// </summary>
        public override bool Equals(object obj)
        {
            CommodityWirelessDocument d = obj as CommodityWirelessDocument;
            if (d == null) return false;
            return _sysCmnHeader.ID.Equals(d.ID);
        }

        /// <summary>
        /// Hashes a prefixed text of the ID, so objects that are equal under Equals get the same
        /// hash within one process. String hash codes are not stable across processes on newer .NET
        /// runtimes, so this value should not be stored.
        /// </summary>
        public override int GetHashCode()
        {
            return ("CommodityWirelessDocument/" + _sysCmnHeader.ID.ToString()).GetHashCode();
        }

        #endregion

        #region BRMS related code

        /// <summary>
        /// Base rules are registered first, then one maximum-length rule for each listed text
        /// field. The limits repeat the lengths in the DataObjectField attributes, so a
        /// 51-character TrackingNumber breaks its 50-character rule. The setters do not cut long
        /// values; the limits are left to these rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TrackingNumber",50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ReferenceNumber", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Title", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ShippingTo", 100));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BillingTo", 100));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Note", 500));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Memo", 500));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CheckCardNumber", 20));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SenderAddress", 500));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ReceiverAddress", 500));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Freight", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FOB", 50));
        }

        /// <summary>
        /// No authorization rules are registered here, and base.AddAuthorizationRules is not called
        /// from this override.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        #endregion

        #endregion
    }
}

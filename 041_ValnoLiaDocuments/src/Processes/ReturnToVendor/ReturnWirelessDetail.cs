/*
 * Base class for the detail lines of return documents; it adds a system cost, a restocking fee and
 * a return reason to the commodity detail. Setting the cost or the fee recalculates the owning
 * document's totals. Every change to any of the three values raises a property change and marks
 * that document dirty. Copy, OnReadXml and OnWriteXml carry the three values between details and
 * to and from the document's XML, where the restocking fee travels as the Discount element.
 */
namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using ValnoLia.Document.Base;
    using ValnoLia.Documents.ORMProcessors;

    /// <summary>
    /// ReturnWirelessDetail class, base class for detail of Return Documents.
    /// </summary>
    [Serializable()]
    public abstract class ReturnWirelessDetail : CommodityWirelessDetail
    {
        #region Variables

        protected decimal _systemCost;
        protected decimal _restockingFee;
        /// <summary>
        /// Starts at -1, so a detail with no reason set, read or copied keeps that value and is
        /// written out with -1.
        /// </summary>
        protected int _returnReason = -1;

        #endregion
        #region Construction

        /// <summary>
        /// A fresh ID is assigned before anything else; the copying constructor does the same
        /// before running Copy.
        /// </summary>
        protected ReturnWirelessDetail()
        {
            this._id = Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
        }

        protected ReturnWirelessDetail(ReturnWirelessDetail copyFrom)
        {
            this._id = Guid.NewGuid();
            this.Copy(copyFrom);
            this.MarkAsChild();
            this.MarkFull();
        }
        #endregion
        #region Properties


        [System.ComponentModel.Description("System Cost")]
        public virtual decimal SystemCost
        {
            get
            {
                return _systemCost;
            }
            set
            {
                // Unchanged values return early, so assigning the same cost neither recalculates
                // totals nor dirties the document.
                if (value != _systemCost)
                {
                    _systemCost = value;
                    // Totals are recalculated before the change notice, so listeners of SystemCost
                    // already see the updated document totals; this requires the detail to belong
                    // to a document.
                    this.WirelessDocument.RecalcTotals();
                    this.PropertyHasChanged("SystemCost");
                    this.WirelessDocument.MarkAsDirty();
                }
            }
        }

        [System.ComponentModel.Description("Restocking Fee")]
        public decimal RestockingFee
        {
            get
            {
                return _restockingFee;
            }
            set
            {
                if (value != _restockingFee)
                {
                    _restockingFee = value;
                    // Same order as SystemCost: totals first, then the notice, then the document
                    // is marked dirty.
                    this.WirelessDocument.RecalcTotals();
                    this.PropertyHasChanged("RestockingFee");
                    this.WirelessDocument.MarkAsDirty();
                }
            }
        }

        [System.ComponentModel.Description("Return Reason")]
        public int ReturnReasonID
        {
            get
            {
                return _returnReason;
            }
            set
            {
                if (value != _returnReason)
                {
                    // The reason does not affect totals, so only the notice and the dirty mark
                    // follow.
                    _returnReason = value;
                    this.PropertyHasChanged("ReturnReasonID");
                    this.WirelessDocument.MarkAsDirty();
                }
            }
        }

        #endregion


        #region ISourcePropertyBag Overrides

        #region Wrapper Handlers


        /// <summary>
        /// When overridden in a derived class, sets properties of the current 
        /// <see cref="ValnoLia.Document.Base.Detail"/> instance with values from the specified 
        /// <see cref="ValnoLia.Document.Base.Detail"/> instance.
        /// </summary>
        /// <param name="detail">
        /// A <see cref="ValnoLia.Document.Base.Detail"/> instance to copy properties values from.
        /// </param>
        /// <returns>true if values copied successfully, false otherwise.</returns>
        public override bool Copy(WirelessDetail detail)
        {
            // The base copies the common commodity fields. The return fields follow only when the
            // source is itself a return detail, and the method returns true either way.
            base.Copy(detail);

            if (detail is ReturnWirelessDetail)
            {
                ReturnWirelessDetail d = detail as ReturnWirelessDetail;

                if (this.Parent == null)
                {
                    // Not attached to a document yet, so there are no totals to recalculate.
                    this._restockingFee = d.RestockingFee;
                    this._systemCost = d.SystemCost;
                    this._returnReason = d.ReturnReasonID;
                }
                else
                {
                    // Attached details go through the setters, so each value that differs
                    // recalculates totals, raises its notice and dirties the document.
                    this.RestockingFee = d.RestockingFee;
                    this.SystemCost = d.SystemCost;
                    this.ReturnReasonID = d.ReturnReasonID;
                }
            }

            return true;
        }

        /// <summary>
        /// Handler to populate the inheriting Detail instance from its serial form
        /// </summary>
        /// <param name="detail">serial content</param>
        /// <remarks> Override this method to provide own handler </remarks>
        internal override void OnReadXml(string detail)
        {
            base.OnReadXml(detail);

            // Clearing the resolver keeps external resources from being fetched while parsing;
            // Read and ReadStartElement then move past the root start tag, so the lookups begin at
            // its children.
            using (XmlTextReader r = new XmlTextReader(new System.IO.StringReader(detail)))
            {
                r.XmlResolver = null;
                r.Read();
                r.ReadStartElement();

                // Each value is looked up only when its tag text appears in the string; an absent
                // element leaves the current field value. Lookups move only forward, so the
                // elements must appear in this order: SystemCost, Discount, ReturnReasonId, the
                // same order OnWriteXml uses.
                if ((detail.Contains("<" + "SystemCost")))
                {
                    if (("SystemCost" != r.LocalName))
                        r.ReadToFollowing("SystemCost", ORMHelpers.Namespace);
                    this._systemCost = r.ReadElementContentAsDecimal("SystemCost", ORMHelpers.Namespace);
                }
                if ((detail.Contains("<" + "Discount")))
                {
                    if (("Discount" != r.LocalName))
                        r.ReadToFollowing("Discount", ORMHelpers.Namespace);
                    this._restockingFee = r.ReadElementContentAsDecimal("Discount", ORMHelpers.Namespace);
                }
                if ((detail.Contains("<" + "ReturnReasonId")))
                {
                    if (("ReturnReasonId" != r.LocalName))
                        r.ReadToFollowing("ReturnReasonId", ORMHelpers.Namespace);
                    this._returnReason = r.ReadElementContentAsInt("ReturnReasonId", ORMHelpers.Namespace);
                }
            }
        }

        /// <summary>
        /// Handler for writing the class object to xml
        /// </summary>
        internal override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);
            // en-US formatting keeps '.' as the decimal separator, e.g. 12.5 is written as 12.5
            // whatever the current culture, which matches the culture-independent XML decimal
            // reader.
            writer.WriteElementString("SystemCost", this.SystemCost.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
            // Zero is written in place of the fee when the document's restocking fee method is not
            // 1; e.g. a fee of 2.50 with method 0 is written as 0.
            decimal inactiveRestockingFee = new decimal();
            writer.WriteElementString("Discount", ((ReturnDocument)this.WirelessDocument).RestockingFeeMethod == 1 ? this.RestockingFee.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) : inactiveRestockingFee.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
            // Written with the invariant culture so the XML int reader can parse it.
            writer.WriteElementString("ReturnReasonId", this.ReturnReasonID.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        #endregion

        #endregion

        #region AbstractDocumentDetail Members

        /// <summary>
        /// Gets element name of the serial data.
        /// </summary>
        internal override string Element
        {
            // The element name for the serial data of these details; the approving and shipping
            // details shown here inherit it.
            get { return "ReturnDetails"; }
        }
        #endregion

        #region Object Overrides

        public override string ToString()
        {
            return "ReturnDetail/" + this._id.ToString();
        }

        public override bool Equals(object obj)
        {
            // Any return detail type matches on ID alone at this level, so two details of
            // different return types with the same ID compare equal.
            ReturnWirelessDetail item = obj as ReturnWirelessDetail;
            if (item == null)
                return false;

            return this._id.Equals(item.ID);
        }

        public override int GetHashCode()
        {
            // Hashes the same ID that Equals uses, with a fixed prefix, so equal details hash
            // alike.
            return ("ReturnDetail/" + this._id.ToString()).GetHashCode();
        }

        #endregion
    }
}

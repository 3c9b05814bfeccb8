/*
 * Holds the invoicing amounts of one line of a wireless document (payment, system cost, discount,
 * equipment rebate and tax) on top of the commodity detail fields. Each setter acts only when the
 * value changes. Discount, EquipmentRebate and Tax also ask the parent WirelessDocument to
 * recalculate its totals before raising the change notice. Instances come from the two factory
 * methods, each with a fresh Guid and marked as a fully loaded child. Copy, OnReadXml and
 * OnWriteXml each run the base version first and then handle the invoicing fields.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.Invoicing
{
    [Serializable]
    public class InvoicingDetail : CommodityWirelessDetail
    {
        // Invoicing extra Properties
        protected decimal _payment;
        protected decimal _systemCost;
        protected decimal _discount;
        protected decimal _equipmentRebate;
        protected decimal _tax;

        #region Properties
        // Invoicing extra Properties

        public decimal Payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _payment; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Comparing first keeps an assignment of the same value from raising
                // PropertyHasChanged.
                if (value != _payment)
                {
                    _payment = value;
                    PropertyHasChanged("Payment");
                }
            }
        }
        public decimal SystemCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _systemCost; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _systemCost)
                {
                    _systemCost = value;
                    PropertyHasChanged("SystemCost");
                }
            }
        }
        public decimal Discount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _discount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _discount)
                {
                    _discount = value;
                    // Totals are recalculated before Discount is announced, so the parent document
                    // has already recomputed by the time listeners hear of the change.
                    WirelessDocument.RecalcTotals();
                    PropertyHasChanged("Discount");
                }
            }
        }

        public decimal EquipmentRebate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _equipmentRebate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _equipmentRebate)
                {
                    _equipmentRebate = value;
                    WirelessDocument.RecalcTotals();
                    PropertyHasChanged("EquipmentRebate");
                }
            }
        }

        public decimal Tax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tax; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _tax)
                {
                    _tax = value;
                    WirelessDocument.RecalcTotals();
                    PropertyHasChanged("Tax");
                }
            }
        }

        /// <summary>
        /// The getter computes the value each time as cost times quantity minus Discount. For
        /// example, cost 20, quantity 3 and discount 5 give 55. The setter stores into
        /// _extendedCost, raises the notice and then marks the parent document dirty.
        /// </summary>
        public decimal ExtendedCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cost * _quantity - Discount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _extendedCost)
                {
                    _extendedCost = value;
                    PropertyHasChanged("ExtendedCost");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }
        #endregion

        #region Constructors

        protected InvoicingDetail()
        {
            _id = Guid.NewGuid();     //put here for importing/exporting xml (this will auto-set the ID)

            MarkAsChild();
            MarkFull();
        }

        protected InvoicingDetail(InvoicingDetail copyFrom)
        {
            _id = Guid.NewGuid();     //put here for importing/exporting xml (this will auto-set the ID)
            // The new ID is assigned before Copy runs, and then the base and invoicing fields are
            // taken from copyFrom.
            Copy(copyFrom);

            MarkAsChild();
            MarkFull();
        }

        #endregion

        #region Protected methods
        #region Copy and Xml Read/Write
        /// <summary>
        /// The base fields are always copied. The invoicing fields are copied only when the source
        /// is an InvoicingDetail, so copying from another detail type leaves them as they were. The
        /// method returns true in every case.
        /// </summary>
        public override bool Copy(WirelessDetail detail)
        {
            base.Copy(detail);

            if (detail is InvoicingDetail)
            {
                InvoicingDetail copyFrom = detail as InvoicingDetail;
                _payment = copyFrom._payment;
                _systemCost = copyFrom._systemCost;
                _tax = copyFrom.Tax;
                // The equipment rebate is copied with the other invoicing fields.
                _equipmentRebate = copyFrom._equipmentRebate;
                _discount = copyFrom._discount;
            }
            return true;
        }

        internal override void OnReadXml(string detail)
        {
            base.OnReadXml(detail);

            using (XmlTextReader reader = new XmlTextReader(new StringReader(detail)))
            {
                // With no resolver, the reader does not fetch external resources such as DTDs or
                // entities.
                reader.XmlResolver = null;
                // Read moves to the first node, and ReadStartElement then steps inside the
                // detail's root element.
                reader.Read();
                reader.ReadStartElement();
                //to handle when inheriting xmlize(PaymentDetail, ShippingInboundDetail, )
                if (detail.Contains("Payment"))
                {
                    // Each field is read only when its name occurs anywhere in the raw text. If
                    // the reader is not already on that element, it skips forward to the next one
                    // in ORMHelpers.Namespace. Because the reader only moves forward, the elements
                    // must appear in the order Payment, SystemCost, Discount, Tax.
                    if (reader.LocalName != "Payment")
                        reader.ReadToFollowing("Payment", ORMHelpers.Namespace);
                    // ReadElementContentAsDecimal parses the XML Schema decimal form, which uses a
                    // period as the separator.
                    _payment = reader.ReadElementContentAsDecimal("Payment", ORMHelpers.Namespace);
                }
                if (detail.Contains("SystemCost"))
                {
                    if (reader.LocalName != "SystemCost")
                        reader.ReadToFollowing("SystemCost", ORMHelpers.Namespace);
                    _systemCost = reader.ReadElementContentAsDecimal("SystemCost", ORMHelpers.Namespace);
                }
                if (detail.Contains("Discount"))
                {
                    if (reader.LocalName != "Discount")
                        reader.ReadToFollowing("Discount", ORMHelpers.Namespace);
                    _discount = reader.ReadElementContentAsDecimal("Discount", ORMHelpers.Namespace);
                }
                if (detail.Contains("Tax"))
                {
                    if (reader.LocalName != "Tax")
                        reader.ReadToFollowing("Tax", ORMHelpers.Namespace);
                    _tax = reader.ReadElementContentAsDecimal("Tax", ORMHelpers.Namespace);
                }
            }
        }

        internal override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);
            // The en-US culture writes decimals with a period, such as 1234.5, whatever the thread
            // culture is, which matches the form OnReadXml parses.
            writer.WriteElementString("Payment", Payment.ToString(new CultureInfo("en-US")));
            writer.WriteElementString("SystemCost", SystemCost.ToString(new CultureInfo("en-US")));
            writer.WriteElementString("Discount", Discount.ToString(new CultureInfo("en-US")));
            writer.WriteElementString("Tax", Tax.ToString(new CultureInfo("en-US")));
        }
        #endregion

        #endregion

        #region Common
        internal override string Element
        {
            //Identifies the InvoicingDetail Element
            get { return "InvoicingDetails"; }
        }

        public override string ToString()
        {
            return "InvoicingDetail/" + _id;
        }

        public override bool Equals(object obj)
        {
            InvoicingDetail detail = obj as InvoicingDetail;
            if (detail == null)
                return false;
            // Equality is by ID alone, so two lines with the same ID are equal even if their
            // amounts differ.
            return _id.Equals(detail.ID);
        }

        public override int GetHashCode()
        {
            // The hash is built from the same ID that Equals compares, so equal details give equal
            // hashes.
            return ("InvoicingDetail/" + _id).GetHashCode();
        }

        #endregion


        #region Factory Methods

        /// <summary>
        /// Both factories get a new ID through the constructors.
        /// </summary>
        public static InvoicingDetail NewInvoicingDetail()
        {
            return new InvoicingDetail();
        }

        public static InvoicingDetail NewInvoicingDetail(InvoicingDetail copyFrom)
        {
            return new InvoicingDetail(copyFrom);
        }
        #endregion
    }
}

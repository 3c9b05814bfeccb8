/*
 * Represents one line of a stock maintenance document. Besides the inherited product and quantity
 * data, it holds current and previous bin, grade code and reason code values, plus a list of
 * serial products owned by the line. Each setter stores a changed value, raises a property change
 * and marks the owning WirelessDocument dirty, so an edit to any line makes the whole document
 * dirty. OnWriteXml emits the six values in a fixed order and OnReadXml reads them back in that
 * same order with a forward-only reader, so the two methods must change together. Both
 * constructors are private, so instances come only from the two static factory methods.
 */
using System;
using System.IO;
using System.Xml;

using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;

using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.StockMaintenance
{
    [Serializable()]
    public sealed class StockMaintenanceDetail : CommodityWirelessDetail
    {
        /// <summary>
        /// Each current value has an Old counterpart with its own setter and XML element; nothing
        /// in this class keeps the two in step.
        /// </summary>
        protected int _OldBinID;
        protected int _BinID;

        protected int _OldGradeCodeID;
        protected int _GradeCodeID;

        /// <summary>
        /// Reason codes default to Guid.Empty, and OnWriteXml leaves out the element while the
        /// value is still empty.
        /// </summary>
        protected Guid _ReasonCodeID = Guid.Empty;
        protected Guid _OldReasonCodeID = Guid.Empty;

        /// <summary>
        /// Created in each constructor with this detail as owner; it is never replaced, since
        /// SerialList has no setter.
        /// </summary>
        protected StockMaintenanceSerialProductList _serialList;

        /// <summary>
        /// A new random _id makes each detail distinct for Equals and GetHashCode, and the serial
        /// list starts empty.
        /// </summary>
        private StockMaintenanceDetail()
        {
            _id = Guid.NewGuid();
            MarkAsChild();
            MarkFull();

            _serialList = new StockMaintenanceSerialProductList(this);
        }

        /// <summary>
        /// Takes a fresh _id, then copies the base fields from copyFrom; the serial list is created
        /// after Copy, so it starts empty whatever copyFrom held.
        /// </summary>
        private StockMaintenanceDetail(CommodityWirelessDetail copyFrom)
        {
            _id = Guid.NewGuid();
            Copy(copyFrom);
            MarkAsChild();
            MarkFull();

            _serialList = new StockMaintenanceSerialProductList(this);

        }

        public int BinID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _BinID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Because of this equality check, assigning the current value raises no change
                // event and leaves the document's dirty state alone.
                if (value != _BinID)
                {
                    _BinID = value;
                    PropertyHasChanged("BinID");
                    // Marks the owning document dirty, so a change to any line is seen at document
                    // level.
                    this.WirelessDocument.MarkAsDirty();
                }
            }
        }

        public int OldBinID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _OldBinID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _OldBinID)
                {
                    _OldBinID = value;
                    PropertyHasChanged("OldBinID");
                    this.WirelessDocument.MarkAsDirty();
                }
            }
        }

        public int GradeCodeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _GradeCodeID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _GradeCodeID)
                {
                    _GradeCodeID = value;
                    PropertyHasChanged("GradeCodeID");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        public int OldGradeCodeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _OldGradeCodeID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _OldGradeCodeID)
                {
                    _OldGradeCodeID = value;
                    PropertyHasChanged("OldGradeCodeID");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        /// <summary>
        /// Guid.Empty stands for "not set", and OnWriteXml relies on that to omit the element.
        /// </summary>
        public Guid ReasonCodeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _ReasonCodeID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _ReasonCodeID)
                {
                    _ReasonCodeID = value;
                    PropertyHasChanged("ReasonCodeID");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        public Guid OldReasonCodeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _OldReasonCodeID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _OldReasonCodeID)
                {
                    _OldReasonCodeID = value;
                    PropertyHasChanged("OldReasonCodeID");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }


        public StockMaintenanceSerialProductList SerialList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _serialList;
            }
        }

        /// <summary>
        /// The text carries the type name and _id, which is the same string GetHashCode hashes.
        /// </summary>
        public override string ToString()
        {
            return "StockMaintenanceDetail/" + _id.ToString();
        }

        /// <summary>
        /// Two details are equal only when both are StockMaintenanceDetail and their IDs match; all
        /// other fields are ignored. A line built by the copy factory gets a new _id, so it never
        /// equals its source.
        /// </summary>
        public override bool Equals(object obj)
        {
            StockMaintenanceDetail obg = obj as StockMaintenanceDetail;
            if (obg == null)
            {
                return false;
            }
            if (_id.Equals(obg.ID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hashes the same prefixed string that ToString returns, so details that are equal by ID
        /// give equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ("StockMaintenanceDetail/" + _id.ToString()).GetHashCode();
        }

        /// <summary>
        /// Keeps the inherited rules and adds minimum-value checks of 0 for ProductID and Quantity.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();

            ValidationRules.AddRule(CommonRules.IntegerMinValue,
                                    new CommonRules.IntegerMinValueRuleArgs("ProductID", 0));

            ValidationRules.AddRule(CommonRules.IntegerMinValue,
                                    new CommonRules.IntegerMinValueRuleArgs("Quantity", 0));
        }

        /// <summary>
        /// Returns an empty line with a new ID and no serials.
        /// </summary>
        public static StockMaintenanceDetail NewStockMaintenanceDetail()
        {
            return new StockMaintenanceDetail();
        }

        /// <summary>
        /// Builds a new line from an existing one; the result has its own ID and an empty serial
        /// list.
        /// </summary>
        public static StockMaintenanceDetail NewStockMaintenanceDetail(
            CommodityWirelessDetail copyFrom)
        {
            return new StockMaintenanceDetail(copyFrom);
        }

        /// <summary>
        /// The base reads the inherited fields from the same string first; this method then opens a
        /// second reader on it for the six extra elements.
        /// </summary>
        internal override void OnReadXml(string detail)
        {
            base.OnReadXml(detail);

            using (XmlTextReader r = new XmlTextReader(new StringReader(detail)))
            {
                // Read moves onto the first node and ReadStartElement steps inside the outer
                // element, leaving the reader on its first child.
                r.Read();
                r.ReadStartElement();
                // Each element is read only when its name occurs somewhere in the text; if the
                // reader is not already on it, ReadToFollowing moves forward to it. The reader
                // never moves back, so the elements must appear in this order: BinID, OldBinID,
                // OldGradeCodeID, GradeCodeID, ReasonCodeID, OldReasonCodeID.
                if (detail.Contains("BinID"))
                {
                    if ("BinID" != r.LocalName)
                    {
                        r.ReadToFollowing("BinID", ORMHelpers.Namespace);
                    }
                    // ReadElementContentAsInt also moves past the element, which can leave the
                    // reader already on the next expected name, so that the ReadToFollowing call
                    // is skipped.
                    BinID = r.ReadElementContentAsInt("BinID", ORMHelpers.Namespace);
                }
                if (detail.Contains("OldBinID"))
                {
                    if ("OldBinID" != r.LocalName)
                    {
                        r.ReadToFollowing("OldBinID", ORMHelpers.Namespace);
                    }

                    OldBinID = r.ReadElementContentAsInt("OldBinID", ORMHelpers.Namespace);
                }


                if (detail.Contains("OldGradeCodeID"))
                {
                    if ("OldGradeCodeID" != r.LocalName)
                    {
                        r.ReadToFollowing("OldGradeCodeID", ORMHelpers.Namespace);
                    }
                    OldGradeCodeID = r.ReadElementContentAsInt("OldGradeCodeID", ORMHelpers.Namespace);
                }
                if (detail.Contains("GradeCodeID"))
                {
                    if ("GradeCodeID" != r.LocalName)
                    {
                        r.ReadToFollowing("GradeCodeID", ORMHelpers.Namespace);
                    }
                    GradeCodeID = r.ReadElementContentAsInt("GradeCodeID", ORMHelpers.Namespace);
                }

                // The leading "<" keeps this test from matching text that contains only
                // OldReasonCodeID.
                if (detail.Contains("<ReasonCodeID"))
                {
                    if ("ReasonCodeID" != r.LocalName)
                    {
                        r.ReadToFollowing("ReasonCodeID", ORMHelpers.Namespace);
                    }
                    // The element text goes through the Guid string constructor, so it must be in
                    // a format that constructor accepts, as the Guid.ToString output from
                    // OnWriteXml is.
                    ReasonCodeID = new Guid(r.ReadElementContentAsString("ReasonCodeID", ORMHelpers.Namespace));
                }
                if (detail.Contains("OldReasonCodeID"))
                {
                    if ("OldReasonCodeID" != r.LocalName)
                    {
                        r.ReadToFollowing("OldReasonCodeID", ORMHelpers.Namespace);
                    }
                    // When the element is absent, the field keeps its Guid.Empty default.
                    OldReasonCodeID = new Guid(r.ReadElementContentAsString("OldReasonCodeID", ORMHelpers.Namespace));
                }
            }
        }

        /// <summary>
        /// Base fields are written first, then the four integers, always and in the order OnReadXml
        /// expects.
        /// </summary>
        internal override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);

            writer.WriteElementString("BinID", BinID.ToString());
            writer.WriteElementString("OldBinID", OldBinID.ToString());
            writer.WriteElementString("OldGradeCodeID", OldGradeCodeID.ToString());
            writer.WriteElementString("GradeCodeID", GradeCodeID.ToString());

            // An empty reason code writes no element; on reading, the missing element leaves the
            // default Guid.Empty, so the value still round-trips.
            if (!ReasonCodeID.Equals(Guid.Empty))
            {
                writer.WriteElementString("ReasonCodeID", ReasonCodeID.ToString());
            }
            if (!OldReasonCodeID.Equals(Guid.Empty))
            {
                writer.WriteElementString("OldReasonCodeID", OldReasonCodeID.ToString());
            }
        }

        /// <summary>
        /// Name of the element the document opens around each detail; the document's OnReadXml
        /// looks for this same name when picking details out of the stream.
        /// </summary>
        internal override string Element
        {
            get { return "StockMaintenanceDetails"; }
        }


    }
}

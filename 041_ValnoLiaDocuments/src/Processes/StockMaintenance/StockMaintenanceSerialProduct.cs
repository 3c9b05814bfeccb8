/*
 * Extends a serial product for stock maintenance with current and previous bin, grade code and
 * reason code values. All six are held in one StockMaintenanceSerialItem created with the product.
 * Each property reads and writes that item and raises a property change only when the value
 * differs. OnWriteXml appends the values after the base serial data, and OnReadXml reads back
 * whichever of them the serial string contains, in the same order.
 */
namespace ValnoLia.Documents.Processes.StockMaintenance
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;

    using ValnoLia.Document.Base;
    using ValnoLia.Document.Base.Core;
    using ValnoLia.Document.Base.Validation;
    using ValnoLia.Documents.ORMProcessors;
    using System.Xml.Schema;

    using ValnoLia;

    /// <summary>
    /// Item for Stock Maintenence Serial Item Class
    /// </summary>
    [Serializable()]
    public class StockMaintenanceSerialProduct : SerialProduct
    {
        #region Privatle Member

        /// <summary>
        /// Created in the constructor and never replaced, so the properties can use it without a
        /// null check.
        /// </summary>
        private StockMaintenanceSerialItem _item;

        #endregion

        #region Constructor
        /// <summary>
        /// The detail goes to the base constructor, and the six values start at whatever a new
        /// StockMaintenanceSerialItem holds.
        /// </summary>
        internal StockMaintenanceSerialProduct(StockMaintenanceDetail detail) : base(detail)
        {
            this._item = new StockMaintenanceSerialItem();
        }
        #endregion

        #region Public Properties

        [Browsable(false)]
        public int BinID
        {
            get
            {
                return this._item.BinID;
            }
            set
            {
                // Same-value assignments return early so that no change notice is raised; every
                // property below follows this pattern.
                if (value != this._item.BinID)
                {
                    this._item.BinID = value;
                    PropertyHasChanged("BinID");
                }
            }
        }

        [Browsable(false)]
        public int OldBinID
        {
            get
            {
                return this._item.OldBinID;
            }
            set
            {
                if (value != this._item.OldBinID)
                {
                    this._item.OldBinID = value;
                    PropertyHasChanged("OldBinID");
                }
            }
        }

        [Browsable(false)]
        public int GradeCodeID
        {
            get
            {
                return this._item.GradeCodeID;
            }
            set
            {
                if (value != this._item.GradeCodeID)
                {
                    this._item.GradeCodeID = value;
                    PropertyHasChanged("GradeCodeID");
                }
            }
        }

        [Browsable(false)]
        public int OldGradeCodeID
        {
            get
            {
                return this._item.OldGradeCodeID;
            }
            set
            {
                if (value != this._item.OldGradeCodeID)
                {
                    this._item.OldGradeCodeID = value;
                    PropertyHasChanged("OldGradeCodeID");
                }
            }
        }

        [Browsable(false)]
        public Guid ReasonCodeID
        {
            get
            {
                return this._item.ReasonCodeID;
            }
            set
            {
                if (value != this._item.ReasonCodeID)
                {
                    this._item.ReasonCodeID = value;
                    PropertyHasChanged("ReasonCodeID");
                }
            }
        }

        [Browsable(false)]
        public Guid OldReasonCodeID
        {
            get
            {
                return this._item.OldReasonCodeID;
            }
            set
            {
                if (value != this._item.OldReasonCodeID)
                {
                    this._item.OldReasonCodeID = value;
                    PropertyHasChanged("OldReasonCodeID");
                }
            }
        }

        #endregion


        #region Wrapper Handlers
        internal override void OnReadXml(string serialData)
        {
            base.OnReadXml(serialData);
            // Unlike the return detail reader, this one does not step into the root first. Before
            // the first read, LocalName is empty, so the first ReadToFollowing starts its search
            // from the top.
            using (XmlTextReader r = new XmlTextReader(new System.IO.StringReader(serialData)))
            {
                r.XmlResolver = null;

                // A value is read only when its tag text appears in the string; otherwise the
                // field keeps its value. Searches move only forward, so the order must match
                // OnWriteXml: BinID, OldBinID, GradeCodeID, OldGradeCodeID, ReasonCodeID,
                // OldReasonCodeID.
                if ((serialData.Contains("<" + "BinID")))
                {
                    if (("BinID" != r.LocalName))
                        r.ReadToFollowing("BinID", ORMHelpers.Namespace);
                    this._item.BinID = r.ReadElementContentAsInt("BinID", ORMHelpers.Namespace);
                }

                // The leading '<' stops the BinID check above from matching OldBinID text, since
                // '<OldBinID' does not contain '<BinID'; the grade and reason pairs work the same
                // way.
                if ((serialData.Contains("<" + "OldBinID")))
                {
                    if (("OldBinID" != r.LocalName))
                        r.ReadToFollowing("OldBinID", ORMHelpers.Namespace);
                    this._item.OldBinID = r.ReadElementContentAsInt("OldBinID", ORMHelpers.Namespace);
                }

                if ((serialData.Contains("<" + "GradeCodeID")))
                {
                    if (("GradeCodeID" != r.LocalName))
                        r.ReadToFollowing("GradeCodeID", ORMHelpers.Namespace);
                    this._item.GradeCodeID = r.ReadElementContentAsInt("GradeCodeID", ORMHelpers.Namespace);
                }

                if ((serialData.Contains("<" + "OldGradeCodeID")))
                {
                    if (("OldGradeCodeID" != r.LocalName))
                        r.ReadToFollowing("OldGradeCodeID", ORMHelpers.Namespace);
                    this._item.OldGradeCodeID = r.ReadElementContentAsInt("OldGradeCodeID", ORMHelpers.Namespace);
                }

                if ((serialData.Contains("<" + "ReasonCodeID")))
                {
                    if (("ReasonCodeID" != r.LocalName))
                        r.ReadToFollowing("ReasonCodeID", ORMHelpers.Namespace);
                    // Reason codes are stored as text and parsed back into a Guid; an absent
                    // element, as written for an empty ID, leaves the field unchanged.
                    this._item.ReasonCodeID = new Guid(r.ReadElementContentAsString("ReasonCodeID", ORMHelpers.Namespace));
                }

                if ((serialData.Contains("<" + "OldReasonCodeID")))
                {
                    if (("OldReasonCodeID" != r.LocalName))
                        r.ReadToFollowing("OldReasonCodeID", ORMHelpers.Namespace);
                    this._item.OldReasonCodeID = new Guid(r.ReadElementContentAsString("OldReasonCodeID", ORMHelpers.Namespace));
                }
            }
        }

        internal override void OnWriteXml(XmlWriter writer)
        {
            base.OnWriteXml(writer);
            // The four integer values are always written, so the reader finds all of them; the two
            // reason codes are written only when they are not Guid.Empty.
            writer.WriteElementString("BinID", BinID.ToString());
            writer.WriteElementString("OldBinID", OldBinID.ToString());
            writer.WriteElementString("GradeCodeID", GradeCodeID.ToString());
            writer.WriteElementString("OldGradeCodeID", OldGradeCodeID.ToString());
            // An empty reason ID writes no element, so reading that data back leaves the field as
            // it was.
            if (!ReasonCodeID.Equals(System.Guid.Empty))
                writer.WriteElementString("ReasonCodeID", ReasonCodeID.ToString());
            if (!OldReasonCodeID.Equals(System.Guid.Empty))
                writer.WriteElementString("OldReasonCodeID", OldReasonCodeID.ToString());
        }
        #endregion

        #region Properties
        internal override string Element
        {
            get
            {
                return "StockMaintenanceSerialProduct";
            }
        }
        #endregion
    }
}

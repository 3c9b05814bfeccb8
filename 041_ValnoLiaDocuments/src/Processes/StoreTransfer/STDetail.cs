/*
 * Holds one line item of a store-transfer document: a CommodityWirelessDetail extended with three
 * added quantities, an approved quantity, a saved quantity and a parent document ID. Setters for
 * AddQuantity1, ApprovedQty, ParentDocId and SavedQuantity call PropertyHasChanged on the detail,
 * while AddQuantity2 and AddQuantity3 mark the owning WirelessDocument dirty instead; this is why
 * Copy writes those two fields directly when the detail has no Parent. The static NewSTDetail
 * methods build blank or copied details, each given a fresh ID and marked as a child. OnReadXml
 * restores ApprovedQty after the base class has read the XML. Equality and hashing rest on the
 * detail ID alone.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using ValnoLia.Document.Base;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.StoreTransfer 
{
    /// <summary>
    /// Detail for Store Transfer documents.
    /// </summary>
    [Serializable]
    public class STDetail : CommodityWirelessDetail
    {
        #region Fields and Constructors

        /// <summary>
        /// Of these four fields, OnReadXml in this class restores only _ApprovedQty; the others
        /// start at zero here.
        /// </summary>
        protected int _addQuantity1 = 0;
        protected int _addQuantity2 = 0;
        protected int _addQuantity3 = 0;
        protected int _ApprovedQty = 0;

        protected int _savedQuantity = 0;
        protected Guid _parentDocId = Guid.Empty;

        protected STDetail()
        {
            _id = Guid.NewGuid();

            MarkAsChild();
            MarkFull();
        }

        /// <summary>
        /// A new ID is assigned before Copy runs, and the detail is marked as a child and full only
        /// after the values are in place.
        /// </summary>
        protected STDetail(STDetail copyFrom)
        {
            _id = Guid.NewGuid();
            Copy(copyFrom);

            MarkAsChild();
            MarkFull();
        }
        #endregion

        #region StoreTransfer Document properties

        /// <summary>
        /// Requested Quantity for Approving, Approved Quantity for Shipping And Receining
        /// </summary>
        [Description("Requested Quantity for Approving, Approved Quantity for Shipping And Receining")]
        public int AddQuantity1
        {
            get
            {
                return _addQuantity1;
            }
            // Raises a property change on this detail, which flags the edit for saving.
            set
            {
                if (value != _addQuantity1)
                {
                    _addQuantity1 = value;
                    PropertyHasChanged("AddQuantity1");
                }
            }
        }

        /// <summary>
        /// Shipped Quantity for Shipping And Receining
        /// </summary>
        [Description("Shipped Quantity for Shipping And Receining")]
        public int AddQuantity2
        {
            get
            {
                return _addQuantity2;
            }
            // Unlike AddQuantity1, no property change is raised on the detail; the dirty flag goes
            // to the owning document through WirelessDocument.
            set
            {
                if (value != _addQuantity2)
                {
                    _addQuantity2 = value;
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        /// <summary>
        /// Shipped Quantity for Shipping And Receining
        /// </summary>
        [Description("Shipped Quantity for Shipping And Receining")]
        public int AddQuantity3
        {
            get
            {
                return _addQuantity3;
            }
            set
            {
                if (value != _addQuantity3)
                {
                    _addQuantity3 = value;
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        public int ApprovedQty
        {
            get
            {
                return _ApprovedQty;
            }
            set
            {
                if (value != _ApprovedQty)
                {
                    _ApprovedQty = value;
                    PropertyHasChanged("ApprovedQty");
                }
            }
        }

        #endregion

        #region document properties

        /// <summary>
        /// Parent Document Detail's Document ID
        /// </summary>
        [Description("Parent Document Detail's Document ID")]
        public Guid ParentDocId
        {
            get
            {
                return _parentDocId;
            }
            set
            {
                if (value != _parentDocId)
                {
                    _parentDocId = value;
                    PropertyHasChanged("ParentDocId");
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns true in every case; when detail is not an STDetail, only the base class fields
        /// are copied.
        /// </summary>
        public override bool Copy(WirelessDetail detail)
        {
            base.Copy(detail);
            if (detail is STDetail)
            {
                STDetail src = detail as STDetail;

                // STDetail properties
                AddQuantity1 = src.AddQuantity1;
                if (this.Parent == null)
                {
                    // Not attached to a document yet, so there is no document to mark dirty.
                    _addQuantity2 = src.AddQuantity2;
                    _addQuantity3 = src.AddQuantity3;
                }
                else
                {
                    // On an attached detail the setters run, so each value that differs marks the
                    // owning document dirty; equal values change nothing.
                    AddQuantity2 = src.AddQuantity2;
                    AddQuantity3 = src.AddQuantity3;
                }
                ApprovedQty = src.ApprovedQty;
            }
            return true;
        }

        /// <summary>
        /// Saved Quantity
        /// </summary>
        [Description("Parent Document Detail's Document ID")]
        public int SavedQuantity
        {
            get
            {
                return _savedQuantity;
            }
            set
            {
                if (value != _savedQuantity)
                {
                    _savedQuantity = value;
                    PropertyHasChanged("SavedQuantity");
                }
            }
        }

        /// <summary>
        /// Store Transfer for describe description
        /// </summary>
        public override string ToString()
        {
            return "STDetail/" + _id.ToString();
        }

        /// <summary>
        /// Equal two Store Transfer Detail
        /// </summary>
        public override bool Equals(object obj)
        {
            STDetail detail = obj as STDetail;
            if (detail == null)
                return false;
            // Compares this detail's _id with the other's ID, so quantities play no part; any
            // non-STDetail, null included, is unequal.
            return (_id.Equals(detail.ID));
        }

        /// <summary>
        /// Return GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Built from the same ID that Equals compares, so equal details hash alike.
            return ("STDetail/" + _id.ToString()).GetHashCode();
        }

        /// <summary>
        /// Create new Store Transfer Detail new document
        /// </summary>
        public static STDetail NewSTDetail()
        {
            return new STDetail();
        }

        /// <summary>
        /// Create new Store Transfer Detail new document with default values
        /// </summary>
        public static STDetail NewSTDetail(STDetail copyFrom)
        {
            return new STDetail(copyFrom);
        }
        #endregion

        #region Binary structure

        internal override string Element
        {
            get { return "STDetails"; }
        }

        internal override void OnReadXml(string detail)
        {
            // The base class reads its own fields first; the same string is then parsed again here
            // only to pick up ApprovedQty.
            base.OnReadXml(detail);
            // Load state properties
            System.IO.StringReader strReader = new StringReader(detail);
            using (System.Xml.XmlTextReader reader = new XmlTextReader(strReader))
            {
                // Clearing XmlResolver stops the reader from fetching external resources
                // referenced by the input.
                reader.XmlResolver = null;
                reader.Read();

                // Read moves onto the first node, and ReadStartElement consumes the root element,
                // leaving the reader inside it on its first child.
                reader.ReadStartElement();

                // The raw-text test keeps XML without ApprovedQty away from
                // ReadElementContentAsInt, which throws when the reader is not on that element.
                if (detail.Contains("ApprovedQty"))
                {
                    // Skipped when the reader already sits on ApprovedQty, since ReadToFollowing
                    // would then move past it.
                    if ("ApprovedQty" != reader.LocalName)
                        reader.ReadToFollowing("ApprovedQty", ORMHelpers.Namespace);

                    // The field is set directly rather than through ApprovedQty, so loading raises
                    // no property change.
                    _ApprovedQty = reader.ReadElementContentAsInt("ApprovedQty", ORMHelpers.Namespace);
                }
            }
        }
        #endregion
    }
}

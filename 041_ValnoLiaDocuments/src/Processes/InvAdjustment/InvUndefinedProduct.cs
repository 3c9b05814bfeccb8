/*
 * Represents one line of an inventory adjustment whose product is known only by an identifier and
 * a quantity, held as a child of a list that points back to its document. Each property setter
 * marks the owning WirelessDocument dirty, and that document is found lazily through the parent
 * list's Document property and cached. OperationType turns the item's new, dirty and deleted
 * flags, together with the document's status and posting, into a numeric code. OnWriteXml writes
 * that code first among the item's XML elements and sets XmlSaved, and MakeOld or MakeClean clear
 * the flag after resetting the base state.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using System.Data;
using ValnoLia.Documents.ORMProcessors;
using System.Xml;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    public class InvUndefinedProduct : BusinessBase<InvUndefinedProduct>
    {
        #region Fields

        private Guid _id = Guid.Empty;
        private int _quantity;
        private string _identifier;

        /// <summary>
        /// Cache for the owning document, resolved on first use; the NotUndoable attribute excludes
        /// it from undo handling.
        /// </summary>
        [NotUndoable]
        protected WirelessDocument _parent;

        /// <summary>
        /// Set by OnWriteXml and cleared by MakeOld and MakeClean.
        /// </summary>
        protected bool XmlSaved;
        #endregion

        #region Constructors

        public InvUndefinedProduct()
        {
            MarkAsChild();
        }
        #endregion

        /// <summary>
        /// Reads Id, Quantity and Identifier through their text form; text that does not parse as a
        /// Guid or an integer makes this constructor throw FormatException.
        /// </summary>
        public InvUndefinedProduct(DataRow row)
        {
            MarkAsChild();
            _id = System.Guid.Parse(row["Id"].ToString());
            _quantity = int.Parse(row["Quantity"].ToString());
            _identifier = row["Identifier"].ToString();
        }
        #region Business Methods

        protected override object GetIdValue()
        {
            return Id;
        }

        /// <summary>
        /// Only flags the item as deleted; OperationType then yields 2 or 5 for it.
        /// </summary>
        public void Delete()
        {
            MarkDeleted();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a type of edit operation on document detail.
        /// </summary>
        [Browsable(false)]
        internal int OperationType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Trace: a new item with quantity 4 gives 0; an old item on a document that is
                // neither accepted nor posted gives 3; an old, dirty item with quantity 4 on an
                // accepted document gives 1, and the same item when clean keeps -1.
                int status = -1;

                // && binds tighter than ||, so this reads (Quantity == 0 and document not
                // accepted) or IsDeleted. A zero quantity on an accepted document does not enter
                // this branch. Posted documents give 2, others 5.
                if (Quantity == 0 && (int)WirelessDocStatus.Accept != WirelessDocument.DocumentStatusID || IsDeleted)
                {
                    if (WirelessDocument.IsPosted)
                        status = 2;
                    else
                        status = 5;
                }
                else if (IsNew)
                    status = 0;
                else if (!IsNew && ((int)WirelessDocStatus.Accept != WirelessDocument.DocumentStatusID) && !WirelessDocument.IsPosted)
                {
                    if (IsDeleted)
                        status = 5;
                    else
                        status = 3;
                }
                else
                {
                    if (IsDirty)
                        status = 1;
                }

                return status;
            }
        }

        /// <summary>
        /// Wireless Detail ID for immediate use
        /// </summary>
        [Description("Detail ID"), DataObjectField(true, true)]
        public Guid Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _id; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Besides reporting the change, it marks the owning document dirty, which needs
                // WirelessDocument to resolve to a document.
                if (value != _id)
                {
                    _id = value;
                    PropertyHasChanged("Id");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        /// <summary>
        /// Gets or sets a quantity.
        /// </summary>
        public int Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _quantity;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _quantity)
                {
                    // Example: changing 4 to 0 on a document that is not accepted makes
                    // OperationType report 2 or 5 on the next write.
                    _quantity = value;
                    PropertyHasChanged("Quantity");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        /// <summary>
        /// Gets or sets a SCC 14 code (identifier).
        /// </summary>
        public string Identifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _identifier;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _identifier)
                {
                    _identifier = value;
                    PropertyHasChanged("Identifier");
                    WirelessDocument.MarkAsDirty();
                }
            }
        }

        [Browsable(false)]
        internal Guid DocumentId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return WirelessDocument.ID; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { WirelessDocument.ID = value; }
        }

        [Browsable(false)]
        public WirelessDocument WirelessDocument
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first call reads a property named Document from Parent by reflection, such
                // as InvUndefinedProducts.Document, and caches the result. If there is no such
                // property or its value is not a WirelessDocument, null is returned and the lookup
                // runs again on the next call.
                lock (this)
                {
                    if (_parent == null)
                    {
                        var documentProperty = Parent.GetType().GetProperty("Document");

                        if (documentProperty != null)
                        {
                            _parent = documentProperty.GetValue(Parent, null) as WirelessDocument;
                        }
                    }
                }
                return _parent;
            }
        }
        #endregion


        /// <summary>
        /// Copies fields directly and bypasses the setters, so no change is reported and the
        /// document is not marked dirty; it always returns true.
        /// </summary>
        public virtual bool Copy(InvUndefinedProduct detail)
        {
            _id = detail.Id;
            _identifier = detail.Identifier;
            _quantity = detail.Quantity;

            return true;
        }

        internal virtual void OnReadXml(string detail)
        {
            using (var reader = new XmlTextReader(new StringReader(detail)))
            {
                // DTDs are ignored and no resolver is set, so no external resources are fetched
                // while parsing.
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.XmlResolver = null;
                reader.Read();
                // ReadToFollowing only moves forward, so Id, Quantity and Identifier must appear
                // in that order; an element that is not found leaves its field unchanged.
                if (reader.ReadToFollowing("Id", ORMHelpers.Namespace))
                    _id = new System.Guid(reader.ReadElementContentAsString());
                if (reader.ReadToFollowing("Quantity", ORMHelpers.Namespace))
                    _quantity = reader.ReadElementContentAsInt("Quantity", ORMHelpers.Namespace);
                if (reader.ReadToFollowing("Identifier", ORMHelpers.Namespace))
                    _identifier = reader.ReadElementContentAsString("Identifier", ORMHelpers.Namespace);

                // Expects a DocumentHeaderId element in the namespace right after Identifier; its
                // value is discarded and the document id is not changed.
                reader.ReadElementString("DocumentHeaderId", ORMHelpers.Namespace);
            }
        }

        internal virtual void OnWriteXml(XmlWriter writer)
        {
            // OperationType is computed at write time from the current flags, so a write made
            // before MakeOld or MakeClean records the pending operation.
            writer.WriteElementString("OperationType", OperationType.ToString());
            writer.WriteElementString("Id", Id.ToString());
            writer.WriteElementString("Quantity", Quantity.ToString());
            writer.WriteElementString("Identifier", Identifier);
            writer.WriteElementString("DocumentHeaderId", DocumentId.ToString());

            XmlSaved = true;
        }

        internal string Element
        {
            get { return "InvUndefinedProduct"; }
        }

        internal bool IsXmlSaved
        {
            get { return XmlSaved; }
        }

        internal void MakeOld()
        {
            // XmlSaved is cleared after the base state is reset, so the next write is tracked from
            // scratch.
            MarkOld();
            XmlSaved = false;
        }

        internal void MakeClean()
        {
            MarkClean();
            XmlSaved = false;
        }

        #region Business and validation rules

        protected override void AddBusinessRules()
        {
            // Registers an integer minimum rule of -1 under the name "ProductID".
            ValidationRules.AddRule(CommonRules.IntegerMinValue, new CommonRules.IntegerMinValueRuleArgs("ProductID", -1));
        }
        #endregion

        #region Standard Object Members

        public override String ToString()
        {
            return "InvAdjustmentUndefinedProduct/" + Id;
        }

        public override bool Equals(object obj)
        {
            var other = obj as InvUndefinedProduct;
            if (null == other)
            {
                return false;
            }
            else
            {
                return Id.Equals(other.Id);
            }
        }

        public override int GetHashCode()
        {
            // Built from the same text as ToString, so items with equal Id hash alike.
            return ("InvAdjustmentUndefinedProduct/" + Id).GetHashCode();
        }
        #endregion

        #region Access control

        /// <summary>
        /// Every permission check returns true, so this type places no role restriction on add,
        /// get, delete or edit.
        /// </summary>
        public static bool CanAddObject()
        {
            return true;
        }
        public static bool CanGetObject()
        {
            return true;
        }
        public static bool CanDeleteObject()
        {
            return true;
        }
        public static bool CanEditObject()
        {
            return true;
        }
        #endregion
    }
}

using System;
using System.Xml.Serialization;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.Invoicing
{
    ///<summary>
    ///InvoicingCustomerInvoice class - aggregate root.
    ///Allow to CRUD a InvoicingCustomerInvoice document object.
    /// </summary>
    #region Main Class
    public sealed class InvoicingCustomerInvoice : InvoicingDocument
    {
        #region Constructors

        /// <summary>
        /// Private so that instances come only from the factory methods, which also set creator
        /// fields and mark state.
        /// </summary>
        private InvoicingCustomerInvoice()// require use of factory methods
        {
            //Generate ID only for new object
            // Be sure it is a global Unique ID for each document
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = Processes.DocumentTypeConverter.GetType(DocumentTypes.InvoicingCustomerInvoice);

            // Mark as a full loaded document and is root (not child).
            MarkFull();
        }

        private InvoicingCustomerInvoice(WirelessDocument parentDoc)// require use of factory methods
        {
            //Generate ID only for new object
            // Be sure it is a global Unique ID for each document
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = Processes.DocumentTypeConverter.GetType(DocumentTypes.InvoicingCustomerInvoice);

            // Header values are taken from the parent after the new ID and document type are set.
            CopyHeader(parentDoc);
            // Mark as a full loaded document and is root (not child).
            MarkFull();
        }

        /// <summary>
        /// Use only for creating a child Document object.
        /// This constructor allow the child document can build only as a base object.
        /// Also, no explicit calls to this constructor are allowed.
        /// </summary>
        internal InvoicingCustomerInvoice(Guid id)
        {
            ID = id;
            _sysCmnHeader.DocumentType = Processes.DocumentTypeConverter.GetType(DocumentTypes.InvoicingCustomerInvoice);

            // Mark as a full loaded document and is child (not root).
            MarkFull();
            // Marked as child after MarkFull, so the ID passed in is kept and the document is not
            // treated as a root.
            MarkAsChild();
        }

        #endregion

        #region Common Methods
        public override string ToString()
        {
            // Uses the header Number for display, while equality and hashing use the system header
            // ID.
            return "InvoicingCustomerInvoice/" + _cmnHeader.Number.ToString();
        }

        public override bool Equals(object obj)
        {
            InvoicingCustomerInvoice doc = obj as InvoicingCustomerInvoice;
            if (doc == null)
                return false;
            // Identity is the system header ID alone, so two loaded copies of the same document
            // compare equal.
            return _sysCmnHeader.ID.Equals(doc._sysCmnHeader.ID);
        }

        public override int GetHashCode()
        {
            // Hash is built from the same ID as Equals, prefixed with the type name, so equal
            // objects hash alike.
            return ("InvoicingCustomerInvoice/" + _sysCmnHeader.ID).GetHashCode();
        }

        #endregion

        internal static InvoicingCustomerInvoice NewInvoicingCustomerInvoice(int createdUser, DateTime createdDate)
        {
            InvoicingCustomerInvoice newInvoicingCustomerInvoice =
                new InvoicingCustomerInvoice {CreatedUser = createdUser, CreatingDate = createdDate};
            // MarkNew then MarkClean: the document counts as unsaved but has no pending edits
            // until a property changes.
            newInvoicingCustomerInvoice.MarkNew();
            newInvoicingCustomerInvoice.MarkClean();
            return newInvoicingCustomerInvoice;
        }

        protected override string Element
        {
            get { return "InvoicingCustomerInvoice"; }
        }
    }
    #endregion
}

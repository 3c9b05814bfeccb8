/*
 * Request step of a store transfer, adding nothing to STDocument beyond construction, identity and
 * its XML element name. New requests come from NewRequest, which starts them as express and marks
 * them new but not dirty.
 */
using System;
using System.Xml.Serialization;

using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.Data;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.StoreTransfer
{
    /// <summary>
    /// DataObject which holds a St Transfer request.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "STRequestSchema", DataType = "STRequest")]
    public sealed class STRequest : STDocument
    {
        /// <summary>
        /// Gives the request a fresh ID and the request document type before MarkFull.
        /// </summary>
        private STRequest()
        {
            ID = Guid.NewGuid();

            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Request);

            MarkFull();
        }

        private STRequest(WirelessDocument parentDoc)
        {
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Request);
            CopyHeader(parentDoc);
            MarkFull();
        }

        /// <summary>
        /// Keeps the passed ID and marks the document as a child of another object.
        /// </summary>
        internal STRequest(Guid id)
        {
            ID = id;
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Request);
            MarkFull();
            MarkAsChild();
        }

        /// <summary>
        /// Should a document be changed or not
        /// </summary>
        public new bool IsCanEditReceiver
        {
            // Always false for requests; hidden with new, so a call through an STDocument
            // reference still gets the base result based on IsNew.
            get
            {
                return false;
            }
            // ReSharper disable ValueParameterNotUsed
            // ReSharper disable UnusedParameter.Local
            set { }
            // ReSharper restore UnusedParameter.Local
            // ReSharper restore ValueParameterNotUsed
        }

        public override string ToString()
        {
            return "STRequest/" + _cmnHeader.Number.ToString();
        }

        public override bool Equals(object obj)
        {
            STRequest st = obj as STRequest;
            if (st == null)
                return false;
            return _sysCmnHeader.ID.Equals(st._sysCmnHeader.ID);
        }

        public override int GetHashCode()
        {
            return ("STRequest/" + _sysCmnHeader.ID.ToString()).GetHashCode();
        }

        internal static STRequest NewRequest(int createdUser, DateTime createdDate)
        {
            // Requests start with the express flag set; MarkNew followed by MarkClean leaves the
            // request new with no pending changes.
            STRequest request = new STRequest {_isExpress = true, CreatedUser = createdUser, CreatingDate = createdDate};
            request.MarkNew();
            request.MarkClean();
            return request;
        }

        #region xml

        /// <summary>
        /// Name the shared reader expects for a request's document element.
        /// </summary>
        protected override string Element
        {
            get { return "STRequest"; }
        }

        #endregion
    }
}

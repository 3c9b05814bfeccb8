/*
 * Models the store-transfer approval document as an STDocument whose constructors each set an ID,
 * stamp the header DocumentType with the ST_Approval code from DocumentTypeConverter, and call
 * MarkFull. NewApproval builds an approval through the private parameterless constructor, fills in
 * the creator and creation date, then marks it new and clean. The internal constructor instead
 * keeps a given ID and marks the object as a child. Equality and hashing both rest on the ID.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.ComponentModel;
using ValnoLia.Document.Base;


namespace ValnoLia.Documents.Processes.StoreTransfer 
{
    /// <summary>
    /// Data Source for Store Transfer Approval.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "STApprovalSchema", DataType = "STApproval")]
    public sealed class STApproval : STDocument
    {
        #region Constructors
        private STApproval()
        { 
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Approval);

            MarkFull();
        }

        private STApproval(WirelessDocument parentDoc)
        {
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Approval);

            CopyHeader(parentDoc);
            MarkFull();
        }

        /// <summary>
        /// Unlike the other two constructors, it keeps the caller's ID instead of generating one.
        /// </summary>
        internal STApproval(System.Guid id)
        {
			ID = id;
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Approval);
    
            MarkFull(); 
            MarkAsChild();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reads as false whatever is assigned, since the setter discards the value.
        /// </summary>
        public bool IsCanEditSender //flag that allow to edit Sender
        {
            set
            {
            }
            get
            {
                return false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Description of the approval by its number
        /// </summary>
        public override string ToString()
        {
            return "STApproval/" + _cmnHeader.Number.ToString();
        }

        /// <summary>
        /// Equal two ST Approval
        /// </summary>
        public override bool Equals(object obj)
        {
            STApproval doc = obj as STApproval;
            if (doc == null)
                return false;
            // Any non-STApproval, null included, is unequal; otherwise only the IDs are compared,
            // not the header number that ToString shows.
            return (_sysCmnHeader.ID.Equals(doc.ID));
        }

        /// <summary>
        /// Hash code of ST Approval
        /// </summary>
        public override int GetHashCode()
        {
            return ("STApproval/" + _sysCmnHeader.ID.ToString()).GetHashCode();
        }

        internal static STApproval NewApproval(int createdUser, DateTime createdDate)
        {      
            STApproval approval = new STApproval
                                {
                                    CreatedUser = createdUser,
                                    CreatingDate = createdDate
                                };
            // MarkClean runs last, after the initializer and MarkNew, so the approval is handed
            // out marked clean once its creator and date are set.
            approval.MarkNew(); 
            approval.MarkClean();
            return approval;
        }
        #endregion

        #region Binary structure

        protected override string Element
        {
            get { return "STApproval"; }
        }

        #endregion
    }
}

/*
 * Defines the request step of a return to vendor as a sealed document class and a sealed detail
 * line class. NewRequest builds the document through the parameterless constructor, which gives it
 * a fresh GUID, the ReturnRequest type and the full flag. The factory then sets the creator and
 * date and marks the document new and clean. Both classes compare and hash on their GUIDs, while
 * the document's ToString shows its header number. Neither class overrides AddBusinessRules, so
 * whatever validation applies comes from ReturnDocument and ReturnWirelessDetail.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Documents.Processes.ReturnToVendor
{
	#region [ ReturnRequest ]

	/// <summary>
	/// RequestSchema : Root node.
	/// </summary>
	[Serializable]
    [XmlRoot(ElementName = "ReturnRequestSchema", DataType = "ReturnRequest")]
    public sealed class ReturnRequest : ReturnDocument
    {
		#region [ Constructor ]

        /// <summary>
        /// Create a ReturnRequest New Document.
        /// </summary>
        private ReturnRequest()
        {
            ID = System.Guid.NewGuid();
			// Every constructor sets the ReturnRequest type in the system header.
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnRequest);
            // Root document is full document.
			MarkFull();
        }

        /// <summary>
        /// Create a ReturnRequest New Document with exist document.
        /// </summary>
        /// <param name="parentDoc">Exist document.</param>
        private ReturnRequest(WirelessDocument parentDoc)
        {
            // The fresh GUID and the type come first, and CopyHeader then takes header data from
            // parentDoc.
            ID = System.Guid.NewGuid();
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnRequest);
			CopyHeader(parentDoc);
            // Root document is full document.
			MarkFull();
        }

        /// <summary>
        /// Rebuilds a request around a known id; it is the only constructor here that also marks
        /// the document as a child.
        /// </summary>
        internal ReturnRequest(Guid id)
        {
            this.ID = id;
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnRequest);
            // Root document is full document.
            this.MarkFull();
            this.MarkAsChild();
        }
		#endregion

		#region [ XmlReader/Writer ]

		/// <summary>
		/// Get RequestSchema Node element name.
		/// </summary>
		protected override string Element
		{
			// Element name used by the document's own XML reading and writing, separate from the
			// ReturnRequestSchema root name.
			get { return "ReturnRequest"; }
		}
		#endregion

		#region [ Core Overrides ]
		public override string ToString()
		{
            // Shows the common header number, while identity below uses the system header ID.
            return "ReturnRequest/" + this._cmnHeader.Number.ToString();
		}

        public override bool Equals(object obj)
        {
            // Null or any other document type gives false, even when the ID matches.
            ReturnRequest p = obj as ReturnRequest;
            if (p == null)
            {
                return false;
            }
            return _sysCmnHeader.ID.Equals(p.ID);
        }

        public override int GetHashCode()
        {
            // The hash comes from the same ID that Equals uses, so equal requests hash alike.
            return ("ReturnRequest/" +
                this._sysCmnHeader.ID.ToString()).GetHashCode();
        }
		#endregion

		#region [ Factory Methods ]

        /// <summary>
        /// Creates a new request; MarkClean runs last so that the creator and date set here count
        /// as the starting state.
        /// </summary>
        internal static ReturnRequest NewRequest(int createdUser, DateTime createdDate)
        {
            ReturnRequest doc = new ReturnRequest();
            // Set default value.
            doc.CreatedUser = createdUser;
            doc.CreatingDate = createdDate;
            // Is New, new item document.
            doc.MarkNew();
            doc.MarkClean();
            return doc;
        }
		#endregion
	}
	#endregion

    #region [ ReturnRequestDetail ]

    /// <summary>
    /// Request by Detail.
    /// </summary>
    [Serializable]
    public sealed class ReturnRequestDetail : ReturnWirelessDetail
    {
        #region [ Constructor ]

        /// <summary>
        /// Create new detail.
        /// </summary>
        private ReturnRequestDetail()
        {
            // Each line gets its own GUID, which drives Equals, GetHashCode and ToString.
            _id = System.Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
        }

        /// <summary>
        /// Create new detail copy from document.
        /// </summary>
        /// <param name="copyFrom">Detail Document.</param>
		private ReturnRequestDetail(ReturnWirelessDetail copyFrom)
        {
            // The new GUID is set before Copy takes the values of copyFrom, and the child and full
            // flags follow.
            _id = System.Guid.NewGuid();
            // Copy
            this.Copy(copyFrom);
            // Is a child items.
            this.MarkAsChild();
            this.MarkFull();
        }
        #endregion

        #region [ Core Overrides ]

        public override string ToString()
        {
            return "ReturnRequestDetail/" + _id.ToString();
        }

        public override bool Equals(object obj)
        {
            ReturnRequestDetail p = obj as ReturnRequestDetail;
            if (p == null)
            {
                return false;
            }
            // Null or an object that is not a ReturnRequestDetail gives false.
            return _id.Equals(p.ID);
        }

        public override int GetHashCode()
        {
            return ("ReturnRequestDetail/" +
                this._id.ToString()).GetHashCode();
        }
        #endregion

        #region [ Factory Methods ]

        /// <summary>
        /// Both factories wrap the private constructors; the second copies an existing
        /// ReturnWirelessDetail into a new request line.
        /// </summary>
        public static ReturnRequestDetail NewRequestDetail()
        {
            return new ReturnRequestDetail();
        }

        public static ReturnRequestDetail NewRequestDetail(ReturnWirelessDetail copyFrom)
        {
            return new ReturnRequestDetail(copyFrom);
        }
        #endregion
    }
    #endregion
}

/*
 * Defines the approving step of a purchase order as a sealed document class and a sealed detail
 * line class. NewApproving builds a new document through the parameterless constructor, which
 * gives it a fresh GUID, the Approving document type and the full flag. The factory then sets the
 * creator and date and marks the document new and clean. Both classes compare and hash on their
 * GUIDs, while the document's ToString shows its header number instead. Each class adds field
 * limits in AddBusinessRules on top of the base rules, and detail lines come from the two
 * NewApprovingDetail factories.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	#region [ PurchaseOrderApproving - PO 4, Approving ]

	/// <summary>
	/// ApprovingSchema : Root node.
	/// </summary>
	[Serializable]
    [XmlRoot(ElementName = "ApprovingSchema", DataType = "Approving")]
    public sealed class PurchaseOrderApproving : CommodityWirelessDocument
    {
		#region [ Constructor ]
        /// <summary>
        /// Create a PurchaseOrderApproving New Document.
        /// </summary>
        private PurchaseOrderApproving()
        {
            // This approving have guid header + detail guid
            ID = System.Guid.NewGuid();
			// The document type lives in the system header and is set in every constructor, so
			// each instance carries the Approving type whichever path built it.
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Approving);
            // This document is full document.
            // root document always full
			MarkFull();
        }

        /// <summary>
        /// Create a PurchaseOrderApproving New Document with exist document.
        /// </summary>
        /// <param name="parentDoc">Exist document.</param>
        private PurchaseOrderApproving(WirelessDocument parentDoc)
        {
            // Assigns a fresh GUID and the Approving type before CopyHeader takes header data from
            // parentDoc.
            ID = System.Guid.NewGuid();
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Approving);
			CopyHeader(parentDoc);
            // this orphan document is full.
			MarkFull();
        }

        /// <summary>
        /// Rebuilds an approving document around a known id instead of a fresh GUID, and unlike the
        /// other two constructors it also marks the document as a child.
        /// </summary>
        internal PurchaseOrderApproving(Guid id)
        {
            this.ID = id;
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Approving);
            // this orphan document is full.
            MarkFull();
            this.MarkAsChild();
        }
		#endregion

		#region [ XmlReader/Writer ]

		/// <summary>
		/// Get ApprovingSchema Node element name.
		/// </summary>
		protected override string Element
		{
			// Name of the element used by this document's own XML reading and writing; it differs
			// from the ApprovingSchema name given in XmlRoot on the class.
			get { return "Approving"; }
		}
		#endregion

		#region [ Core Overrides ]

        public override string ToString()
        {
            // Shows the number from the common header, while Equals and GetHashCode use the system
            // header ID, so two documents can print the same text yet not be equal.
            return "PurchaseOrderApproving/" + this._cmnHeader.Number.ToString();
        }

        public override bool Equals(object obj)
        {
            // A cast with as gives null both for null input and for any other type, so a
            // PurchaseOrderBilling with the same ID still compares unequal.
            PurchaseOrderApproving p = obj as PurchaseOrderApproving;
            if (p == null)
            {
                return false;
            }
            return _sysCmnHeader.ID.Equals(p.ID);
        }

        public override int GetHashCode()
        {
            // Hashes the type prefix plus the ID text, the same ID Equals compares on, so equal
            // documents share a hash code.
            return ("PurchaseOrderApproving/" +
                this._sysCmnHeader.ID.ToString()).GetHashCode();
        }

        protected override void AddBusinessRules()
        {
            // The base rules are registered first, then the fields below get their limits; each
            // rule is tied to a property by the name string passed in.
            base.AddBusinessRules();

            // RequiredDate must hold a date for the document to pass validation.
            base.ValidationRules.AddRule(
                CommonRules.DateRequired, "RequiredDate");

            // Text limits in characters: 100 for the two address fields, 50 for the numbers, title
            // and confirmer name, 500 for Note and Memo; a 101-character ShippingTo breaks its
            // rule.
            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("ShippingTo", 100));

            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("BillingTo", 100));

            base.ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("TrackingNumber", 50));

			base.ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("ReferenceNumber", 50));

			base.ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Title", 50));
				
			base.ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("ConfirmedByName", 50));
			
			base.ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Note", 500));

			base.ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Memo", 500));
        }
		#endregion

		#region [ Factory Methods ]

        /// <summary>
        /// Creates a new approving document: the private constructor supplies GUID, type and full
        /// flag, then the creator and creation date are filled in here.
        /// </summary>
        internal static PurchaseOrderApproving NewApproving(int createdUser, DateTime createdDate)
        {
            PurchaseOrderApproving doc = new PurchaseOrderApproving();
            // Set default value.
            doc.CreatedUser = createdUser;
            doc.CreatingDate = createdDate;
            // Is New, new item document.
            doc.MarkNew();
            // MarkClean comes after MarkNew and after the defaults are assigned, so the returned
            // document counts as new with those values as its starting state.
            doc.MarkClean();
            return doc;
        }
		#endregion
	}
	#endregion

    #region [ PurchaseOrderApprovingDetail ]

    /// <summary>
    /// Approving by Detail.
    /// </summary>
    [Serializable]
    public sealed class ApprovingDetail : CommodityWirelessDetail
    {
        #region [ Constructor ]

        /// <summary>
        /// Create new detail.
        /// </summary>
        private ApprovingDetail()
        {
            // Each new detail line gets its own GUID, which Equals, GetHashCode and ToString all
            // rely on, and is flagged as a child and as full.
            _id = System.Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
        }

        /// <summary>
        /// Create new detail copy from document.
        /// </summary>
        /// <param name="copyFrom">Detail Document.</param>
		private ApprovingDetail(CommodityWirelessDetail copyFrom)
        {
            // The fresh GUID is assigned before Copy takes the values of copyFrom.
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
            return "ApprovingDetail/" + _id.ToString();
        }

        public override bool Equals(object obj)
        {
            ApprovingDetail p = obj as ApprovingDetail;
            if (p == null)
            {
                return false;
            }
            // Compares this line's _id with the other line's ID; null or an object that is not an
            // ApprovingDetail gives false.
            return _id.Equals(p.ID);
        }

        public override int GetHashCode()
        {
            return ("ApprovingDetail/" +
                this._id.ToString()).GetHashCode();
        }

        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();

            // ProductID and Quantity each have a minimum of 0, so a Quantity of -1 breaks its
            // rule.
            base.ValidationRules.AddRule(
                CommonRules.IntegerMinValue,
                new CommonRules.IntegerMinValueRuleArgs("ProductID", 0));

            base.ValidationRules.AddRule(
                CommonRules.IntegerMinValue,
                new CommonRules.IntegerMinValueRuleArgs("Quantity", 0));
        }
        #endregion

        #region [ Factory Methods ]

        /// <summary>
        /// Both factories just call the private constructors; the overload below copies an existing
        /// CommodityWirelessDetail into a new line of this type.
        /// </summary>
        public static ApprovingDetail NewApprovingDetail()
        {
            return new ApprovingDetail();
        }

        public static ApprovingDetail NewApprovingDetail(CommodityWirelessDetail copyFrom)
        {
            return new ApprovingDetail(copyFrom);
        }
        #endregion
    }
    #endregion
}

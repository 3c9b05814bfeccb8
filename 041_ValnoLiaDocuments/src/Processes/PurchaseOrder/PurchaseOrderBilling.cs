/*
 * Defines the billing step of a purchase order as a sealed document class and a sealed payment
 * detail class. NewBilling builds the document through the parameterless constructor, which sets a
 * fresh GUID, the Billing document type and the full flag. The factory then fills in the creator
 * and date, turns off adding items, and marks the document new and clean. Both classes compare and
 * hash on their GUIDs, while the document's ToString shows its header number. AddBusinessRules
 * adds text length limits to the document, and an amount minimum and a description limit to each
 * BillingDetail line.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	#region [ PurchaseOrderBilling - PO 7, Billing ]

	/// <summary>
	/// BillingSchema : Root node.
	/// </summary>
	[Serializable]
    [XmlRoot(ElementName = "BillSchema", DataType = "Billing")]
    public sealed class PurchaseOrderBilling : CommodityWirelessDocument
    {
		#region [ Constructor ]
        /// <summary>
        /// Create a PurchaseOrderBilling New Document.
        /// </summary>
        private PurchaseOrderBilling()
        {
            // This Billing have guid header + detail guid
            ID = System.Guid.NewGuid();
			// Every constructor sets the Billing type in the system header, so each instance
			// carries it whichever path built it.
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Billing);
            // This document is full document.
            // root document always full
			MarkFull();
        }

        /// <summary>
        /// Create a PurchaseOrderBilling New Document with exist document.
        /// </summary>
        /// <param name="parentDoc">Exist document.</param>
        private PurchaseOrderBilling(WirelessDocument parentDoc)
        {
            // The fresh GUID and the Billing type are set before CopyHeader takes header data from
            // parentDoc.
            ID = System.Guid.NewGuid();
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Billing);
			CopyHeader(parentDoc);
            // this orphan document is full.
			MarkFull();
        }

        /// <summary>
        /// Uses the given id instead of a new GUID, and unlike the other two constructors also
        /// marks the document as a child.
        /// </summary>
        internal PurchaseOrderBilling(Guid id)
        {
            this.ID = id;
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Billing);
            // this orphan document is full.
            MarkFull();
            this.MarkAsChild();
        }
		#endregion

		#region [ XmlReader/Writer ]

		/// <summary>
		/// Get BillingSchema Node element name.
		/// </summary>
		protected override string Element
		{
			// Element name used by this document's own XML reading and writing, not the BillSchema
			// name given in XmlRoot.
			get { return "Billing"; }
		}
		#endregion

		#region [ Core Overrides ]
		public override string ToString()
		{
            // Display uses the common header number, while identity below uses the system header
            // ID, so equal text does not mean equal documents.
            return "PurchaseOrderBilling/" + this._cmnHeader.Number.ToString();
		}

        public override bool Equals(object obj)
        {
            // Null or any other type, such as a PurchaseOrderApproving with the same ID, gives
            // false.
            PurchaseOrderBilling p = obj as PurchaseOrderBilling;
            if (p == null)
            {
                return false;
            }
            return _sysCmnHeader.ID.Equals(p.ID);
        }

        public override int GetHashCode()
        {
            // Built from the same ID that Equals compares, so equal documents hash alike.
            return ("PurchaseOrderBilling/" +
                this._sysCmnHeader.ID.ToString()).GetHashCode();
        }

        protected override void AddBusinessRules()
        {
            // Base rules are added first; unlike the approving document, there is no required date
            // and no limit on the address fields here.
            base.AddBusinessRules();

			// Limits of 50 characters for the numbers, title and confirmer name, and 500 for Note
			// and Memo; a 51-character TrackingNumber breaks its rule.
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
        /// Creates a new billing document through the private constructor, then sets the creator
        /// and creation date.
        /// </summary>
        internal static PurchaseOrderBilling NewBilling(int createdUser, DateTime createdDate)
        {
            PurchaseOrderBilling doc = new PurchaseOrderBilling();
            // Set default value.
            doc.CreatedUser = createdUser;
            doc.CreatingDate = createdDate;
            // Can not add more detail items
            doc.IsAllowAddItem = false;
            // Is New, new item document.
            doc.MarkNew();
            // Clean is marked last, after the defaults and the add-item setting, so the returned
            // document starts out new with those values as its baseline.
            doc.MarkClean();
            return doc;
        }
		#endregion
	}
	#endregion

    #region [ PurchaseOrderBillingDetail ]

    /// <summary>
    /// Billing by Detail.
    /// </summary>
    [Serializable]
    public sealed class BillingDetail : CommodityWirelessDetail
    {
        #region [ Constructor ]

        /// <summary>
        /// Create new detail.
        /// </summary>
        private BillingDetail()
        {
            // The line's own GUID, which Equals, GetHashCode and ToString use.
            _id = System.Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
        }

        /// <summary>
        /// Create new detail copy from document.
        /// </summary>
        /// <param name="copyFrom">Detail Document.</param>
        private BillingDetail(CommodityWirelessDetail copyFrom)
        {
            // Order of steps: a new GUID first, then Copy from copyFrom, then the child and full
            // flags.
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
            return "BillingDetail/" + _id.ToString();
        }

        public override bool Equals(object obj)
        {
            BillingDetail p = obj as BillingDetail;
            if (p == null)
            {
                return false;
            }
            // Null or an object that is not a BillingDetail gives false.
            return _id.Equals(p.ID);
        }

        public override int GetHashCode()
        {
            return ("BillingDetail/" +
                this._id.ToString()).GetHashCode();
        }

        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();

            // PaymentAmount has a minimum of 0, so an amount of -1 fails, and PaymentDescription
            // below is limited to 100 characters.
            base.ValidationRules.AddRule(
                CommonRules.IntegerMinValue,
                new CommonRules.IntegerMinValueRuleArgs("PaymentAmount", 0));

            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("PaymentDescription", 100));
        }
        #endregion

        #region [ Factory Methods ]

        /// <summary>
        /// Both factories wrap the private constructors; the second copies an existing
        /// CommodityWirelessDetail into a new billing line.
        /// </summary>
        public static BillingDetail NewBillingDetail()
        {
            return new BillingDetail();
        }

        public static BillingDetail NewBillingDetail(CommodityWirelessDetail copyFrom)
        {
            return new BillingDetail(copyFrom);
        }
        #endregion
    }
    #endregion
}

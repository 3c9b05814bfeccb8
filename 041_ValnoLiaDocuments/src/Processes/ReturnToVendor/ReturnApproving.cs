/*
 * Defines the return-approving document. Each constructor gives it an ID and the return-approval
 * document type and marks it full. The internal factory NewApproving builds a fresh one with its
 * creator and creation date set. Validation adds a required RMANumber of at most 50 characters on
 * top of the base rules and checks them at once. Equality and hashing rest on the header ID, while
 * ToString shows the header number.
 */
namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using ValnoLia.Document.Base;
    using ValnoLia.Document.Base.Core;
    using ValnoLia.Document.Base.Validation;
    using ValnoLia.Documents.Processes;

    /// <summary>
    /// Document Class for Approving Return .
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "ReturnApprovingSchema", DataType = "ReturnApproving")]
    public sealed class ReturnApproving : ReturnDocument
    {
        #region Construction
        /// <summary>
        /// Constructor for creating new Return Approving Document
        /// </summary>
        private ReturnApproving()
        {
            this.ID = Guid.NewGuid();
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnApproval);
            this.MarkFull();
        }

        /// <summary>
        /// Constructor for creating new Return Approving Document
        /// from parent document.
        /// </summary>
        /// <param name="parentDoc">Parent Document</param>
        private ReturnApproving(WirelessDocument parentDoc)
        {
            this.ID = Guid.NewGuid();
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnApproval);
            CopyHeader(parentDoc);
            this.MarkFull();
        }

        /// <summary>
        /// Takes the ID from the caller instead of generating one, and, unlike the two private
        /// constructors, marks the document as a child.
        /// </summary>
        internal ReturnApproving(Guid id)
        {
            this.ID = id;
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnApproval);
            this.MarkFull();
            MarkAsChild();
        }
        #endregion

        #region AbstractDocument Member

        protected override string Element
        {
            get { return "ReturnApproving"; }
        }
        #endregion

        #region Object Overrides

        public override string ToString()
        {
            // Uses the header Number, so two documents with the same number print alike even
            // though Equals tells them apart by ID.
            return "ReturnApproving/" + _cmnHeader.Number.ToString();
        }

        public override bool Equals(object obj)
        {
            ReturnApproving item = obj as ReturnApproving;
            if (item == null)
                return false;
            else
            {
                return this._sysCmnHeader.ID.Equals(item.ID);
            }
        }

        public override int GetHashCode()
        {
            // Builds the hash from the same ID that Equals compares, with a type prefix, so equal
            // documents always hash equally.
            return ("ReturnApproving/" + this._sysCmnHeader.ID.ToString()).GetHashCode();
        }

        #endregion

        #region Overridden Methods

        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();

            this.ValidationRules.AddRule(CommonRules.StringRequired,
                new RuleArgs("RMANumber", "Return Materials Authorization Number"));
            this.ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("RMANumber", 50));

            // The rules are checked right after they are added, so the broken-rule state is known
            // from the start, before any property changes.
            this.ValidationRules.CheckRules();
        }

        #endregion
        #region Internal Factory Methods

        internal static ReturnApproving NewApproving(int createdUser, DateTime createdDate)
        {
            ReturnApproving item = new ReturnApproving();
            item.CreatedUser = createdUser;
            item.CreatingDate = createdDate;
            // MarkClean follows MarkNew and the two assignments, so the returned document starts
            // as new with no pending edits.
            item.MarkNew();
            item.MarkClean();
            return item;
        }

        #endregion
    }
}

/*
 * Defines the return-shipping document. Besides the usual header, validation and identity members,
 * it keeps a list of parent return documents that ShipAll draws from. Callers register parents
 * through AddParentDocument before calling ShipAll. ShipAll then sets each detail's shipped
 * quantity, either from the parent quantities or by copying parent serials not yet in this
 * document. Last, it rewires serial links so copied serials point at the copies.
 * IsSerialInDocument is the duplicate check ShipAll uses while copying.
 */
namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using ValnoLia.Document.Base;
    using ValnoLia.Document.Base.Core;
    using ValnoLia.Document.Base.Validation;
    using ValnoLia.Documents.Processes;
    using ValnoLia;
    /// <summary>
    /// Document Class for Shipping Return.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "ReturnShippingSchema", DataType = "ReturnShipping")]
    public sealed class ReturnShipping : ReturnDocument
    {
        #region Variables

        /// <summary>
        /// Holds the parents for ShipAll; it starts empty, so ShipAll copies no serials until
        /// AddParentDocument has been called.
        /// </summary>
        private List<ReturnDocument> _parentDocuments = new List<ReturnDocument>();

        #endregion
        #region Properties

        /// <summary>
        /// Returns the live list itself, so callers can change the parents directly as well as
        /// through AddParentDocument.
        /// </summary>
        public List<ReturnDocument> ParentDocument
        {
            get
            {
                return this._parentDocuments;
            }
        }

        #endregion

        #region Construction
        /// <summary>
        /// Constructor for creating new Return Shipping Document
        /// </summary>
        private ReturnShipping()
        {
            this.ID = Guid.NewGuid();
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnShipping);
            this.MarkFull();
        }

        /// <summary>
        /// Constructor for creating new Return Shipping Document
        /// from parent document.
        /// </summary>
        /// <param name="parentDoc">Parent Document</param>
        private ReturnShipping(WirelessDocument parentDoc)
        {
            this.ID = Guid.NewGuid();
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnShipping);
            CopyHeader(parentDoc);
            this.MarkFull();
        }

        /// <summary>
        /// Takes the caller's ID and marks the document as a child, unlike the private
        /// constructors, which generate an ID.
        /// </summary>
        internal ReturnShipping(Guid id)
        {
            this.ID = id;
            this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ReturnShipping);
            this.MarkFull();
            MarkAsChild();
        }
        #endregion

        /// <summary>
        /// Appends as given, with no duplicate check; the order of addition is the order in which
        /// ShipAll scans the parents.
        /// </summary>
        public void AddParentDocument(ReturnDocument document)
        {
            this._parentDocuments.Add(document);
        }

        /// <summary>
        /// Checks, if serial is in the document.
        /// </summary>
        /// <param name="ProductID">product of the serial</param>
        /// <param name="Serial">serial to serach</param>
        /// <returns>if serial was found is true, else - false</returns>
        bool IsSerialInDocument(int ProductID, string Serial)
        {
            // Scans every detail with the same ProductID and compares only Serial1; e.g. product 7
            // with serial "A1" on any matching detail returns true even if the other serial fields
            // differ.
            foreach (ReturnWirelessDetail detail in this.Details)
            {
                if (ProductID == detail.ProductID)
                {
                    foreach (SerialProduct serial in detail.SerialList)
                    {
                        if (Serial == serial.Serial1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }





        public void ShipAll()
        {
            // Maps each parent serial ID to the ID of the serial copied from it, for the
            // link-rewiring pass at the end.
            Dictionary<Guid, Guid> serialsMap = new Dictionary<Guid, Guid>();
            foreach (ReturnWirelessDetail detail in this._items)
            {
                // Inventory type 1 takes a computed quantity, type 2 builds its quantity serial by
                // serial, and any other type is left unchanged.
                if (1 == detail.InventoryType)
                {
                    // E.g. ParentQuantity 10 and ReceivedQuantity 4 give Quantity 6; the value is
                    // overwritten, not added to.
                    detail.Quantity = detail.ParentQuantity - detail.ReceivedQuantity; //QuntitytoShip = QuantityToReceive - AlreadyReceived
                }
                else
                    if (2 == detail.InventoryType)
                    {
                        foreach (ReturnDocument parentDoc in _parentDocuments)
                        {
                            foreach (ReturnWirelessDetail parentDetail in parentDoc.Details)
                            {
                                // Only the parent detail whose ID matches this detail's
                                // ParentItemID supplies serials.
                                if (((Guid)detail.ParentItemID).Equals(parentDetail.ID))
                                {
                                    foreach (SerialProduct parentSerial in parentDetail.SerialList)
                                    {
                                        // A parent serial is copied when its ItemStatus is not 4
                                        // and its Serial1 is not already in this document for the
                                        // same product. So of three parent serials, one with
                                        // status 4 and one already present, only one copy is added
                                        // and Quantity rises by one.
                                        if (4 != parentSerial.ItemStatus && !IsSerialInDocument(detail.ProductID, parentSerial.Serial1))
                                        {
                                            SerialProduct serialProduct = detail.SerialList.AddNew();
                                            serialsMap.Add(parentSerial.ID, serialProduct.ID);
                                            serialProduct.DetailID = detail.ID;
                                            serialProduct.LinkSerial = parentSerial.LinkSerial;
                                            serialProduct.Serial1 = parentSerial.Serial1;
                                            serialProduct.Serial2 = parentSerial.Serial2;
                                            serialProduct.Serial3 = parentSerial.Serial3;
                                            serialProduct.Serial4 = parentSerial.Serial4;
                                            serialProduct.SystemCost = parentSerial.SystemCost;
                                            // Quantity grows from whatever value it had before the
                                            // call; it is not reset first.
                                            detail.Quantity += 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
            }

            // This runs as a second pass because a linked serial may be copied after the serial
            // that links to it. E.g. copy A' first gets parent B as its link, and once B' exists
            // the map turns that link into B'.
            foreach (ReturnWirelessDetail detail in _items)
            {
                foreach (SerialProduct serialProduct in detail.SerialList)
                {
                    // Links that are empty, or that point at a serial not copied in this call such
                    // as a status 4 serial, stay unchanged.
                    if (Guid.Empty != serialProduct.LinkSerial && serialsMap.ContainsKey(serialProduct.LinkSerial))
                    {
                        serialProduct.LinkSerial = serialsMap[serialProduct.LinkSerial];
                    }
                }
            }
        }


        #region AbstractDocument Member

        protected override string Element
        {
            get { return "ReturnShipping"; }
        }
        #endregion

        #region Object Overrides

        public override string ToString()
        {
            return "ReturnShipping/" + this._cmnHeader.Number.ToString();
        }

        public override bool Equals(object obj)
        {
            ReturnShipping item = obj as ReturnShipping;
            if (item == null)
                return false;
            else
            {
                return this._sysCmnHeader.ID.Equals(item.ID);
            }
        }

        public override int GetHashCode()
        {
            return ("ReturnShipping/" + this._sysCmnHeader.ID.ToString()).GetHashCode();
        }

        #endregion

        #region Overridden Methods

        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();

            // These RMANumber rules match those of the approving document and are checked right
            // away, so the rule state is known before any edit.
            this.ValidationRules.AddRule(CommonRules.StringRequired,
                new RuleArgs("RMANumber", "Return Materials Authorization Number"));
            this.ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("RMANumber", 50));

            this.ValidationRules.CheckRules();
        }

        #endregion
        #region Internal Factory Methods

        internal static ReturnShipping NewShipping(int createdUser, DateTime createdDate)
        {
            ReturnShipping item = new ReturnShipping();
            item.CreatedUser = createdUser;
            item.CreatingDate = createdDate;
            // MarkClean runs last, after the creator fields and MarkNew, so the new document
            // starts without pending edits.
            item.MarkNew();
            item.MarkClean();
            return item;
        }

        #endregion
    }
}

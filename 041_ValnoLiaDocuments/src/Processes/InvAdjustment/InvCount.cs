/*
 * Inventory count document that is always reported savable and never allowed to change status.
 * When the InvAdjustment.BlindCount setting is on, reading also loads undefined-product rows,
 * creating for each one an undefined-product entry and a detail. Saving splits details in two:
 * ordinary ones go through SaveDetails, while those whose ID matches an undefined product are left
 * out there. Those matched ones are written through SaveUndefinedProducts instead, and only in
 * BlindCountMode. The total quantity is the sum of the details' BackQuantity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    [Serializable]
    [XmlRoot(
        ElementName = "InvCountDocumentSchema",
        DataType = "InvCountDocument")]
    public class InvCount : InvAdjustmentDocument
    {
        #region ctor

        public const string CountModeBlind = "Count mode: Blind";

        private readonly InvUndefinedProducts _undefinedProducts;

        internal static InvCount NewInventoryCount(int createdUser, DateTime createdDate)
        {
            InvCount inst = new InvCount { CreatedUser = createdUser, CreatingDate = createdDate };
            inst.MarkNew();
            inst.MarkClean();
            return inst;
        }

        private InvCount()
        {
            // Every constructor chain starts here; IsAllowChangeStatus is set false here and again
            // after CopyHeader or MarkAsChild in the other constructors.
            this.ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.InvCount);
            this._undefinedProducts = new InvUndefinedProducts(this);

            base.MarkFull();
            this.IsAllowChangeStatus = false;
        }

        private InvCount(WirelessDocument parentDoc)
            : this()
        {
            this.CopyHeader(parentDoc);
            IsAllowChangeStatus = false;
        }

        internal InvCount(Guid id)
            : this()
        {
            this.ID = id;
            this.MarkAsChild();
            IsAllowChangeStatus = false;
        }

        #endregion ctor

        #region operations

        /// <summary>
        /// Override this method and return true
        /// if and ony if the Document is in state, 
        /// in which it can be saved to database;
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override bool IsSavable
        {
            // Always true, regardless of validity, dirtiness or quantity.
            get { return true; }
        }

        private bool _blindCountMode = false;

        public bool BlindCountMode
        {
            // This flag only controls writing; whether undefined products are read depends on the
            // configuration setting, not on this flag.
            get { return this._blindCountMode; }

            set { this._blindCountMode = value; }
        }

        /// <summary>
        /// Gets list of undefined products.
        /// </summary>
        [Description("Document Undefined Products")]
        public InvUndefinedProducts UndefinedProducts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._undefinedProducts; }
        }

        public override string ToString()
        {
            return "Inventory Count/" + this._cmnHeader.Number;
        }

        public override bool Equals(object obj)
        {
            InvCount rDoc = obj as InvCount;
            if (rDoc == null)
            {
                return false;
            }
            else
            {
                return _cmnHeader.Number.Equals(rDoc.DocumentNumber);
            }
        }

        public override int GetHashCode()
        {
            // The hash uses a different prefix from ToString; it only needs to agree with Equals,
            // which compares document numbers.
            return ("Inventory/" + _cmnHeader.Number).GetHashCode();
        }

        #endregion operations

        #region Read & write

        protected override void OnReadXml(string xmlData)
        {
            base.OnReadXml(xmlData);
            // The whole input is loaded into a DataSet to reach any invUndefinedProduct table.
            // This runs after base reading, so these details are appended after those read from
            // detail nodes.
            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("InvAdjustment.BlindCount"))
            {
                using (XmlTextReader tr = new XmlTextReader(new StringReader(xmlData)))
                {
                    DataSet xmlDs = new DataSet();
                    xmlDs.ReadXml(tr);
                    if (xmlDs.Tables.Contains("invUndefinedProduct"))
                    {
                        foreach (DataRow undefinedProductRow in xmlDs.Tables["invUndefinedProduct"].Rows)
                        {
                            InvUndefinedProduct readUndefinedProduct = new InvUndefinedProduct(undefinedProductRow);

                            // Each row becomes both an undefined-product entry and a detail, both
                            // filled by Copy from the same row object.
                            var newProduct = this._undefinedProducts.AddNew();
                            newProduct.Copy(readUndefinedProduct);
                            var newDetail = DocumentFactory.NewInventoryAdjustmentDetail(this);
                            newDetail.Copy(readUndefinedProduct);
                            this._items.Add(newDetail);
                        }
                    }
                }
            }
        }

        protected override void SaveDetails(XmlWriter writer)
        {
            foreach (InvAdjustmentDetail detail in this._items)
            {
                // A detail is written only when it is savable, has a positive ProductID and
                // LastVersionID, and matches no undefined product by ID. Example: a detail with
                // ProductID 0 is never written here.
                if (detail.IsSavable2DB && detail.ProductID > 0 && detail.LastVersionID > 0 && (!this._undefinedProducts.Any(up => up.Id.Equals(detail.ID))))
                {
                    detail.LockID = this.LockID;
                    WriteXmlDetail(writer, detail);
                }
            }

            foreach (InvAdjustmentDetail detail in Details.DeletedList)
            {
                // Deleted details pass the same product and undefined-product filters, plus the
                // not-new check.
                if (!detail.IsNew && detail.ProductID > 0 && detail.LastVersionID > 0 && (!this._undefinedProducts.Any(up => up.Id.Equals(detail.ID))))
                {
                    detail.LockID = this.LockID;
                    WriteXmlDetail(writer, detail);
                }
            }
        }

        protected virtual void SaveUndefinedProducts(XmlWriter writer)
        {
            // First pass: undefined products matched to a live detail, written in detail order.
            foreach (InvAdjustmentDetail detail in this._items.Where(i => this._undefinedProducts.Any(up => up.Id.Equals(i.ID))))
            {
                InvUndefinedProduct uProduct = this._undefinedProducts.FirstOrDefault(up => up.Id.Equals(detail.ID));
                if (uProduct != null)
                {
                    SaveUndefinedProduct(writer, uProduct);
                }
            }

            // Second pass: undefined products with no live detail, unless they are marked deleted.
            foreach (InvUndefinedProduct uProduct in this._undefinedProducts.Where(up => !this._items.Any(i => up.Id.Equals(i.ID)) && !up.IsDeleted))
            {
                SaveUndefinedProduct(writer, uProduct);
            }

            // Third pass: undefined products whose detail is in the deleted list and is not new.
            foreach (InvAdjustmentDetail detail in Details.DeletedList.Where(i => this._undefinedProducts.Any(up => up.Id.Equals(i.ID))))
            {
                InvUndefinedProduct uProduct = this._undefinedProducts.FirstOrDefault(up => up.Id.Equals(detail.ID));
                if (!detail.IsNew && uProduct != null)
                {
                    SaveUndefinedProduct(writer, uProduct);
                }
            }
        }

        private static void SaveUndefinedProduct(XmlWriter writer, InvUndefinedProduct uProduct)
        {
            writer.WriteStartElement(uProduct.Element);
            uProduct.OnWriteXml(writer);
            writer.WriteEndElement();
        }

        protected override void OnWriteXml(XmlWriter writer)
        {
            // The base writes the header, details, serials and stock locations first, so undefined
            // products come last, and only in blind count mode.
            base.OnWriteXml(writer);

            if (BlindCountMode)
            {
                this.SaveUndefinedProducts(writer);
            }
        }

        #endregion Read & write

        #region Math

        /// <summary>
        /// Recalculate totals
        /// </summary>
        internal override void RecalcTotals()
        {
            // While bulk loading, the total is left as it is. Otherwise it is the BackQuantity
            // sum, e.g. 4 and 6 give 10, and an empty list gives 0.
            if (this.IsBulkLoading)
                return;
            this.TotalQuantity = this._items.Sum(detail => detail.BackQuantity);
        }

        /// <summary>
        /// Override to return correct element name for ORMProcessor
        /// </summary>
        protected override string Element
        {
            get
            {
                return "InvCountDocument";
            }
        }

        #endregion Math
    }
}

/*
 * Receiving step of a store transfer: it links to the shipping documents it receives from, carries
 * the bin where received products go, and can fill its lines from those shipments. ReceiveAll sets
 * standard lines to what is still outstanding and copies parent serials not yet present, then
 * repoints links to the copied serials. Its XML adds a BinID element ahead of the shared
 * STDocument output and reads it back after the base reader has run.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.Data;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.StoreTransfer
{
    [Serializable]
    [XmlRoot(ElementName = "STReceivingSchema", DataType = "STReceiving")]
    public sealed class STReceiving : STDocument
    {
        /// <summary>
        /// Bin number, zero until set or read from XML.
        /// </summary>
        private int _BinId;
        /// <summary>
        /// Shipping documents this receipt draws from; filled through AddParentDocument and read by
        /// ReceiveAll and IsSerialInParentDocument.
        /// </summary>
        private List<STShipping> _ParentDocuments = new List<STShipping>();

        private STReceiving()
        {
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Receiving);
            MarkFull();
        }

        /// <summary>
        /// Takes header values from the given document through CopyHeader after the document type
        /// is set.
        /// </summary>
        private STReceiving(WirelessDocument parentDoc)
        {
            ID = Guid.NewGuid();
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Receiving);
            CopyHeader(parentDoc);
            MarkFull();
        }

        /// <summary>
        /// Keeps a known ID instead of generating one and marks the document as a child.
        /// </summary>
        internal STReceiving(Guid id)
        {
            ID = id;
            _sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Receiving);
            MarkFull();
            MarkAsChild();
        }

        /// <summary>
        /// Should a document be changed or not
        /// </summary>
        public new bool IsCanEditReceiver
        {
            // Always false for receipts; being declared with new, it applies only through an
            // STReceiving reference, while a call through STDocument returns the base IsNew
            // result.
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

        /// <summary>
        /// Parent documents list
        /// </summary>
        public List<STShipping> ParentDocuments
        {
            // Returns the live list, so callers can change the parents ReceiveAll will visit.
            get { return _ParentDocuments; }
        }
        /// <summary>
        /// Bin in which all new products will be placed after receiving
        /// </summary>
        [System.ComponentModel.Description("Bin in which products will be placed after receiving")]
        public int BinId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _BinId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Unlike the STDocument header properties, this setter doesn't set
                // IsAdditionalEdit; a change only raises the notice.
                if (_BinId != value)
                {
                    _BinId = value;
                    PropertyHasChanged("BinId");
                }
            }
        }

        /// <summary>
        /// Add parent document to this document doc types list
        /// </summary>
        /// <param name="document">docsuemt</param>
        public void AddParentDocument(STShipping document)
        {
            // Appends without checking for duplicates, so adding the same shipment twice makes
            // ReceiveAll visit it twice.
            _ParentDocuments.Add(document);
        }

        /// <summary>
        /// Exact, case-sensitive match on Serial1 across this document's lines for the given
        /// product; IsSerialInParentDocument compares ignoring case instead.
        /// </summary>
        private bool IsSerialInDocument(int ProductID, String Serial)
        {
            foreach (STDetail item in Details)
            {
                if (item.ProductID == ProductID)
                {
                    foreach (SerialProduct serial in item.SerialList)
                    {
                        if (serial.Serial1 == Serial)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public void ReceiveAll()
        {
            // Maps a parent serial's ID to the ID of the serial created from it here, for the
            // relinking pass at the end.
            Dictionary<Guid, Guid> ReplaceSrlList = new Dictionary<Guid, Guid>();
            //Add non-serial item
            foreach (STDetail item in _items)
            {
                if (InventoryTypes.Standard == item.InventoryType)
                {
                    // Outstanding amount from the parent line: 10 shipped and 4 already received
                    // gives 6, replacing the previous Quantity.
                    item.Quantity = item.ParentQuantity - item.ReceivedQuantity;
                }
                else if(InventoryTypes.Serial == item.InventoryType)
                {
                    //Add serial not dublicated
                    foreach (STShipping parent in _ParentDocuments)
                    {
                        // A parent line matches when its ID equals this line's ParentItemID; only
                        // its serials with IsDeleteSerial set and not already present for this
                        // product in the document are copied.
                        foreach (STDetail parentItem in parent.Details)
                        {
                                Guid parentItemID = item.ParentItemID;
                            if (parentItemID.Equals(parentItem.ID))
                            {
                                foreach (SerialProduct k in parentItem.SerialList)
                                {
                                    if (k.IsDeleteSerial)
                                        if (!IsSerialInDocument(item.ProductID, k.Serial1))
                                        {
                                            // Each copy takes the link, four serial values and
                                            // system cost of the parent serial and adds one to the
                                            // line's quantity, so three copied serials raise a
                                            // quantity of 0 to 3.
                                            SerialProduct newItem = DocumentFactory.NewSTSerial(item);
                                            ReplaceSrlList.Add(k.ID, newItem.ID);

                                            newItem.DetailID = item.ID;
                                            newItem.LinkSerial = k.LinkSerial;
                                            newItem.Serial1 = k.Serial1;
                                            newItem.Serial2 = k.Serial2;
                                            newItem.Serial3 = k.Serial3;
                                            newItem.Serial4 = k.Serial4;
                                            newItem.SystemCost = k.SystemCost;
                                            item.Quantity += 1;
                                        }
                                }
                            }
                        }
                    }
                }
            }

            // Second pass: a serial here whose LinkSerial holds the ID of a copied parent serial
            // is pointed at the copy, so if parent serial A was copied as B, a link to A becomes a
            // link to B.
            foreach (STDetail item in _items)
            {
                foreach (SerialProduct k in item.SerialList)
                {
                    if (Guid.Empty != k.LinkSerial && ReplaceSrlList.ContainsKey(k.LinkSerial))
                    {
                        k.LinkSerial = ReplaceSrlList[k.LinkSerial];
                    }
                }
            }
        }

        /// <summary>
        /// True if any parent shipment has a line for the product whose Serial1 equals the given
        /// serial ignoring case; both values go through ToUpper, so neither may be null.
        /// </summary>
        public bool IsSerialInParentDocument(int ProductID, string ProductSerial)
        {
            foreach (STShipping ParentDocument in _ParentDocuments)
            {
                foreach (STDetail parentDetail in ParentDocument.Details)
                {
                    if (parentDetail.ProductID == ProductID)
                    {
                        foreach (SerialProduct parentSerial in parentDetail.SerialList)
                        {
                            if (parentSerial.Serial1.ToUpper() == ProductSerial.ToUpper())
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public override string ToString()
        {
            return "STReceiving/" + _cmnHeader.Number.ToString();
        }

        public override bool Equals(object obj)
        {
            STReceiving st = obj as STReceiving;
            if (st == null)
                return false;
            // Equal only to another STReceiving with the same system ID.
            return _sysCmnHeader.ID.Equals(st._sysCmnHeader.ID);
        }

        public override int GetHashCode()
        {
            return ("STReceiving/" + _sysCmnHeader.ID.ToString()).GetHashCode();
        }

        internal static STReceiving NewSTReceiving(int createdUser, DateTime createdDate)
        {
            // MarkNew and then MarkClean leave a fresh receipt flagged as new but not dirty.
            STReceiving st = new STReceiving{CreatedUser = createdUser, CreatingDate = createdDate};
            st.MarkNew();
            st.MarkClean();
            return st;
        }

        #region xml
        protected override string Element
        {
            get { return "STReceiving"; }
        }

        protected override void OnWriteXml(System.Xml.XmlWriter writer)
        {
            // BinID is written before the base output, so it precedes the shared header fields;
            // the reader below looks for it right after entering the document element.
            writer.WriteElementString("BinID", _BinId.ToString());
            base.OnWriteXml(writer);
        }

        /// <summary>
        /// The base reader handles the full text first, details and serials included; this pass
        /// only reopens the document element to pick up BinID.
        /// </summary>
        protected override void OnReadXml(string xmlData)
        {
            string baseXml;
            using (XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(xmlData)))
            {
                reader.Read();
                reader.Read();
                baseXml = reader.ReadOuterXml();
            }
            base.OnReadXml(xmlData);
            using (XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(xmlData)))
            {
                reader.Read();
                reader.Read();
                reader.ReadStartElement(Element);

                #region STReceiving Header

                // As in the base reader, BinID is sought only when its tag is in the captured
                // element, and read in place when it is the first child.
                if (baseXml.Contains("<BinID"))
                {
                    if ("BinID" != reader.LocalName)
                    {
                        if (reader.ReadToFollowing("BinID", ORMHelpers.Namespace))
                            _BinId = reader.ReadElementContentAsInt("BinID", ORMHelpers.Namespace);
                    }
                    else
                    {
                        _BinId = reader.ReadElementContentAsInt("BinID", ORMHelpers.Namespace);
                    }
                }

                #endregion
            }
        }
        #endregion
    }
}

/*
 * Models a stock maintenance document: header fields inherited from WirelessDocument, plus a note,
 * a title and a list of detail lines, each with its own serial products. AddDetail copies incoming
 * lines into the list and recalculates the total quantity from them. OnWriteXml writes the header
 * element, then every detail element, then every serial element, and OnReadXml reads that layout
 * back. Serials are attached by looking up their detail ID, so all details must come before any
 * serial in the stream. After save or restore, every line and serial is marked old.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.StockMaintenance
{
    [XmlRoot(ElementName = "StockMaintenanceSchema", DataType = "StockMaintenance")]
    [XmlInclude(typeof(StockMaintenanceDocument))]
	[Serializable()]
	public class StockMaintenanceDocument : WirelessDocument
	{
		/// <summary>
		/// Readonly, so the list built in the constructor with this document as owner stays the one
		/// that Details hands out.
		/// </summary>
		protected readonly StockMaintenanceDetails _items;
        protected string _note=string.Empty;
        protected string _title = string.Empty;

        /// <summary>
        /// Sets fixed document type and status IDs and a new random ID; TotalQuantity starts at 0
        /// because there are no lines yet.
        /// </summary>
        protected StockMaintenanceDocument()
		{
			_items = new StockMaintenanceDetails(this);
            DocumentTypeID = 17;
            TotalQuantity = 0;
            Note = "";
            ID = Guid.NewGuid();
            DocumentStatusID = 4;
		}

		[Description("Note"), DataObjectField(false, false, false, 500)]
		public string Note
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _note;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value != _note)
				{
					_note = value;
					// A changed note flags the system header as additionally edited before the
					// change event is raised.
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("Note");
				}
			}
		}

        public string Title
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _title;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                if (value != _title)
                {
                    _title = value;
                    _sysCmnHeader.IsAdditionalEdit = true;
                    PropertyHasChanged("Title");
                }
            }
        }


        /// <summary>
        /// Returns null for a null argument. Otherwise a copy with a new ID is added instead of the
        /// caller's object, and the copy is returned, so later edits must go through the returned
        /// instance.
        /// </summary>
        public virtual StockMaintenanceDetail AddDetail(
            StockMaintenanceDetail detail)
        {
            if (detail == null)
            {
                return null;
            }

            StockMaintenanceDetail newDetail = DocumentFactory.NewStockMaintenanceDetail(detail);
            _items.Add(newDetail);
            RecalcTotals();
            return newDetail;
        }

        /// <summary>
        /// Null entries are skipped by AddDetail; each other line is copied in turn, and totals are
        /// recalculated after each copy.
        /// </summary>
        public virtual void AddRangeDetail(StockMaintenanceDetails details)
        {
            foreach (StockMaintenanceDetail d in details)
            {
                AddDetail(d);
            }
        }

        [Description("Document Details")]
        public StockMaintenanceDetails Details
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// Sums Quantity over lines whose ProductID is not 0; e.g. lines (product 5, 2), (product
        /// 0, 3) and (product 7, 4) give 6.
        /// </summary>
        internal override void RecalcTotals()
        {
            TotalQuantity = 0;
            foreach (StockMaintenanceDetail det in _items)
            {
                // Ignore Comment (no ProductID)
                if (det.ProductID != 0)
                {
                    TotalQuantity += det.Quantity;
                }
            }
        }

        /// <summary>
        /// Marks every live detail and serial old once the base restore has run.
        /// </summary>
        internal override void OnRestore()
        {
            base.OnRestore();
            _items.MakeOldAllItems();
        }


        internal override void OnSave()
        {
            base.OnSave();
			_items.MakeOldAllItems();
        }
		public override string ToString()
		{
			return "StockMaintenanceDocument/" + _cmnHeader.Number.ToString();
		}

		public override bool Equals(object obj)
		{
			StockMaintenanceDocument obg = obj as StockMaintenanceDocument;
			if (obg == null)
			{
				return false;
			}
			// Equality and GetHashCode both use the document number.
			if (_cmnHeader.Number.Equals(obg.DocumentNumber))
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			return ("StockMaintenanceDocument/" + _cmnHeader.Number.ToString()).GetHashCode();
		}

		#region factory method
		/// <summary>
		/// New documents are marked new and then clean, so a fresh document is not reported dirty
		/// until it is edited.
		/// </summary>
		internal static StockMaintenanceDocument NewStockMaintenance(
			int createdUser,
			DateTime createdDate
			)
		{
            StockMaintenanceDocument doc = new StockMaintenanceDocument();
			doc.CreatedUser = createdUser;
			doc.CreatingDate = createdDate;
            doc.DocumentTypeID = 17;
			doc.MarkNew();
			doc.MarkClean();
			return doc;
		}
		#endregion

		#region override

		protected override string Element
		{
			get { return "StockMaintenance"; }
		}

		/// <summary>
		/// First pass: takes the outer XML of the header element, hands it to the base reader, and
		/// keeps it for the Note and Title checks.
		/// </summary>
		protected override void OnReadXml(string xmlData)
		{
            string s;
            using (XmlTextReader r = new XmlTextReader(new StringReader(xmlData)) { XmlResolver = null })
            {
                r.Read();
                r.Read();
                s = r.ReadOuterXml();
            }

            base.OnReadXml(s);

			// Second pass over the full text; ReadStartElement requires the reader to be on the
			// StockMaintenance header element after two Read calls, otherwise it throws.
			using (XmlTextReader r = new XmlTextReader(new StringReader(xmlData)) { XmlResolver = null })
			{
				r.Read();
				r.Read();
				r.ReadStartElement(Element);

				if (s.Contains("<Note"))
				{
					if ("Note" != r.LocalName)
					{
						if (r.ReadToFollowing("Note", ORMHelpers.Namespace))
						{
							// Fields are set directly rather than through the setters, so loading
							// raises no change event and leaves IsAdditionalEdit untouched.
							_note = r.ReadElementContentAsString("Note", ORMHelpers.Namespace);
						}
					}
					else
					{
						_note = r.ReadElementString("Note", ORMHelpers.Namespace);
					}
				}

                if (s.Contains("<Title"))
				{
					if ("Title" != r.LocalName)
					{
						if (r.ReadToFollowing("Title", ORMHelpers.Namespace))
						{
							_title = r.ReadElementContentAsString("Title", ORMHelpers.Namespace);
						}
					}
					else
					{
						_title = r.ReadElementString("Title", ORMHelpers.Namespace);
					}
				}

				// Skips any header children left unread, then closes the header so the loop below
				// starts on its siblings.
				while (r.NodeType != XmlNodeType.EndElement)
				{
					r.Skip();
				}
                r.ReadEndElement();

				while (!r.EOF)
				{
					// Each sibling is dispatched by name: details and serials are parsed, end tags
					// are closed and anything else is skipped.
					string l = r.Name;
                    if ("StockMaintenanceDetails" == l)
                    {
                        string xmlDetail = r.ReadOuterXml();
						StockMaintenanceDetail detail = DocumentFactory.NewStockMaintenanceDetail();
						try
						{
							// A detail whose XML fails to parse is left out of _items, and reading
							// continues with the next element.
							detail.OnReadXml(xmlDetail);
							_items.Add(detail);
						}
						catch (Exception)
						{
						}
					}
					else if ("StockMaintenanceSerialProduct" == l)
					{
						string xmlSerial = r.ReadOuterXml();
						// The serial is attached to the already loaded detail that has its detail
						// ID; when no such detail exists, the serial is dropped.
						Guid detailID = ORMHelpers.GetDetailIDFromSerialData(xmlSerial);
						StockMaintenanceDetail det = _items[detailID];
						if (det != null)
						{
							StockMaintenanceSerialProduct serial =
								DocumentFactory.NewStockMaintenanceSerialProduct(det);
							try
							{
								serial.OnReadXml(xmlSerial);
								det.SerialList.Add(serial);
							}
							catch (Exception)
							{
							}
						}
					}
					else
					{
						if (XmlNodeType.EndElement == r.NodeType)
						{
							r.ReadEndElement();
						}
						else
						{
							r.Skip();
						}
					}
				}
			}
		}

		protected override void OnWriteXml(XmlWriter writer)
		{
			// The base writes the header content, then Note and Title follow, and WriteEndElement
			// closes the element open at that point, so details are written after it.
			base.OnWriteXml(writer);
			
			writer.WriteElementString("Note", Note);
            writer.WriteElementString("Title", Title);
            writer.WriteEndElement();
    

			// write details
			foreach (StockMaintenanceDetail detail in _items)
			{
				// Each detail is wrapped in the element named by detail.Element.
				writer.WriteStartElement(detail.Element);
				detail.OnWriteXml(writer);
                 writer.WriteEndElement();
			}
		

			// Serials are written in a second pass after all details, which OnReadXml needs in
			// order to find each serial's detail.
			foreach (StockMaintenanceDetail detail in _items)
			{
				foreach (StockMaintenanceSerialProduct serial in detail.SerialList)
				{
					writer.WriteStartElement(serial.Element);
					serial.OnWriteXml(writer);
					writer.WriteEndElement();
				}
			}

		}

		#endregion
	}
}

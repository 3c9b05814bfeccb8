/*
 * Represents a store transfer shipping document linked to approval documents. The approvals in
 * ParentDocuments are the source for ShipAll, which fills line quantities and copies serials, and
 * for the serial lookup helpers. On top of the inherited XML handling, it reads and writes one
 * QuickReceiving flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.StoreTransfer
{
	[XmlRoot(ElementName = "STShippingSchema", DataType = "STShipping")]
	[Serializable()]
	public sealed class STShipping : STDocument
	{
		/// <summary>
		/// Backs QuickReceive; in XML it is stored as the element QuickReceiving.
		/// </summary>
		private bool _QuickReceiving;
		/// <summary>
		/// Approvals added through AddParentDocument; the list starts empty and duplicates are not
		/// checked.
		/// </summary>
		private List<STApproval>	_ParentDocuments = new List<STApproval>();

		private STShipping()
		{
			ID = Guid.NewGuid();
			_sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Shipping);
			MarkFull();
		}

		/// <summary>
		/// Like the default constructor, but copies the header from parentDoc before MarkFull.
		/// </summary>
		private STShipping(WirelessDocument parentDoc)
		{
			ID = Guid.NewGuid();
			_sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Shipping);
			CopyHeader(parentDoc);
			MarkFull();
		}

		/// <summary>
		/// Keeps the caller's ID instead of generating one, and marks the document as a child.
		/// </summary>
		internal STShipping(Guid id)
		{
			ID = id;
			_sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.ST_Shipping);
			MarkFull();
			MarkAsChild();
		}

		/// <summary>
		/// Always false; assignments are ignored.
		/// </summary>
		public bool IsCanEditSender
		{
			get
			{
				return false;
			}
			set
			{
			}
		}


		public bool QuickReceive
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return _QuickReceiving;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (_QuickReceiving != value)
				{
					_QuickReceiving = value;
					PropertyHasChanged("QuickReceive");
				}
			}
		}


		public List<STApproval> ParentDocuments
		{
			get
			{
				return _ParentDocuments;
			}
		}

		public void AddParentDocument (STApproval document)
		{
			_ParentDocuments.Add(document);
		}

		/// <summary>
		/// True when any detail of any linked approval has this ProductID and a serial whose
		/// Serial1 equals ProductSerial; other serial fields are not compared.
		/// </summary>
		public bool IsSerialInParentDocument(int ProductID,string ProductSerial)
		{
			foreach (STApproval app in _ParentDocuments)
			{
				foreach (STDetail detail in app.Details)
				{
					if (detail.ProductID == ProductID)
					{
						foreach (SerialProduct serial in detail.SerialList)
						{
							if (serial.Serial1 == ProductSerial)
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same match as IsSerialInParentDocument, but over this document's own details; ShipAll
		/// uses it to avoid copying a serial twice.
		/// </summary>
		private bool IsSerialInDocument(int ProductID,string Serial)
		{
			foreach(STDetail detail in this.Details)
			{
				if (detail.ProductID == ProductID)
				{
					foreach(SerialProduct serial in detail.SerialList)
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

		/// <summary>
		/// For InventoryType 1 the quantity is computed from the parent figures; for InventoryType
		/// 2, qualifying serials are copied from the matching parent detail. Other types are left
		/// untouched.
		/// </summary>
		public void ShipAll()
		{
			// Maps each parent serial ID to the ID of the serial made from it, so the second pass
			// can point LinkSerial references at the new copies.
			Dictionary<Guid, Guid> registerChilds = new Dictionary<Guid, Guid>();
			foreach (STDetail detail in _items)
			{
				if (detail.InventoryType == 1)
				{
					// E.g. ParentQuantity 10 and ReceivedQuantity 4 give a Quantity of 6; any
					// earlier value is overwritten.
					detail.Quantity = detail.ParentQuantity - detail.ReceivedQuantity;
				}
				else if (detail.InventoryType == 2)
				{
					foreach (STApproval app in _ParentDocuments)
					{
						foreach (STDetail det in app.Details)
						{
							Guid parentID = detail.ParentItemID;
							if (parentID.Equals(det.ID))
							{
								foreach (SerialProduct serial in det.SerialList)
								{
									// A parent serial is copied only when IsDeleteSerial is set
									// and no serial with the same product and Serial1 is already
									// in this document.
									if (serial.IsDeleteSerial && !IsSerialInDocument(detail.ProductID, serial.Serial1))
									{
										SerialProduct newSerial = DocumentFactory.NewSTSerial(detail);
										registerChilds.Add(serial.ID, newSerial.ID);
										newSerial.DetailID = detail.ID;
										newSerial.LinkSerial = serial.LinkSerial;
										newSerial.Serial1 = serial.Serial1;
										newSerial.Serial2 = serial.Serial2;
										newSerial.Serial3 = serial.Serial3;
										newSerial.Serial4 = serial.Serial4;
										newSerial.SystemCost = serial.SystemCost;
										// Quantity grows from its current value rather than being
										// reset, so 2 existing plus 3 copied serials give 5.
										detail.Quantity++;
									}
								}
							}
						}
					}
				}
			}

			foreach (STDetail detail in _items)
			{
				foreach (SerialProduct serial in detail.SerialList)
				{
					// Serials linked to a parent serial that was copied now point at the copy's
					// ID; unmatched links and Guid.Empty are left alone.
					if (Guid.Empty != serial.LinkSerial && registerChilds.ContainsKey(serial.LinkSerial))
					{
						serial.LinkSerial = registerChilds[serial.LinkSerial];
					}
				}
			}

		}

		public override string ToString()
		{
			return "STShipping/" + _cmnHeader.Number.ToString();
		}

		public override bool Equals(object obj)
		{
			STShipping obg = obj as STShipping;
			if (obg == null)
			{
				return false;
			}
			// Identity is the system header ID, while ToString shows the document number.
			if (_sysCmnHeader.ID.Equals(obg._sysCmnHeader.ID))
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			return ("STShipping/" + _sysCmnHeader.ID.ToString()).GetHashCode();
		}

		#region factory method
		internal static STShipping NewSTShipping(int createdUser, DateTime createdDate)
		{
			STShipping stShi = new STShipping();
			stShi.CreatedUser = createdUser;
			stShi.CreatingDate = createdDate;
			stShi.MarkNew();
			stShi.MarkClean();
			return stShi;
		}
		#endregion

		#region override

		protected override string Element
		{
			get { return "STShipping"; }
		}

		/// <summary>
		/// The base reads the full text first; the outer XML taken after two Read calls must start
		/// with the STShipping element, or ReadStartElement throws.
		/// </summary>
		protected override void OnReadXml(string xmlData)
		{
			base.OnReadXml(xmlData);

			string s;
			using (XmlTextReader r = new XmlTextReader(new StringReader(xmlData)))
			{
				r.Read();
				r.Read();
				s = r.ReadOuterXml();
			}

			using (XmlTextReader r = new XmlTextReader(new StringReader(s)))
			{
				r.Read();
				r.ReadStartElement(Element);
				if (s.Contains("<QuickReceiving"))
				{
					// If QuickReceiving is not the next node, the reader searches forward for it;
					// when it is absent, the flag stays false.
					if ("QuickReceiving" != r.LocalName)
					{
						if (r.ReadToFollowing("QuickReceiving", ORMHelpers.Namespace))
						{
							_QuickReceiving = r.ReadElementContentAsBoolean("QuickReceiving", ORMHelpers.Namespace);
						}
						return;
					}
					_QuickReceiving = r.ReadElementContentAsBoolean("QuickReceiving", ORMHelpers.Namespace);
				}

				return;
			}
		}

		protected override void OnWriteXml(XmlWriter writer)
		{
			// The flag is written before everything the base writes.
			writer.WriteElementString("QuickReceiving", _QuickReceiving ? "true" : "false");
			base.OnWriteXml(writer);
		}

		#endregion
	}
}

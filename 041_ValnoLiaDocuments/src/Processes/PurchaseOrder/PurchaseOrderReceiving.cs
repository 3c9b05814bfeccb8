/*
 * Represents a receiving document built on the commodity document. It adds a combine flag, bin and
 * RMA values read from XML, a per-product remaining-quantity sum, and a check for receivings whose
 * lines name no parent document. OnReadXml lets the base class read first, then isolates the
 * Receiving element and reads BinID, BinName and RMA into the additional header. OnWriteXml does
 * not call the base writer; it writes every header field itself and closes the header element. It
 * then picks which details, deleted details and serial products to emit from their new, deleted,
 * dirty and posted states. NewReceiving stamps the creator and applies the new and clean marks.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	/// <summary>
	/// PurchaseOrderReceiving æ˜¯ä¸€ä¸ª Entity。
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "ReceivingSchema", DataType = "Receiving")]
	public sealed class PurchaseOrderReceiving : CommodityWirelessDocument
	{
		#region Fields
		/// <summary>
		/// Changed only through IsCombine. OnWriteXml and ReceivingDetail.OperationType both read
		/// it.
		/// </summary>
		private	bool _isCombine;
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// Creates an instance of the <see cref="PurchaseOrderReceiving"/> type.
		/// </summary>
		private PurchaseOrderReceiving()
		{
			// Every constructor sets the header's document type from the Receiving enum value.
			this.ID = Guid.NewGuid();
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Receiving);

			this.MarkFull();	// 将业务类的实例设置为complete状态
		}

		/// <summary>
		/// Creates an instance of the <see cref="PurchaseOrderReceiving"/> type.
		/// </summary>
		/// <param name="parentDoc"></param>
		private PurchaseOrderReceiving(WirelessDocument parentDoc)
		{
			this.ID = Guid.NewGuid();
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Receiving);
			this.CopyHeader(parentDoc);	// copy header to this and make inheritancy
			this.MarkFull();			// 将业务类的实例设置为complete状态
		}

		/// <summary>
		/// Creates an instance of the <see cref="PurchaseOrderReceiving"/> type.
		/// </summary>
		internal PurchaseOrderReceiving(System.Guid id)		// id 是由 child item 传过来的
		{
			// Uses the ID passed in and is the only constructor here that marks the instance as a
			// child.
			this.ID = id;
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Receiving);
			this.MarkFull();			// 将业务类的实例设置为complete状态
			this.MarkAsChild();			// 设置为 child class 的实例
		}
		#endregion


		#region Business Properties and Methods
		/// <summary>
		/// Indicates whether this reciving is combine from multiple ordering
		/// </summary>
		[DescriptionAttribute("Is Receiving Combine?")]
		public bool IsCombine
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this._isCombine; }
			[MethodImpl(MethodImplOptions.NoInlining)] set
			{
				// The change is raised only when the value differs, so assigning the current value
				// raises no change notification.
				if (value != this._isCombine)
				{
					this._isCombine = value;
					this.PropertyHasChanged("IsCombine");
				}
			}
		}

		/// <summary>
		/// Sums ParentQuantity minus ReceivedQuantity over every detail with this product. For
		/// example, lines of 10 ordered with 4 received and 5 ordered with 5 received give 6 plus
		/// 0, so 6. It returns 0 when no detail matches, and the result goes below zero if more was
		/// received than the parent quantity.
		/// </summary>
		public int RemainingQuantityInParentDocument(int ProductID)
		{
			int quantity = 0;
			foreach (CommodityWirelessDetail detail in this.Details)
			{
				if (ProductID == detail.ProductID)
					quantity += detail.ParentQuantity - detail.ReceivedQuantity;
			}

			return quantity;
		}

		public bool IsExpressReceiving
		{
			get
			{
				try
				{
					// Only documents whose type ID is Receiving can qualify; every other type
					// returns false.
					if ((int)DocumentTypes.Receiving != this.DocumentTypeID)
						return false;

					// The foreach casts each detail to ReceivingDetail. Any exception inside the
					// try, such as a different detail type or a null ParentDocNumber, goes to the
					// catch, which returns true.
					foreach (ReceivingDetail detail in this.Details)
					{
						if (0 < detail.ParentDocNumber.Length)
							return false;
					}

					// Returns true when no line names a parent document, including when there are
					// no lines at all.
					return true;
				}
				catch
				{
					return true;
				}
			}
		}

		protected override void OnReadXml(string xmlData)
		{
			// The base class reads the common fields from the full text before the
			// receiving-specific fields below.
			base.OnReadXml(xmlData);

			string detail_xml;
			// The two Read calls move onto the second node, and ReadOuterXml copies that element.
			// The field lookups below therefore cannot run into detail elements that follow it.
			using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
			{
				reader.Read();
				reader.Read();
				detail_xml = reader.ReadOuterXml();
			}

			using (XmlTextReader reader = new XmlTextReader(new StringReader(detail_xml)))
			{
				reader.Read();
				// Throws if the isolated element is not named by Element, which is Receiving.
				reader.ReadStartElement(this.Element);

				// The same pattern is used for BinID, BinName and RMA. A raw-text check decides
				// whether to look at all, and ReadToFollowing moves only forward, so the three
				// must appear in this order. When a lookup fails, the field keeps its current
				// value.
				if (detail_xml.Contains("<BinID"))
				{
					if ("BinID" != reader.LocalName)
					{
						if (reader.ReadToFollowing("BinID", ORMHelpers.Namespace))
							this._addHeader.BinID = reader.ReadElementContentAsInt("BinID", ORMHelpers.Namespace);
					}
					else
						this._addHeader.BinID = reader.ReadElementContentAsInt("BinID", ORMHelpers.Namespace);
				}
				if (detail_xml.Contains("<BinName"))
				{
					if ("BinName" != reader.LocalName)
					{
						if (reader.ReadToFollowing("BinName", ORMHelpers.Namespace))
							this._addHeader.BinName = reader.ReadElementContentAsString("BinName", ORMHelpers.Namespace);
					}
					else
						this._addHeader.BinName = reader.ReadElementContentAsString("BinName", ORMHelpers.Namespace);
				}
				if (detail_xml.Contains("<RMA"))
				{
					if ("RMA" != reader.LocalName)
					{
						if (reader.ReadToFollowing("RMA", ORMHelpers.Namespace))
							this._addHeader.RMANumber = reader.ReadElementContentAsString("RMA", ORMHelpers.Namespace);
					}
					else
						this._addHeader.RMANumber = reader.ReadElementContentAsString("RMA", ORMHelpers.Namespace);
				}
			}
		}

		protected override void OnWriteXml(XmlWriter writer)
		{
			// Writes the header fields straight into the element the caller has already opened and
			// never calls base.OnWriteXml, so a header field reaches the output only if it is
			// listed here.
			writer.WriteElementString("OperationType", this.OperationType.ToString());
			writer.WriteElementString("Id", this.ID.ToString());
			writer.WriteElementString("DocNumber", this.DocumentNumber);
			writer.WriteElementString("SenderId", this.SenderID.ToString());
			writer.WriteElementString("ReceiverId", this.ReceiverID.ToString());
			writer.WriteElementString("CreatingDateST", this.CreatingDate.ToShortDateString());
			// Money values use the en-US culture, so the decimal separator is always a point.
			// Dates written with ToShortDateString follow the current culture instead.
			writer.WriteElementString("TotalAmount", this.TotalAmount.ToString(new CultureInfo("en-US")));
			writer.WriteElementString("SubTotalAmount", this.SubTotalAmount.ToString(new CultureInfo("en-US")));
			writer.WriteElementString("TotalQuantity", this.TotalQuantity.ToString());
			writer.WriteElementString("ShippingCost", this.ShippingCost.ToString(new CultureInfo("en-US")));
			writer.WriteElementString("Discount", this.Discount.ToString(new CultureInfo("en-US")));
			writer.WriteElementString("DocumentTypeId", this.DocumentTypeID.ToString());
			writer.WriteElementString("DocumentStatusId", this.DocumentStatusID.ToString());
			writer.WriteElementString("CreatedUser", this.CreatedUser.ToString());
			// CreatedTS is written twice: once as its own value with no zone marker, and once
			// converted to UTC.
			writer.WriteElementString("CreatedTS", this.CreatedTS.ToString("yyyy-MM-ddTHH:mm:ss"));
			writer.WriteElementString("CreatedTSST", this.CreatedTS.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss"));
			writer.WriteElementString("ConfirmedBy", this.ConfirmedBy.ToString());
			// ReasonCode is omitted entirely when it is the empty Guid.
			if (Guid.Empty != this.ReasonCode)
				writer.WriteElementString("ReasonCode", this.ReasonCode.ToString());
			// Booleans are written as the literal strings true and false, not through ToString.
			writer.WriteElementString("IsCommonEdit", this.IsCommonEdit ? "true" : "false");
			writer.WriteElementString("IsAdditionalEdit", this.IsAdditionalEdit ? "true" : "false");
			writer.WriteElementString("IsStatusEdit", this.IsStatusEdit ? "true" : "false");
			writer.WriteElementString("IsVoided", this.IsVoided ? "true" : "false");
			writer.WriteElementString("TrackingNumber", this.TrackingNumber);
			writer.WriteElementString("ReferenceNumber", this.ReferenceNumber);
			writer.WriteElementString("Title", this.Title);
			writer.WriteElementString("ReturnMethodId", this.ReturnMethod.ToString());
			writer.WriteElementString("RequiringDateST", this.RequiredDate.ToShortDateString());
			writer.WriteElementString("ShippVia", this.ShipVia.ToString());
			writer.WriteElementString("ShippingTo", this.ShippingTo);
			writer.WriteElementString("BillingTo", this.BillingTo);
			writer.WriteElementString("Note", this.Note);
			writer.WriteElementString("Memo", this.Memo);
			writer.WriteElementString("PaymentTermId", this.PaymentTermID.ToString());
			writer.WriteElementString("PaymentMethodId", this.PaymentMethodID.ToString());
			writer.WriteElementString("CheckCardNumber", this.CheckCardNumber);
			writer.WriteElementString("DiscontDateST", this.DiscontDate.ToShortDateString());
			writer.WriteElementString("TermDiscount", this.TermDiscount.ToString(new CultureInfo("en-US")));
			writer.WriteElementString("SenderAddress", this.SenderAddress);
			writer.WriteElementString("ReceiverAddress", this.ReceiverAddress);
			writer.WriteElementString("Freight", this.Freight);
			writer.WriteElementString("FOB", this.FOB);
			writer.WriteElementString("BinID", this.BinID.ToString());
			writer.WriteElementString("RMA", this.RMANumber);
			// IsCombine is written last among the header fields.
			writer.WriteElementString("IsCombine", this.IsCombine ? "true" : "false");

			// Closes the header element the caller opened, so the detail and serial elements below
			// are written as its siblings.
			writer.WriteEndElement();

			foreach (CommodityWirelessDetail detail in this._items)
			{
				// A new line with zero quantity is skipped unless the document status ID is 1.
				if (0 == detail.Quantity && 1 != this.DocumentStatusID && detail.IsNew)
					continue;

				// Deleted lines still in the item list are written only if they are not new; new
				// deleted lines produce no output.
				if (detail.IsDeleted)
				{
					if (!detail.IsNew)
					{
						writer.WriteStartElement(detail.Element);
						detail.OnWriteXml(writer);
						writer.WriteEndElement();
					}
				}
				else
				{
					// New lines that are not deleted are always written.
					if (detail.IsNew)
					{
						writer.WriteStartElement(detail.Element);
						detail.OnWriteXml(writer);
						writer.WriteEndElement();
					}
					else
					{
						// An existing line is written when the document is not posted and its
						// status is not 1. Otherwise it is written only if the receiving is
						// combined or the line is dirty. For example, on a posted, uncombined
						// receiving a clean line is left out.
						if (false == this.IsPosted && 1 != this.DocumentStatusID)
						{
							writer.WriteStartElement(detail.Element);
							detail.OnWriteXml(writer);
							writer.WriteEndElement();
						}
						else if (this.IsCombine)
						{
							writer.WriteStartElement(detail.Element);
							detail.OnWriteXml(writer);
							writer.WriteEndElement();
						}
						else if (detail.IsDirty)
						{
							writer.WriteStartElement(detail.Element);
							detail.OnWriteXml(writer);
							writer.WriteEndElement();
						}
					}
				}
			}

			// the deleted list
			foreach (CommodityWirelessDetail deletedDetail in this.Details.DeletedList)
			{
				// Lines held in the details' deleted list are written only if they are not new.
				if (!deletedDetail.IsNew)
				{
					writer.WriteStartElement(deletedDetail.Element);
					deletedDetail.OnWriteXml(writer);
					writer.WriteEndElement();
				}
			}

			// serial write xml
			foreach (CommodityWirelessDetail detail in this._items)
			{
				// Serial products are considered only for lines whose IsXmlSaved is true.
				if (detail.IsXmlSaved)
				{
					foreach (SerialProduct serial in detail.SerialList)
					{
						// A serial is written when it is dirty and its line's OperationType is
						// neither 2 nor 5. Failing that, it is written when the document is not
						// posted and the serial's own OperationType is 3.
						if (serial.IsDirty && 2 != detail.OperationType && 5 != detail.OperationType)
						{
							writer.WriteStartElement(serial.Element);
							serial.OnWriteXml(writer);
							writer.WriteEndElement();
						}
						else if (!this.IsPosted && 3 == serial.OperationType)
						{
							writer.WriteStartElement(serial.Element);
							serial.OnWriteXml(writer);
							writer.WriteEndElement();
						}
					}

					foreach (SerialProduct serial in detail.SerialList.DeletedList)
					{
						// Deleted serials that are not new follow the dirty and OperationType
						// rule. New ones are written only when the document is posted.
						if (!serial.IsNew)
						{
							if (serial.IsDirty && 2 != detail.OperationType && 5 != detail.OperationType)
							{
								writer.WriteStartElement(serial.Element);
								serial.OnWriteXml(writer);
								writer.WriteEndElement();
							}
						}
						else if (this.IsPosted)
						{
							writer.WriteStartElement(serial.Element);
							serial.OnWriteXml(writer);
							writer.WriteEndElement();
						}
					}
				}
			}
		}

		/// <summary>
		/// This name is what OnReadXml passes to ReadStartElement, so reading and the element name
		/// must agree.
		/// </summary>
		protected override string Element { get { return "Receiving"; } }

		public override string ToString()
		{
			// ToString shows the header number, while Equals and GetHashCode use the header ID.
			return "PurchaseOrderReceiving/" + this._cmnHeader.Number;
		}

		public override bool Equals(object obj)
		{
			PurchaseOrderReceiving doc = obj as PurchaseOrderReceiving;
			if (null == doc)
				return false;

			// Compares this header ID with the other document's ID property, so instances with
			// equal IDs are equal whatever their other data.
			return this._sysCmnHeader.ID.Equals(doc.ID);
		}

		public override int GetHashCode()
		{
			return ("PurchaseOrderReceiving/" + this._sysCmnHeader.ID.ToString()).GetHashCode();
		}

		protected override void AddBusinessRules()
		{
			// After the base rules: RequiredDate is required; ShippingTo and BillingTo allow 100
			// characters; TrackingNumber, ReferenceNumber, Title and ConfirmedByName allow 50;
			// Note and Memo allow 500; ShipVia has a minimum of 0.
			base.AddBusinessRules();

			// required date
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.DateRequired, "RequiredDate");

			// ship to
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("ShippingTo", 100));

			// bill to
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("BillingTo", 100));

			// tracking maxlength
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("TrackingNumber", 50));

			// reference number maxlength
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("ReferenceNumber", 50));

			// title maxlength
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("Title", 50));

			// confirmer
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("ConfirmedByName", 50));

			// note maxlength
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("Note", 500));

			// shipvia minvalue
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.IntegerMinValue,
				new ValnoLia.Document.Base.Validation.CommonRules.IntegerMinValueRuleArgs("ShipVia", 0));

			// memo maxlength
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("Memo", 500));
		}
        #endregion

        #region Factory Method

        /// <summary>
        /// Factory method -> Add new PurchaseOrderReceiving
        /// </summary>
        /// <param name="createdUser"></param>
        /// <param name="createdDate"></param>
        internal static PurchaseOrderReceiving NewReceiving(int createdUser, DateTime createdDate)
		{
			// The creator fields are assigned before MarkNew and MarkClean, so the state marks are
			// applied last.
			PurchaseOrderReceiving doc = new PurchaseOrderReceiving();

			doc.CreatedUser = createdUser;
			doc.CreatingDate = createdDate;

			doc.MarkNew();
			doc.MarkClean();
			return doc;
		}

		#endregion
	}
}

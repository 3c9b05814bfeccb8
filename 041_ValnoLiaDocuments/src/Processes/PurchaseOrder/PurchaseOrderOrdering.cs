/*
 * Represents an ordering document that adds an E-Status number and a list of log entries to the
 * base commodity document. OnReadXml lets the base class read the common data first, then parses
 * the same XML again to pick up EStatus inside the Ordering element and each POLog element after
 * it, which it hands to OrderingLogItem. OnWriteXml writes EStatus only when it is positive,
 * before calling the base writer. Equality and hashing come from the header ID, and NewOrdering
 * stamps the creator and then applies the new and clean marks.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	/// <summary>
	/// PurchaseOrderOrdering æ˜¯ä¸€ä¸ª Entity。
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "OrderingSchema", DataType = "Ordering")]
	public sealed class PurchaseOrderOrdering : CommodityWirelessDocument
	{
		#region Fields
		/// <summary>
		/// -1 means no EStatus was read. OnWriteXml omits any value that is not positive, so 0 and
		/// -1 are both left out of the output.
		/// </summary>
		private int _EStatus = -1;
		private List<OrderingLogItem> _orderingLog = new List<OrderingLogItem>();
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// Creates an instance of the <see cref="PurchaseOrderOrdering"/> type.
		/// </summary>
		private PurchaseOrderOrdering()
		{
			this.ID = Guid.NewGuid();
			// Every constructor sets the header's document type from the Ordering enum value.
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Ordering);

			this.MarkFull();	// 将业务类的实例设置为complete状态
		}

		/// <summary>
		/// Creates an instance of the <see cref="PurchaseOrderOrdering"/> type.
		/// </summary>
		/// <param name="parentDoc"></param>
		private PurchaseOrderOrdering(WirelessDocument parentDoc)
		{
			this.ID = Guid.NewGuid();
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Ordering);
			this.CopyHeader(parentDoc);	// copy header to this and make inheritancy
			this.MarkFull();			// 将业务类的实例设置为complete状态
		}

		/// <summary>
		/// Creates an instance of the <see cref="PurchaseOrderOrdering"/> type.
		/// </summary>
		internal PurchaseOrderOrdering(System.Guid id)		// id 是由 child item 传过来的
		{
			// Takes the given ID instead of a new one. Unlike the other constructors, it also
			// marks the instance as a child.
			this.ID = id;
			this._sysCmnHeader.DocumentType = DocumentTypeConverter.GetType(DocumentTypes.Ordering);
			this.MarkFull();			// 将业务类的实例设置为complete状态
			this.MarkAsChild();			// 设置为 child class 的实例
		}
		#endregion


		#region Business Properties and Methods
		/// <summary>
		/// E-Status
		/// </summary>
		[DescriptionAttribute("E-Status")]
		public int EStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this._EStatus; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { this._EStatus = value; }
		}

		public List<OrderingLogItem> OrderingLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this._orderingLog; }
		}

		protected override string Element { get { return "Ordering"; } }
		protected override void OnReadXml(string xmlData)
		{
			string xml = "";
			// The two Read calls move onto the second node, and ReadOuterXml copies that element.
			// The EStatus presence check below then looks only inside it and not in the log
			// entries that follow.
			using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
			{
				reader.Read();
				reader.Read();
				xml = reader.ReadOuterXml();
			}

			// The base reader works on the full text before the local fields are read. The second
			// reader below starts over from the beginning.
			base.OnReadXml(xmlData);

			using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
			{
				reader.Read();
				reader.Read();
				reader.ReadStartElement(this.Element);

				if (xml.Contains("<EStatus"))
				{
					if ("EStatus" != reader.LocalName)
					{
						if(reader.ReadToFollowing("EStatus", ORMHelpers.Namespace))
							this._EStatus = reader.ReadElementContentAsInt("EStatus", ORMHelpers.Namespace);
					}
					else
						this._EStatus = reader.ReadElementContentAsInt("EStatus", ORMHelpers.Namespace);
				}

				// Skips any children that remain so that ReadEndElement can close the Ordering
				// element.
				while (XmlNodeType.EndElement != reader.NodeType)
					reader.Skip();

				reader.ReadEndElement();

				// After the Ordering element, each sibling named POLog becomes one log entry.
				// Other nodes are skipped or closed until the text ends.
				while (!reader.EOF)
				{
					string reading_element = reader.Name;
					if ("POLog" == reading_element)
					{
						// ReadOuterXml both copies the element and moves the reader past it, which
						// is what advances this loop.
						string detail_xml = reader.ReadOuterXml();
						OrderingLogItem item = new OrderingLogItem();
						try
						{
							// An entry whose XML fails to parse is not added. The exception is
							// caught and reading goes on with the next node.
							item.OnReadXml(detail_xml);
							this._orderingLog.Add(item);
						}
						catch (Exception)
						{
						}
					}
					else
					{
						if (XmlNodeType.EndElement == reader.NodeType)
							reader.ReadEndElement();
						else
							reader.Skip();
					}
				}
			}
		}

		protected override void OnWriteXml(XmlWriter writer)
		{
			// EStatus is written before any of the base class's elements.
			if (0 < this.EStatus)
				writer.WriteElementString("EStatus", this.EStatus.ToString());

			base.OnWriteXml(writer);
		}

		public override string ToString()
		{
			return "PurchaseOrderOrdering/" + this._cmnHeader.Number.ToString();
		}

		public override bool Equals(object obj)
		{
			PurchaseOrderOrdering doc = obj as PurchaseOrderOrdering;
			if (null == doc)
				return false;

			// Compares header IDs only, so two instances with the same ID are equal whatever their
			// other data. ToString uses the number instead.
			return this._sysCmnHeader.ID.Equals(doc.ID);
		}

		public override int GetHashCode()
		{
			return ("PurchaseOrderOrdering/" + this._sysCmnHeader.ID.ToString()).GetHashCode();
		}

		protected override void AddBusinessRules()
		{
			base.AddBusinessRules();

			// ship to
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("ShippingTo", 100));

			// bill to
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.StringMaxLength,
				new ValnoLia.Document.Base.Validation.CommonRules.MaxLengthRuleArgs("BillingTo", 100));
		}
		#endregion


		/// <summary>
		/// Factory method
		/// </summary>
		/// <param name="createdUser"></param>
		/// <param name="createdDate"></param>
		internal static PurchaseOrderOrdering NewOrdering(int createdUser, DateTime createdDate)
		{
			// The creator fields are assigned before MarkNew and MarkClean, so the state marks are
			// applied last.
			PurchaseOrderOrdering doc = new PurchaseOrderOrdering();

			doc.CreatedUser = createdUser;
			doc.CreatingDate = createdDate;

			doc.MarkNew();
			doc.MarkClean();
			return doc;
		}
	}
}

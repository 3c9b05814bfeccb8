/*
 * Keeps an invoicing document's extra header fields and its line items on top of WirelessDocument.
 * Text and shipping fields live in a CommodityAdditionalHeader, due date and sales tax in fields,
 * and lines in an InvoicingDetails collection owned by the document. Setters write to that
 * storage, set the common header's additional-edit flag for header fields, and raise change
 * notification. RecalcTotals derives quantity, subtotal, sales tax and total from the lines, using
 * flags that LoadTaxCalculationOptions reads by reflection; OnRestore runs the two in that order.
 * OnReadXml and OnWriteXml share the field names and layout, so they must change together.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using System.IO;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.ORMProcessors;


namespace ValnoLia.Documents.Processes.Invoicing
{
	/// <summary>
	/// InvoicingDocument (editable child object).<br/>
	/// This is a generated <see cref="InvoicingDocument"/> business object.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(InvoicingCustomerRequest))]
	[System.Xml.Serialization.XmlInclude(typeof(InvoicingCustomerInvoice))]
	public abstract class InvoicingDocument : WirelessDocument
	{

		#region Business Properties

		/// <summary>
		/// Created once in the constructor and never replaced. Every header text property reads and
		/// writes it, and XML reading fills it directly without going through the setters.
		/// </summary>
		protected readonly ValnoLia.Documents.Data.CommodityAdditionalHeader _addHeader;
		/// <summary>
		/// Built with this document as its parent. Its dirtiness feeds IsDirty and its contents
		/// feed RecalcTotals.
		/// </summary>
		protected readonly InvoicingDetails _items;

		/// <summary>
		/// Recomputed from scratch by RecalcTotals, so a value set through SalesTax lasts only
		/// until the next recalculation.
		/// </summary>
		private decimal _salesTax = default(decimal);
		/// <summary>
		/// Set by LoadTaxCalculationOptions. With all tax flags false, the tax base is plain Cost
		/// times Quantity.
		/// </summary>
		private bool _useDiscountForTaxCalculation = default(bool); 
		/// <summary>
		/// Assigned only in LoadTaxCalculationOptions, and it has no public accessor.
		/// </summary>
		private bool _useDiscountForTaxERCalculation = default(bool); 
		private bool _useERForTaxCalculation = default(bool);
		private bool _useSaleTaxOption = default(bool);
		/// <summary>
		/// Starts at the time of construction. OnReadXml overwrites it when the XML carries a due
		/// date.
		/// </summary>
		private DateTime _dueDate = DateTime.Now;

		#endregion

		#region Business Methods
		protected  InvoicingDocument()
		{
			_addHeader = new ValnoLia.Documents.Data.CommodityAdditionalHeader();
			_items = new InvoicingDetails(this);
		}

		/// <summary>
		/// Hidden from property grids because it is a computed state, not an editable field.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override bool IsDirty 
		{
			get
			{
				// A change to any line item makes the whole document dirty, even when no header
				// field changed.
				return base.IsDirty || _items.IsDirty;
			}
		}

		#region Properties

		/// <summary>
		/// Gets or sets the Title.
		/// </summary>
		[Description("Document Title")]
		[System.ComponentModel.DataObjectField(false, false, false, 50)]
		public string Title
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.Title; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Null becomes empty, so the comparison below and the stored value never see null.
				if (value == null) value = string.Empty;
				if (value != _addHeader.Title)
				{
					_addHeader.Title = value;
					// Marks that the additional header changed, apart from the common header.
					// DueDate and SalesTax do not set this flag.
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("Title");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Note.
		/// </summary>
		[Description("Note")]
		[System.ComponentModel.DataObjectField(false, false, false, 500)]
		public string Note
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.Note; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Unlike Title, null is not turned into empty here, so a null value is stored as
				// given.
				if (value != _addHeader.Note)
				{
					_addHeader.Note = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("Note");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Memo.
		/// </summary>
		[Description("Memo")]
		[System.ComponentModel.DataObjectField(false, false, false, 500)]
		public string Memo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.Memo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value != _addHeader.Memo)
				{
					_addHeader.Memo = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("Memo");
				}
			}
		}

		/// <summary>
		/// Gets or sets the SenderAddress.
		/// </summary>
		[Description("Sender Address")]
		[System.ComponentModel.DataObjectField(false, false, false, 500)]
		public string SenderAddress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.SenderAddress; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value != _addHeader.SenderAddress)
				{
					_addHeader.SenderAddress = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("SenderAddress");
				}
			}
		}

		/// <summary>
		/// Gets or sets the ShipTo.
		/// </summary>
		[Description("Ship To Address")]
		[System.ComponentModel.DataObjectField(false, false, false, 500)]
		public string ShipTo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.ShipTo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value != _addHeader.ShipTo)
				{
					_addHeader.ShipTo = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("ShipTo");
				}
			}
		}

		/// <summary>
		/// Gets or sets the BillTo.
		/// </summary>
		[Description("Bill To Address")]
		[System.ComponentModel.DataObjectField(false, false, false, 500)]
		public string BillTo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.BillTo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value != _addHeader.BillTo)
				{
					_addHeader.BillTo = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("BillTo");
				}
			}
		}

		/// <summary>
		/// Gets or sets the ReferenceNumber.
		/// </summary>
		[Description("Reference Document Number")]
		[System.ComponentModel.DataObjectField(false, false, false, 50)]
		public string ReferenceNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.ReferenceNumber; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value == null) value = string.Empty;
				if (value != _addHeader.ReferenceNumber)
				{
					_addHeader.ReferenceNumber = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("ReferenceNumber");
				}
			}
		}

		/// <summary>
		/// Gets or sets the ShipVia.
		/// </summary> 
		[Description("Ship Via")]
		public int ShipVia
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.ShipVia; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value != _addHeader.ShipVia)
				{
					_addHeader.ShipVia = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("ShipVia");
				}
			}
		}

		/// <summary>
		/// Gets or sets the ShipViaName.
		/// </summary>
		[Description("Ship Via Name")]
		public string ShipViaName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.ShippViaName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value == null) value = string.Empty;
				if (value != _addHeader.ShippViaName)
				{
					_addHeader.ShippViaName = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("ShipViaName");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Freight.
		/// </summary>
		[Description("Freight")]
		[System.ComponentModel.DataObjectField(false, false, false, 50)]
		public string Freight
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.Freight; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value == null) value = string.Empty;
				if (value != _addHeader.Freight)
				{
					_addHeader.Freight = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("Freight");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FOB.
		/// </summary>
		[Description("FOB")]
		[System.ComponentModel.DataObjectField(false, false, false, 50)]
		public string FOB
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.FOB; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value == null) value = string.Empty;
				if (value != _addHeader.FOB)
				{
					_addHeader.FOB = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("FOB");
				}
			}
		}

		/// <summary>
		/// Gets or sets the TrackingNumber.
		/// </summary>
		[Description("Tracking Number")]
		[System.ComponentModel.DataObjectField(false, false, false, 50)]
		public string TrackingNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _addHeader.TrackingNumber; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value == null) value = string.Empty;
				if (value != _addHeader.TrackingNumber)
				{
					_addHeader.TrackingNumber = value;
					_sysCmnHeader.IsAdditionalEdit = true;
					PropertyHasChanged("TrackingNumber");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Due date.
		/// </summary>
		[Description("Due Date")]
		[System.ComponentModel.DataObjectField(false, false, false)]
		public DateTime DueDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dueDate; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// The due date is kept on the document itself, not in the additional header.
				if (value != _dueDate)
				{
					_dueDate = value;
					PropertyHasChanged("DueDate");
				}
			}
		}

		/// <summary>
		/// Gets or sets the SalesTax.
		/// </summary>
		[Description("SalesTax")]
		[System.ComponentModel.DataObjectField(false, false, false)]
		public decimal SalesTax
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _salesTax; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				if (value != _salesTax)
				{
					_salesTax = value;
					PropertyHasChanged("SalesTax");
				}
			}
		}

		/// <summary>
		/// Read-only: callers can change the collection's contents but cannot replace the
		/// collection.
		/// </summary>
		[Description("Document Details")]
		public InvoicingDetails Details
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _items; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Rebuilds every total from the lines. Example: Cost 10, Quantity 3, Discount 5,
		/// EquipmentRebate 2, Tax 8, SystemCost 9, with both discount flags on. The base is 30 - (5
		/// - 2) - 2 = 25. The sales tax option raises it to 9 * 3 = 27, so the tax is 27 * 8 / 100
		/// = 2.16.
		/// </summary>
		internal override void RecalcTotals()
		{
			TotalQuantity = 0;
			SubTotalAmount = 0;
			SalesTax = 0;
			foreach (InvoicingDetail detail in this.Details)
			{
				// Lines with ProductID 0 add nothing to quantity, subtotal or tax.
				if (detail.ProductID == 0) 
					continue;
				TotalQuantity += detail.Quantity;
				// The subtotal uses the line's own ExtendedCost, while the tax base below is
				// recomputed from Cost times Quantity.
				SubTotalAmount += detail.ExtendedCost;
				decimal amnt = detail.Cost * detail.Quantity;
				// The discount net of the equipment rebate is subtracted. If the next flag is also
				// on, the rebate is taken off again, so the full discount is removed.
				if (_useDiscountForTaxCalculation)
					amnt = amnt - (detail.Discount - detail.EquipmentRebate);
				if (_useDiscountForTaxERCalculation)
					amnt = amnt - detail.EquipmentRebate;
				// The option puts a floor on the tax base at SystemCost times Quantity. It only
				// raises the base, never lowers it.
				if (_useSaleTaxOption && (amnt < (detail.SystemCost * detail.Quantity)))
					amnt = detail.SystemCost * detail.Quantity;
				// Tax is a percentage, so 8 means 8 percent.
				SalesTax += amnt * detail.Tax / 100;
			}
			// ShippingCost counts toward the total but is never part of the tax base.
			TotalAmount = SubTotalAmount + ShippingCost + SalesTax;
		}

		/// <summary>
		/// Makes the base class's MarkAsDirty callable from outside.
		/// </summary>
		public void MarkAsDirty()
		{
			base.MarkAsDirty();
		}

		/// <summary>
		/// A null argument returns null and changes nothing. The argument itself is never added; a
		/// new detail bound to this document gets its values, so callers must keep using the
		/// returned instance.
		/// </summary>
		public InvoicingDetail AddDetail(InvoicingDetail detail)
		{
			if (detail == null)
				return null;

			var newDetail = DocumentFactory.NewInvoicingDetail(this);
			this._items.Add(newDetail);
			newDetail.Copy(detail);
			// Totals are refreshed right away, so the new line counts in TotalAmount and SalesTax.
			RecalcTotals();

			return newDetail;
		}

		/// <summary>
		/// Setting this does not recompute totals; the new value only takes effect on the next
		/// RecalcTotals.
		/// </summary>
		public bool UseDiscountForTaxCalculation
		{
			get { return _useDiscountForTaxCalculation; }
			set { _useDiscountForTaxCalculation = value; }
		}

		public bool UseSaleTaxOption { get { return _useSaleTaxOption; } set { _useSaleTaxOption = value; } }

		/// <summary>
		/// Reads two configuration values through a static GetConfigurationParameter method found
		/// by reflection. Method value 1 turns on both discount flags, 2 only the rebate flag, 3
		/// only the discount flag, and any other value turns both off. Any failure is swallowed. If
		/// the second read fails, the first two flags are already updated and the sales tax option
		/// keeps its old value.
		/// </summary>
		internal void LoadTaxCalculationOptions()
		{
			try
			{
				Assembly asm = Assembly.Load("ValnoLia.Documents.UI.Base");
				Type type = asm.GetType("ValnoLia.Documents.UI.WorkspaceCore");
				// The unboxing cast needs the returned object to be a boxed int. Anything else
				// throws and ends up in the empty catch.
				int methodOfTaxCalculation = (int)type.GetMethod("GetConfigurationParameter").Invoke(null, new object[] { "Sales.MethodOfTaxCalculation" });
				_useDiscountForTaxCalculation = (methodOfTaxCalculation == 1 || methodOfTaxCalculation == 3);
				_useDiscountForTaxERCalculation = (methodOfTaxCalculation == 1 || methodOfTaxCalculation == 2);
				_useSaleTaxOption = (bool)type.GetMethod("GetConfigurationParameter").Invoke(null, new object[] { "Sales.TaxOption" });
			}
			catch{	}
		}

		/// <summary>
		/// Options must be loaded before RecalcTotals, because the tax base depends on them. Items
		/// get MakeOldAllItems last, after the totals are rebuilt.
		/// </summary>
		internal override void OnRestore()
		{
			base.OnRestore();
			LoadTaxCalculationOptions();
			RecalcTotals();
			_items.MakeOldAllItems();
		}

		/// <summary>
		/// Runs the same MakeOldAllItems step as a restore, so the item states that OnWriteXml
		/// checks look the same after a save as after a load.
		/// </summary>
		internal override void OnSave()
		{
			base.OnSave();
			_items.MakeOldAllItems();
		}



		#endregion

		#endregion

		#region Overrides

		/// <summary>
		/// Uses the common header's Number, while Equals and GetHashCode use the system ID.
		/// </summary>
		public override string ToString()
		{
			return "InvoicingDocument/" + _cmnHeader.Number.ToString();
		}

		/// <summary>
		/// Two documents of any InvoicingDocument subtype are equal when their IDs match, whatever
		/// their contents.
		/// </summary>
		public override bool Equals(object obj)
		{
			InvoicingDocument p = obj as InvoicingDocument;
			if (p == null)
				return false;
			return this._sysCmnHeader.ID.Equals(p.ID);
		}

		public override int GetHashCode()
		{
			// Hashes a string built from the ID, so equal IDs give equal hashes, which keeps it
			// consistent with Equals.
			return ("InvoicingDocument/" + _sysCmnHeader.ID.ToString()).GetHashCode();
		}

		#endregion

		#region Xml Map
		/// <summary>
		/// OnReadXml passes this name to ReadStartElement, so it must match the element name in the
		/// XML being read.
		/// </summary>
		protected override string Element
		{
			get { return "InvoicingDocument"; }
		}

		/// <summary>
		/// Reads the data in two passes. The first pass cuts out the document element and gives it
		/// to the base class. The second pass enters the same element and reads the invoicing
		/// fields, then the detail and serial siblings that follow it.
		/// </summary>
		protected override void OnReadXml(string xmlData)
		{
			string xmlWirelessDocument;
			using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
			{
				reader.Read(); // The Xml element.
				reader.Read(); // To inner element.
				xmlWirelessDocument = reader.ReadOuterXml();
			}
			base.OnReadXml(xmlWirelessDocument);

			using (XmlTextReader reader = new XmlTextReader(new StringReader(xmlData)))
			{
				reader.Read(); // The Xml element.
				reader.Read(); // To inner element.
				// Steps inside the document element so the field lookups below start at its first
				// child.
				reader.ReadStartElement(Element);

				// The presence test looks at the raw element text, so ReadToFollowing is not
				// started for an absent field, which would run on past the element.
				// ReadToFollowing only moves forward, so the fields must appear in the order
				// OnWriteXml writes them.
				if (xmlWirelessDocument.Contains("<TrackingNumber"))
				{
					if ("TrackingNumber" != reader.LocalName)
					{
						if (reader.ReadToFollowing("TrackingNumber", ORMHelpers.Namespace))
						{
							_addHeader.TrackingNumber = reader.ReadElementContentAsString("TrackingNumber", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.TrackingNumber = reader.ReadElementString("TrackingNumber", ORMHelpers.Namespace);
					}
				}

				if (xmlWirelessDocument.Contains("<ReferenceNumber"))
				{
					if ("ReferenceNumber" != reader.LocalName)
					{
						if (reader.ReadToFollowing("ReferenceNumber", ORMHelpers.Namespace))
						{
							_addHeader.ReferenceNumber = reader.ReadElementContentAsString("ReferenceNumber", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.ReferenceNumber = reader.ReadElementString("ReferenceNumber", ORMHelpers.Namespace);
					}
				}

				if (xmlWirelessDocument.Contains("<Title"))
				{
					if ("Title" != reader.LocalName)
					{
						if (reader.ReadToFollowing("Title", ORMHelpers.Namespace))
						{
							_addHeader.Title = reader.ReadElementContentAsString("Title", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.Title = reader.ReadElementString("Title", ORMHelpers.Namespace);
					}
				}

				if (xmlWirelessDocument.Contains("<ShippVia"))
				{
					if ("ShippVia" != reader.LocalName)
					{
						if (reader.ReadToFollowing("ShippVia", ORMHelpers.Namespace))
						{
							// The value must be an integer, or the read throws.
							_addHeader.ShipVia = reader.ReadElementContentAsInt("ShippVia", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.ShipVia = reader.ReadElementContentAsInt("ShippVia", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<ShippingTo"))
				{
					if ("ShippingTo" != reader.LocalName)
					{
						if (reader.ReadToFollowing("ShippingTo", ORMHelpers.Namespace))
						{
							_addHeader.ShipTo = reader.ReadElementContentAsString("ShippingTo", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.ShipTo = reader.ReadElementString("ShippingTo", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<BillingTo"))
				{
					if ("BillingTo" != reader.LocalName)
					{
						if (reader.ReadToFollowing("BillingTo", ORMHelpers.Namespace))
						{
							_addHeader.BillTo = reader.ReadElementContentAsString("BillingTo", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.BillTo = reader.ReadElementString("BillingTo", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<Note"))
				{
					if ("Note" != reader.LocalName)
					{
						if (reader.ReadToFollowing("Note", ORMHelpers.Namespace))
						{
							_addHeader.Note = reader.ReadElementContentAsString("Note", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.Note = reader.ReadElementString("Note", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<Memo"))
				{
					if ("Memo" != reader.LocalName)
					{
						if (reader.ReadToFollowing("Memo", ORMHelpers.Namespace))
						{
							_addHeader.Memo = reader.ReadElementContentAsString("Memo", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.Memo = reader.ReadElementString("Memo", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<SenderAddress"))
				{
					if ("SenderAddress" != reader.LocalName)
					{
						if (reader.ReadToFollowing("SenderAddress", ORMHelpers.Namespace))
						{
							_addHeader.SenderAddress = reader.ReadElementContentAsString("SenderAddress", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.SenderAddress = reader.ReadElementString("SenderAddress", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<Freight"))
				{
					if ("Freight" != reader.LocalName)
					{
						if (reader.ReadToFollowing("Freight", ORMHelpers.Namespace))
						{
							_addHeader.Freight = reader.ReadElementContentAsString("Freight", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.Freight = reader.ReadElementString("Freight", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<FOB"))
				{
					if ("FOB" != reader.LocalName)
					{
						if (reader.ReadToFollowing("FOB", ORMHelpers.Namespace))
						{
							_addHeader.FOB = reader.ReadElementContentAsString("FOB", ORMHelpers.Namespace);
						}
					}
					else
					{
						_addHeader.FOB = reader.ReadElementString("FOB", ORMHelpers.Namespace);
					}
				}
				if (xmlWirelessDocument.Contains("<DopDt1"))
				{
					if ("DopDt1" != reader.LocalName)
					{
						if (reader.ReadToFollowing("DopDt1", ORMHelpers.Namespace))
						{
							// OnWriteXml writes this value as yyyy-MM-ddTHH:mm:ss with no offset.
							this._dueDate = DateTime.Parse(reader.ReadElementContentAsString("DopDt1", ORMHelpers.Namespace));
						}
					}
					else
					{
						this._dueDate = DateTime.Parse(reader.ReadElementString("DopDt1", ORMHelpers.Namespace));
					}
				}
				if (xmlWirelessDocument.Contains("<SalesTax"))
				{
					if ("SalesTax" != reader.LocalName)
					{
						if (reader.ReadToFollowing("SalesTax", ORMHelpers.Namespace))
						{
							// XmlConvert writes this in the invariant format, which this typed
							// read expects.
							this._salesTax = reader.ReadElementContentAsDecimal("SalesTax", ORMHelpers.Namespace);
						}
					}
					else
					{
						this._salesTax = reader.ReadElementContentAsDecimal("SalesTax", ORMHelpers.Namespace);
					}
				}

				// Skips any remaining children this class does not read until the element's end
				// tag. ReadEndElement then leaves the reader on the siblings that follow.
				while (XmlNodeType.EndElement != reader.NodeType)
				{
					reader.Skip();
				}
				reader.ReadEndElement();

				// Details have to come before their serials, because a serial finds its detail by
				// ID in _items. OnWriteXml writes them in that order.
				while (!reader.EOF)
				{
					string name = reader.Name;

					if ("InvoicingDetails" == name)
					{
						string xmlDetail = reader.ReadOuterXml();
						InvoicingDetail det = DocumentFactory.NewInvoicingDetail(this);
						// A detail whose XML fails to parse is dropped without notice and never
						// added.
						try
						{
							det.OnReadXml(xmlDetail);
							this._items.Add(det);
						}
						catch (Exception)
						{
						}
					}
					else if ("SerialProduct" == name)
					{
						string xmlSerialProduct = reader.ReadOuterXml();
						Guid detailID = ORMHelpers.GetDetailIDFromSerialData(xmlSerialProduct);
						// A serial whose detail ID matches no loaded detail is ignored.
						InvoicingDetail det = this._items[detailID];

						if (det != null)
						{
							SerialProduct ser = DocumentFactory.NewSerial(det);
							try
							{
								ser.OnReadXml(xmlSerialProduct);
								det.SerialList.Add(ser);
							}
							catch (Exception)
							{
							}
						}
					}
					else if (XmlNodeType.EndElement == reader.NodeType)
					{
						// Consumes the closing tag of the wrapper around the document and its
						// siblings.
						reader.ReadEndElement();
					}
					else
					{
						reader.Skip();
					}
				}
			}
		}

		/// <summary>
		/// The base writes its own fields first. This method appends the invoicing fields and
		/// closes the element, then writes details and serials as siblings, matching the layout
		/// OnReadXml expects.
		/// </summary>
		protected override void OnWriteXml(XmlWriter writer)
		{
			base.OnWriteXml(writer);
			writer.WriteElementString("TrackingNumber", TrackingNumber);
			writer.WriteElementString("ReferenceNumber", ReferenceNumber);
			writer.WriteElementString("Title", Title);
			// Several element names differ from the property names (ShippVia, ShippingTo,
			// BillingTo, DopDt1). OnReadXml looks for these same names.
			writer.WriteElementString("ShippVia", ShipVia.ToString());
			writer.WriteElementString("ShippingTo", ShipTo);
			writer.WriteElementString("BillingTo", BillTo);
			writer.WriteElementString("Note", Note);
			writer.WriteElementString("Memo", Memo);
			writer.WriteElementString("SenderAddress", SenderAddress);
			writer.WriteElementString("Freight", Freight);
			writer.WriteElementString("FOB", FOB);
			writer.WriteElementString("DopDt1", DueDate.ToString("yyyy-MM-ddTHH:mm:ss"));
			// XmlConvert gives an invariant decimal format, so the value reads back the same in
			// any culture.
			writer.WriteElementString("SalesTax", XmlConvert.ToString(SalesTax));
			writer.WriteEndElement();

			foreach (InvoicingDetail detail in this._items)
			{
				// New lines with Quantity 0 are skipped unless DocumentStatusID is 1. Among lines
				// that pass: deleted existing lines are written, deleted new lines are not, new
				// lines are written, and dirty existing lines are written. Clean existing lines
				// are written only when the document is not posted and DocumentStatusID is not 1.
				if (0 != detail.Quantity || 1 == DocumentStatusID || !detail.IsNew)
				{
					if (detail.IsDeleted)
					{
						if (!detail.IsNew)
						{
							writer.WriteStartElement(detail.Element);
							detail.OnWriteXml(writer);
							writer.WriteEndElement();
						}
					}
					else if (detail.IsNew)
					{
						writer.WriteStartElement(detail.Element);
						detail.OnWriteXml(writer);
						writer.WriteEndElement();
					}
					else if (!detail.IsNew && detail.IsDirty)
					{
						writer.WriteStartElement(detail.Element);
						detail.OnWriteXml(writer);
						writer.WriteEndElement();
					}
					else if (false == IsPosted && 1 != DocumentStatusID)
					{
						writer.WriteStartElement(detail.Element);
						detail.OnWriteXml(writer);
						writer.WriteEndElement();
					}
				}
			}

			// Removed lines that existed before are written; removed lines that were never saved
			// are dropped.
			foreach (InvoicingDetail detail in this.Details.DeletedList)
			{
				if (false == detail.IsNew)
				{
					writer.WriteStartElement(detail.Element);
					detail.OnWriteXml(writer);
					writer.WriteEndElement();
				}
			}

			// Serials are written only for items whose IsXmlSaved is true.
			foreach (InvoicingDetail item in this._items)
			{
				if (false == item.IsXmlSaved)
					continue;

				foreach (SerialProduct ser in item.SerialList)
				{
					// Dirty serials are written unless the item's OperationType is 2 or 5. On an
					// unposted document, a serial with OperationType 3 is written even when clean.
					if (ser.IsDirty && false == (2 == item.OperationType) && false == (5 == item.OperationType))
					{
						writer.WriteStartElement(ser.Element);
						ser.OnWriteXml(writer);
						writer.WriteEndElement();
					}
					else if (false == this.IsPosted && 3 == ser.OperationType)
					{
						writer.WriteStartElement(ser.Element);
						ser.OnWriteXml(writer);
						writer.WriteEndElement();
					}
				}

				// A removed serial that was never saved is written only when the document is
				// posted. A removed existing serial is written when dirty and the item's
				// OperationType is not 2 or 5.
				foreach (SerialProduct ser in item.SerialList.DeletedList)
				{
					if (ser.IsNew)
					{
						if (IsPosted)
						{
							writer.WriteStartElement(ser.Element);
							ser.OnWriteXml(writer);
							writer.WriteEndElement();
						}
					}
					else if (ser.IsDirty && false == (2 == item.OperationType) && false == (5 == item.OperationType))
					{
						writer.WriteStartElement(ser.Element);
						ser.OnWriteXml(writer);
						writer.WriteEndElement();
					}
				}
			}
		}
		#endregion
	}
}

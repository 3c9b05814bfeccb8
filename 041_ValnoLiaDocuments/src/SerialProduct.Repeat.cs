/*
 * Wraps one SerialItem record as a business object tied to a commodity detail, exposing its ID,
 * four serial strings, link, status, deletion flag and cost as properties over the single _item
 * field. Most setters compare first and call PropertyHasChanged only when the value differs.
 * OperationType merges the object's own new, deleted and dirty flags with the posted state and
 * status of the document reached through the owning SerialProductList, and OnWriteXml emits that
 * code first. OnReadXml loads _item from an XML string whose elements must follow a fixed order.
 * Equality and hashing rest on ID alone.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Globalization;
using ValnoLia.Document.Base;
using System.ComponentModel;
using ValnoLia.Documents.Data;
using System.IO;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents
{
	/// <summary>
	/// Class <c>SerialProduct</c> represents the business object <i>SerialProduct</i>
	/// </summary>
	/// <version>5.01</version>
	[Serializable]
	public class SerialProduct : BusinessBase<SerialProduct>
	{
		/// <summary>
		/// Sole backing store for every property; OnReadXml assigns its fields directly, bypassing
		/// the setters, so a load raises no change notifications.
		/// </summary>
		private SerialItem _item = new SerialItem();
		/// <summary>
		/// Use for NetTiers reflection. 
		/// Please DO NOT use it to create Business object!
		/// </summary>
		private SerialProduct()
		{
			// This path gives the object a fresh random ID but assigns no detail link and does not
			// mark it as a child.
			_item.ID = System.Guid.NewGuid();
		}
		/// <summary>
		/// Use for CommandDocumentConsignment reflection to create SerialProduct business object
		/// </summary>
		/// <param name="detail">the commodity detail that owns the serial</param>
		internal SerialProduct(CommodityWirelessDetail detail) 
		{
			// A null detail throws before any field is set, so no half-built object escapes.
			if (null == detail)
			{
				throw new ArgumentNullException("criteria", "Input parameter must have 'CommodityWirelessDetail' type!");
			}
			_item.ID = System.Guid.NewGuid();
			// Only the detail's ID is kept here; the detail object itself is reached later through
			// the parent list.
			_item.CommodityDetail = detail.ID;
			MarkAsChild();
		}

		#region Base methods

		/// <summary>
		/// Hands the base class the same ID that Equals and GetHashCode use, so all identity checks
		/// agree.
		/// </summary>
		protected override Object GetIdValue()
		{
			return _item.ID;
		}
		/// <summary>
		/// OptionalType 
		/// </summary>
		/// <value>0:new 1:update 2:delete after post 3:change after post 5:delete before post -1:do nothing</value>
		public virtual int OperationType
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				// Stays -1 when no branch matches, for example a loaded, unchanged item whose
				// document is already posted.
				int state = -1;

				//check new
				if (this.IsNew) state = 0;

				//check delete
				else if (this.IsDeleted)
				{
                    // New items return 0 before this point, so only existing items need a parent;
                    // a deleted item reads the parent's posted flag to choose 2 or 5.
                    if (Detail.WirelessDocument.IsPosted)
                        state = 2; //Delete After Post
                    else
                        state = 5; //Delete Before Post
                }
				//check change after post
                else if (!this.IsNew && Detail.WirelessDocument.DocumentStatusID != (int)DocumentStatus.New && !Detail.WirelessDocument.IsPosted)
					state = 3;
				//check edit
                else if (!this.IsNew && IsDirty)
                    state = 1;

				return state;
			}
		}
		/// <summary>
		/// ID
		/// </summary>
		[DataObjectField(true, true)]
		public System.Guid ID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.ID;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{
				// No PropertyHasChanged here, and because Equals and GetHashCode use ID, changing
				// it while the object sits in a hashed collection leaves it under its old hash.
				_item.ID = value;
			}
		}
		/// <summary>
		/// 序列号1
		/// </summary>
		[DataObjectField(false, false, false, 30)]
		public string Serial1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.Serial1;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				// Null is stored as an empty string, so the getter never returns null and the
				// required rule on Serial1 sees "" instead.
				if (value == null)
				{
					value = String.Empty;
				}
				// The comparison runs after the null coercion, so assigning null to a value that
				// is already "" raises no change.
				if (value != _item.Serial1)
				{
					_item.Serial1 = value; 
					PropertyHasChanged("Serial1");
				}
			}
		}
		/// <summary>
		/// 序列号2
		/// </summary>
		[DataObjectField(false, false, true, 30)]
		public string Serial2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.Serial2;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				if (value == null)
				{
					value = String.Empty;
				}
				// Same null-to-empty coercion and compare-before-notify as Serial1.
				if (value != _item.Serial2)
				{
					_item.Serial2 = value; 
					PropertyHasChanged("Serial2");
				}
			}
		}
		/// <summary>
		/// 序列号3
		/// </summary>
		[DataObjectField(false, false, true, 30)]
		public string Serial3
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.Serial3;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				if (value == null)
				{
					value = String.Empty;
				}
				// Same null-to-empty coercion and compare-before-notify as Serial1.
				if (value != _item.Serial3)
				{
					_item.Serial3 = value; 
					PropertyHasChanged("Serial3");
				}
			}
		}
		/// <summary>
		/// 序列号4
		/// </summary>
		[DataObjectField(false, false, true, 30)]
		public string Serial4
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.Serial4;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				if (value == null)
				{
					value = String.Empty;
				}
				// Same null-to-empty coercion and compare-before-notify as Serial1.
				if (value != _item.Serial4)
				{
					_item.Serial4 = value; 
					PropertyHasChanged("Serial4");
				}
			}
		}
		/// <summary>
		/// 关联序列号
		/// </summary>
		public System.Guid LinkSerial
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.LinkSerial;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				// Guid.Empty here means no link, and OnWriteXml then omits the LinkRecordId
				// element.
				if (value != _item.LinkSerial)
				{
					_item.LinkSerial = value; 
					PropertyHasChanged("LinkSerial");
				}
			}
		}
		/// <summary>
		/// CommodityDetail
		/// </summary>
		[Browsable(false)]
		public System.Guid DetailID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.CommodityDetail;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				// Kept non-empty by the GuidRequired rule on DetailID.
				if (value != _item.CommodityDetail)
				{
					_item.CommodityDetail = value; 
					PropertyHasChanged("DetailID");
				}
			}
		}
		/// <summary>
		/// DocumentStatus
		/// </summary>
		[Browsable(false)]
		internal int ItemStatus
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return (int)_item.ItemStatus;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				// The integer is cast straight to DocumentStatus; the cast accepts any value,
				// including ones without a named member.
				if (value != (int)_item.ItemStatus)
				{
					_item.ItemStatus = (DocumentStatus)value; 
					PropertyHasChanged("ItemStatus");
				}
			}
		}
		/// <summary>
		/// IsDeleteSerial
		/// </summary>
		public bool IsDeleteSerial
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return _item.IsDeleteSerial;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set 
			{	
				// Unlike most setters, this one raises no PropertyHasChanged.
				if (value != _item.IsDeleteSerial)
				{
					_item.IsDeleteSerial = value; 
				}
			}
		}
		/// <summary>
		/// SystemCost
		/// </summary>
		[Description("System Cost")]
		public decimal SystemCost
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _item.SystemCost;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Decimal comparison means 1.0 and 1.00 count as equal and raise no change.
				if (value != _item.SystemCost)
				{
					_item.SystemCost = value;
					PropertyHasChanged("SystemCost");
				}
			}
		}

		/// <summary>
		/// Get parent of SerialProduct
		/// </summary>
		[Browsable(false)]
		public virtual CommodityWirelessDetail Detail
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Requires Parent to be a SerialProductList; a null parent or another type makes
				// this throw.
				return ((SerialProductList)Parent).Detail;
			}
		}
        internal virtual void OnReadXml(string serialData)
        {
            // Disposing the reader also closes the StringReader it wraps.
            using (XmlTextReader reader = new XmlTextReader(new StringReader(serialData)))
            {
                // With no resolver, no external DTD or entity is fetched while parsing.
                reader.XmlResolver = null;
                // Read lands on the first node, either a declaration or the root; ReadStartElement
                // then moves to and consumes the root start tag.
                reader.Read();
                reader.ReadStartElement();

                // Elements are read strictly in this order; a missing or reordered mandatory
                // element makes ReadElementString throw, and a malformed GUID text makes the Guid
                // constructor throw.
                _item.ID = new Guid(reader.ReadElementString("Id", ORMHelpers.Namespace));
                _item.CommodityDetail = new Guid(reader.ReadElementString("CommodityDocumentDetailListId", ORMHelpers.Namespace));
                _item.Serial1 = reader.ReadElementString("Serial1", ORMHelpers.Namespace);
                _item.Serial2 = reader.ReadElementString("Serial2", ORMHelpers.Namespace);
                _item.Serial3 = reader.ReadElementString("Serial3", ORMHelpers.Namespace);
                _item.Serial4 = reader.ReadElementString("Serial4", ORMHelpers.Namespace);
                // A plain text search of the raw string decides whether the optional element
                // exists; ReadToFollowing then skips any nodes still before it.
                if (serialData.Contains("<LinkRecordId"))
                {
                    if ("LinkRecordId" != reader.LocalName)
                    {
                        reader.ReadToFollowing("LinkRecordId", ORMHelpers.Namespace);
                    }
                    _item.LinkSerial = new Guid(reader.ReadElementString("LinkRecordId", ORMHelpers.Namespace));
                }
                // ItemStatusId is mandatory and must be an integer.
                _item.ItemStatus = (DocumentStatus)reader.ReadElementContentAsInt("ItemStatusId", ORMHelpers.Namespace);
                if (serialData.Contains("<IsDeleteSerial"))
                {
                    if ("IsDeleteSerial" != reader.LocalName)
                    {
                        reader.ReadToFollowing("IsDeleteSerial", ORMHelpers.Namespace);
                    }
                    _item.IsDeleteSerial = reader.ReadElementContentAsBoolean("IsDeleteSerial", ORMHelpers.Namespace);
                }
                // When SystemCost is absent, the cost keeps its current value.
                if (serialData.Contains("<SystemCost"))
                {
                    if ("SystemCost" != reader.LocalName)
                    {
                        reader.ReadToFollowing("SystemCost", ORMHelpers.Namespace);
                    }
                    _item.SystemCost = reader.ReadElementContentAsDecimal("SystemCost", ORMHelpers.Namespace);
                }
            }
        }

		/// <summary>
		/// Writes OperationType first and places CommodityDocumentDetailListId after the serials,
		/// an order that OnReadXml does not read back.
		/// </summary>
		internal virtual void OnWriteXml(XmlWriter writer)
		{
			writer.WriteElementString("OperationType", this.OperationType.ToString());
			writer.WriteElementString("Id", ID.ToString());
			writer.WriteElementString("Serial1", Serial1);
			writer.WriteElementString("Serial2", Serial2);
			writer.WriteElementString("Serial3", Serial3);
			writer.WriteElementString("Serial4", Serial4);
		    // Omitting the element for Guid.Empty lets readers treat LinkRecordId as optional.
		    if (Guid.Empty != LinkSerial)
		    {
                writer.WriteElementString("LinkRecordId", LinkSerial.ToString());
            }
			
			writer.WriteElementString("CommodityDocumentDetailListId", DetailID.ToString());
			writer.WriteElementString("ItemStatusId", ItemStatus.ToString());
			// The en-US culture fixes the decimal point, so 1234.5 is written as "1234.5" and not
			// "1234,5", and the default format adds no group separators.
			writer.WriteElementString("SystemCost", SystemCost.ToString(new CultureInfo("en-US")));
		}        
        /// <summary>
        /// Fixed element name for this type.
        /// </summary>
        internal virtual string Element
        {
            get {return "SerialProduct";}
        }

		/// <summary>
		/// Exposes the base MarkOld inside the assembly; once IsNew is false, OperationType no
		/// longer returns 0.
		/// </summary>
		internal void MakeOld()
		{
			base.MarkOld();
		}
		#endregion

		/// <summary>
        /// AddBusinessRules
        /// </summary>
		protected override void AddBusinessRules()
		{

			// Both GUIDs must be non-empty for the object to be valid.
			ValidationRules.AddRule(CommonRules.GuidRequired, "ID");
			ValidationRules.AddRule(CommonRules.GuidRequired, "DetailID");
			// Serial1 must be non-empty, and all four serials are capped at 30 characters,
			// matching the DataObjectField lengths.
			ValidationRules.AddRule(CommonRules.StringRequired, new RuleArgs("Serial1", "Serial1"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Serial1", 30));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Serial2", 30));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Serial3", 30));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Serial4", 30));
		}

		/// <summary>
		/// ToString method
		/// </summary>
		/// <returns>SerialProduct/primary key</returns>
		public override string ToString()
		{
			// Gives "SerialProduct/" followed by the ID in its default hyphenated form.
			return "SerialProduct/" + _item.ID.ToString();
		}
		/// <summary>
		/// Equals method
		/// </summary>
		/// <returns>true if equal</returns>
		public override bool Equals(object obj)
		{
			// A null or non-SerialProduct argument fails the as cast and returns false.
			SerialProduct target = obj as SerialProduct;
			if (target == null)
			{
				return false;
			}
			return _item.ID.Equals(target.ID);
		}
		/// <summary>
		/// GetHashCode method
		/// </summary>
		/// <returns>hash code key</returns>
		public override int GetHashCode()
		{
			// Hashes the same text ToString returns, so objects that are equal by ID hash alike.
			return ("SerialProduct/" + _item.ID.ToString()).GetHashCode();
		}
		/// <summary>
		/// AddAuthorizationRules
		/// </summary>
		protected override void AddAuthorizationRules()
		{
			//Reserve for authorization check
		}
		/// <summary>
		/// Check if specific user can invoke method CanAddObject
		/// </summary>
		/// <returns>true if can invoke</returns>
		public static bool CanAddObject()
		{
		    // No check is made; each Can method grants its operation unconditionally, and no
		    // authorization rules are registered.
		    return true;
		}
		/// <summary>
		/// Check if specific user can invoke method CanGetObject
		/// </summary>
		/// <returns>true if can invoke</returns>
		public static bool CanGetObject()
		{
		    return true;
		}
		/// <summary>
		/// Check if specific user can invoke method CanDeleteObject
		/// </summary>
		/// <returns>true if can invoke</returns>
		public static bool CanDeleteObject()
		{
		    return true;
		}
		/// <summary>
		/// Check if specific user can invoke method CanEditObject
		/// </summary>
		/// <returns>true if can invoke</returns>
		public static bool CanEditObject()
		{
		    return true;
		}
	}
}

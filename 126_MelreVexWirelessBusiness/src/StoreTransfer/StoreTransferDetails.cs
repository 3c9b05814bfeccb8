using System;

namespace MelreVex.Wireless.Business.StoreTransfer
{
	/// <summary>
	/// A line of a store transfer: a product with its quantity and unit cost, and the serials
	/// sent or received on it. <see cref="StoreTransferOutDetails"/> holds the sent lines,
	/// <see cref="StoreTransferInDetails"/> the received ones.
	/// </summary>
	[Serializable]
	public abstract class StoreTransferDetails : BusinessBase.Entity
	{
		// A Type is no data contract: the serials' type travels by its name.
		private readonly string _serialType;
		private BusinessBase.FLCollection _serials;

		/// <param name="serialType">The entity type of the line's serials.</param>
		protected StoreTransferDetails(Type serialType)
		{
			_serialType = serialType.AssemblyQualifiedName;
		}

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// Sets the line's key (a temporary negative one for a line not saved yet).
		/// </summary>
		public void SetKeyValue(object key)
		{
			SetValue("ID", key);
		}

		/// <summary>
		/// The transfer the line belongs to.
		/// </summary>
		public BusinessBase.ForeignKey Header
		{
			get { return (BusinessBase.ForeignKey)GetValue("Header"); }
			set { SetValue("Header", value); }
		}

		/// <summary>
		/// The product (its Parent is the loaded MelreVex.Business.Ps_ProductsItem), or null on the
		/// blank entry line.
		/// </summary>
		public BusinessBase.ForeignKey Product
		{
			get { return (BusinessBase.ForeignKey)GetValue("Product"); }
			set { SetValue("Product", value); }
		}

		/// <summary>
		/// The product's ID as text, as the grid's lookup column shows and edits it.
		/// </summary>
		public string Lookup
		{
			get { return (string)GetValue("Lookup") ?? string.Empty; }
			set { SetValue("Lookup", value); }
		}

		public int Quantity
		{
			get { return EntityValue.As<int>(GetValue("Quantity")); }
			set { SetValue("Quantity", value); }
		}

		/// <summary>
		/// The unit cost of the line.
		/// </summary>
		public decimal Cost
		{
			get { return EntityValue.As<decimal>(GetValue("Cost")); }
			set { SetValue("Cost", value); }
		}

		/// <summary>
		/// The line's amount: quantity times unit cost.
		/// </summary>
		public decimal ExtededSum
		{
			get { return Quantity * Cost; }
		}

		/// <summary>
		/// The product's short description as loaded with the line, else the loaded product's.
		/// </summary>
		public string ShortDescription
		{
			get
			{
				string value = (string)GetValue("ShortDescription");
				if (value == null && Product != null && Product.Parent is MelreVex.Business.Ps_ProductsItem)
					value = ((MelreVex.Business.Ps_ProductsItem)Product.Parent).ShortDescription;
				return value;
			}
			set { SetValue("ShortDescription", value); }
		}

		/// <summary>
		/// The name of the product's inventory type, as loaded with the line.
		/// </summary>
		public string InventoryTypeName
		{
			get { return (string)GetValue("InventoryTypeName"); }
			set { SetValue("InventoryTypeName", value); }
		}

		/// <summary>
		/// The serials of the line, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection Serials
		{
			get
			{
				if (_serials == null)
				{
					_serials = new BusinessBase.FLCollection(Type.GetType(_serialType));
					_serials.Owner = this;
				}
				return _serials;
			}
		}

		/// <summary>
		/// A copy of the line for another line of the same product: its own product reference and
		/// no serials (a serial belongs to one line).
		/// </summary>
		public override object Clone()
		{
			StoreTransferDetails copy = (StoreTransferDetails)base.Clone();
			copy._serials = null;
			if (Product != null)
				copy.FastSetValue("Product", new BusinessBase.ForeignKey(Product.ForeignKeyID, Product.Parent));
			return copy;
		}

		public override void AcceptChanges()
		{
			base.AcceptChanges();
			if (_serials != null)
				_serials.AcceptChanges();
		}

		public override void RollBackChanges()
		{
			base.RollBackChanges();
			if (_serials != null)
				_serials.RollBackChanges();
		}
	}

	/// <summary>
	/// A line sent by the transfer's sending store (st_OutDetails).
	/// </summary>
	[Serializable]
	public class StoreTransferOutDetails : StoreTransferDetails
	{
		static StoreTransferOutDetails()
		{
			RegisterAssociation(typeof(StoreTransferOutDetails), "OUT_DETAIL-SERIALS", typeof(OutDetails_SerialStock), "Detail");
		}

		public StoreTransferOutDetails()
			: base(typeof(OutDetails_SerialStock))
		{
		}
	}

	/// <summary>
	/// A line received by the transfer's receiving store (st_InDetails).
	/// </summary>
	[Serializable]
	public class StoreTransferInDetails : StoreTransferDetails
	{
		static StoreTransferInDetails()
		{
			RegisterAssociation(typeof(StoreTransferInDetails), "IN_DETAIL-SERIALS", typeof(InDetails_SerialStock), "Detail");
		}

		public StoreTransferInDetails()
			: base(typeof(InDetails_SerialStock))
		{
		}
	}
}

using System;
using MelreVex.Wireless.Business;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// A line of a receiving (in_ReceivingDetails).
	/// </summary>
	[Serializable]
	public class In_ReceivingDetailsItem : BusinessBase.Entity
	{
		private BusinessBase.FLCollection _serials;

		/// <summary>
		/// Whether the line's invoice description uses the CNCG id: the logged-in store's invoice
		/// format (ww_DBInfo.IsUseCNCGFormat), set at store logon.
		/// </summary>
		public static bool IsUseCNCGDescription { get; set; }

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The receiving the line belongs to.
		/// </summary>
		public BusinessBase.ForeignKey ReceivingHeader
		{
			get { return (BusinessBase.ForeignKey)GetValue("ReceivingHeader"); }
			set { SetValue("ReceivingHeader", value); }
		}

		/// <summary>
		/// The product (its Parent is the loaded MelreVex.Business.Ps_ProductsItem).
		/// </summary>
		public BusinessBase.ForeignKey Product
		{
			get { return (BusinessBase.ForeignKey)GetValue("Product"); }
			set { SetValue("Product", value); }
		}

		/// <summary>
		/// The product's ID as text, as the grid's product column shows it.
		/// </summary>
		public string LookUP
		{
			get { return (string)GetValue("LookUP"); }
			set { SetValue("LookUP", value); }
		}

		/// <summary>
		/// The product's full description as loaded with the line, else the loaded product's.
		/// </summary>
		public string FullDescription
		{
			get
			{
				string value = (string)GetValue("FullDescription");
				if (value == null && Product != null && Product.Parent is MelreVex.Business.Ps_ProductsItem)
					value = ((MelreVex.Business.Ps_ProductsItem)Product.Parent).FullDescription;
				return value;
			}
			set { SetValue("FullDescription", value); }
		}

		/// <summary>
		/// The quantity received on the line; deleting one of its serials lowers it by one.
		/// </summary>
		public int ReceivingQuantity
		{
			get { return EntityValue.As<int>(GetValue("ReceivingQuantity")); }
			set
			{
				SetValue("ReceivingQuantity", value);
				OnItemChanged("Extended_Price", Extended_Price, null);
			}
		}

		/// <summary>
		/// The unit cost from the vendor.
		/// </summary>
		public decimal Vendors_Price
		{
			get { return EntityValue.As<decimal>(GetValue("Vendors_Price")); }
			set
			{
				SetValue("Vendors_Price", value);
				OnItemChanged("Extended_Price", Extended_Price, null);
			}
		}

		/// <summary>
		/// The line's amount: quantity received times unit cost.
		/// </summary>
		public decimal Extended_Price
		{
			get { return ReceivingQuantity * Vendors_Price; }
		}

		public decimal Tax_Rate
		{
			get { return EntityValue.As<decimal>(GetValue("Tax_Rate")); }
			set { SetValue("Tax_Rate", value); }
		}

		/// <summary>
		/// How the product is stocked: 1 Standard, 2 Serial.
		/// </summary>
		public int InventoryType
		{
			get { return EntityValue.As<int>(GetValue("InventoryType")); }
			set { SetValue("InventoryType", value); }
		}

		/// <summary>
		/// The serials received on the line (In_SerialStockItem), created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection Serials
		{
			get
			{
				if (_serials == null)
				{
					_serials = new BusinessBase.FLCollection(typeof(In_SerialStockItem));
					_serials.Owner = this;
				}
				return _serials;
			}
		}

		public override object Clone()
		{
			In_ReceivingDetailsItem copy = (In_ReceivingDetailsItem)base.Clone();
			copy._serials = null;
			return copy;
		}
	}
}

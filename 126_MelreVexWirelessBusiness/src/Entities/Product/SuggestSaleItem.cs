using System;
using System.ComponentModel;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// How a suggested item goes with the product it is suggested for: a mandatory item must be sold
	/// with it (and can't be taken out of the bundle), an optional one may be.
	/// </summary>
	public enum SaleSuggestItemType
	{
		Mandatory = 0,
		Optional = 1
	}

	/// <summary>
	/// An item suggested at the register for a product being sold in a store, with its price, discount,
	/// availability and the serial the clerk scans for it. Built as a query item (product, store, with plan)
	/// and returned filled by the service.
	/// </summary>
	[Serializable]
	public class SuggestSaleItem : BusinessBase.Entity
	{

		public SuggestSaleItem()
		{
		}

		/// <summary>
		/// The items suggested with the given product in the given store, with or without a plan (a query item).
		/// </summary>
		public SuggestSaleItem(int productID, int storeID, bool withPlan)
		{
			ProductID = productID;
			StoreID = storeID;
			WithPlan = withPlan;
		}

		public int ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		[Browsable(false)]
		public int StoreID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("StoreID")); }
			set { SetValue("StoreID", value); }
		}

		[Browsable(false)]
		public bool WithPlan
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("WithPlan")); }
			set { SetValue("WithPlan", value); }
		}

		public int SuggestItemID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("SuggestItemID")); }
			set { SetValue("SuggestItemID", value); }
		}

		public string Description
		{
			get { return (string)GetValue("Description"); }
			set { SetValue("Description", value); }
		}

		public SaleSuggestItemType Type
		{
			get { return (SaleSuggestItemType)MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("Type")); }
			set { SetValue("Type", (int)value); }
		}

		public bool Selected
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("Selected")); }
			set { SetValue("Selected", value); }
		}

		/// <summary>
		/// Whether the item can be sold now (in stock in the store).
		/// </summary>
		public bool Availability
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("Availability")); }
			set { SetValue("Availability", value); }
		}

		[Browsable(false)]
		public decimal DefaultSalePrice
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("DefaultSalePrice")); }
			set { SetValue("DefaultSalePrice", value); }
		}

		/// <summary>
		/// The price the item comes to on the sale, less its discount (the suggested items list's Price).
		/// </summary>
		public decimal SalePrice
		{
			get { return DefaultSalePrice - SaleDiscount; }
		}

		/// <summary>
		/// Whether the item is discounted with the product (the list's Promotion).
		/// </summary>
		public bool WithDiscount
		{
			get { return SaleDiscount != 0; }
		}

		public decimal MinPrice
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("MinPrice")); }
			set { SetValue("MinPrice", value); }
		}

		[Browsable(false)]
		public decimal SaleDiscount
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("SaleDiscount")); }
			set { SetValue("SaleDiscount", value); }
		}

		/// <summary>
		/// Whether the suggested product is sold by serial (a serial must be scanned for it).
		/// </summary>
		[Browsable(false)]
		public bool IsProductSerial
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsProductSerial")); }
			set { SetValue("IsProductSerial", value); }
		}

		public string Serial
		{
			get { return (string)GetValue("Serial"); }
			set { SetValue("Serial", value); }
		}

		[Browsable(false)]
		public bool IsSerialValid
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsSerialValid")); }
			set { SetValue("IsSerialValid", value); }
		}

		/// <summary>
		/// The product the scanned serial is linked to (a master product or a SIM), if any.
		/// </summary>
		[Browsable(false)]
		public int? LinkedProduct
		{
			get
			{
				object value = GetValue("LinkedProduct");
				if (value == null || value == DBNull.Value)
				{
					return null;
				}
				return MelreVex.Wireless.Business.EntityValue.As<int>(value);
			}
			set { SetValue("LinkedProduct", value); }
		}

		[Browsable(false)]
		public string LinkedSerial
		{
			get { return (string)GetValue("LinkedSerial"); }
			set { SetValue("LinkedSerial", value); }
		}

	}
}

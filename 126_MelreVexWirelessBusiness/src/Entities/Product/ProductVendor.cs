using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// A vendor that supplies a catalog product (ps_Products_Vendors), with its SKU and cost.
	/// </summary>
	[Serializable]
	public class ProductVendor : BusinessBase.Entity
	{

		public ProductVendor()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public BusinessBase.ForeignKey ProductID
		{
			get { return (BusinessBase.ForeignKey)GetValue("ProductID"); }
			set { SetValue("ProductID", value); }
		}

		/// <summary>
		/// The vendor (its ID or BAN as the vendor list gives it).
		/// </summary>
		public object VendorID
		{
			get { return GetValue("VendorID") ?? DBNull.Value; }
			set { SetValue("VendorID", value); }
		}

		public string SKU
		{
			get { return (string)GetValue("SKU"); }
			set { SetValue("SKU", value); }
		}

		public decimal Cost
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("Cost")); }
			set { SetValue("Cost", value); }
		}

		public bool IsPrimary
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsPrimary")); }
			set { SetValue("IsPrimary", value); }
		}

		public string VendorName
		{
			get { return (string)GetValue("VendorName"); }
			set { SetValue("VendorName", value); }
		}

	}
}

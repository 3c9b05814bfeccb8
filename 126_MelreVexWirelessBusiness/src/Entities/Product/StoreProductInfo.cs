using System;

namespace MelreVex.Wireless.Business.Entities.Product
{
	/// <summary>
	/// A product as one store sells it: its description and the SIM linked with it.
	/// </summary>
	[Serializable]
	public class StoreProductInfo : BusinessBase.Entity
	{
		public StoreProductInfo()
		{
			LinkedSIM = DBNull.Value;
		}

		public int ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		public int StoreID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("StoreID")); }
			set { SetValue("StoreID", value); }
		}

		public string ShortDescription
		{
			get { return (string)GetValue("ShortDescription"); }
			set { SetValue("ShortDescription", value); }
		}

		/// <summary>
		/// The SIM product linked with the product; DBNull.Value when none.
		/// </summary>
		public object LinkedSIM
		{
			get { return GetValue("LinkedSIM") ?? DBNull.Value; }
			set { SetValue("LinkedSIM", value ?? DBNull.Value); }
		}
	}
}

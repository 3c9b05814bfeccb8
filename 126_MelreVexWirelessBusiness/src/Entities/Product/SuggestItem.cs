using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// A product suggested with another one at the register, with the discounts allowed with and without a plan.
	/// </summary>
	[Serializable]
	public class SuggestItem : BusinessBase.Entity
	{

		public SuggestItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public int ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		/// <summary>
		/// The ID of the suggested product; DBNull.Value while no product is picked.
		/// </summary>
		public object SuggestItemID
		{
			get { return GetValue("SuggestItemID") ?? DBNull.Value; }
			set { SetValue("SuggestItemID", value); }
		}

		public string Description
		{
			get { return (string)GetValue("Description"); }
			set { SetValue("Description", value); }
		}

		public decimal DiscWithPlan
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("DiscWithPlan")); }
			set { SetValue("DiscWithPlan", value); }
		}

		public decimal DiscWithOutPlan
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("DiscWithOutPlan")); }
			set { SetValue("DiscWithOutPlan", value); }
		}

		public decimal MaxDiscWithPlan
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("MaxDiscWithPlan")); }
			set { SetValue("MaxDiscWithPlan", value); }
		}

		public decimal MaxDiscWithOutPlan
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("MaxDiscWithOutPlan")); }
			set { SetValue("MaxDiscWithOutPlan", value); }
		}

		/// <summary>
		/// The items suggested with the product with the given ID (a query item).
		/// </summary>
		public SuggestItem(int productID)
		{
			ProductID = productID;
		}

	}
}

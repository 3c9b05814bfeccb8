using System;
using System.Data;

namespace MelreVex.Business
{

	/// <summary>
	/// A service plan (group) sold with a product of a store carrier.
	/// </summary>
	[Serializable]
	public class Ps_Stores_Product_ServicePlansItem : BusinessBase.Entity
	{

		public Ps_Stores_Product_ServicePlansItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public BusinessBase.ForeignKey StoresProductsCarrierID
		{
			get { return (BusinessBase.ForeignKey)GetValue("StoresProductsCarrierID"); }
			set { SetValue("StoresProductsCarrierID", value); }
		}

		public int ServicePlanGroupID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ServicePlanGroupID")); }
			set { SetValue("ServicePlanGroupID", value); }
		}

		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

		public int Carrier_ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("Carrier_ID")); }
			set { SetValue("Carrier_ID", value); }
		}

		public int ServicePlan_ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ServicePlan_ID")); }
			set { SetValue("ServicePlan_ID", value); }
		}

		[NonSerialized]
		private DataSet _servicePlans;

		/// <summary>
		/// Raised after <see cref="IsAllowToSell"/> changed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler AllowToSellChanged;

		/// <summary>
		/// Whether the store may sell the plan with the product.
		/// </summary>
		public bool IsAllowToSell
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsAllowToSell")); }
			set
			{
				bool changed = IsAllowToSell != value;
				SetValue("IsAllowToSell", value);
				if (changed && AllowToSellChanged != null)
					AllowToSellChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The plan options of the carrier for this plan, once read; null until then.
		/// </summary>
		public DataSet ServicePlans
		{
			get { return _servicePlans; }
			set { _servicePlans = value; }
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

	}
}

using System;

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

		public int StoresProductsCarrierID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("StoresProductsCarrierID")); }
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

	}
}

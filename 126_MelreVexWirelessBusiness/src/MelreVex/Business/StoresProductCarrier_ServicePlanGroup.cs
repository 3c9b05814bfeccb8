using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A service plan group of a carrier whose plans a store sells with a product, with the plan
	/// prices of the group.
	/// </summary>
	[Serializable]
	public class StoresProductCarrier_ServicePlanGroup : BusinessBase.Entity
	{

		public StoresProductCarrier_ServicePlanGroup()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The store product carrier the group belongs to.
		/// </summary>
		public BusinessBase.ForeignKey StoresProductsCarrierID
		{
			get { return (BusinessBase.ForeignKey)GetValue("StoresProductsCarrierID"); }
			set { SetValue("StoresProductsCarrierID", value); }
		}

		public int CarrierID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CarrierID")); }
			set { SetValue("CarrierID", value); }
		}

		public int ServicePlanGroupID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ServicePlanGroupID")); }
			set { SetValue("ServicePlanGroupID", value); }
		}

		private BusinessBase.FLCollection _servicePlansPricing;

		/// <summary>
		/// The Ps_Stores_Product_ServicePlansItem entities (plan prices) of this group, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection ServicePlansPricing
		{
			get
			{
				if (_servicePlansPricing == null)
				{
					_servicePlansPricing = new BusinessBase.FLCollection(typeof(Ps_Stores_Product_ServicePlansItem));
					_servicePlansPricing.Owner = this;
				}
				return _servicePlansPricing;
			}
		}

	}
}

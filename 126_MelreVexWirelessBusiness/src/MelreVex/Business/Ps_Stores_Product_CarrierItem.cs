using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A carrier whose plans a store sells with a product (ps_Stores_Product_Carrier).
	/// </summary>
	[Serializable]
	public class Ps_Stores_Product_CarrierItem : BusinessBase.Entity
	{

		static Ps_Stores_Product_CarrierItem()
		{
			RegisterAssociation(typeof(Ps_Stores_Product_CarrierItem), "STORE_PRODUCT_CARRIER-SERVICE_PLAN", typeof(Ps_Stores_Product_ServicePlansItem), "StoresProductsCarrierID");
			RegisterAssociation(typeof(Ps_Stores_Product_CarrierItem), "STORE_PRODUCT_CARRIER-SERVICE_PLAN_GROUP", typeof(StoresProductCarrier_ServicePlanGroup), "StoresProductsCarrierID");
		}

		public Ps_Stores_Product_CarrierItem()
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

		public int CarrierID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("CarrierID")); }
			set { SetValue("CarrierID", value); }
		}

		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

		private BusinessBase.FLCollection _servicePlanGroups;

		/// <summary>
		/// The StoresProductCarrier_ServicePlanGroup entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection ServicePlanGroups
		{
			get
			{
				if (_servicePlanGroups == null)
				{
					_servicePlanGroups = new BusinessBase.FLCollection(typeof(StoresProductCarrier_ServicePlanGroup));
					_servicePlanGroups.Owner = this;
				}
				return _servicePlanGroups;
			}
		}

		private BusinessBase.FLCollection _servicePlansPricing;

		/// <summary>
		/// The Ps_Stores_Product_ServicePlansItem entities of this one, created empty on first use.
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

		/// <summary>
		/// The store product the carrier is sold with.
		/// </summary>
		public BusinessBase.ForeignKey StoreProduct
		{
			get { return (BusinessBase.ForeignKey)GetValue("StoreProduct"); }
			set { SetValue("StoreProduct", value); }
		}

		/// <summary>
		/// The carrier.
		/// </summary>
		public BusinessBase.ForeignKey Carrier
		{
			get { return (BusinessBase.ForeignKey)GetValue("Carrier"); }
			set { SetValue("Carrier", value); }
		}

	}
}

using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{

	/// <summary>
	/// A plan feature given to a service plan, with its rate; IsChecked while the plan has it.
	/// </summary>
	[Serializable]
	public class ServicePlanFeatures : BusinessBase.Entity
	{

		public ServicePlanFeatures()
		{
		}

		public int ID
		{
			get { return global::MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public int ServicePlanID
		{
			get { return global::MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ServicePlanID")); }
			set { SetValue("ServicePlanID", value); }
		}

		/// <summary>
		/// The plan feature (PlanFeature.ID).
		/// </summary>
		public int PFeatureID
		{
			get { return global::MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("PFeatureID")); }
			set { SetValue("PFeatureID", value); }
		}

		public string PFeatureName
		{
			get { return (string)GetValue("PFeatureName"); }
			set { SetValue("PFeatureName", value); }
		}

		public decimal Rate
		{
			get { return global::MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("Rate")); }
			set { SetValue("Rate", value); }
		}

		public bool IsChecked
		{
			get { return global::MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsChecked")); }
			set { SetValue("IsChecked", value); }
		}

	}
}

using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// One product feature offered on a service plan option (the "ServicePlanOptionFeatures"
    /// entity): whether the option has it and at what rate.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionFeatures : BusinessBase.Entity
    {
        public ServicePlanOptionFeatures()
        {
        }

        public int ServicePlanOptionID
        {
            get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ServicePlanOptionID")); }
            set { SetValue("ServicePlanOptionID", value); }
        }

        public int FeatureID
        {
            get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("FeatureID")); }
            set { SetValue("FeatureID", value); }
        }

        public string FeatureName
        {
            get { return (string)GetValue("FeatureName"); }
            set { SetValue("FeatureName", value); }
        }

        public bool IsChecked
        {
            get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsChecked")); }
            set { SetValue("IsChecked", value); }
        }

        public decimal Rate
        {
            get { return MelreVex.Wireless.Business.EntityValue.As<decimal>(GetValue("Rate")); }
            set { SetValue("Rate", value); }
        }
    }
}

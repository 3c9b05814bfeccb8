using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// One plan feature offered on a service plan (the "ServicePlanFeatures" entity): whether the
    /// plan has it and at what rate.
    /// </summary>
    [Serializable]
    public class ServicePlanFeatures : BusinessBase.Entity
    {
        public ServicePlanFeatures()
        {
        }

        public int ServicePlanID
        {
            get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ServicePlanID")); }
            set { SetValue("ServicePlanID", value); }
        }

        public int PFeatureID
        {
            get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("PFeatureID")); }
            set { SetValue("PFeatureID", value); }
        }

        public string PFeatureName
        {
            get { return (string)GetValue("PFeatureName"); }
            set { SetValue("PFeatureName", value); }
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

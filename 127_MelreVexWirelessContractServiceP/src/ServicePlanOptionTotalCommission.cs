using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The commission totals of the plan options of an activation, as the service computes them.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionTotalCommission
    {
        private decimal _totalNotDefaultSelectedCommission;
        private decimal _totalDefaultUnselectedCommission;

        public ServicePlanOptionTotalCommission()
        {
        }

        public decimal TotalNotDefaultSelectedCommission
        {
            get { return _totalNotDefaultSelectedCommission; }
            set { _totalNotDefaultSelectedCommission = value; }
        }

        public decimal TotalDefaultUnselectedCommission
        {
            get { return _totalDefaultUnselectedCommission; }
            set { _totalDefaultUnselectedCommission = value; }
        }
    }
}

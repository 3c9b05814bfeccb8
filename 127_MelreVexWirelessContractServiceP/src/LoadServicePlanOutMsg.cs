using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadServicePlan service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOutMsg
    {
        public ServicePlanData[] ServicePlans;
        public ServicePlan2ServicePlanOptionData[] ServicePlan2PlanOptions;

        public LoadServicePlanOutMsg()
        {
        }
    }
}

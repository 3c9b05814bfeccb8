using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadServicePlanGroup service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanGroupOutMsg
    {
        public ServicePlanGroupData[] ServicePlanGroups;
        public ServicePlanData[] ServicePlans;
        public ServicePlanOptionData[] ServicePlanOptions;
        public ServicePlan2ServicePlanOptionData[] ServicePlan2PlanOptions;

        public LoadServicePlanGroupOutMsg()
        {
        }
    }
}

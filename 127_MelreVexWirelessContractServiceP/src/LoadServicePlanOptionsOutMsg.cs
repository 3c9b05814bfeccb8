using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadServicePlanOptions service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOptionsOutMsg
    {
        public ServicePlanOptionData[] ServicePlanOptions;
        public ServicePlan2ServicePlanOptionData[] ServicePlan2PlanOptions;

        public LoadServicePlanOptionsOutMsg()
        {
        }
    }
}

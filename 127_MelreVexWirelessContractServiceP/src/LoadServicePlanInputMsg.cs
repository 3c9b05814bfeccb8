using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadServicePlan service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanInputMsg
    {
        public int ServicePlanID;
        public bool IsLoadServicePlan2PlanOptions;

        public LoadServicePlanInputMsg()
        {
        }
    }
}

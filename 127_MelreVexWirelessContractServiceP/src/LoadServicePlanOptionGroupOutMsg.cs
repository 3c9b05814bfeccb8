using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadServicePlanOptionGroup service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOptionGroupOutMsg
    {
        public ServicePlanOptionGroupData[] ServicePlanOptionGroups;
        public ServicePlanOptionData[] ServicePlanOptions;

        public LoadServicePlanOptionGroupOutMsg()
        {
        }
    }
}

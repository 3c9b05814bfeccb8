using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadServicePlanGroupItem service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanGroupItemOutMsg
    {
        public ServicePlanGroupData ServicePlanGroup;

        public LoadServicePlanGroupItemOutMsg()
        {
        }
    }
}

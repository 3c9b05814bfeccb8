using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadServicePlanOptionGroupItem service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOptionGroupItemOutMsg
    {
        public ServicePlanOptionGroupData ServicePlanOptionGroup;

        public LoadServicePlanOptionGroupItemOutMsg()
        {
        }
    }
}

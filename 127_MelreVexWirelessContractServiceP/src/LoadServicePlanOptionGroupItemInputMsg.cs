using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadServicePlanOptionGroupItem service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOptionGroupItemInputMsg
    {
        public int ServicePlanOptionGroupID;

        public LoadServicePlanOptionGroupItemInputMsg()
        {
        }
    }
}

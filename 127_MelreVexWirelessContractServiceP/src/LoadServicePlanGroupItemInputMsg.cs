using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadServicePlanGroupItem service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanGroupItemInputMsg
    {
        public int ServicePlanGroupID;

        public LoadServicePlanGroupItemInputMsg()
        {
        }
    }
}

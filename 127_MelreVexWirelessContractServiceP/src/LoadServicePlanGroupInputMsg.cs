using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadServicePlanGroup service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanGroupInputMsg
    {
        public LoadServicePlanGroupInputMsg()
        {
        }
    }
}

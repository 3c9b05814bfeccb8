using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadServicePlanOptionGroup service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOptionGroupInputMsg
    {
        public LoadServicePlanOptionGroupInputMsg()
        {
        }
    }
}

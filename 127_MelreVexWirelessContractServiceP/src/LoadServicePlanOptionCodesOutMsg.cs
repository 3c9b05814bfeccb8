using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply with the codes of the plan options linked to a service plan.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOptionCodesOutMsg
    {
        public ServicePlanOptionCodeData[] ServicePlanOptionCodes;

        public LoadServicePlanOptionCodesOutMsg()
        {
        }
    }
}

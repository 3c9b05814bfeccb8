using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the ActivationGet service operation.
    /// </summary>
    [Serializable]
    public class ActivationGetOutMsg
    {
        public ActivationPlanOptionData[] ActivationPlanOptions;

        public ActivationGetOutMsg()
        {
        }
    }
}

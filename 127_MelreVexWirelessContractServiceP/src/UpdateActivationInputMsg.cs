using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the UpdateActivation service operation.
    /// </summary>
    [Serializable]
    public class UpdateActivationInputMsg
    {
        public ActivationData Activation;
        public ActivationPlanOptionData[] ActivationPlanOptions;

        public UpdateActivationInputMsg()
        {
        }
    }
}

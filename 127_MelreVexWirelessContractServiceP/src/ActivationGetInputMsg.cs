using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the ActivationGet service operation.
    /// </summary>
    [Serializable]
    public class ActivationGetInputMsg
    {
        public int ActivationID;

        public ActivationGetInputMsg()
        {
        }
    }
}

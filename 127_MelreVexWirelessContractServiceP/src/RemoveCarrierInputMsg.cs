using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the RemoveCarrier service operation.
    /// </summary>
    [Serializable]
    public class RemoveCarrierInputMsg
    {
        public int[] indentityDeletedCarriers;

        public RemoveCarrierInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the DealerRemove service operation.
    /// </summary>
    [Serializable]
    public class DealerRemoveInputMsg
    {
        public int[] DeleteIdentities;

        public DealerRemoveInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the RemoveServicePlanOptionGroup service operation.
    /// </summary>
    [Serializable]
    public class RemoveServicePlanOptionGroupInputMsg
    {
        public int[] identityDeletedServicePlanOptionGroups;

        public RemoveServicePlanOptionGroupInputMsg()
        {
        }
    }
}

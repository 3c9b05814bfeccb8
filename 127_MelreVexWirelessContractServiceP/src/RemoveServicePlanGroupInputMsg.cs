using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the RemoveServicePlanGroup service operation.
    /// </summary>
    [Serializable]
    public class RemoveServicePlanGroupInputMsg
    {
        public int[] identityDeletedServicePlanGroups;

        public RemoveServicePlanGroupInputMsg()
        {
        }
    }
}

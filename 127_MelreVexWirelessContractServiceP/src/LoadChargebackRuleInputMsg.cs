using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadChargebackRule service operation.
    /// </summary>
    [Serializable]
    public class LoadChargebackRuleInputMsg
    {
        public int carrierId;

        public LoadChargebackRuleInputMsg()
        {
        }
    }
}

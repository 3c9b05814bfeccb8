using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply with the chargeback rules of a carrier.
    /// </summary>
    [Serializable]
    public class LoadChargebackRuleOutMsg
    {
        public ChargebackRuleData[] items;

        public LoadChargebackRuleOutMsg()
        {
        }
    }
}

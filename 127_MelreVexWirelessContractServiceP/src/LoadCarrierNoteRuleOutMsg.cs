using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class LoadCarrierNoteRuleOutMsg
    {
        public CarrierNoteRuleData[] items;

        public LoadCarrierNoteRuleOutMsg()
        {
        }
    }
}

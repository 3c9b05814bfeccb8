using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class LoadCarrierNoteRuleInputMsg
    {
        public LoadCarrierNoteRuleInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the UpdateCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class UpdateCarrierNoteRuleInputMsg
    {
        public CarrierNoteRuleData[] items;

        public UpdateCarrierNoteRuleInputMsg()
        {
        }
    }
}

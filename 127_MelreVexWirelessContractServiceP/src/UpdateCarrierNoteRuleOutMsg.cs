using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the UpdateCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class UpdateCarrierNoteRuleOutMsg
    {
        public int[] updatedItemIdentities;

        public UpdateCarrierNoteRuleOutMsg()
        {
        }
    }
}

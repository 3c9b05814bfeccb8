using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the DeleteCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class DeleteCarrierNoteRuleInputMsg
    {
        public int[] indentityDeletedItems;

        public DeleteCarrierNoteRuleInputMsg()
        {
        }
    }
}

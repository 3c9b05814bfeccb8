using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the DeleteCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class DeleteCarrierNoteRuleOutMsg
    {
        public int[] indentityDeletedItems;

        public DeleteCarrierNoteRuleOutMsg()
        {
        }
    }
}

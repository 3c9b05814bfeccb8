using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the CreateNewCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrierNoteRuleOutMsg
    {
        public int[] addedItemIdentities;

        public CreateNewCarrierNoteRuleOutMsg()
        {
        }
    }
}

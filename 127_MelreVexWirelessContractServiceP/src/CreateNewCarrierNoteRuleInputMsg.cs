using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the CreateNewCarrierNoteRule service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrierNoteRuleInputMsg
    {
        public CarrierNoteRuleData[] addedItems;

        public CreateNewCarrierNoteRuleInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the CreateNewReconciliationTemplate service operation.
    /// </summary>
    [Serializable]
    public class CreateNewReconciliationTemplateOutMsg
    {
        public int Identity;

        public CreateNewReconciliationTemplateOutMsg()
        {
        }
    }
}

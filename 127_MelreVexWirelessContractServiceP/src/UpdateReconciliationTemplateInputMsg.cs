using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the UpdateReconciliationTemplate service operation.
    /// </summary>
    [Serializable]
    public class UpdateReconciliationTemplateInputMsg
    {
        public ReconciliationTemplateData Template;
        public ReconciliationTemplateCommissionItemData[] CommissionItemTemplates;
        public ReconciliationTemplateCommissionTypeData[] CommissionTypeTemplates;

        public UpdateReconciliationTemplateInputMsg()
        {
        }
    }
}

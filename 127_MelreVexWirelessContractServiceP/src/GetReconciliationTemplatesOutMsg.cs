using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the GetReconciliationTemplates service operation.
    /// </summary>
    [Serializable]
    public class GetReconciliationTemplatesOutMsg
    {
        public ReconciliationTemplateData[] Templates;
        public ReconciliationTemplateCommissionItemData[] CommissionItemTemplates;
        public ReconciliationTemplateCommissionTypeData[] CommissionTypeTemplates;

        public GetReconciliationTemplatesOutMsg()
        {
        }
    }
}

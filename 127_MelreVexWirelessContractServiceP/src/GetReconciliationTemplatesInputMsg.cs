using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the GetReconciliationTemplates service operation.
    /// </summary>
    [Serializable]
    public class GetReconciliationTemplatesInputMsg
    {
        public GetReconciliationTemplatesInputMsg()
        {
        }
    }
}

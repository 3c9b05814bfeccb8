using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the CreateNewServicePlan service operation.
    /// </summary>
    [Serializable]
    public class CreateNewServicePlanOutMsg
    {
        public int NewServicePlanIdentity;

        public CreateNewServicePlanOutMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the ServicePlanOptionCreateNew service operation.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionCreateNewOutMsg
    {
        public int NewServicePlanOptionID;

        public ServicePlanOptionCreateNewOutMsg()
        {
        }
    }
}

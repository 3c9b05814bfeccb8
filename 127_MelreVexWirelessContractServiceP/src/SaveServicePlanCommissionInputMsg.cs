using System;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the SaveServicePlanCommission service operation.
    /// </summary>
    [Serializable]
    public class SaveServicePlanCommissionInputMsg
    {
        public int ServicePlanID;
        public ComissionValue[] Values;
        public ServicePlanCode[] PlanCodes;

        public SaveServicePlanCommissionInputMsg()
        {
        }
    }
}

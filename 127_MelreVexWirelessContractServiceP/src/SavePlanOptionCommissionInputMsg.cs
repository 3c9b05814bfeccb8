using System;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the SavePlanOptionCommission service operation.
    /// </summary>
    [Serializable]
    public class SavePlanOptionCommissionInputMsg
    {
        public int PlanOptionID;
        public ComissionValue[] Values;
        public ServicePlanOptionCode[] PlanCodes;

        public SavePlanOptionCommissionInputMsg()
        {
        }
    }
}

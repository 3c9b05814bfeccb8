using System;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the CreateNewServicePlan service operation.
    /// </summary>
    [Serializable]
    public class CreateNewServicePlanInputMsg
    {
        public ServicePlanData NewServicePlan;
        public ServicePlan2ServicePlanOptionData[] ServicePlanPlanOptions;
        public ComissionValue[] Commissions;
        public ServicePlanCode[] PlanCodes;
        public AvailableMarketData[] AvailableMarkets;

        public CreateNewServicePlanInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the ServicePlanOptionCreateNew service operation.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionCreateNewInputMsg
    {
        public ServicePlanOptionData NewServicePlanOption;
        public ComissionValue[] Commissions;
        public ServicePlanOptionCode[] PlanCodes;
        public AvailableMarketData[] AvailableMarkets;

        public ServicePlanOptionCreateNewInputMsg()
        {
        }
    }
}

using System;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// The access levels of a carrier channel's service plans and service plan options.
    /// </summary>
    [Serializable]
    public class CarrierChannelRestrictionsDto
    {
        private AccessLevelDto _servicePlan = new AccessLevelDto();
        private AccessLevelDto _servicePlanOption = new AccessLevelDto();

        public AccessLevelDto ServicePlan
        {
            get { return _servicePlan; }
            set { _servicePlan = value; }
        }

        public AccessLevelDto ServicePlanOption
        {
            get { return _servicePlanOption; }
            set { _servicePlanOption = value; }
        }
    }
}

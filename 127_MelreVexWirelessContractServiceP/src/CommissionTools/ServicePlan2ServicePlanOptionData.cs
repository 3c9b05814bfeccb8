using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A plan option offered with a service plan (and whether it is the default one), as the commission tools service sends it.
    /// </summary>
    [Serializable]
    public class ServicePlan2ServicePlanOptionData
    {
        private int _servicePlanID;
        private int _serivicePlanOptionID;
        private bool _isDefault;

        public ServicePlan2ServicePlanOptionData()
        {
        }

        public int ServicePlanID
        {
            get { return _servicePlanID; }
            set { _servicePlanID = value; }
        }

        public int SerivicePlanOptionID
        {
            get { return _serivicePlanOptionID; }
            set { _serivicePlanOptionID = value; }
        }

        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }
    }
}

using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// A plan option selected on an activation, with the contract term it is taken for.
    /// </summary>
    [Serializable]
    public class PlanOptionCommissionData
    {
        private int _servicePlanOptionID;
        private int _contractTermID;

        public PlanOptionCommissionData()
        {
        }

        public PlanOptionCommissionData(int servicePlanOptionID, int contractTermID)
        {
            _servicePlanOptionID = servicePlanOptionID;
            _contractTermID = contractTermID;
        }

        public int ServicePlanOptionID
        {
            get { return _servicePlanOptionID; }
            set { _servicePlanOptionID = value; }
        }

        public int ContractTermID
        {
            get { return _contractTermID; }
            set { _contractTermID = value; }
        }
    }
}

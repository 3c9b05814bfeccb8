using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A code a plan option can be activated with, as the service sends it.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionCodeData
    {
        private int _iD;
        private int _servicePlanOptionID;
        private string _name;

        public ServicePlanOptionCodeData()
        {
        }

        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        public int ServicePlanOptionID
        {
            get { return _servicePlanOptionID; }
            set { _servicePlanOptionID = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}

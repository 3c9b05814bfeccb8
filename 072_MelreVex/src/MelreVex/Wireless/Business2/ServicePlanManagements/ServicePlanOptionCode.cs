using System;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    /// <summary>
    /// A carrier code of a service plan option.
    /// </summary>
    [Serializable]
    public class ServicePlanOptionCode
    {
        private int _servicePlanOptionCodeID;
        private int _servicePlanOptionID;
        private string _code = string.Empty;

        /// <summary>
        /// The ID of the code row; zero for a code not saved yet.
        /// </summary>
        public int ServicePlanOptionCodeID
        {
            get { return _servicePlanOptionCodeID; }
            set { _servicePlanOptionCodeID = value; }
        }

        /// <summary>
        /// The plan option the code belongs to.
        /// </summary>
        public int ServicePlanOptionID
        {
            get { return _servicePlanOptionID; }
            set { _servicePlanOptionID = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
    }
}

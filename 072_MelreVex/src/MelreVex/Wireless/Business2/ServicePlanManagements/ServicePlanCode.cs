using System;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    /// <summary>
    /// A carrier code of a service plan (a plan may be known to the carrier by several codes).
    /// </summary>
    [Serializable]
    public class ServicePlanCode
    {
        private int _servicePlanCodeID;
        private int _servicePlanID;
        private string _code = string.Empty;

        /// <summary>
        /// The ID of the code row; zero for a code not saved yet.
        /// </summary>
        public int ServicePlanCodeID
        {
            get { return _servicePlanCodeID; }
            set { _servicePlanCodeID = value; }
        }

        /// <summary>
        /// The plan the code belongs to.
        /// </summary>
        public int ServicePlanID
        {
            get { return _servicePlanID; }
            set { _servicePlanID = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
    }
}

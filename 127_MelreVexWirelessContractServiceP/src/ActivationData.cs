using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// A customer activation as the service plan service stores it.
    /// </summary>
    [Serializable]
    public class ActivationData
    {
        private int _activationID;

        public ActivationData()
        {
        }

        public int ActivationID
        {
            get { return _activationID; }
            set { _activationID = value; }
        }
    }
}

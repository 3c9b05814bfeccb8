using System;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// Asks the service to mark items (contract types, terms, commission types ...) of a carrier active or inactive.
    /// </summary>
    [Serializable]
    public class ChangeActiveStatusInputMsg
    {
        public int CarrierID;
        public int[] identities;
        public bool SetActive;

        public ChangeActiveStatusInputMsg()
        {
        }
    }
}

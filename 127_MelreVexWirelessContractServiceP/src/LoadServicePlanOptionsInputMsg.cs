using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadServicePlanOptions service operation.
    /// </summary>
    [Serializable]
    public class LoadServicePlanOptionsInputMsg
    {
        public int ServicePlanOptionID;
        public bool ServicePlanOptionIDSpecified;

        public LoadServicePlanOptionsInputMsg()
        {
        }
    }
}

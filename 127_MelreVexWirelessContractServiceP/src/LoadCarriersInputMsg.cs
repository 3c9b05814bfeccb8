using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadCarriers service operation.
    /// </summary>
    [Serializable]
    public class LoadCarriersInputMsg
    {
        public int CarrierID;
        public bool CarrierIDSpecified;

        public LoadCarriersInputMsg()
        {
        }
    }
}

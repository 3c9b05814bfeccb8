using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadStore service operation.
    /// </summary>
    [Serializable]
    public class LoadStoreInputMsg
    {
        public int StoreID;

        public LoadStoreInputMsg()
        {
        }
    }
}

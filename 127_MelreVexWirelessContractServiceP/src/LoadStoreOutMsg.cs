using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadStore service operation.
    /// </summary>
    [Serializable]
    public class LoadStoreOutMsg
    {
        public StoreData Store;

        public LoadStoreOutMsg()
        {
        }
    }
}

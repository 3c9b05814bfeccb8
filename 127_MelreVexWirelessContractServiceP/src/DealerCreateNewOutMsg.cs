using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the DealerCreateNew service operation.
    /// </summary>
    [Serializable]
    public class DealerCreateNewOutMsg
    {
        public int[] NewDealerIdentities;

        public DealerCreateNewOutMsg()
        {
        }
    }
}

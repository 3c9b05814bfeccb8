using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the DealerCreateNew service operation.
    /// </summary>
    [Serializable]
    public class DealerCreateNewInputMsg
    {
        public DealerData[] NewDealers;

        public DealerCreateNewInputMsg()
        {
        }
    }
}

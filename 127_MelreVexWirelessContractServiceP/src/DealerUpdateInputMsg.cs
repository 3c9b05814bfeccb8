using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the DealerUpdate service operation.
    /// </summary>
    [Serializable]
    public class DealerUpdateInputMsg
    {
        public DealerData[] Dealers;

        public DealerUpdateInputMsg()
        {
        }
    }
}

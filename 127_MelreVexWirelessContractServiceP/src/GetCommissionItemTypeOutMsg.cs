using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the GetCommissionItemType service operation.
    /// </summary>
    [Serializable]
    public class GetCommissionItemTypeOutMsg
    {
        public CommissionItemType[] CommissionItemTypes;

        public GetCommissionItemTypeOutMsg()
        {
        }
    }
}

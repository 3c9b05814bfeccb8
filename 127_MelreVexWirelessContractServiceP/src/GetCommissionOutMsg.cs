using System;
using System.Data;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the GetCommission service operation.
    /// </summary>
    [Serializable]
    public class GetCommissionOutMsg
    {
        public DataSet Commissions;

        public GetCommissionOutMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the DeleteCarrierMarket service operation.
    /// </summary>
    [Serializable]
    public class DeleteCarrierMarketInputMsg
    {
        public Guid[] deletedIdentities;

        public DeleteCarrierMarketInputMsg()
        {
        }
    }
}

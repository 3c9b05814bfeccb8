using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the ChangeActiveStatusCarrierMarket service operation.
    /// </summary>
    [Serializable]
    public class ChangeActiveStatusCarrierMarketInputMsg
    {
        public int CarrierID;
        public Guid[] Identities;
        public bool NewActiveStatus;

        public ChangeActiveStatusCarrierMarketInputMsg()
        {
        }
    }
}

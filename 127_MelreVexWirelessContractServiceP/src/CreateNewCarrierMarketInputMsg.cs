using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the CreateNewCarrierMarket service operation.
    /// </summary>
    [Serializable]
    public class CreateNewCarrierMarketInputMsg
    {
        public CarrierMarketData[] addedItems;

        public CreateNewCarrierMarketInputMsg()
        {
        }
    }
}

using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The request of the LoadSystemCarrierContractTypes service operation.
    /// </summary>
    [Serializable]
    public class LoadSystemCarrierContractTypesInputMsg
    {
        public int CarrierId;

        public LoadSystemCarrierContractTypesInputMsg()
        {
        }
    }
}

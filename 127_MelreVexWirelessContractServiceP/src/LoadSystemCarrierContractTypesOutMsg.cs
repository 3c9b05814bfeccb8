using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadSystemCarrierContractTypes service operation.
    /// </summary>
    [Serializable]
    public class LoadSystemCarrierContractTypesOutMsg
    {
        public CarrierContractTypeData[] carrierContractTypes;

        public LoadSystemCarrierContractTypesOutMsg()
        {
        }
    }
}

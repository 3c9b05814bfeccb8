using System;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The reply of the LoadSystemDictionaries service operation.
    /// </summary>
    [Serializable]
    public class LoadSystemDictionariesOutMsg
    {
        public StoreData[] Stores;
        public CarrierContractTermData[] ContractTerms;
        public CarrierCommissionTypeData[] CommissionTypes;
        public CarrierContractTypeData[] ContractTypes;

        public LoadSystemDictionariesOutMsg()
        {
        }
    }
}

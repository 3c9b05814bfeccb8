using System.Data;
using System.ServiceModel;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;

namespace MelreVex.Wireless.Contract.ServicePlanManagements
{
    /// <summary>
    /// The carrier, plan, commission and activation operations of the service plan contract.
    /// </summary>
    public partial interface IServicePlanManager
    {
        /// <summary>
        /// Marks reconciliation template commission type settings as removed.
        /// </summary>
        [OperationContract]
        void RemoveReconciliationTermplateCommissionType(int[] ids);

        /// <summary>
        /// One service plan group by identity; its group is null when the server has none.
        /// </summary>
        [OperationContract]
        LoadServicePlanGroupItemOutMsg GetServicePlanGroupItem(LoadServicePlanGroupItemInputMsg inMsg);

        /// <summary>
        /// One plan option group by identity; its group is null when the server has none.
        /// </summary>
        [OperationContract]
        LoadServicePlanOptionGroupItemOutMsg GetServicePlanOptionGroupItem(LoadServicePlanOptionGroupItemInputMsg inMsg);

        /// <summary>
        /// The carriers (all, or the one in the filter) with their terms, types, commission types, markets and dealers.
        /// </summary>
        [OperationContract]
        LoadCarriersOutMsg CarriersGet(LoadCarriersInputMsg inputMsg);

        /// <summary>
        /// One store by identity.
        /// </summary>
        [OperationContract]
        LoadStoreOutMsg LoadStore(LoadStoreInputMsg inputMsg);

        /// <summary>
        /// The active market stores, and the market of the filter when one is given.
        /// </summary>
        [OperationContract]
        LoadMarketsOutMsg GetMarketStores(LoadMarketsInputMsg inputMsg);

        /// <summary>
        /// The inactive market stores.
        /// </summary>
        [OperationContract]
        LoadMarketsOutMsg GetMarketStoresInactive(LoadMarketsInputMsg inputMsg);

        /// <summary>
        /// One service plan, with its plan option links when asked.
        /// </summary>
        [OperationContract]
        LoadServicePlanOutMsg LoadServicePlan(LoadServicePlanInputMsg inMsg);

        /// <summary>
        /// The plan options (all, or the one in the filter) with their plan links.
        /// </summary>
        [OperationContract]
        LoadServicePlanOptionsOutMsg LoadServicePlanOptions(LoadServicePlanOptionsInputMsg inputMsg);

        /// <summary>
        /// Every plan option group with its plan options.
        /// </summary>
        [OperationContract]
        LoadServicePlanOptionGroupOutMsg LoadServicePlanOptionGroupAndServicePlanOptions(LoadServicePlanOptionGroupInputMsg inputMsg);

        /// <summary>
        /// Stores, contract terms, commission types and contract types of the system.
        /// </summary>
        [OperationContract]
        LoadSystemDictionariesOutMsg LoadSystemDictionaries(object filter);

        /// <summary>
        /// Creates a carrier; the reply holds its identity and the items the server created for it.
        /// </summary>
        [OperationContract]
        CarrierCreateNewOutMsg CarrierCreateNew(CarrierCreateNewInputMsg inMsg);

        /// <summary>
        /// Removes carriers.
        /// </summary>
        [OperationContract]
        void RemoveCarriers(RemoveCarrierInputMsg inMsg);

        /// <summary>
        /// Updates carriers with their terms, types, commission types and dealers; the reply holds the stored items.
        /// </summary>
        [OperationContract]
        UpdateCarrierOutMsg UpdateCarriers(UpdateCarrierInputMsg inMsg);

        /// <summary>
        /// The contract types of a carrier, read past the cache.
        /// </summary>
        [OperationContract]
        CarrierContractTypeData[] GetCarrierContractTypes(int carrierId);

        /// <summary>
        /// Creates carrier contract types.
        /// </summary>
        [OperationContract]
        CreateNewCarrireContractTypeOutMsg CreateNewCarrierContractType(CreateNewCarrireContractTypeInputMsg inputMsg);

        /// <summary>
        /// Removes carrier contract types.
        /// </summary>
        [OperationContract]
        void DeleteCarrierContractType(DeleteCarrierContractTypeInputMsg inputMsg);

        /// <summary>
        /// Sets the active flag of carrier contract types.
        /// </summary>
        [OperationContract]
        void ChangeActiveStatusContractTypes(ChangeActiveStatusInputMsg inputMsg);

        /// <summary>
        /// Creates carrier contract terms.
        /// </summary>
        [OperationContract]
        CreateNewCarrierContractTermOutMsg CreateNewCarrierContractTerm(CreateNewCarrierContractTermInputMsg inputMsg);

        /// <summary>
        /// Removes carrier contract terms.
        /// </summary>
        [OperationContract]
        void DeleteCarrierContractTerm(DeleteCarrierContractTermInputMsg inputMsg);

        /// <summary>
        /// Sets the active flag of carrier contract terms.
        /// </summary>
        [OperationContract]
        void ChangeActiveStatusContractTerms(ChangeActiveStatusInputMsg inputMsg);

        /// <summary>
        /// Creates carrier commission types.
        /// </summary>
        [OperationContract]
        CreateNewCarrierCommissionTypeOutMsg CreateNewCarrierCommissionType(CreateNewCarrierCommissionTypeInputMsg inputMsg);

        /// <summary>
        /// Removes carrier commission types.
        /// </summary>
        [OperationContract]
        void DeleteCarrierCommissionType(DeleteCarrierCommissionTypeInputMsg inputMsg);

        /// <summary>
        /// Sets the active flag of carrier commission types.
        /// </summary>
        [OperationContract]
        void ChangeActiveStatusCommissionTypes(ChangeActiveStatusInputMsg inputMsg);

        /// <summary>
        /// Creates carrier markets.
        /// </summary>
        [OperationContract]
        void CreateNewCarrierMarket(CreateNewCarrierMarketInputMsg inputMsg);

        /// <summary>
        /// Renames a carrier market and changes its reference number; true when stored.
        /// </summary>
        [OperationContract]
        bool ModifyCarrierMarket(CarrierMarketData market);

        /// <summary>
        /// Removes carrier markets.
        /// </summary>
        [OperationContract]
        void DeleteCarrierMarket(DeleteCarrierMarketInputMsg inputMsg);

        /// <summary>
        /// Sets the active flag of carrier markets.
        /// </summary>
        [OperationContract]
        void ChangeActiveStatusCarrierMarket(ChangeActiveStatusCarrierMarketInputMsg inputMsg);

        /// <summary>
        /// Moves stores to another market.
        /// </summary>
        [OperationContract]
        void ChangeStoreMarket(ChangeStoreMarketInputMsg inputMsg);

        /// <summary>
        /// Every service plan group with its plans, plan options and links.
        /// </summary>
        [OperationContract]
        LoadServicePlanGroupOutMsg ServicePlanGroupGet(LoadServicePlanGroupInputMsg inputMsg);

        /// <summary>
        /// Removes service plan groups.
        /// </summary>
        [OperationContract]
        void RemoveServicePlanGroups(RemoveServicePlanGroupInputMsg inMsg);

        /// <summary>
        /// Removes plan option groups.
        /// </summary>
        [OperationContract]
        void RemoveServicePlanOptionGroups(RemoveServicePlanOptionGroupInputMsg inMsg);

        /// <summary>
        /// Creates a service plan with its option links, commissions, plan codes and markets.
        /// </summary>
        [OperationContract]
        CreateNewServicePlanOutMsg CreateNewServicePlan(CreateNewServicePlanInputMsg inputMsg);

        /// <summary>
        /// Updates a service plan with its option links, commissions, plan codes and markets.
        /// </summary>
        [OperationContract]
        void UpdateServicePlan(CreateNewServicePlanInputMsg inputMsg);

        /// <summary>
        /// Creates a plan option with its commissions, plan codes and markets.
        /// </summary>
        [OperationContract]
        ServicePlanOptionCreateNewOutMsg CreateNewServicePlanOption(ServicePlanOptionCreateNewInputMsg inputMsg);

        /// <summary>
        /// Updates a plan option with its commissions, plan codes and markets.
        /// </summary>
        [OperationContract]
        void UpdateServicePlanOption(ServicePlanOptionCreateNewInputMsg inputMsg);

        /// <summary>
        /// The plan options a store offers for the plan and product, as a serialized (UTC) data set.
        /// </summary>
        [OperationContract]
        byte[] GetServicePlanOptionsByCarrier(int storeID, int servicePlanID, int productID);

        /// <summary>
        /// Stores the product pricing and equipment rebates under service plans (an empty value of a
        /// row travels as DBNull).
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(System.DBNull))]
        void SavePlanOptions(ProductServicePlan[] servicePlans);

        /// <summary>
        /// The market availability of every service plan.
        /// </summary>
        [OperationContract]
        LoadAvailableMarketStatusoutMsg ServicePlanLoadAvailableMarketData();

        /// <summary>
        /// The market availability of every plan option.
        /// </summary>
        [OperationContract]
        LoadAvailableMarketStatusoutMsg PlanOptionLoadAvailableMarketData();

        /// <summary>
        /// Stores the market availability of service plans.
        /// </summary>
        [OperationContract]
        void UpdateServicePlanAvailableStatus(LoadAvailableMarketStatusoutMsg inMsg);

        /// <summary>
        /// Stores the market availability of plan options.
        /// </summary>
        [OperationContract]
        void UpdatePlanOptionAvailableStatus(LoadAvailableMarketStatusoutMsg inMsg);

        /// <summary>
        /// The commissions of a service plan, as a serialized data set.
        /// </summary>
        [OperationContract]
        byte[] LoadServicePlanCommission(int servicePlanID);

        /// <summary>
        /// The commissions of a plan option, as a serialized data set.
        /// </summary>
        [OperationContract]
        byte[] LoadPlanOptionCommission(int planOptionID);

        /// <summary>
        /// Stores the commissions and plan codes of a service plan.
        /// </summary>
        [OperationContract]
        void SaveServicePlanCommission(SaveServicePlanCommissionInputMsg msg);

        /// <summary>
        /// Stores the commissions and plan codes of a plan option.
        /// </summary>
        [OperationContract]
        void SavePlanOptionCommission(SavePlanOptionCommissionInputMsg msg);

        /// <summary>
        /// Stores an activation with its plan options.
        /// </summary>
        [OperationContract]
        void ActivationUpdate(UpdateActivationInputMsg inMsg);

        /// <summary>
        /// The plan options of an activation.
        /// </summary>
        [OperationContract]
        ActivationGetOutMsg ActivationGet(ActivationGetInputMsg inMsg);

        /// <summary>
        /// The commission item types.
        /// </summary>
        [OperationContract]
        GetCommissionItemTypeOutMsg GetCommissionItemTypes();

        /// <summary>
        /// Applies a value to every commission the filter selects; returns the number of commissions changed.
        /// </summary>
        [OperationContract]
        int CommissionExpressUpdate(CommissionExpressUpdateInputMsg inputMsg);

        /// <summary>
        /// The commissions the filter selects.
        /// </summary>
        [OperationContract]
        GetCommissionOutMsg SearchCommissions(GetCommissionInputMsg searchParam);

        /// <summary>
        /// Adds expected commissions and commission payments; the reply holds their new identities.
        /// </summary>
        [OperationContract]
        AddECPOutMsg AddECP(AddECPInputMsg input);

        /// <summary>
        /// The commission totals of the selected plan options of an activation.
        /// </summary>
        [OperationContract]
        ServicePlanOptionTotalCommission ActivationGetCommissionPlanOptions(int servicePlanID, int contractTermID, int contractTypeID, PlanOptionCommissionData[] selectedPlanOptions);

        /// <summary>
        /// Creates dealer codes.
        /// </summary>
        [OperationContract]
        DealerCreateNewOutMsg DealerCreateNew(DealerCreateNewInputMsg inMsg);

        /// <summary>
        /// Updates dealer codes.
        /// </summary>
        [OperationContract]
        void DealerUpdate(DealerUpdateInputMsg update);

        /// <summary>
        /// Removes dealer codes.
        /// </summary>
        [OperationContract]
        void DealerRemove(DealerRemoveInputMsg inputMsg);

        /// <summary>
        /// Every reconciliation template with its commission item and type settings.
        /// </summary>
        [OperationContract]
        GetReconciliationTemplatesOutMsg GetReconciliationTemplates(GetReconciliationTemplatesInputMsg inputMsg);

        /// <summary>
        /// Stores a reconciliation template with its settings.
        /// </summary>
        [OperationContract]
        void UpdateReconciliationTemplate(UpdateReconciliationTemplateInputMsg msg);

        /// <summary>
        /// Creates a reconciliation template with its settings.
        /// </summary>
        [OperationContract]
        CreateNewReconciliationTemplateOutMsg CreateNewReconciliationTemplate(UpdateReconciliationTemplateInputMsg msg);

        /// <summary>
        /// Creates carrier note rules.
        /// </summary>
        [OperationContract]
        CreateNewCarrierNoteRuleOutMsg CreateNewCarrierNoteRule(CreateNewCarrierNoteRuleInputMsg inputMsg);

        /// <summary>
        /// The note rules of every carrier.
        /// </summary>
        [OperationContract]
        LoadCarrierNoteRuleOutMsg LoadCarrierNoteRule(LoadCarrierNoteRuleInputMsg inputMsg);

        /// <summary>
        /// The chargeback rules of a carrier.
        /// </summary>
        [OperationContract]
        LoadChargebackRuleOutMsg LoadChargebackRule(LoadChargebackRuleInputMsg inputMsg);

        /// <summary>
        /// Removes carrier note rules; the reply holds the identities removed.
        /// </summary>
        [OperationContract]
        DeleteCarrierNoteRuleOutMsg DeleteCarrierNoteRule(DeleteCarrierNoteRuleInputMsg inputMsg);

        /// <summary>
        /// Updates carrier note rules; the reply holds the identities updated.
        /// </summary>
        [OperationContract]
        UpdateCarrierNoteRuleOutMsg UpdateCarrierNoteRule(UpdateCarrierNoteRuleInputMsg inputMsg);

        /// <summary>
        /// The system contract types a carrier can take.
        /// </summary>
        [OperationContract]
        LoadSystemCarrierContractTypesOutMsg LoadSystemCarrierContractTypes(LoadSystemCarrierContractTypesInputMsg filter);

        /// <summary>
        /// Runs a named server command with the given data set.
        /// </summary>
        [OperationContract]
        DataSet ExecuteCustomCommand(string cmdName, DataSet data);

        /// <summary>
        /// Creates a service plan group; returns its new identity.
        /// </summary>
        [OperationContract]
        int CreateNewServicePlanGroup(ServicePlanGroupData newPlanGroup);

        /// <summary>
        /// Creates a plan option group; returns its new identity.
        /// </summary>
        [OperationContract]
        int CreateNewServicePlanOptionGroup(ServicePlanOptionGroupData newPlanOptionGroup);

        /// <summary>
        /// The codes of the plan options linked to the service plan.
        /// </summary>
        [OperationContract]
        LoadServicePlanOptionCodesOutMsg LoadServicePlanOptionCodes4ServicePlan(int servicePlanId);
    }
}

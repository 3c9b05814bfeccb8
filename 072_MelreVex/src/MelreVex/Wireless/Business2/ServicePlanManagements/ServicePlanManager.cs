using MelreVex.Wireless.Business2.CommissionTools;
using MelreVex.Wireless.Contracts.CommissionTools;
using System;
using System.Data;
using System.Collections.Generic;
using MelreVex.Collections;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Business2.ServicePlanManagements.Internals;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    /// <summary>
    /// Business logic for carriers
    /// </summary>
    public class ServicePlanManager
    {
        /// <summary>
        /// Create instance of ServicePlanManager
        /// </summary>
        private ServicePlanManager()
        {
        }		

        /// <summary>
        /// Instance of this class
        /// </summary>
        public static ServicePlanManager Instance
        {
			// The single instance is built when the type is first used; every call goes through it
			// and the constructor is private.
			get
			{
                return _instance;
			}
        }

        
        /// <summary>
        /// Instanse of this class
        /// </summary>
        static ServicePlanManager _instance = new ServicePlanManager();
        /// <summary>
        /// Return Contract Terms form system dictionary
        /// </summary>
        public ContractTerm[] GetSystemContractTerms()
        {
            return InternalServicePlanManager.GetSystemContractTerms();
        }

        /// <summary>
        /// Return Contact Types from System dictionary
        /// </summary>
        public ContractType[] GetSystemContractTypes()
        {
            return InternalServicePlanManager.GetSystemContractTypes();
        }

        /// <summary>
        /// Return commission types form system dictionary
        /// </summary>
        /// <returns></returns>
        public CommissionType[] GetSystemCommissionTypes()
        {
            return InternalServicePlanManager.GetSystemCommissionTypes();
        }

        /// <summary>
        /// Return list of all carriers
        /// </summary>
        public Carrier[] GetCarriers()
        {
            return InternalServicePlanManager.GetCarriers();
        }
        /// <summary>
        /// Create Carrier
        /// </summary>
        public bool CarrierCreate(Carrier carriers)
        {
            return InternalServicePlanManager.CarrierCreateNew(carriers);
        }
        /// <summary>
        /// Remove Carrier
        /// </summary>
        public bool RemoveCarrier(Carrier[] deletedCarriers)
        {
            return InternalServicePlanManager.RemoveCarrier(deletedCarriers);
        }
        /// <summary>
        /// Update Carriers
        /// </summary>
        public bool UpdateCarrier(Carrier[] updateCarriers, CarrierContractTerm[] contractTerms, CarrierCommissionType[] commissionTypes, CarrierContractType[] contractTypes, CarrierDealerCode[] dealers)
        {
            return InternalServicePlanManager.UpdateCarrier(updateCarriers, contractTerms, commissionTypes, contractTypes,dealers);
        }

        /// <summary>
        /// Update modified Carrier Dictionary such as ContractType, ContractTerm, CommissionType
        /// </summary>
        /// <returns></returns>
        public bool UpdateCarrierDictionaries()
        {
            // Nothing is sent when the shared copy tracker has no pending changes, and the method
            // then reports false.
            if (MelreVex.Cashes.CopiedObjects.System.IsHasChanges())
            {
                // Each changed set is read by type from the same tracker, so carriers, terms,
                // commission types, contract types and dealer codes go out together in one update
                // call.
                Carrier[] updateCarriers = (Carrier[])MelreVex.Cashes.CopiedObjects.System.GetChanged(typeof(Carrier));
                CarrierContractTerm[] contractTerms = (CarrierContractTerm[])MelreVex.Cashes.CopiedObjects.System.GetChanged(typeof(CarrierContractTerm));
                CarrierCommissionType[] commissionTypes = (CarrierCommissionType[])MelreVex.Cashes.CopiedObjects.System.GetChanged(typeof(CarrierCommissionType));
                CarrierContractType[] contractTypes = (CarrierContractType[])MelreVex.Cashes.CopiedObjects.System.GetChanged(typeof(CarrierContractType));
                CarrierDealerCode[] dealerCodes = (CarrierDealerCode[])MelreVex.Cashes.CopiedObjects.System.GetChanged(typeof(CarrierDealerCode));
                // The result of the update is not checked; true only means that changes were found
                // and passed on.
                Instance.UpdateCarrier(updateCarriers, contractTerms, commissionTypes, contractTypes, dealerCodes);
                return true;
            }
            return false;
        }
        #region ContractTypeManagement

        /// <summary>
        /// Create new contract type 
        /// </summary>
        /// <param name="contractType">new contract type</param>
        /// <returns></returns>
        public bool CreateNewCarriteContractType(CarrierContractType contractType)
        {
            // The result of the internal call is ignored, so this wrapper returns true whenever no
            // exception is thrown.
            InternalServicePlanManager.CreateNewCarrierContractType(contractType);
            return true;
        }
        /// <summary>
        /// Remove carrier contract type
        /// </summary>
        /// <param name="contractTypes">carrier contract type to remove</param>
        /// <returns></returns>
        public bool RemoveCarrierContractType(CarrierContractType[] contractTypes)
        {
            InternalServicePlanManager.DeleteCarrierContractType(contractTypes);
            return true;
        } 

        /// <summary>
        /// This overload passes removeFromServer on; the one-argument overload leaves that choice
        /// to the internal default.
        /// </summary>
        public bool RemoveCarrierContractType(CarrierContractType[] contractTypes, bool removeFromServer)
        {
            InternalServicePlanManager.DeleteCarrierContractType(contractTypes, removeFromServer);
            return true;
        }

        /// <summary>
        /// Set new active status value for contract types
        /// </summary>
        /// <param name="contractTypes">contract types</param>
        /// <param name="newActiveStatus">new active status</param>
        /// <returns></returns>
        public bool ContractTypeChangeActiveStatus(CarrierContractType[] contractTypes, bool newActiveStatus)
        {
            InternalServicePlanManager.ContractTypeChangeActiveStatus(contractTypes, newActiveStatus);
            return true;
        }

        /// <summary>
        /// Get contract types by carrier
        /// </summary>
        /// <param name="carrierId">identifier of carrier</param>
        /// <returns></returns>
        public CarrierContractType[] GetCarrierContractTypes(int carrierId)
        {
            return InternalServicePlanManager.GetCarrierContractTypes(carrierId);
        }
        /// <summary>
        /// Unlike GetCarrierContractTypes, this variant asks the internal manager for types that
        /// are not taken from the cache.
        /// </summary>
        public CarrierContractType[] GetCarrierContractTypesNotCashed(int carrierId)
        {
            return InternalServicePlanManager.GetCarrierContractTypesNotCashed(carrierId);
        }
        #endregion

        #region ContractTermManagement

        /// <summary>
        /// Create new carrier contract term
        /// </summary>
        /// <param name="contractTerm">carrier contract term</param>
        /// <returns></returns>
        public bool CreateNewCarrierContractTerm(CarrierContractTerm contractTerm)
        {
            // True is returned regardless of outcome; failures surface only as exceptions from the
            // internal call.
            InternalServicePlanManager.CreateNewCarrierContractTerm(contractTerm);
            return true;
        }
        /// <summary>
        /// Remove carrier contract term
        /// </summary>
        /// <param name="contractTerm">carrier contract term</param>
        /// <returns></returns>
        public bool RemoveCarrierContractTerm(CarrierContractTerm[] contractTerm)
        {
            InternalServicePlanManager.DeleteCarrierContractTerm(contractTerm);
            return true;
        }
        /// <summary>
        /// Set new active status value for contract term
        /// </summary>
        /// <param name="contractTerms">Contract term</param>
        /// <param name="newActiveStatus"> new active status</param>
        /// <returns></returns>
        public bool ContractTermChangeActiveStatus(CarrierContractTerm[] contractTerms, bool newActiveStatus)
        {
            InternalServicePlanManager.ContractTermChangeActiveStatus(contractTerms, newActiveStatus);
            return true;
        }
        /// <summary>
        /// Get carrier contract term
        /// </summary>
        /// <param name="carrierId">Identifyer of carrier</param>
        /// <returns></returns>
        public CarrierContractTerm[] GetCarrierContractTerms(int carrierId)
        {
            return InternalServicePlanManager.GetCarrierContractTerms(carrierId);
        }

        #endregion

        #region Carrier Commission Type Management

        /// <summary>
        /// Return list of commission types for carrier
        /// </summary>
        /// <param name="carrierId">Identifyer for carrier</param>
        /// <returns></returns>
        public CarrierCommissionType[] GetCarrierCommissionTypes(int carrierId)
        {
            return InternalServicePlanManager.GetCarrierCommissionTypes(carrierId);
        }

        /// <summary>
        /// Create new commission type and assign too carrier
        /// </summary>
        /// <param name="commissionType">commission type</param>
        /// <returns></returns>
        public bool CreateNewCarrierCommissionType(CarrierCommissionType commissionType)
        {
            InternalServicePlanManager.CreateNewCarrierCommissionType(commissionType);
            return true;
        }
        /// <summary>
        /// Remove commission type from carrier
        /// </summary>
        /// <param name="commissionType">commission type to remove</param>
        /// <returns></returns>
        public bool DeleteCarrierCommissionType(CarrierCommissionType[] commissionType)
        {
            // DeleteCarrierCommissionType and RemoveCarrierCommissionType make the same internal
            // call, so either name may be used.
            InternalServicePlanManager.DeleteCarrierCommissionType(commissionType);
            return true;
        }

        /// <summary>
        /// Remove commission type from carrier
        /// </summary>
        /// <param name="commissionType">commission type to remove</param>
        /// <returns></returns>
        public bool RemoveCarrierCommissionType(CarrierCommissionType[] commissionType)
        {
            InternalServicePlanManager.DeleteCarrierCommissionType(commissionType);
            return true;
        }

        /// <summary>
        /// Set new active status value for commission types
        /// </summary>
        /// <param name="contractTypes">commissions types</param>
        /// <param name="newActiveStatus">new active status for commission type</param>
        /// <returns></returns>
        public bool CommissionTypeChangeActiveStatus(CarrierCommissionType[] contractTypes, bool newActiveStatus)
        {
            InternalServicePlanManager.CommissionTypeChangeActiveStatus(contractTypes, newActiveStatus);
            return true;
        }
        #endregion

        #region Market management

        /// <summary>
        /// Return list of market for carrier
        /// </summary>
        /// <param name="carrierId">Identifyer of carrier</param>
        /// <returns></returns>
        public CarrierMarket[] CarrierMarketGet(int carrierId)
        {
            return InternalServicePlanManager.CarrietMarketGet(carrierId);
        }

        /// <summary>
        /// Create new carrier market
        /// </summary>
        /// <param name="carrierMarket">new carrier market</param>
        /// <returns>true if is ok, false if another error occure</returns>
        public bool CarrierMarketCreateNew(CarrierMarket carrierMarket)
        {
            // Success here means the internal create returned a non-null object.
            return InternalServicePlanManager.CreateNewCarrierMarket(carrierMarket) != null;
        }

        /// <summary>
        /// Modifies market name
        /// </summary>
        /// <param name="carrierMarket">chagned carrier market</param>
        /// <param name="newMarketName">new market name</param>
        /// <param name="referenceNumber">new or old reference number</param>
        /// <returns>true if is all ok, or false if another error occure</returns>
        public bool CarrierMarketModify(CarrierMarket carrierMarket, string newMarketName, string referenceNumber)
        {
            return InternalServicePlanManager.ModifyCarrierMarket(carrierMarket, newMarketName, referenceNumber);
        }
        /// <summary>
        /// Remove carrier market
        /// </summary>
        /// <param name="market">carrier market to remove</param>
        /// <returns>true if all ok, or false if another error</returns>
        public bool CarrierMarketRemove(CarrierMarket[] market)
        {
            return InternalServicePlanManager.DeleteCarrierMarket(market);
        }

        /// <summary>
        /// Changing the active status of carrier markets is not supported
        /// </summary>
        /// <param name="contractTypes">carrier markets</param>
        /// <param name="newActiveStatus">new active status</param>
        /// <returns>always false</returns>
        public bool CarrierMarketChangeActiveStatus(CarrierMarket[] contractTypes, bool newActiveStatus)
        {
            // The arguments are ignored and the result is always false, so callers can tell this
            // status change does not happen for markets.
            return false;
        }

        /// <summary>
        /// Change store for carrier market
        /// </summary>
        /// <param name="marketStores">Market stores</param>
        /// <param name="newMarket">New carrier market for marke storecs</param>
        /// <returns>true if is all ok , or false if another error occure</returns>
        public bool ChangeMarketStore(CarrierMarketStore[] marketStores, CarrierMarket newMarket)
        {
            return InternalServicePlanManager.ChangeMarketStore(marketStores, newMarket);
        }
        #endregion

        #region ServicePlanGroups

        /// <summary>
        /// Return list of all service plan groups 
        /// </summary>
        /// <returns></returns>
        public ServicePlanGroup[] GetServicePlanGroupAll()
        {
            return InternalServicePlanManager.GetServicePlanGroupAll();
        }

        public List<ServicePlanGroup> GetServicePlanGroupByCarrier(int carrierID)
        {
            return InternalServicePlanManager.GetServicePlanGroupByCarrier(carrierID);
        }

        /// <summary>
        /// Create new service plan group
        /// </summary>
        /// <param name="newServicePlanGroup">new service plan group</param>
        /// <returns></returns>
        public bool CreateNewServicePlanGroup(ServicePlanGroup newServicePlanGroup)
        {
            return InternalServicePlanManager.CreateNewServicePlanGroup(newServicePlanGroup);
        }

        /// <summary>
        /// Remove service plan group
        /// </summary>
        /// <param name="servicePlanGroups"></param>
        /// <returns></returns>
        public bool RemoveServicePlanGroup(ServicePlanGroup[] servicePlanGroups , bool onlyFromCash)
        {
            // onlyFromCash is passed on unchanged; its meaning is decided by the internal manager.
            return InternalServicePlanManager.DeleteServicePlanGroups(servicePlanGroups, onlyFromCash);
        }
        #endregion

        public ServicePlanOptionGroup[] GetServicePlanOptionGroupAll()
        {
            return InternalServicePlanManager.GetServicePlanOptionGroupAll();
        }

        public ServicePlanOptionGroup[] GetServicePlanOptionGroupByCarrier(int carrierID)
        {

            return InternalServicePlanManager.GetServicePlanOptionGroupByCarrier(carrierID); 
        }

        /// <summary>
        /// Create new service plan option group
        /// </summary>
        /// <param name="newServicePlanOptionGroup">new service plan group</param>
        /// <returns></returns>
        public bool CreateNewServicePlanOptionGroup(ServicePlanOptionGroup newServicePlanOptionGroup)
        {
            return InternalServicePlanManager.CreateNewServicePlanOptionGroup(newServicePlanOptionGroup);
            
        }

        /// <summary>
        /// Remove service plan option group
        /// </summary>
        /// <param name="servicePlanOptionGroups"></param>
        /// <returns></returns>
        public bool RemoveServicePlanOptionGroup(ServicePlanOptionGroup[] servicePlanOptionGroups, bool onlyFromCash)
        {
            return InternalServicePlanManager.DeleteServicePlanOptionGroups(servicePlanOptionGroups, onlyFromCash);
        }



        /// <summary>
        /// Returns service plans of specified carrier
        /// </summary>
        /// <param name="carrier">carrier of interest</param>
        /// <returns>service plan</returns>
        public ServicePlan[] GetServicePlanByCarrier(Carrier carrier, bool onlyActive)
        {
            return InternalServicePlanManager.GetServicePlanByCarrier(carrier, onlyActive);
        }

		/// <summary>
		/// Returns service plans of all carriers
		/// </summary>
		/// <returns>service plan</returns>
		public ServicePlan[] GetServicePlanAll(bool onlyActive)
		{
            return InternalServicePlanManager.GetServicePlanAll(onlyActive);
		}
        public ServicePlan[] GetServicePlanByServicePlanGroup(int servicePlanGroupID)
        {
            return InternalServicePlanManager.GetServicePlanByGroup(servicePlanGroupID);
        }
        
        public void LoadServicePlanGroupAndServicePlans()
        {
            // Zero is passed as the argument to the internal loader.
            InternalServicePlanManager.LoadServicePlanGroupAndServicePlans(0);
        }
        public void ReLoadServicePlanGroupAndServicePlans()
        {
            InternalServicePlanManager.ReLoadServicePlanGroupAndServicePlans();
        }

        public void LoadSystemDictionaries()
        {
            InternalServicePlanManager.LoadSystemDictionaries();
        }

        public void LoadServicePlanOptions()
        {
            InternalServicePlanManager.LoadServicePlanOptions();
        }


        /// <summary>
        /// Create new ServicePlan and assignt too carrier 
        /// </summary>
        /// <param name="newServicePlan">New service plan</param>
        /// <param name="commissions">Commission which defines service plan commission on marketagin</param>
        /// <returns></returns>
        public bool CreateNewServicePlan(ServicePlan newServicePlan, ComissionValue[] commissions, ServicePlanCode[] planCodes, ServicePlanAvailableMarketCollection amcoll)
        {
            return InternalServicePlanManager.CreateNewServicePlan(newServicePlan, commissions, planCodes, amcoll);
        }

        /// <summary>
        /// Update ServivePlan
        /// </summary>
        /// <param name="servicePlan">ServicePlan to update</param>
        /// <param name="commissions">Commission on marketing for update</param>
        /// <returns></returns>
        public bool UpdateServicePlan(ServicePlan servicePlan, ComissionValue[] commissions, ServicePlanCode[] planCodes, ServicePlanAvailableMarketCollection amcoll)
        {
            return InternalServicePlanManager.UpdateServicePlan(servicePlan, commissions, planCodes, amcoll);
        }
        /// <summary>
        /// Remove service plan from carrier
        /// </summary>
        /// <param name="servicePlans">Service plan to remove</param>
        /// <returns></returns>
        public bool RemoveServicePlans(ServicePlan servicePlans, bool onlyFromCash)
        {
            // Only removal from the cached list is supported; asking for a full removal always
            // throws NotImplementedException.
            if (onlyFromCash)
            {
                InternalServicePlanManager.CashServicePlans.Remove(servicePlans);
                return true;
            }
            else
                throw new NotImplementedException("Hard remove Service Plan is not implemented");
        }


        /// <summary>
        /// Remove plan option
        /// </summary>
        /// <param name="planOption">service plan option</param>
        /// <returns></returns>
        public bool RemoveServicePlanOption(ServicePlanOption planOption, bool onlyFromCash)
        {
            // The same rule applies as for service plans: only the cached copy can be removed,
            // otherwise the call throws.
            if (onlyFromCash)
            {
                InternalServicePlanManager.CashServicePlanOption.Remove(planOption);
                return true;
            }
            else
                throw new NotImplementedException("Hard remove Plan Option is not implemented");
        }

        
        /// <summary>
        /// Create nw service plan option
        /// </summary>
        /// <param name="newServicePlanOption">new service plan option</param>
        /// <param name="commissions">commissions for carriers options by all o carrier markets</param>
        /// <param name="planCodes">plan codes for carrier options</param>
        /// <returns></returns>
        public bool CreateNewServicePlanOption(ServicePlanOption newServicePlanOption, ComissionValue[] commissions, ServicePlanOptionCode[] planCodes, PlanOptionAvailableMarketCollection amcoll)
        {
            return InternalServicePlanManager.CreateNewServicePlanOption(newServicePlanOption, commissions, planCodes, amcoll);
        }

        /// <summary>
        /// Update service plan option
        /// </summary>
        /// <param name="newServicePlanOption">new service plan option</param>
        /// <param name="commissions">commissions for carriers options by all o carrier markets</param>
        /// <param name="planCodes">plan codes for carrier options</param>
        /// <returns></returns>
        public bool UpdateServicePlanOption(ServicePlanOption newServicePlanOption, ComissionValue[] commissions, ServicePlanOptionCode[] planCodes, PlanOptionAvailableMarketCollection amcoll)
        {
            return InternalServicePlanManager.UpdateServicePlanOption(newServicePlanOption, commissions, planCodes, amcoll);
        }

        /// <summary>
        /// Return service plan option of specified carrier
        /// </summary>
        /// <param name="carrier">carrier of specific interest</param>
        /// <returns>service plan option of carrier</returns>
        public ServicePlanOption[] GetServicePlanOptionsByCarrier(Carrier carrier)
        {
            return InternalServicePlanManager.FindServicePlanOptionByCarrier(carrier);
        }
        /// <summary>
        /// Return service plan option of specified carrier
        /// </summary>
        /// <param name="carrier">carrier of specific interest</param>
        /// <param name="refresh">true means reload plan options before returning them</param>
        /// <returns>service plan option of carrier</returns>
        public ServicePlanOption[] GetServicePlanOptionsByCarrier(Carrier carrier, bool refresh)
        {
            // With refresh set, all plan options are reloaded first, so the lookup sees current
            // data at the cost of a full reload.
            if (refresh)
                LoadServicePlanOptions();
            return InternalServicePlanManager.FindServicePlanOptionByCarrier(carrier);
        }

		/// <summary>
		/// Return service plan option of all carriers
		/// </summary>
		/// <returns>service plan option of all carriers</returns>
		public ServicePlanOption[] GetServicePlanOptionsAll()
		{
			return InternalServicePlanManager.GetServicePlanOptionsAll();
		}
		


        /// <summary>
        /// Get service plan codes based on passed data
        /// </summary>
        /// <param name="storeID"></param>
        /// <param name="servicePlanID"></param>
        /// <param name="productID"></param>
        /// <returns></returns>
        public DataSet GetServicePlanOptionsByCarrier(int storeID, int servicePlanID, int productID)
        {
            return InternalServicePlanManager.GetServicePlanOptionsByCarrier(storeID, servicePlanID, productID);
        }

        /// <summary>
        /// Save plan option linked to specified service plan.
        /// </summary>
        /// <param name="servicePlans"></param>
        public void SavePlanOptions(ProductServicePlan[] servicePlans)
        {
            InternalServicePlanManager.SavePlanOptions(servicePlans);
        }

        #region Markets in ServicePlanCommission
        /// <summary>
        /// Return all stores by specified market.
        /// </summary>
        /// <param name="market">carrier market of interest</param>
        /// <returns>all stores</returns>
        public CarrierMarketStore[] GetMarketStore(CarrierMarket market)
        {
            // market must not be null because its Identity is read before the call.
            return InternalServicePlanManager.GetMarketStore(market.Identity);
        }

        /// <summary>
        /// Return all inactive stores by specified market.
        /// </summary>
        /// <param name="market">carrier market of interest</param>
        /// <returns>all stores</returns>
        public CarrierMarketStore[] GetMarketStoreInactive(CarrierMarket market)
        {
            return InternalServicePlanManager.GetMarketStoreInactive(market.Identity);
        }

        /// <summary>
        /// Return status of available market for specified service plan
        /// </summary>
        /// <param name="servicePlan">service plan of interest</param>
        /// <param name="market">market of interest</param>
        public bool GetServicePlanAvailableMarket(ServicePlan servicePlan, CarrierMarket market)
        {
            // Both arguments are dereferenced, so neither may be null.
            return InternalServicePlanManager.ServicePlanGetAvailableMarketStatus(servicePlan.Identity, market.Identity);
        }


        /// <summary>
        /// Update available market info of service plans
        /// </summary>
        /// <param name="datas">available market data to assign</param>
        public void UpdateServicePlanAvailableMarket(AvailableMarketData[] datas)
        {
            InternalServicePlanManager.UpdateServicePlanAvailableMarket(datas);
        }
        /// <summary>
        /// Return status of available market for specified plan option
        /// </summary>
        /// <param name="planOption">plan option of interest</param>
        /// <param name="market">carrier market of interest</param>
        public bool GetPlanOptionAvailableMarket(ServicePlanOption planOption, CarrierMarket market)
        {
            return InternalServicePlanManager.PlanOptionGetAvailableMarketStatus(planOption.Identity, market.Identity);
        }


        /// <summary>
        /// Update available market info of plan options
        /// </summary>
        /// <param name="datas">available market data to assign</param>
        public void UpdatePlanOptionAvailableMarket(AvailableMarketData[] datas)
        {
            InternalServicePlanManager.UpdatePlanOptionAvailableMarket(datas);
        }

        #endregion

        #region Commissions ,  SelectServicePlanCommision.aspx , SelectPlanOptionCommision.aspx

        /// <summary>
        /// Return commisions by specified service plan
        /// </summary>
        /// <param name="servicePlan"></param>
        /// <returns></returns>
        public DataSet GetServicePlanCommission(ServicePlan servicePlan)
        {
            return InternalServicePlanManager.GetServicePlanCommission(servicePlan.Identity);
        }

        /// <summary>
        /// Return commision by specified plan option
        /// </summary>
        /// <param name="planOption"></param>
        /// <returns></returns>
        public DataSet GetPlanOptionCommission(ServicePlanOption planOption)
        {
            return InternalServicePlanManager.GetPlanOptionComission(planOption.Identity);
        }
        /// <summary>
        /// Save service plan commissions and service plan codes
        /// </summary>
        public void SaveServicePlanCommission(int servicePlanID, ComissionValue[] values, ServicePlanCode[] planCodes)
        {
            InternalServicePlanManager.SaveServicePlanCommission(servicePlanID, values, planCodes);
        }

        /// <summary>
        /// Save plan option commmission and plan option codes
        /// </summary>
        public void SavePlanOptionCommission(int planOptionID, ComissionValue[] values, ServicePlanOptionCode[] planCodes)
        {
            InternalServicePlanManager.SavePlanOptionCommission(planOptionID, values, planCodes);
        }

        #endregion

        #region SearchCommissions.aspx

        /// <summary>
        /// Search service plan commission and plan options by specified params
        /// </summary>
        /// <param name="searchParams">search params</param>
        /// <returns>search results</returns>
        public DataSet SearchCommissions(GetCommissionInputMsg searchParams)
        {
            return InternalServicePlanManager.SearchCommissions(searchParams);
        }

        /// <summary>
        /// return total commission of the activation based on selected service plan
        /// and the selected plan options.
        /// </summary>
        public ServicePlanOptionTotalCommission GetCommissionPlanOptions(int servicePlanID, int contractTermID, int contractTypeID, PlanOptionCommissionData[] selectedPlanOptions)
        {
            return InternalServicePlanManager.GetCommissionPlanOptions(servicePlanID, contractTermID, contractTypeID, selectedPlanOptions);
        }

        #endregion


        public Carrier FindCarrier(int carrierID)
        {
            return InternalServicePlanManager.FindCarrier(carrierID);
        }

        /// <summary>
        /// By default the cache is used; pass false to bypass it.
        /// </summary>
        public ServicePlan FindServicePlanByID(int servicePlanID, bool withCache = true)
        {
            return InternalServicePlanManager.FindServicePlanByID(servicePlanID, withCache);
        }
        public ServicePlanOption FindServicePlanOptionByID(int planOptionID)
        {
            return InternalServicePlanManager.FindServicePlanOptionByID(planOptionID);
        }

        public ServicePlanGroup FindServicePlanGroupByID(int groupID)
        {
            // The group lookup is always made with true as its second argument.
            return InternalServicePlanManager.FindServicePlanGroup(groupID, true);
        }
        public ServicePlanOptionGroup FindServicePlanOptionGroupByID(int groupID)
        {
            return InternalServicePlanManager.FindServicePlanOptionGroup(groupID);
        }

        /// <summary>
        /// Return service plan option of specified service plan
        /// </summary>
        /// <param name="sp">service plan</param>
        /// <returns>service plan option</returns>
        public ServicePlanOpion2ServicePlan[] GetServicePlanOptions(ServicePlan sp)
        {
            return InternalServicePlanManager.GetServicePlanOption(sp);
        }


        /// <summary>
        /// Check if service plan is available on carrier market where specfied store lies
        /// in fact for specified carrier check
        /// </summary>
        /// <param name="storeID">identifier of store for checking</param>
        /// <param name="servicePlanID">identifier of service plan for checking</param>
        /// <returns></returns>
        public bool IsServicePlanAvailable(int storeID, int servicePlanID)
        {
            // The plan and its group's carrier are dereferenced without checks, so an unknown id
            // or a plan without a group throws here.
            ServicePlan sp = FindServicePlanByID(servicePlanID);
            Carrier carrier = sp.OwnerServicePlanGroup.OwnerCarrier;

            // A store that belongs to none of the carrier's markets counts as available.
            CarrierMarket market = GetMarketByStore(storeID, carrier);
            if (market == null) return true; // if store in not specified on any market then it is don't tied to any carrier
            // The first availability entry for the store's market decides; a market with no entry
            // counts as available.
            foreach (ServicePlanAvailableMarket availMarket in sp.AvailableMarkets)
            {
                if (availMarket.OwnerMarket.Identity.Equals(market.Identity))
                    return availMarket.IsAvailable;
            }
            return true; // if there is no market availability then it is available
        }

        public bool IsServicePlanOptionAvailable(int storeID, int servicePlanOptionID)
        {
            ServicePlanOption spo = FindServicePlanOptionByID(servicePlanOptionID);
            Carrier carrier = spo.OwnerServicePlanOptionGroup.OwnerCarrier;

            // An inactive option is refused before market membership is checked; service plans
            // have no such check.
            if (!spo.IsActive) return false;

            CarrierMarket market = GetMarketByStore(storeID, carrier);
            if (market == null) return true; // if store in not specified on any market then it is don't tied to any carrier
            foreach (PlanOptionAvailableMarket availMarket in spo.AvailableMarkets)
            {
                if (availMarket.OwnerMarket.Identity.Equals(market.Identity))
                    return availMarket.IsAvailable;
            }
            return true;
        }

        /// <summary>
        /// This is a linear scan over every market and store of the carrier; the first market
        /// holding the store wins, and null means no match.
        /// </summary>
        public CarrierMarket GetMarketByStore(int storeID, Carrier carrier)
        {
            foreach (CarrierMarket market in carrier.Markets.Markets)
            {
                // Markets with no store list are skipped instead of throwing.
                if (market.MarketStores != null)
                {
                    foreach (CarrierMarketStore store in market.MarketStores)
                    {
                        int s = store.Store.Identity;
                        if (s.Equals(storeID))
                            return market;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Update customer activation
        /// </summary>
        public bool UpdateActivation(ActivationData actData, ActivationPlanOptionData[] planOptions)
        {
            return InternalServicePlanManager.UpdateActivation(actData, planOptions);
        }

        /// <summary>
        /// Return customer activation by identifier
        /// </summary>
        public CustomerActivation ActivationGetByID(int activationID)
        {
            return InternalServicePlanManager.ActivationGet(activationID);
        }

        #region Все кэширование из верхиего кода переносится в один общий список
    
        public ListBase CashServicePlanOption
        {
            get { return InternalServicePlanManager.CashServicePlanOption; }
        }

        public ListBase CashCarriers
        {
            get { return InternalServicePlanManager.CashCarriers; }
        }
        public ListBase CashCarrierContractTypes
        {
            get { return InternalServicePlanManager.CashCarrierContractTypes; }
        }
        public ListBase CashCarrierContractTerms
        {
            get { return InternalServicePlanManager.CashCarrierContractTerms; }
        }
        public ListBase CashCarrierCommissionTypes
        {
            get { return InternalServicePlanManager.CashCarrierCommissionTypes; }
        }
        public ListBase CashCarrierMarkets
        {
            get { return InternalServicePlanManager.CashCarrierMarkets; }
        }
        public ListBase CashCarrierDealerCodes
        {
            get { return InternalServicePlanManager.CashCarrierDealerCodes; }
        }
        public ListBase CashCarrierMarketStores
        {
            get { return InternalServicePlanManager.CashCarrierMarketStores; }
        }

        #endregion

        #region MyRegion


        public CommissionItem[] GetCommissionItemsAll()
        {
            return InternalServicePlanManager.GetCommissionItemAll();
        }

        public int CommissionExpreessUpdateTool(CommissionExpressUpdateInputMsg.UpdateOperationType operation, CommissionExpressUpdateToolData data)
        {
            return InternalServicePlanManager.CommissionExpreessUpdateTool(data, operation);
        }

        /// <summary>
        /// Add to DB new expected commission
        /// </summary>
        /// <param name="referenceID"></param>
        /// <param name="commissionItemID"></param>
        /// <param name="commissionTypeID"></param>
        /// <param name="amount"></param>
        /// <param name="date"></param>
        /// <param name="note"></param>
        /// <param name="planOptionID"></param>
        /// <returns></returns>
        public int AddExpectedCommission(int referenceID, int commissionItemID,
            int commissionTypeID, decimal amount, DateTime date, string note, object planOptionID)
        {
            // Only a boxed int counts as a plan option id; null, DBNull or any other type sends 0
            // with the flag set to false.
            bool isPlanOptionID = planOptionID != null && !(planOptionID is DBNull) && (planOptionID is int);
            int optionId = 0;
            if (isPlanOptionID)
                optionId = (int)planOptionID;
            // The constructor takes its arguments in a different order from this method: note
            // comes before date and amount.
            return InternalServicePlanManager.AddExpectedCommission(new ExpectedCommissionData(
                referenceID, commissionItemID, commissionTypeID, note,
                date, amount, optionId, isPlanOptionID));
        }


        /// <summary>
        /// Add to DB new Payment commission
        /// </summary>
        /// <param name="referenceID"></param>
        /// <param name="commissionItemID"></param>
        /// <param name="commissionTypeID"></param>
        /// <param name="amount"></param>
        /// <param name="date"></param>
        /// <param name="note"></param>
        /// <param name="planOptionID"></param>
        /// <param name="IsDispute"></param>
        /// <returns></returns>
        public int AddPaymentCommission(int referenceID, int commissionItemID,
            int commissionTypeID, decimal amount, DateTime date, string note, object planOptionID, int IsDispute)
        {
            // The same plan option rule applies as in AddExpectedCommission; IsDispute is passed
            // on unchanged.
            bool isPlanOptionID = planOptionID != null && !(planOptionID is DBNull) && (planOptionID is int);
            int optionId = 0;
            if (isPlanOptionID)
                optionId = (int)planOptionID;
            return InternalServicePlanManager.AddPaymentCommission(new PaymentCommissionData(
                referenceID, commissionItemID, commissionTypeID, note,
                date, amount, optionId, isPlanOptionID, IsDispute));
        }





        #endregion

        #region Dealer Code

        /// <summary>
        /// Return list of all dealer codes
        /// </summary>
        /// <returns>Dealer Codes</returns>
        public CarrierDealerCode[] GetAllDealerCodes()
        {
            return InternalServicePlanManager.GetAllCarrierDealerCode();
        }

        public CarrierDealerCode[] GetCarrierDealerCodes(Carrier carrier, bool onlyActive)
        {
            return InternalServicePlanManager.GetCarrierDealerCode(carrier, onlyActive);
        }

        public CarrierDealerCode[] GetCarrierDealerCodes(int carrierId)
        {
            return InternalServicePlanManager.GetCarrierDealerCode(carrierId);
        }

        /// <summary>
        /// Create new Dealewr code on carrier
        /// </summary>
        /// <param name="dealerCode">Dealer code assigned on carrier</param>
        /// <returns></returns>
        public bool CreateNewCarrierDealerCode(CarrierDealerCode dealerCode)
        {
            return InternalServicePlanManager.CreateNewCarrierDealerCode(dealerCode);
        }
        /// <summary>
        /// Change dealer code status
        /// </summary>
        /// <param name="dealerCodes">dealer code to change</param>
        /// <param name="newStatus">new dealer code status</param>
        /// <returns></returns>
        public bool CarrierDealerCodeChangeActiveStatus(CarrierDealerCode[] dealerCodes, bool newStatus)
        {
            return InternalServicePlanManager.CarrierDealerCodeChangeActiveStatus(dealerCodes, newStatus);
        }
        /// <summary>
        /// Update carriers dealer codes
        /// </summary>
        /// <param name="dealerCodes">dealers to update</param>
        /// <returns></returns>
        public bool UpdateCarrierDealerCodes(CarrierDealerCode[] dealerCodes)
        {
            return InternalServicePlanManager.UpdateCarrierDealerCodes(dealerCodes);
        }

        /// <summary>
        /// Remove Dealer codes from carrier
        /// </summary>
        /// <param name="dealerCodes">dealer code to remove</param>
        /// <returns></returns>
        public bool RemoveCarrierDealerCodes(CarrierDealerCode[] dealerCodes)
        {
            return InternalServicePlanManager.RemoveCarrierDealerCodes(dealerCodes);
        }

        #endregion


        #region Reconciliztion Template

        public ReconciliationTemplate[] GetReconciliztionTemplates()
        {
            return InternalServicePlanManager.GetReconciliztionTemplates();
        }

        public bool UpdateReconciliationTemplate(ReconciliationTemplate template)
        {
            return InternalServicePlanManager.UpdateReconciliationTemplate(template);
        }
        public bool CreateNewReconciliationTemplate(ReconciliationTemplate template)
        {
            return InternalServicePlanManager.CreateNewReconciliationTemplate(template);
        }
        public bool RemoveReconciliationTermplateCommissionType(int[] ids)
        {
            return InternalServicePlanManager.RemoveReconciliationTermplateCommissionType(ids);
        }

        #endregion

        #region CarrierNoteRule
        public bool CreateNewCarrierNoteRule(CarrierNoteRule noteRule)
        {
            InternalServicePlanManager.CreateNewCarrierNoteRule(noteRule);
            return true;
        }
        public CarrierNoteRule[] GetCarrierNoteRules(int carrierId)
        {
            return InternalServicePlanManager.GetCarrierNoteRules(carrierId);
        }
        public int[] DeleteCarrierNoteRules(CarrierNoteRule[] noteRules)
        {
            return InternalServicePlanManager.DeleteCarrierNoteRules(noteRules);
        }
        public int[] UpdateCarrierNoteRules(CarrierNoteRule[] noteRules)
        {
            return InternalServicePlanManager.UpdateCarrierNoteRules(noteRules);
        }

        #endregion

        #region CarrierContractType

        public CarrierContractType[] GetSystemCarrierContractTypes(Carrier carrier)
        {
            return InternalServicePlanManager.GetSystemCarrierContractType(carrier);
        }

        #endregion

        /// <summary>
        /// cacheResultWithKey is null by default; its handling is decided by the internal manager.
        /// </summary>
        public DataSet ExecuteCustomCommand(string cmdName, DataSet data, string cacheResultWithKey = null)
        {
            return InternalServicePlanManager.ExecuteCustomCommand(cmdName, data, cacheResultWithKey);
        }

        #region ChargebackRule

        public ChargebackRule[] GetChargebackRules(int carrierId)
        {
            return InternalServicePlanManager.GetChargebackRules(carrierId);
        }
        #endregion
    }
}

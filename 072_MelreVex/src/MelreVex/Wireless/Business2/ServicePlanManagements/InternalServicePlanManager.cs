/*
 * Static gateway between the service-plan domain objects and the remote service plan manager.
 * Calls build contract messages, send them through GetServicePlanManager().ServiceOperation,
 * convert the replies into domain objects and keep them in per-type SystemObjectInfo stores held
 * in CashManager. Find methods check the store for their type, run a bulk load when IsLoaded is
 * false, and then fall back to a single-item request. Converters resolve owners through those Find
 * methods, so loading plans can pull in their groups and carriers, and loading options pulls in
 * their option groups. Create, update and delete calls reach the server first, then patch the
 * stores and the copies tracked by CopiedObjects.System. Reset clears only CashManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using DaldeNo.Api;
using MelreVex.Cashes;
using MelreVex.Collections;
using MelreVex.Wireless.Business2.CommissionTools;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;
using RSDN.Common;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{

    /// <summary>
    /// Every member of the class is static, so all callers in the process share the same stores,
    /// availability lists and note-rule list. There is no per-instance state, and creating an
    /// instance gives access to nothing that the static members do not already expose.
    /// </summary>
    public class InternalServicePlanManager
    {
        /// <summary>
        /// GetCash
        /// </summary>
        /// <param name="type" type="Type">
        ///     <para>
        ///         the Type of Object cashed
        ///     </para>
        /// </param>
        /// <returns>SystemObjectInfo</returns>
        /// 
        static SystemObjectInfo GetCash(Type type)
        {
            // Locking on the hashtable itself makes the check-and-create step atomic. Two threads
            // that ask for the same type for the first time end up sharing one SystemObjectInfo
            // rather than each building its own, which would let one thread's loaded data be lost
            // when the other's entry replaced it.
            lock (CashManager)
            {
                // Stores are created lazily. The first GetCash(typeof(Carrier)) builds a new
                // SystemObjectInfo for Carrier, and every later call returns that same instance
                // until Reset empties the table. The next call after Reset then starts again with
                // a fresh store.
                if (!CashManager.ContainsKey(type))
                    CashManager[type] = new SystemObjectInfo(type);

                // The read is inside the lock, so Reset cannot clear the table between the check
                // and the read.
                return (SystemObjectInfo)CashManager[type];
            }
        }

        /// <summary>
        /// Drops every per-type store at once. After this, the next GetCash for any type returns a
        /// new SystemObjectInfo, so the loaders guarded by IsLoaded fetch from the server again.
        /// The availability lists, their flags and carrierNoteRules are separate fields, so Reset
        /// leaves them as they are.
        /// </summary>
        public static void Reset()
        {
            // Reset takes the same lock as GetCash, so a clear cannot run in the middle of another
            // thread's check-and-create for a type.
            lock (CashManager)
            {
                CashManager.Clear();
            }
        }

        /// <summary>
        /// The client is resolved from the current wireless domain's session manager on every call
        /// and is never stored in a field. Each request therefore goes out on whatever session is
        /// current when that request is made.
        /// </summary>
        static WirelessSvcClient<IServicePlanManager> GetServicePlanManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServicePlanManager>();
        }

        #region Utils

        /// <summary>
        /// Builds one Carrier per record, in input order. ReferenceNumber and SystemCarrierId are
        /// assigned after construction, outside the constructor arguments. An empty array gives an
        /// empty result, and a null array throws when its Length is read. Callers pass reply arrays
        /// straight in, so the reply must carry a carriers array.
        /// </summary>
        static Carrier[] ConvertCarrierDataToCarrier(CarrierData[] dataCarriers)
        {
            Carrier[] carriers = new Carrier[dataCarriers.Length];
            for (int i = 0; i < carriers.Length; i++)
            {
                carriers[i] = new Carrier( dataCarriers[i].ID, dataCarriers[i].Name, dataCarriers[i].IsActive, dataCarriers[i].ServerName, dataCarriers[i].QuavonixId, dataCarriers[i].ManagedByDealer);
                // SystemCarrierId matters later: GetCarrierContractTypes leaves out contract types
                // whose carrier has a non-zero SystemCarrierId, so this value has to be copied for
                // that filter to work.
                carriers[i].ReferenceNumber = dataCarriers[i].ReferenceNumber;
                carriers[i].SystemCarrierId = dataCarriers[i].SystemCarrierId;
            }
            return carriers;
        }
        /// <summary>
        /// Reverse mapping for sending carriers to the server. QuavonixId and ManagedByDealer are not
        /// copied back, so any server values for them are not sent in this direction.
        /// </summary>
        static CarrierData[] ConvertCarrierToCarrierData(Carrier[] dataCarriers)
        {

            // Every output record is a new CarrierData, so changing the returned records does not
            // touch the Carrier objects. UpdateCarrier sends these records, so only the six fields
            // mapped here reach the server for carriers.
            CarrierData[] retVal = new CarrierData[dataCarriers.Length];
            for (int i = 0; i < retVal.Length; i++)
            {
                retVal[i] = new CarrierData();
                // Identity on the domain side becomes ID on the record. That is the only key the
                // record carries for the carrier.
                retVal[i].ID = dataCarriers[i].Identity;
                retVal[i].Name = dataCarriers[i].Name;
                retVal[i].IsActive = dataCarriers[i].IsActive;
                retVal[i].ReferenceNumber = dataCarriers[i].ReferenceNumber;
                retVal[i].ServerName = dataCarriers[i].ServerName;
                retVal[i].SystemCarrierId = dataCarriers[i].SystemCarrierId;
            }
            return retVal;
        }


        /// <summary>
        /// When carrier is given, every term is attached to it and each record's CarrierID is
        /// ignored. When carrier is null, each owner is resolved through FindCarrier, which may
        /// load all carriers or make a server call for an ID it does not know. The fifth
        /// constructor argument is the constant false for every term built here.
        /// </summary>
        static CarrierContractTerm[] ConvertCarrierContractTermDataToCarrierContractTerm(CarrierContractTermData[] dataContractTerms, Carrier carrier = null)
        {
            CarrierContractTerm[] retVal = new CarrierContractTerm[dataContractTerms.Length];

            for (int i = 0; i < dataContractTerms.Length; i++)
            {
                CarrierContractTermData data = dataContractTerms[i];

                // Example: a record with CarrierID 7 and a null carrier argument calls
                // FindCarrier(7). If no carrier 7 exists there or on the server, FindCarrier
                // returns null and the constructor receives a null owner.
                CarrierContractTerm contractTerm = new CarrierContractTerm(carrier == null ? FindCarrier(data.CarrierID) : carrier, data.ID,
                    data.Term, data.IsActive, false, data.IsDefault);

                //Operation result
                contractTerm.ReferenceNumber = dataContractTerms[i].ReferenceNumber;

                retVal[i] = contractTerm;
            }
            return retVal;
        }


        /// <summary>
        /// This is the reverse of the conversion above. CarrierID is read from
        /// OwnerCarrier.Identity, so every term needs its owner set, or the conversion throws
        /// NullReferenceException at that element. UpdateCarrier calls this only when contractTerms
        /// is not null.
        /// </summary>
        static CarrierContractTermData[] ConvertCarrierContractTermToCarrierContractTermData(CarrierContractTerm[] dataContractTerms)
        {
            CarrierContractTermData[] retVal = new CarrierContractTermData[dataContractTerms.Length];

            for (int i = 0; i < dataContractTerms.Length; i++)
            {
                CarrierContractTerm data = dataContractTerms[i];

                CarrierContractTermData contractTerm = new CarrierContractTermData();
                contractTerm.ID = data.Identity;
                contractTerm.IsActive = data.IsActive;
                contractTerm.Term = data.Term;
                // The owner's identity is taken at the moment of conversion. A carrier whose
                // identity changes later does not update records that were already built.
                contractTerm.CarrierID = data.OwnerCarrier.Identity;
                contractTerm.ReferenceNumber = data.ReferenceNumber;
                contractTerm.IsDefault = data.IsDefault;
                retVal[i] = contractTerm;
            }
            return retVal;
        }


        /// <summary>
        /// Contract types follow the same owner rule as terms. An explicit carrier overrides every
        /// record's CarrierID, and a null carrier makes each element look up its owner through
        /// FindCarrier.
        /// </summary>
        static CarrierContractType[] ConvertCarrierContractTypeDataToCarrierContractType(CarrierContractTypeData[] dataContractTypes, Carrier carrier = null)
        {
            CarrierContractType[] retVal = new CarrierContractType[dataContractTypes.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                CarrierContractTypeData data = dataContractTypes[i];

                // The boolean after IsActive is false for every type built here from server data.
                // GetSystemCarrierContractType builds the same type with true in that position, so
                // this argument separates the two sources of contract types.
                CarrierContractType contractType = new CarrierContractType(
                     carrier == null ? FindCarrier(data.CarrierID) : carrier
                    , data.ID
                    , data.Name
                    , data.IsActive
                    , false
                    , data.IsDefault
                    );

                //Operation result
                contractType.ReferenceNumber = dataContractTypes[i].ReferenceNumber;

                retVal[i] = contractType;
            }
            return retVal;
        }
        /// <summary>
        /// Sends ID, IsActive, Name, ReferenceNumber, IsDefault and the owner's identity. Each type
        /// needs OwnerCarrier set, or the conversion throws at that element.
        /// </summary>
        static CarrierContractTypeData[] ConvertCarrierContractTypeToCarrierContractTypeData(CarrierContractType[] dataContractTypes)
        {
            CarrierContractTypeData[] retVal = new CarrierContractTypeData[dataContractTypes.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                CarrierContractType data = dataContractTypes[i];

                CarrierContractTypeData contractType = new CarrierContractTypeData();

                contractType.CarrierID = data.OwnerCarrier.Identity;
                contractType.ID = data.Identity;
                contractType.IsActive = data.IsActive;
                contractType.Name = data.Name;
                contractType.ReferenceNumber = data.ReferenceNumber;
                contractType.IsDefault = data.IsDefault;
                retVal[i] = contractType;
            }

            return retVal;
        }

        /// <summary>
        /// Commission types carry no IsDefault. The constructor gets Name and IsActive, then the
        /// constant false. The owner is resolved as in the other converters: the carrier argument
        /// if given, otherwise FindCarrier(CarrierID).
        /// </summary>
        static CarrierCommissionType[] ConvertCarrierCommissionTypeDataToCarrierCommissionType(CarrierCommissionTypeData[] dataCommissionTypes, Carrier carrier = null)
        {
            CarrierCommissionType[] retVal = new CarrierCommissionType[dataCommissionTypes.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                CarrierCommissionTypeData data = dataCommissionTypes[i];

                CarrierCommissionType commissionType = new CarrierCommissionType(carrier == null ? FindCarrier(data.CarrierID) : carrier,
                    data.ID, data.Name, data.IsActive, false);

                //Operation result
                commissionType.ReferenceNumber = dataCommissionTypes[i].ReferenceNumber;

                retVal[i] = commissionType;
            }
            return retVal;
        }
        /// <summary>
        /// The reverse mapping reads OwnerCarrier.Identity, so each commission type must have an
        /// owner. The ID comes from Identity as it is at conversion time.
        /// </summary>
        static CarrierCommissionTypeData[] ConvertCarrierCommissionTypeToCarrierCommissionTypeData(CarrierCommissionType[] dataCommissionTypes)
        {
            CarrierCommissionTypeData[] retVal = new CarrierCommissionTypeData[dataCommissionTypes.Length];

            for (int i = 0; i < dataCommissionTypes.Length; i++)
            {
                CarrierCommissionType data = dataCommissionTypes[i];

                CarrierCommissionTypeData commissionType = new CarrierCommissionTypeData();

                commissionType.CarrierID = data.OwnerCarrier.Identity;
                commissionType.Name = data.Name;
                commissionType.IsActive = data.IsActive;
                commissionType.ID = data.Identity;
                commissionType.ReferenceNumber = data.ReferenceNumber;

                retVal[i] = commissionType;
            }
            return retVal;
        }
        /// <summary>
        /// Stops at the first null record. The array keeps the input length, and the slots from
        /// that index on stay null. Example: input [m1, null, m3] gives [market1, null, null].
        /// FindMarket relies on this: a null Market in its reply turns into a null result instead
        /// of an exception.
        /// </summary>
        static CarrierMarket[] ConvertCarrierMarkerDataToCarrierMarket(CarrierMarketData[] dataCarrierMarkets, Carrier carrier = null)
        {
            CarrierMarket[] retVal = new CarrierMarket[dataCarrierMarkets.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                CarrierMarketData data = dataCarrierMarkets[i];

                if (data == null)
                    break;

                // Markets use a Guid Identity rather than an int ID, and QuavonixId goes in
                // through the constructor, not through a property set afterwards.
                CarrierMarket market = new CarrierMarket(
                    carrier == null ? FindCarrier(data.CarrierID) : carrier,
                    data.Identity, data.Name, data.IsActive, data.QuavonixId);

                //Operation result
                market.ReferenceNumber = dataCarrierMarkets[i].ReferenceNumber;

                retVal[i] = market;
            }
            return retVal;
        }
        /// <summary>
        /// QuavonixId is not copied back to the data record here. CreateNewCarrierMarket and
        /// ModifyCarrierMarket set it themselves.
        /// </summary>
        static CarrierMarketData[] ConvertCarrierMarketToCarrierMarketData(CarrierMarket[] dataMarkets)
        {
            // One new record per market, in input order. Every element must be non-null and have
            // an owner carrier, because OwnerCarrier.Identity is read for each one.
            CarrierMarketData[] retVal = new CarrierMarketData[dataMarkets.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                CarrierMarket data = dataMarkets[i];

                CarrierMarketData market = new CarrierMarketData();

                market.Identity = data.Identity;
                market.Name = data.Name;
                market.IsActive = data.IsActive;
                market.CarrierID = data.OwnerCarrier.Identity;
                market.ReferenceNumber = data.ReferenceNumber;

                retVal[i] = market;
            }
            return retVal;
        }

        /// <summary>
        /// Same owner rule as the carrier child converters. B2Bid is copied into the domain object
        /// here, but ConvertServicePlanGroupToServiePlanGroupData does not copy it back, so its
        /// value only flows from the server to the client.
        /// </summary>
        static ServicePlanGroup[] ConvertServicePlanGroupDataToServicePlanGroup(ServicePlanGroupData[] dataGroups, Carrier carrier = null)
        {
            ServicePlanGroup[] serviceGroups = new ServicePlanGroup[dataGroups.Length];

            for (int i = 0; i < serviceGroups.Length; i++)
            {
                ServicePlanGroupData data = dataGroups[i];

                ServicePlanGroup serviceGroup = new ServicePlanGroup(carrier == null ? FindCarrier(data.CarrierID) : carrier,
                    data.ID, data.Name, data.IsActive);

                //Operation result
                serviceGroup.ReferenceNumber = dataGroups[i].ReferenceNumber;

                // B2Bid is set after construction, so it is not part of the constructor's argument
                // list.
                serviceGroup.B2Bid = dataGroups[i].B2Bid;

                serviceGroups[i] = serviceGroup;
            }
            return serviceGroups;
        }

        /// <summary>
        /// Uses the same field mapping as plan groups, including B2Bid, but builds
        /// ServicePlanOptionGroup objects. FindServicePlanOptionGroup wraps a single reply record
        /// in a one-element array so that it can reuse this converter.
        /// </summary>
        static ServicePlanOptionGroup[] ConvertServicePlanOptionGroupDataToServicePlanOptionGroup(ServicePlanOptionGroupData[] dataGroups, Carrier carrier = null)
        {
            ServicePlanOptionGroup[] serviceGroups = new ServicePlanOptionGroup[dataGroups.Length];

            for (int i = 0; i < serviceGroups.Length; i++)
            {
                ServicePlanOptionGroupData data = dataGroups[i];

                ServicePlanOptionGroup serviceGroup = new ServicePlanOptionGroup(carrier == null ? FindCarrier(data.CarrierID) : carrier,
                    data.ID, data.Name, data.IsActive);

                //Operation result
                serviceGroup.ReferenceNumber = dataGroups[i].ReferenceNumber;

                serviceGroup.B2Bid = dataGroups[i].B2Bid;

                serviceGroups[i] = serviceGroup;
            }
            return serviceGroups;
        }

        /// <summary>
        /// Sends ID, Name, IsActive, CarrierID and ReferenceNumber only. Each group must have
        /// OwnerCarrier set, or the conversion throws at that element.
        /// </summary>
        static ServicePlanGroupData[] ConvertServicePlanGroupToServiePlanGroupData(ServicePlanGroup[] dataGroups)
        {
            ServicePlanGroupData[] retVal = new ServicePlanGroupData[dataGroups.Length];
            for (int i = 0; i < retVal.Length; i++)
            {
                ServicePlanGroup data = dataGroups[i];

                ServicePlanGroupData servicePlanGroup = new ServicePlanGroupData();

                servicePlanGroup.ID = data.Identity;
                servicePlanGroup.Name = data.Name;
                servicePlanGroup.IsActive = data.IsActive;
                servicePlanGroup.CarrierID = data.OwnerCarrier.Identity;
                servicePlanGroup.ReferenceNumber = data.ReferenceNumber;

                retVal[i] = servicePlanGroup;
            }

            return retVal;
        }

        /// <summary>
        /// Each plan's owner group comes from FindServicePlanGroup with the same withCache flag.
        /// With withCache true and the group store not yet loaded, the first lookup runs
        /// LoadServicePlanGroupAndServicePlans. With false, the store is searched as it is, and
        /// each unknown group is fetched from the server one at a time and pushed.
        /// </summary>
        static ServicePlan[] ConvertServicePlanDataToServicePlan(ServicePlanData[] dataServicePlans, bool withCache=true)
        {
            ServicePlan[] retVal = new ServicePlan[dataServicePlans.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                ServicePlanData data = dataServicePlans[i];

                // The group lookup runs once per plan. A reply with many plans from one group
                // costs one lookup per plan, and all but the first are normally hits in the store.
                ServicePlan servicePlan = new ServicePlan(FindServicePlanGroup(data.ServicePlanGroupID, withCache), data.ID,
                    data.ServicePlanName);

                // Each *Specified flag is copied next to its value, so whether a value was set
                // survives the conversion. Without the flag, an unset value could not be told
                // apart from a set default.
                servicePlan.AirtimeMinutes = data.AirtimeMinutes;
                servicePlan.AirtimeMinutesSpecified = data.AirtimeMinutesSpecified;
                servicePlan.EndDate = data.EndDate;
                servicePlan.EndDateSpecified = data.EndDateSpecified;
                servicePlan.MonthlyFee = data.MonthlyFee;
                servicePlan.ReportingMonthlyFee = data.ReportingMonthlyFee;
                servicePlan.MonthlyFeeSpecified = data.MonthlyFeeSpecified;
                servicePlan.Network = data.Network;
                servicePlan.PlanDescription = data.PlanDescription;
                servicePlan.ServiceArea = data.ServiceArea;
                servicePlan.StartDate = data.StartDate;
                servicePlan.StartDateSpecified = data.StartDateSpecified;
                servicePlan.IsActive = data.IsActive;
                servicePlan.IsFeatureOnly = data.IsFeatureOnly;

                //Operation result
                servicePlan.ReferenceNumber = dataServicePlans[i].ReferenceNumber;

                // The OfferBook_ and Fruit_ fields are copied unchanged in both directions, and
                // the reverse converter sends the same six fields back.
                servicePlan.OfferBook_PlanProductDependency_ComponentID = data.OfferBook_PlanProductDependency_ComponentID;
                servicePlan.OfferBook_PackageID = data.OfferBook_PackageID;
                servicePlan.Fruit_PlanTypeID = data.Fruit_PlanTypeID;
                servicePlan.Fruit_UsedByID = data.Fruit_UsedByID;
                servicePlan.Fruit_LineTypeID = data.Fruit_LineTypeID;
                servicePlan.Fruit_IsCorporate = data.Fruit_IsCorporate;

                retVal[i] = servicePlan;
            }
            return retVal;
        }
        /// <summary>
        /// Builds records for CreateNewServicePlan and UpdateServicePlan. ServicePlanGroupID is
        /// read from OwnerServicePlanGroup.Identity, so a plan must have its group set before
        /// either call converts it.
        /// </summary>
        static ServicePlanData[] ConvertServicePlanToServicePlanData(ServicePlan[] dataServicePlans)
        {
            ServicePlanData[] retVal = new ServicePlanData[dataServicePlans.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                ServicePlan data = dataServicePlans[i];

                ServicePlanData servicePlan = new ServicePlanData();
                // ID is the plan's current Identity. For a plan that is still new, this is
                // whatever identity it holds before the server assigns the real one in
                // CreateNewServicePlan.
                servicePlan.ID = data.Identity;
                servicePlan.MonthlyFee = data.MonthlyFee;
                servicePlan.ReportingMonthlyFee = data.ReportingMonthlyFee;
                servicePlan.MonthlyFeeSpecified = data.MonthlyFeeSpecified;
                servicePlan.Network = data.Network;
                servicePlan.PlanDescription = data.PlanDescription;
                servicePlan.ServiceArea = data.ServiceArea;
                servicePlan.ServicePlanGroupID = data.OwnerServicePlanGroup.Identity;
                servicePlan.AirtimeMinutesSpecified = data.AirtimeMinutesSpecified;
                servicePlan.AirtimeMinutes = data.AirtimeMinutes;
                servicePlan.ServicePlanName = data.ServicePlanName;
                servicePlan.StartDate = data.StartDate;
                servicePlan.StartDateSpecified = data.StartDateSpecified;
                servicePlan.EndDate = data.EndDate;
                servicePlan.EndDateSpecified = data.EndDateSpecified;
                servicePlan.IsActive = data.IsActive;
                servicePlan.IsFeatureOnly = data.IsFeatureOnly;

                servicePlan.ReferenceNumber = data.ReferenceNumber;

                servicePlan.Fruit_PlanTypeID = data.Fruit_PlanTypeID;
                servicePlan.Fruit_UsedByID = data.Fruit_UsedByID;
                servicePlan.Fruit_LineTypeID = data.Fruit_LineTypeID;

                servicePlan.OfferBook_PackageID = data.OfferBook_PackageID;
                servicePlan.OfferBook_PlanProductDependency_ComponentID = data.OfferBook_PlanProductDependency_ComponentID;

                servicePlan.Fruit_IsCorporate = data.Fruit_IsCorporate;

                retVal[i] = servicePlan;
            }
            return retVal;
        }

        /// <summary>
        /// Stores keep only ID and Name. A null element in the input throws when its ID is read.
        /// FindStore passes its reply's Store inside a one-element array, so a reply without a
        /// store throws here.
        /// </summary>
        static Store[] ConvertStoreDataToStore(StoreData[] dataStores)
        {
            Store[] retVal = new Store[dataStores.Length];
            for (int i = 0; i < dataStores.Length; i++)
            {
                retVal[i] = new Store(dataStores[i].ID, dataStores[i].Name);
            }

            return retVal;
        }
        /// <summary>
        /// The owning option group comes from FindServicePlanOptionGroup(data.GroupID), which loads
        /// every option group and option first if that store is not loaded, and otherwise fetches
        /// an unknown group on its own. The record field ServicePlanOptionCode is mapped to
        /// PlanOptionCode on the domain object.
        /// </summary>
        static ServicePlanOption[] ConvertServicePlanOptionDataToServicePlanOption(ServicePlanOptionData[] dataServicePlanOptions)
        {
            ServicePlanOption[] retVal = new ServicePlanOption[dataServicePlanOptions.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                ServicePlanOptionData data = dataServicePlanOptions[i];

                // The group lookup runs for every option, so options of a group that cannot be
                // found get a null owner group. The reverse converter then throws on them when it
                // reads the owner chain.
                ServicePlanOption planOption = new ServicePlanOption(FindServicePlanOptionGroup(data.GroupID), data.ID, data.ShortName);
                planOption.EffectiveEndDate = data.EffectiveEndDate;
                planOption.EffectiveEndDateSpecified = data.EffectiveEndDateSpecified;
                planOption.EffectiveStartDate = data.EffectiveStartDate;
                planOption.EffectiveStartDateSpecified = data.EffectiveStartDateSpecified;
                planOption.ReferenceNumber = data.ReferenceNumber;

                planOption.FullName = data.FullName;
                planOption.ShortName = data.ShortName;
                planOption.IsActive = data.IsActive;
                planOption.CarrierDefault = data.CarrierDefault;
                planOption.MonthlyFee = data.MonthlyFee;
                planOption.MonthlyFeeSpecified = data.MonthlyFeeSpecified;
                planOption.PlanOptionCode = data.ServicePlanOptionCode;

                planOption.Fruit_FeatureTypeID = data.Fruit_FeatureTypeID;
                planOption.Fruit_LineTypeID = data.Fruit_LineTypeID;
                planOption.Fruit_UsedByID = data.Fruit_UsedByID;

                planOption.OfferBook_FeatureProductDependency_ComponentID = data.OfferBook_FeatureProductDependency_ComponentID;
                planOption.OfferBook_AccountLevel = data.OfferBook_AccountLevel;

                retVal[i] = planOption;
            }

            return retVal;
        }
        /// <summary>
        /// CarrierID is read through two owner links, the option group and then that group's
        /// carrier, so both must be set. GroupID comes from the same option group, and
        /// PlanOptionCode goes back into ServicePlanOptionCode.
        /// </summary>
        static ServicePlanOptionData[] ConvertServicePlanOptionToServicePlanOptionData(ServicePlanOption[] dataServicePlanOptions)
        {
            ServicePlanOptionData[] retVal = new ServicePlanOptionData[dataServicePlanOptions.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                ServicePlanOption data = dataServicePlanOptions[i];

                ServicePlanOptionData servicePlanOption = new ServicePlanOptionData();
                servicePlanOption.CarrierID = data.OwnerServicePlanOptionGroup.OwnerCarrier.Identity;
                servicePlanOption.ID = data.Identity;
                servicePlanOption.ShortName = data.ShortName;
                servicePlanOption.EffectiveEndDate = data.EffectiveEndDate;
                servicePlanOption.EffectiveEndDateSpecified = data.EffectiveEndDateSpecified;
                servicePlanOption.EffectiveStartDate = data.EffectiveStartDate;
                servicePlanOption.EffectiveStartDateSpecified = data.EffectiveStartDateSpecified;
                servicePlanOption.FullName = data.FullName;
                servicePlanOption.ShortName = data.ShortName;
                servicePlanOption.ReferenceNumber = data.ReferenceNumber;
                servicePlanOption.GroupID = data.OwnerServicePlanOptionGroup.Identity;
                servicePlanOption.IsActive = data.IsActive;
                servicePlanOption.CarrierDefault = data.CarrierDefault;
                servicePlanOption.MonthlyFee = data.MonthlyFee;
                servicePlanOption.MonthlyFeeSpecified = data.MonthlyFeeSpecified;
                servicePlanOption.ServicePlanOptionCode = data.PlanOptionCode;

                servicePlanOption.Fruit_FeatureTypeID = data.Fruit_FeatureTypeID;
                servicePlanOption.Fruit_LineTypeID = data.Fruit_LineTypeID;
                servicePlanOption.Fruit_UsedByID = data.Fruit_UsedByID;

                servicePlanOption.OfferBook_FeatureProductDependency_ComponentID = data.OfferBook_FeatureProductDependency_ComponentID;
                servicePlanOption.OfferBook_AccountLevel = data.OfferBook_AccountLevel;

                retVal[i] = servicePlanOption;
            }
            return retVal;
        }

        /// <summary>
        /// Each link resolves both ends by ID, through FindServicePlanOptionByID and
        /// FindServicePlanByID. Either may load a whole store or make a single-item server call on
        /// a miss. The call chain can re-enter here: FindServicePlanByID merges the links from its
        /// reply through MergeServicePlanOpion2ServicePlan, which calls this method.
        /// </summary>
        public static ServicePlanOpion2ServicePlan[] ConvertSP2SPODataToSP2SPO(ServicePlan2ServicePlanOptionData[] datas)
        {
            ServicePlanOpion2ServicePlan[] retVal = new ServicePlanOpion2ServicePlan[datas.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                // The option ID is read from the record field SerivicePlanOptionID, and the
                // reverse converter writes that same field.
                retVal[i] = new ServicePlanOpion2ServicePlan(FindServicePlanOptionByID(datas[i].SerivicePlanOptionID),
                                                             FindServicePlanByID(datas[i].ServicePlanID),
                                                             datas[i].IsDefault);
            }

            return retVal;
        }

        /// <summary>
        /// The reverse mapping takes the option identity from PlanOption and the plan identity from
        /// OwnerServicePlan, so both references must be set on every link.
        /// </summary>
        public static ServicePlan2ServicePlanOptionData[] ConvertSP2SPOToSP2SPOData(ServicePlanOpion2ServicePlan[] datas)
        {
            ServicePlan2ServicePlanOptionData[] retVal = new ServicePlan2ServicePlanOptionData[datas.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                retVal[i] = new ServicePlan2ServicePlanOptionData();
                retVal[i].IsDefault = datas[i].IsDefault;
                retVal[i].SerivicePlanOptionID = datas[i].PlanOption.Identity;
                retVal[i].ServicePlanID = datas[i].OwnerServicePlan.Identity;
            }

            return retVal;
        }




        /// <summary>
        /// Builds one availability record per plan-market pair. Because the records are built from
        /// the plan's current identity, CreateNewServicePlan cannot use their ServicePlanID after
        /// the server assigns a new identity.
        /// </summary>
        public static AvailableMarketData[] Convert_ServicePlanAvailableMarketToAvailableMarketData(ServicePlanAvailableMarket[] datas)
        {
            AvailableMarketData[] retval = new AvailableMarketData[datas.Length];
            for (int i = 0; i < retval.Length; i++)
            {
                retval[i] = new AvailableMarketData();
                retval[i].IsAvailable = datas[i].IsAvailable;
                retval[i].ServicePlanID = datas[i].OwnerServicePlan.Identity;
                retval[i].MarketID = datas[i].OwnerMarket.Identity;
            }

            return retval;
        }

        /// <summary>
        /// This overload for plan options writes the option's identity into ServicePlanID. One
        /// AvailableMarketData shape serves both plans and options, and
        /// PlanOptionGetAvailableMarketStatus reads the option identity back from that same field.
        /// </summary>
        public static AvailableMarketData[] Convert_ServicePlanAvailableMarketToAvailableMarketData(PlanOptionAvailableMarket[] datas)
        {
            AvailableMarketData[] retval = new AvailableMarketData[datas.Length];
            for (int i = 0; i < retval.Length; i++)
            {
                retval[i] = new AvailableMarketData();
                retval[i].IsAvailable = datas[i].IsAvailable;
                retval[i].ServicePlanID = datas[i].OwnerPlanOption.Identity;
                retval[i].MarketID = datas[i].OwnerMarket.Identity;
            }

            return retval;
        }

        /// <summary>
        /// MarketStoresGet
        /// </summary>
        /// <remarks>
        ///     MarketStroesGet
        /// </remarks>
        /// <param name="datas" type="MarketStoreData[]">
        ///     <para>
        ///         datas
        ///     </para>
        /// </param>
        /// <returns>CarrierMarketStore[]</returns>
        /// 
        public static CarrierMarketStore[] Convert_MarketStoreDataToCarrierMarketStore(MarketStoreData[] datas)
        {
            ArrayList returnData = new ArrayList();
            for (int i = 0; i < datas.Length; i++)
            {
                // Pairs already in the CarrierMarketStore store are skipped, so converting
                // overlapping replies does not add them twice. A repeated pair inside one input
                // array is not skipped, because the store is only updated when the caller pushes
                // the result. Pairs whose market or store cannot be found are dropped, so the
                // result can be shorter than the input.
                if (false == ContainsMarketStore(datas[i].MarketIdentity, datas[i].StoreIdentity))
                {
                    // Both lookups can call the server for each record they miss, so a large reply
                    // with many unknown markets costs one request per record.
                    CarrierMarket market = FindMarket(datas[i].MarketIdentity);
                    Store store = FindStore(datas[i].StoreIdentity);
                    if (market != null && store != null)
                        returnData.Add(new CarrierMarketStore(store, market));
                }
            }

            return (CarrierMarketStore[])returnData.ToArray(typeof(CarrierMarketStore));
        }

        /// <summary>
        /// Convert_MarketStoreDataToCarrierMarketStoreInactive
        /// </summary>
        /// <remarks>
        ///     Convert_MarketStoreDataToCarrierMarketStoreInactive
        /// </remarks>
        /// <param name="datas" type="MarketStoreData[]">
        ///     <para>
        ///         datas
        ///     </para>
        /// </param>
        /// <returns>CarrierMarketStore[]</returns>
        /// 
        public static CarrierMarketStore[] Convert_MarketStoreDataToCarrierMarketStoreInactive(MarketStoreData[] datas)
        {
            ArrayList returnData = new ArrayList();
            for (int i = 0; i < datas.Length; i++)
                returnData.Add(new CarrierMarketStore(FindStore(datas[i].StoreIdentity), FindMarket(datas[i].MarketIdentity)));

            return (CarrierMarketStore[])returnData.ToArray(typeof(CarrierMarketStore));
        }

        /// <summary>
        /// ContainsMarketStore
        /// </summary>
        /// <remarks>
        ///     ContainsMarketStore
        /// </remarks>
        /// <param name="marketID" type="Guid">
        ///     <para>
        ///         marketID
        ///     </para>
        /// </param>
        /// <param name="storeID" type="int">
        ///     <para>
        ///         storeID
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        private static bool ContainsMarketStore(Guid marketID, int storeID)
        {
            // A linear scan of the whole CarrierMarketStore store.
            // Convert_MarketStoreDataToCarrierMarketStore calls it once per input record, so its
            // cost grows with the store size times the reply size.
            foreach (CarrierMarketStore m in GetCash( typeof(CarrierMarketStore)).Cash)
            {
                // The match needs both the market Guid and the store ID. The same store linked to
                // two markets counts as two separate pairs.
                if (m.Market.Identity.Equals(marketID))
                {
                    if (m.Store.Identity.Equals(storeID))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ConvertCommissionItemTypeDataToCommissionItem
        /// </summary>
        /// <remarks>
        ///     ConvertCommissionItemTypeDataToCommissionItem
        /// </remarks>
        /// <param name="datas" type="CommissionItemType[]">
        ///     <para>
        ///         datas
        ///     </para>
        /// </param>
        /// <returns>CommissionItem[]</returns>
        /// 
        private static CommissionItem[] ConvertCommissionItemTypeDataToCommissionItem(MelreVex.Wireless.Contracts.CommissionTools.CommissionItemType[] datas)
        {
            CommissionItem[] retVal = new CommissionItem[datas.Length];
            for (int i = 0; i < retVal.Length; i++)
            {
                // CommissionItem keeps only ID and Name. Commission-item settings on
                // reconciliation templates refer to these items by ID.
                retVal[i] = new CommissionItem(datas[i].ID, datas[i].Name);
            }

            return retVal;
        }

        private static CarrierDealerCode[] ConvertCarrierDealerCodeDataToCarrierDealerCode(DealerData[] datas, Carrier carrier = null)
        {
            // Null or empty input gives an empty array instead of throwing, which most of the
            // other converters do not do. GetCarriers passes outMsg.Dealers straight in, so a
            // reply without dealers still ends in an empty push.
            if (datas == null || datas.Length == 0)
                return new CarrierDealerCode[0];

            CarrierDealerCode[] retVal = new CarrierDealerCode[datas.Length];
            for (int i = 0; i < retVal.Length; i++)
            {
                // StoreID is passed through unchanged. Dealer codes refer to stores by int ID and
                // do not hold Store objects.
                retVal[i] = new CarrierDealerCode(carrier == null ? FindCarrier(datas[i].CarrierID) : carrier, datas[i].ID, datas[i].Code, datas[i].IsActive, datas[i].StoreID);
                //Operation result
                retVal[i].ReferenceNumber = datas[i].ReferenceNumber;
            }

            return retVal;
        }
        private static DealerData[] ConvertCarrierDealerCodeToCarrierDealerCodeData(CarrierDealerCode[] datas)
        {
            DealerData[] retVal = new DealerData[datas.Length];
            for (int i = 0; i < retVal.Length; i++)
            {
                // DealerData is built through its constructor in the order identity, carrier
                // identity, code, active flag, reference number and store ID. Each dealer code
                // needs OwnerCarrier set.
                retVal[i] = new DealerData(datas[i].Identity, datas[i].OwnerCarrier.Identity, datas[i].Code, datas[i].IsActive, datas[i].ReferenceNumber, datas[i].StoreID);
            }

            return retVal;
        }

        #region operator CommissionItem for ReconciliationTemplateCommissionItemData

        /// <summary>
        /// search_ReconciliationTemplateCommissionItemData
        /// </summary>
        /// <remarks>
        ///     search_ReconciliationTemplateCommissionItemData
        /// </remarks>
        /// <param name="array" type="ReconciliationTemplateCommissionItemData[]">
        ///     <para>
        ///         array
        ///     </para>
        /// </param>
        /// <param name="template" type="ReconciliationTemplate">
        ///     <para>
        ///         template
        ///     </para>
        /// </param>
        /// <returns>ReconciliationTemplateCommissionItem[]</returns>
        /// 
        static ReconciliationTemplateCommissionItem[] search_ReconciliationTemplateCommissionItemData(ReconciliationTemplateCommissionItemData[] array, ReconciliationTemplate template)
        {
            // The commission-item store is loaded through GetCommissionItemAll when IsLoaded is
            // false. The result has one entry for every known item, not only for the items saved
            // for this template.
            if (!GetCash( typeof(CommissionItem)).IsLoaded)
                GetCommissionItemAll();

            ArrayList returnData = new ArrayList();
            Hashtable hashData = new Hashtable();
            foreach (CommissionItem item in GetCash( typeof(CommissionItem)).Cash)
            {
                // Each entry starts with identity -1, IsCheck false and an empty description. The
                // saved rows below then overwrite the entries that have a setting.
                ReconciliationTemplateCommissionItem newData = new ReconciliationTemplateCommissionItem(template, -1, item, false, string.Empty);
				// Entries are keyed by item ID. Hashtable.Add throws ArgumentException if two
				// stored items share an ID.
				hashData.Add(item.ID, newData);
            }

            foreach (ReconciliationTemplateCommissionItemData data in array)
            {
                // Rows for other templates are ignored, because the caller passes the same
                // settings array for every template in the reply. Example: items 1, 2 and 3 with
                // one saved row for item 2 give three entries, and only item 2 carries the saved
                // ID, description and IsCheck.
                if (data.TemplateID == template.Identity)
                {
					((ReconciliationTemplateCommissionItem)hashData[data.CommissionItemID]).Description = data.Description;
					((ReconciliationTemplateCommissionItem)hashData[data.CommissionItemID]).IsCheck= data.IsCommission;
					((ReconciliationTemplateCommissionItem)hashData[data.CommissionItemID]).SetNewIdentity(data.ID);
                }
            }

			// The result follows the order in which the Hashtable enumerates, not item order or ID
			// order.
			foreach(DictionaryEntry	dicEntry in hashData)
				returnData.Add(dicEntry.Value);

			return (ReconciliationTemplateCommissionItem[])returnData.ToArray(typeof(ReconciliationTemplateCommissionItem));
        }

        #endregion operator CommissionItem for ReconciliationTemplateCommissionItemData

        #region operator CommissionType for ReconciliationTemplateCommissionTypeData
        /// <summary>
        /// search_ReconciliationTemplateCommissionTypeData
        /// </summary>
        /// <remarks>
        ///     search_ReconciliationTemplateCommissionTypeData
        /// </remarks>
        /// <param name="array" type="ReconciliationTemplateCommissionTypeData[]">
        ///     <para>
        ///         array
        ///     </para>
        /// </param>
        /// <param name="template" type="ReconciliationTemplate">
        ///     <para>
        ///         template
        ///     </para>
        /// </param>
        /// <returns>ReconciliationTemplateCommissionType[]</returns>
        /// 
        static ReconciliationTemplateCommissionType[] search_ReconciliationTemplateCommissionTypeData(ReconciliationTemplateCommissionTypeData[] array, ReconciliationTemplate template)
        {
			// Unlike the item version, only the saved rows for the template produce entries. Each
			// commission type is resolved through FindCommissionType, which throws
			// NotSupportedException if the CommissionType store is not loaded, or if the ID is
			// unknown and is not one of the three CommissionTypeDictionary entries.
			ArrayList returnData = new ArrayList();
            foreach (ReconciliationTemplateCommissionTypeData data in array)
            {
                if (data.TemplateID == template.Identity)
                {
					// The row ID becomes the entry's identity, and CollNumber is carried over
					// unchanged.
					ReconciliationTemplateCommissionType newData = new ReconciliationTemplateCommissionType(template, data.ID, FindCommissionType(data.CommissionTypeID), data.CollNumber);
					returnData.Add(newData);
                }
            }

			return (ReconciliationTemplateCommissionType[])returnData.ToArray(typeof(ReconciliationTemplateCommissionType));
        }
        #endregion operator CommissionType for ReconciliationTemplateCommissionTypeData

        /// <summary>
        /// ConvertReconciliationTemplateDataToReconcoliationTemplate
        /// </summary>
        static ReconciliationTemplate[] ConvertReconciliationTemplateDataToReconcoliationTemplate(ReconciliationTemplateData[] templates, ReconciliationTemplateCommissionItemData[] commissionItemSettings, ReconciliationTemplateCommissionTypeData[] commissionTypeSettings)
        {
            // One template per record. Each template then gets its own commission-item and
            // commission-type settings, taken from the shared setting arrays by TemplateID.
            ReconciliationTemplate[] retVal = new ReconciliationTemplate[templates.Length];

            for (int i = 0; i < retVal.Length; i++)
            {
                ReconciliationTemplateData data = templates[i];

                // The record ID is cast to int for the constructor, so the template's identity is
                // an int.
                ReconciliationTemplate template = new ReconciliationTemplate((int)data.ID);
                template.AccountName = data.AccountName;
                // ColumnCount and HeaderRow become strings here.
                // ConvertReconciliationTemplateToReconciliationTemplateData parses them back into
                // bytes, so they round-trip only while they stay numeric.
                template.ColumnCount = data.ColumnCount.ToString();
                template.ESN = data.ESN;
                template.FirstRow = data.FirstRow;
                template.HeaderRow = data.HeaderRow.ToString();
                template.IsAccountName = data.IsAccountName;
                template.IsESN = data.IsESN;
                template.IsPhoneNumber = data.IsPhoneNumber;
                template.IsRecordType = data.IsRecordType;
                // The record field IsIsReferenceID feeds IsReferenceID, and the reverse converter
                // writes it back to that same field.
                template.IsReferenceID = data.IsIsReferenceID;
                template.IsSIM = data.IsSIM;
                template.LastRow = data.LastRow;
                template.Name = data.Name;
                template.Note = data.Note;
                template.NotReceivedStatus = data.NotReceivedStatus;
                template.PhoneNumber = data.PhoneNumber;
                template.ReceivedStatus = data.ReceivedStatus;
                template.ReferenceID = data.ReferenceID;
                template.SheetName = data.SheetName;
                template.SIM = data.SIM;
                template.RecordType = data.RecordType;
                template.Note = data.Note;

                // Every known commission item is passed to Set with its ID, description and check
                // flag, so the template receives an entry for items that have no saved row as
                // well.
                ReconciliationTemplateCommissionItem[] commissionItemsSettings1 = search_ReconciliationTemplateCommissionItemData(commissionItemSettings, template);
                foreach (ReconciliationTemplateCommissionItem comItem in commissionItemsSettings1)
                {
					template.CommissionsSettings.Set(comItem.CommissionItem.ID, comItem.Description, comItem.IsCheck);
                }

                // CommissionTypesSettings is cleared before the rows are added, so it ends up
                // holding only the rows added here. Commission items are set one by one and are
                // not cleared first.
                template.CommissionTypesSettings.Clear();
                ReconciliationTemplateCommissionType[] commissionTypeSettings1 = search_ReconciliationTemplateCommissionTypeData(commissionTypeSettings, template);
                foreach (ReconciliationTemplateCommissionType comType in commissionTypeSettings1)
                {
                    template.CommissionTypesSettings.Add(comType.Identity, comType.Commission.Identity, comType.CollNumber);
                }

                retVal[i] = template;
            }

            return retVal;
        }

        /// <summary>
        /// ConvertReconciliationTemplateToReconciliationTemplateData
        /// </summary>
        /// <remarks>
        ///     ConvertReconciliationTemplateToReconciliationTemplateData
        /// </remarks>
        /// <param name="template" type="ReconciliationTemplate">
        ///     <para>
        ///         template
        ///     </para>
        /// </param>
        /// <param name="templateData" type="MelreVex.Wireless.Contracts.CommissionTools.ReconciliationTemplateData">
        ///     <para>
        ///         templateData
        ///     </para>
        /// </param>
        /// <param name="commissionItems" type="MelreVex.Wireless.Contracts.CommissionTools.ReconciliationTemplateCommissionItemData[]">
        ///     <para>
        ///         commissionItems
        ///     </para>
        /// </param>
        /// <param name="commissionTypes" type="MelreVex.Wireless.Contracts.CommissionTools.ReconciliationTemplateCommissionTypeData[]">
        ///     <para>
        ///         commissionTypes
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        private static bool ConvertReconciliationTemplateToReconciliationTemplateData(ReconciliationTemplate template, out ReconciliationTemplateData templateData, out ReconciliationTemplateCommissionItemData[] commissionItems, out ReconciliationTemplateCommissionTypeData[] commissionTypes)
        {
            // Flattens a template into the record plus two setting arrays. The out values are the
            // only results, and the method returns true on every path.
            templateData = new ReconciliationTemplateData();
            templateData.ID = template.Identity;
            templateData.AccountName = template.AccountName;
            // Non-numeric text becomes 0. In the default unchecked context, the byte cast keeps
            // only the low eight bits, so "300" parses to 300 and is sent as 44, and "-1" is sent
            // as 255.
            templateData.ColumnCount = (byte)(int.TryParse(template.ColumnCount, out int columnCount) ? columnCount : 0);
            templateData.ESN = template.ESN;
            templateData.FirstRow = template.FirstRow;
            templateData.HeaderRow = (byte)(int.TryParse(template.HeaderRow, out int headerRow) ? headerRow : 0);
            templateData.IsAccountName = template.IsAccountName;
            templateData.IsESN = template.IsESN;
            // IsReferenceID goes back into the record field named IsIsReferenceID, which mirrors
            // the read in the forward converter.
            templateData.IsIsReferenceID = template.IsReferenceID;
            templateData.IsPhoneNumber = template.IsPhoneNumber;
            templateData.IsRecordType = template.IsRecordType;
            templateData.IsSIM = template.IsSIM;
            templateData.LastRow = template.LastRow;
            templateData.Name = template.Name;
            templateData.Note = template.Note;
            templateData.NotReceivedStatus = template.NotReceivedStatus;
            templateData.PhoneNumber = template.PhoneNumber;
            templateData.ReceivedStatus = template.ReceivedStatus;
            templateData.RecordType = template.RecordType;
            templateData.ReferenceID = template.ReferenceID;
            templateData.SheetName = template.SheetName;
            templateData.SIM = template.SIM;

            // Each setting is sent with its own identity. TemplateID comes from each setting's
            // OwnerTemplate, not from the template argument, and CommissionItemID comes from the
            // setting's CommissionItem.
            commissionItems = new ReconciliationTemplateCommissionItemData[template.CommissionsSettings.Count];
            for (int i = 0; i < template.CommissionsSettings.Count; i++)
            {
                commissionItems[i] = new ReconciliationTemplateCommissionItemData();
                commissionItems[i].ID = template.CommissionsSettings[i].Identity;
                commissionItems[i].IsCommission = template.CommissionsSettings[i].IsCheck;
                commissionItems[i].TemplateID = template.CommissionsSettings[i].OwnerTemplate.Identity;
                commissionItems[i].Description = template.CommissionsSettings[i].Description;
                commissionItems[i].CommissionItemID = template.CommissionsSettings[i].CommissionItem.ID;
            }

            // Type settings are copied in index order, with CollNumber, the commission type's
            // identity, the setting's identity and its owner template's identity.
            commissionTypes = new ReconciliationTemplateCommissionTypeData[template.CommissionTypesSettings.Count];
            for (int i = 0; i < template.CommissionTypesSettings.Count; i++)
            {
                commissionTypes[i] = new ReconciliationTemplateCommissionTypeData();
                commissionTypes[i].CollNumber = template.CommissionTypesSettings[i].CollNumber;
                commissionTypes[i].CommissionTypeID = template.CommissionTypesSettings[i].Commission.Identity;
                commissionTypes[i].ID = template.CommissionTypesSettings[i].Identity;
                commissionTypes[i].TemplateID = template.CommissionTypesSettings[i].OwnerTemplate.Identity;
            }

            return true;
        }

        internal static bool RemoveReconciliationTermplateCommissionType(int[] ids)
        {
            // Only the server call is made. No local store holds reconciliation template
            // commission types, and the method returns true once the call returns.
            GetServicePlanManager().ServiceOperation(o => o.RemoveReconciliationTermplateCommissionType(ids));

            return true;
        }

        //End of commission reconsilation temmplate
        #endregion Utils
        #region Serice Plan Option

        /// <summary>
        /// GetServicePlanOption
        /// </summary>
        /// <remarks>
        ///     GetServicePlanOption
        /// </remarks>
        /// <param name="servicePlan" type="ServicePlan">
        ///     <para>
        ///         servicePlan
        ///     </para>
        /// </param>
        /// <returns>ServicePlanOpion2ServicePlan[]</returns>
        /// 
        public static ServicePlanOpion2ServicePlan[] GetServicePlanOption(ServicePlan servicePlan)
        {
			// Builds the full option list for one plan, keyed by option identity. Saved links of
			// the plan whose option is active are added first. Then every option of the plan's
			// carrier that has no entry yet is added as a new, unsaved link whose IsDefault is the
			// option's CarrierDefault. Example: carrier options A, B and C with one saved link for
			// B give links for all three, and B keeps its saved IsDefault.
			Hashtable planOPionHash = new Hashtable();
			for (int i = 0; i < GetCash( typeof(ServicePlanOpion2ServicePlan)).Cash.Count; i++)
			{
				ServicePlanOpion2ServicePlan sOP = (ServicePlanOpion2ServicePlan) GetCash(typeof(ServicePlanOpion2ServicePlan)).Cash[i];
				// GetCash is called on every pass. The link store is read as it is and is not
				// loaded here.
				if (sOP.OwnerServicePlan.Identity == servicePlan.Identity && sOP.PlanOption.IsActive)
				{
					planOPionHash[sOP.PlanOption.Identity] = sOP;
				}
			}

			for (int i = 0; i < CashServicePlanOption.Count; i++)
			{
				ServicePlanOption sOP = (ServicePlanOption)CashServicePlanOption[i];
				// The carrier match goes through each option's group and that group's carrier, and
				// through the plan's group and its carrier, so all four owner links must be set.
				if (sOP.OwnerServicePlanOptionGroup.OwnerCarrier.Identity == servicePlan.OwnerServicePlanGroup.OwnerCarrier.Identity)
				{
					// An option whose saved link was skipped because it is inactive still arrives
					// here. It has no entry yet, so it comes back as a new link with IsDefault
					// taken from CarrierDefault.
					if (!planOPionHash.Contains(sOP.Identity))
					{
						planOPionHash.Add(sOP.Identity, new ServicePlanOpion2ServicePlan(sOP, servicePlan, sOP.CarrierDefault));
					}
				}
			}

			// The array is filled from the Hashtable's Values in the Hashtable's own order, so
			// callers get the links in no particular order.
			ServicePlanOpion2ServicePlan[] plan2PlanoPion = new ServicePlanOpion2ServicePlan[planOPionHash.Count];
			planOPionHash.Values.CopyTo(plan2PlanoPion, 0);
			return plan2PlanoPion;

        }

        #endregion Serice Pan Option

        #region Service Group

        /// <summary>
        /// FindServicePlanGroup
        /// </summary>
        /// <remarks>
        ///     FindServicePlanGroup
        /// </remarks>
        /// <param name="identity" type="int">
        ///     <para>
        ///         identity
        ///     </para>
        /// </param>
        /// <returns>ServicePlanGroup</returns>
        /// 
        public static ServicePlanGroup FindServicePlanGroup(int identity, bool withCache = true)
        {

            // With withCache false the bulk load is skipped, and a miss goes straight to a
            // single-group server request. With true, the first call loads all groups, plans,
            // options and links before the lookup.
            if (withCache && !GetCash( typeof(ServicePlanGroup)).IsLoaded)
            {
                LoadServicePlanGroupAndServicePlans();
            }

            //first try to find in cash
            ServicePlanGroup group = (ServicePlanGroup)GetCash( typeof(ServicePlanGroup)).GetObjectByIdentity(identity);
            if (group != null)//if contains in cash just return him
                return group;

            LoadServicePlanGroupItemInputMsg inMsg = new LoadServicePlanGroupItemInputMsg();
            inMsg.ServicePlanGroupID = identity;
            //try to find on server
            LoadServicePlanGroupItemOutMsg outmsg = GetServicePlanManager().ServiceOperation<LoadServicePlanGroupItemOutMsg>
                (o => o.GetServicePlanGroupItem(inMsg));

            // A null group in the reply means the ID is unknown. Null is returned and nothing is
            // pushed.
            if (outmsg.ServicePlanGroup == null)
                return null;

            // The single record is converted without a carrier argument, so its owner carrier is
            // resolved through FindCarrier, which may itself load carriers.
            ServicePlanGroup[] groups = ConvertServicePlanGroupDataToServicePlanGroup(new ServicePlanGroupData[]{ outmsg.ServicePlanGroup});

            //cash found group
            GetCash( typeof(ServicePlanGroup)).Push(groups, true);

            //and return him to customer
            return groups[0];
        }

        /// <summary>
        /// Same lookup order as FindServicePlanGroup, but with no withCache switch. On first use it
        /// bulk-loads the option groups and their options, then looks in the store, then requests a
        /// single group.
        /// </summary>
        public static ServicePlanOptionGroup FindServicePlanOptionGroup(int identity)
        {
            if (!GetCash(typeof(ServicePlanOptionGroup)).IsLoaded)
            {
                LoadServicePlanOptionGroupAndServicePlanOptions();
            }

            //first try to find in cash
            ServicePlanOptionGroup group = (ServicePlanOptionGroup)GetCash(typeof(ServicePlanOptionGroup)).GetObjectByIdentity(identity);
            if (group != null)//if contains in cash just return him
                return group;

            LoadServicePlanOptionGroupItemInputMsg inMsg = new LoadServicePlanOptionGroupItemInputMsg();
            inMsg.ServicePlanOptionGroupID = identity;
            //try to find on server
            LoadServicePlanOptionGroupItemOutMsg outmsg = GetServicePlanManager().ServiceOperation<LoadServicePlanOptionGroupItemOutMsg>
                (o => o.GetServicePlanOptionGroupItem(inMsg));

            if (outmsg.ServicePlanOptionGroup == null)
                return null;

            // The group fetched alone is pushed, so the next lookup of the same ID is answered
            // from the store.
            ServicePlanOptionGroup[] groups = ConvertServicePlanOptionGroupDataToServicePlanOptionGroup(new ServicePlanOptionGroupData[] { outmsg.ServicePlanOptionGroup });

            //cash found group
            GetCash(typeof(ServicePlanOptionGroup)).Push(groups, true);

            //and return him to customer
            return groups[0];
        }
        #endregion Service Group

        #region Find

        /// <summary>
        /// FindCarrier
        /// </summary>
        /// <remarks>
        ///     FindCarrier
        /// </remarks>
        /// <param name="carrierID" type="int">
        ///     <para>
        ///         carrierID
        ///     </para>
        /// </param>
        /// <returns>Carrier</returns>
        /// 
        internal static Carrier FindCarrier(int carrierID)
        {
            // The first call loads every carrier together with their terms, types, markets and
            // dealer codes through GetCarriers. A carrier still missing after that is fetched by
            // ID and returned without being pushed into the Carrier store, so each later lookup of
            // that ID repeats the request.
            if (!GetCash( typeof(Carrier)).IsLoaded)
                GetCarriers();

            Carrier retVal = (Carrier)GetCash( typeof(Carrier)).GetObjectByIdentity(carrierID);
            if (retVal != null)
                return retVal;

            LoadCarriersInputMsg inputMsg = new LoadCarriersInputMsg();
            inputMsg.CarrierID = carrierID;
            // The filter ID is sent together with its Specified flag. GetCarriers sends the same
            // message type with neither field set.
            inputMsg.CarrierIDSpecified = true;

            Carrier[] carriers = ConvertCarrierDataToCarrier(GetServicePlanManager().ServiceOperation(o => o.CarriersGet(inputMsg)).Carriers);
            // If the reply holds no carriers, retVal is still null from the store lookup and the
            // method returns null.
            if (carriers != null && carriers.Any())
                retVal = carriers[0];
            return retVal;
        }

        /// <summary>
        /// FindStore
        /// </summary>
        /// <remarks>
        ///     FindStore
        /// </remarks>
        /// <param name="identity" type="int">
        ///     <para>
        ///         identity
        ///     </para>
        /// </param>
        /// <returns>Store</returns>
        /// 
        private static Store FindStore(int identity)
        {
            // An empty store, not IsLoaded, triggers LoadSystemDictionaries here. That call
            // refills stores, contract terms, commission types and contract types together.
            if (GetCash( typeof(Store)).Cash.Count == 0)
                LoadSystemDictionaries();

            Store retVal = (Store)GetCash( typeof(Store)).GetObjectByIdentity(identity);
            if (retVal != null)
                return retVal;

            LoadStoreInputMsg inputMsg = new LoadStoreInputMsg();
            inputMsg.StoreID = identity;

            // A store still missing after the dictionaries load is fetched on its own and pushed
            // with true, so later lookups for it are answered locally.
            LoadStoreOutMsg outMag = GetServicePlanManager().ServiceOperation(o => o.LoadStore(inputMsg));
            Store[] stores = ConvertStoreDataToStore(new StoreData[] { outMag.Store });
            GetCash( typeof(Store)).Push(stores, true);

            return stores[0];
        }

        /// <summary>
        /// FindMarket
        /// </summary>
        /// <remarks>
        ///     FindMarket
        /// </remarks>
        /// <param name="identity" type="Guid">
        ///     <para>
        ///         identity
        ///     </para>
        /// </param>
        /// <returns>CarrierMarket</returns>
        /// 
        private static CarrierMarket FindMarket(Guid identity)
        {
            // There is no bulk load here: only markets already in the store are searched. Before
            // GetCarriers has run, every lookup goes to the server. The server result is not
            // pushed, and a null Market in the reply gives null.
            foreach (CarrierMarket market in GetCash( typeof(CarrierMarket)).Cash)
            {
                if (market.Identity == identity)
                    return market;
            }

            LoadMarketsInputMsg inputData = new LoadMarketsInputMsg();
            // The Guid filter is sent with MarketIDSpecified set. GetMarketStore sends the same
            // input type without a filter to get every pair.
            inputData.MarketID = identity;
            inputData.MarketIDSpecified = true;

            LoadMarketsOutMsg outDatas = GetServicePlanManager().ServiceOperation(o => o.GetMarketStores(inputData));

            return ConvertCarrierMarkerDataToCarrierMarket(new CarrierMarketData[] { outDatas.Market })[0];
        }

        /// <summary>
        /// FindServicePlanOptionByCarrier
        /// </summary>
        /// <remarks>
        ///     FindServicePlanOptionByCarrier
        /// </remarks>
        /// <param name="carrier" type="MelreVex.Wireless.Business2.ServicePlanManagements.Carrier">
        ///     <para>
        ///         carrier
        ///     </para>
        /// </param>
        /// <returns>ServicePlanOption[]</returns>
        /// 
        public static ServicePlanOption[] FindServicePlanOptionByCarrier(Carrier carrier)
        {
            // Reads the option store as it is, without loading it. addedID keeps only the first
            // object seen for each identity, so an option that sits in the store twice appears
            // once. ArrayList.Contains is linear, so the cost grows with the square of the result
            // size.
            ArrayList returnData = new ArrayList();
            ArrayList addedID = new ArrayList();
            foreach (ServicePlanOption data in GetCash(typeof(ServicePlanOption)).Cash)
            {
                if (!addedID.Contains(data.Identity) && data.OwnerServicePlanOptionGroup.OwnerCarrier.Identity == carrier.Identity)
                {
                        returnData.Add(data);
                        addedID.Add(data.Identity);
                }
            }
            return (ServicePlanOption[])returnData.ToArray(typeof(ServicePlanOption));
        }

        /// <summary>
        /// With withCache true and the plan store not loaded, the group-and-plan load runs first.
        /// With false, the store is only searched, and a miss goes straight to the single-plan
        /// request.
        /// </summary>
        internal static ServicePlan FindServicePlanByID(int servicePlanID, bool withCache = true)
        {
            if (withCache && !GetCash( typeof(ServicePlan)).IsLoaded)
            {
                LoadServicePlanGroupAndServicePlans(servicePlanID);
            }

            //first try to find in cash
            ServicePlan servicePlan = (ServicePlan)GetCash( typeof(ServicePlan)).GetObjectByIdentity(servicePlanID);
            if (servicePlan != null)//if contains in cash just return him
                return servicePlan;

            //try find service plan from db
            LoadServicePlanInputMsg inMsg = new LoadServicePlanInputMsg();
            inMsg.ServicePlanID = servicePlanID;
            inMsg.IsLoadServicePlan2PlanOptions = false;
            // A miss makes a single-plan request. The reply is converted with the same withCache
            // flag, so the owner group is looked up under the same rule.
            LoadServicePlanOutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadServicePlanOutMsg>(o => o.LoadServicePlan(inMsg));

            ServicePlan[] plans = ConvertServicePlanDataToServicePlan(outMsg.ServicePlans, withCache);
            
            // Plans are pushed before the links are merged. The link converter resolves each
            // link's plan through FindServicePlanByID, and without the push it would miss that
            // plan and request it again.
            GetCash(typeof(ServicePlan)).Push(plans, true);

            if(withCache)            
                MergeServicePlanOpion2ServicePlan(outMsg.ServicePlan2PlanOptions);
                                             
            //caching plan options
            LoadServicePlanOptions();

            //caching service plan codes
            LoadServicePlanCodes(plans);

            // plans[0] needs at least one plan in the reply. An empty reply throws
            // IndexOutOfRangeException here.
            return plans[0];
        }


        internal static void LoadServicePlanOptions()
        {
            // Carriers are loaded first when needed. Option conversion then resolves each option's
            // group through FindServicePlanOptionGroup, and each group's carrier through
            // FindCarrier.
            if (!GetCash( typeof(Carrier)).IsLoaded)
                GetCarriers();

            LoadServicePlanOptionsInputMsg inputMsg = new LoadServicePlanOptionsInputMsg();
            // There is no IsLoaded guard. Every call fetches all options with an empty filter and
            // pushes them with true.
            LoadServicePlanOptionsOutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadServicePlanOptionsOutMsg>(o => o.LoadServicePlanOptions(inputMsg));
            GetCash( typeof(ServicePlanOption)).Push(ConvertServicePlanOptionDataToServicePlanOption(outMsg.ServicePlanOptions), true);
        }


        internal static void LoadServicePlanOptionGroupAndServicePlanOptions()
        {
            if (!GetCash(typeof(Carrier)).IsLoaded)
                GetCarriers();

            LoadServicePlanOptionGroupInputMsg inputMsg = new LoadServicePlanOptionGroupInputMsg();
            // One reply carries both option groups and options, which saves a second request for
            // the options.
            LoadServicePlanOptionGroupOutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadServicePlanOptionGroupOutMsg>(o => o.LoadServicePlanOptionGroupAndServicePlanOptions(inputMsg));
            ServicePlanOptionGroup[] groups = ConvertServicePlanOptionGroupDataToServicePlanOptionGroup(outMsg.ServicePlanOptionGroups);
            // Groups are pushed before the options are converted, so each option's group is in the
            // store when FindServicePlanOptionGroup is asked for it.
            GetCash(typeof(ServicePlanOptionGroup)).Push(groups, false);
            GetCash(typeof(ServicePlanOption)).Push(ConvertServicePlanOptionDataToServicePlanOption(outMsg.ServicePlanOptions), true);
        }

        /// <summary>
        /// FindServicePlanOptionByID
        /// </summary>
        /// <remarks>
        ///     FindServicePlanOptionByID
        /// </remarks>
        /// <param name="planOptionID" type="int">
        ///     <para>
        ///         planOptionID
        ///     </para>
        /// </param>
        /// <returns>ServicePlanOption</returns>
        /// 
        internal static ServicePlanOption FindServicePlanOptionByID(int planOptionID)
        {
            // The store reference is taken once. If Reset runs during the call, the push below
            // goes into the detached SystemObjectInfo and not into the new one.
            SystemObjectInfo cash = GetCash( typeof(ServicePlanOption));
            if (! cash.IsLoaded)
            {
                LoadServicePlanOptions();
            }

            //first try to find in cash
            ServicePlanOption planOption = (ServicePlanOption)cash.GetObjectByIdentity(planOptionID);
            if (planOption != null) //if contains in cash just return him
                return planOption;

            //load Service Plan Option
            LoadServicePlanOptionsInputMsg inputMsg = new LoadServicePlanOptionsInputMsg();
            inputMsg.ServicePlanOptionID = planOptionID;
            inputMsg.ServicePlanOptionIDSpecified = true;
            // A miss requests one option by ID, with its Specified flag set. The reply can also
            // carry the plan links for that option.
            LoadServicePlanOptionsOutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadServicePlanOptionsOutMsg>(o => o.LoadServicePlanOptions(inputMsg));
            // A null first element means the ID is unknown, and null is returned without a push.
            // An empty array throws IndexOutOfRangeException at this index.
            if (outMsg.ServicePlanOptions[0] == null)
            {
                return null;
            }

            ServicePlanOption[] sp = ConvertServicePlanOptionDataToServicePlanOption(outMsg.ServicePlanOptions);
            cash.Push(sp, true);
            // The links returned with the option are merged, so GetServicePlanOption and
            // FindServicePlan2ServicePlanOption see them.
            MergeServicePlanOpion2ServicePlan(outMsg.ServicePlan2PlanOptions);
            return sp[0];
        }

        /// <summary>
        /// Links are matched by the pair of plan identity and option identity. Example: the store
        /// holds (plan 5, option 9, default false) and the reply has (5, 9, true) and (5, 10,
        /// false); the first is changed in place to true, and the second is pushed as a new link.
        /// </summary>
        private static void MergeServicePlanOpion2ServicePlan(ServicePlan2ServicePlanOptionData[] datas)
        {
            // Null or empty input returns before any conversion, so no Find call runs for it.
            if(datas == null || datas.Length == 0) return;
            
            ServicePlanOpion2ServicePlan[] loadedPOOptions = ConvertSP2SPODataToSP2SPO(datas);
            if (loadedPOOptions.Length != 0)
            {
                //Update data for old plan - plan option mappings or add plan option for new mappings
                //  There is not deleting links plan service-planservice feature. One planservice must have relation 
                //  to all of the featurean;Also one feature can hold relation to lots of plan service

                ArrayList POOptions = new ArrayList();
                foreach (ServicePlanOpion2ServicePlan item in loadedPOOptions)
                {
                    ServicePlanOpion2ServicePlan POOption = null;
                    // The whole link store is scanned once for each loaded link, so the cost grows
                    // with the store size times the reply size.
                    foreach (ServicePlanOpion2ServicePlan item1 in GetCash(typeof (ServicePlanOpion2ServicePlan)).Cash)
                    {
                        if (item1.OwnerServicePlan.Identity == item.OwnerServicePlan.Identity &&
                            item1.PlanOption.Identity == item.PlanOption.Identity)
                        {
                            POOption = item1;
                            break;
                        }
                    }
                    if (POOption != null)
                    {
                        if (POOption.IsDefault != item.IsDefault)
                            POOption.IsDefault = item.IsDefault;
                    }
                    else if (POOption == null)
                        POOptions.Add(item);
                }
                // New links are pushed together with false, after the scan, so links added in this
                // call are not found by the matching loop for later items of the same reply.
                if (POOptions.Count > 0)
                    GetCash(typeof(ServicePlanOpion2ServicePlan)).Push(POOptions.ToArray(), false);
            }
        }

        /// <summary>
        /// FindCommissionType
        /// </summary>
        /// <remarks>
        ///     FindCommissionType
        /// </remarks>
        /// <param name="commissionTypeID" type="int">
        ///     <para>
        ///         commissionTypeID
        ///     </para>
        /// </param>
        /// <returns>CommissionType</returns>
        /// 
        private static CommissionType FindCommissionType(int commissionTypeID)
        {
            // This never loads anything. The CommissionType store must already be filled, by
            // GetSystemCommissionTypes or LoadSystemDictionaries. IDs not in the store fall back
            // to the three fixed CommissionTypeDictionary entries, compared by Identity, and any
            // other ID throws NotSupportedException.
            if (GetCash( typeof(CommissionType)).IsLoaded)
            {
                CommissionType retVal = (CommissionType)GetCash( typeof(CommissionType)).GetObjectByIdentity(commissionTypeID);
                if (retVal != null)
                    return retVal;
                else
                {
                    if (commissionTypeID == CommissionTypeDictionary.Other.Identity)
                        return CommissionTypeDictionary.Other;
                    if (commissionTypeID == CommissionTypeDictionary.EquipmentRebate.Identity)
                        return CommissionTypeDictionary.EquipmentRebate;
                    if (commissionTypeID == CommissionTypeDictionary.ChargeBack.Identity)
                        return CommissionTypeDictionary.ChargeBack;

                    throw new NotSupportedException("[CommissionType] Lazy load not supported");
                }
            }
            else
                throw new NotSupportedException("[CommissionType] Lazy load not supported");
        }

        /// <summary>
        /// FindCommissionItem
        /// </summary>
        /// <remarks>
        ///     FindCommissionItem
        /// </remarks>
        /// <param name="commissionItemID" type="int">
        ///     <para>
        ///         commissionItemID
        ///     </para>
        /// </param>
        /// <returns>CommissionItem</returns>
        /// 
        private static CommissionItem FindCommissionItem(int commissionItemID)
        {
            // Same rule for commission items: the store must already be loaded, for example by
            // GetCommissionItemAll. An unknown ID throws NotSupportedException, and so does any
            // lookup before the load.
            if (GetCash( typeof(CommissionItem)).IsLoaded)
            {
                foreach (CommissionItem item in GetCash( typeof(CommissionItem)).Cash )
                {
                    if (item.ID == commissionItemID)
                        return item;
                }

                throw new NotSupportedException("[CommissionItem] Lazy load not supported");

            }
            else
                throw new NotSupportedException("[CommissionItem] Lazy load not supported");
        }

        /// <summary>
        /// FindServicePlan2ServicePlanOption
        /// </summary>
        /// <remarks>
        ///     FindServicePlan2ServicePlanOption
        /// </remarks>
        /// <param name="servicePlanID" type="int">
        ///     <para>
        ///         servicePlanID
        ///     </para>
        /// </param>
        /// <param name="planOptionID" type="int">
        ///     <para>
        ///         planOptionID
        ///     </para>
        /// </param>
        /// <returns>ServicePlanOpion2ServicePlan</returns>
        /// 
        private static ServicePlanOpion2ServicePlan FindServicePlan2ServicePlanOption(int servicePlanID, int planOptionID)
        {
            // Returns the first link in the store for the plan and option pair, or null. There is
            // no server call and no load.
            foreach (ServicePlanOpion2ServicePlan item in GetCash( typeof(ServicePlanOpion2ServicePlan)).Cash )
            {
                if (item.PlanOption.Identity == planOptionID && item.OwnerServicePlan.Identity == servicePlanID)
                    return item;
            }

            return null;
        }
        #endregion Find

        #region System Dictionaries

        public static void LoadSystemDictionaries()
        {
            // One request fills four stores at once: stores, contract terms, commission types and
            // contract types. This method has no guard of its own; the callers check IsLoaded
            // first or, in FindStore, an empty store.
            LoadSystemDictionariesOutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadSystemDictionariesOutMsg>(o => o.LoadSystemDictionaries(null));

            ContractTerm[] terms = new ContractTerm[outMsg.ContractTerms.Length];
            CommissionType[] types = new CommissionType[outMsg.CommissionTypes.Length];
            ContractType[] types1 = new ContractType[outMsg.ContractTypes.Length];

            // The three dictionary arrays are built before anything is pushed. The Length of each
            // list is read first, so a reply missing any of these lists throws before any store
            // changes.
            for (int i = 0; i < terms.Length; i++)
                terms[i] = new ContractTerm(outMsg.ContractTerms[i].ID, outMsg.ContractTerms[i].Term);
            for (int i = 0; i < types.Length; i++)
                types[i] = new CommissionType(outMsg.CommissionTypes[i].ID, outMsg.CommissionTypes[i].Name, outMsg.CommissionTypes[i].ReferenceNumber);
            for (int i = 0; i < types1.Length; i++)
                types1[i] = new ContractType(outMsg.ContractTypes[i].ID, outMsg.ContractTypes[i].Name, outMsg.ContractTypes[i].ReferenceNumber);

            // Stores are pushed first, and their conversion happens at this point. A null Stores
            // array therefore throws before the terms and types are pushed.
            GetCash( typeof(Store)).Push(ConvertStoreDataToStore(outMsg.Stores), true);
            GetCash( typeof(ContractTerm)).Push(terms, true);
            GetCash( typeof(CommissionType)).Push(types, true);
            GetCash( typeof(ContractType)).Push(types1, true);
        }

        /// <summary>
        /// The three GetSystem* methods share this lock, so only one of them checks and loads the
        /// dictionaries at a time. FindStore and LoadServicePlanGroupAndServicePlans call
        /// LoadSystemDictionaries without it.
        /// </summary>
        static object so_loadSystemDictionaries = new object();
        /// <summary>
        /// GetSytemCommissionTypes
        /// </summary>
        /// <remarks>
        ///     GetSytemCommissionTypes
        /// </remarks>
        /// <returns>CommissionType[]</returns>
        /// 
        public static CommissionType[] GetSystemCommissionTypes()
        {
            // The IsLoaded check and the load sit inside the lock, so two threads cannot both see
            // an unloaded store and both load. The copy to an array is made after the lock is
            // released.
            lock (so_loadSystemDictionaries)
            {
                if (!GetCash( typeof(CommissionType)).IsLoaded)
                    LoadSystemDictionaries();
            }

            return (CommissionType[])GetCash( typeof(CommissionType)).Cash.ToArray(typeof(CommissionType));

        }


        /// <summary>
        /// GetSystemContractTerms
        /// </summary>
        /// <remarks>
        ///     GetSystemContractTerms
        /// </remarks>
        /// <returns>ContractTerm[]</returns>
        /// 
        public static ContractTerm[] GetSystemContractTerms()
        {
            lock (so_loadSystemDictionaries)
            {
                // The check here is on the ContractTerm store. Because one load fills all four
                // stores, any of the GetSystem* methods loads the data for the other two as well.
                if (!GetCash( typeof(ContractTerm)).IsLoaded)
                    LoadSystemDictionaries();
            }

            return (ContractTerm[])GetCash( typeof(ContractTerm)).Cash.ToArray(typeof(ContractTerm));
        }

        /// <summary>
        /// GetSystemContractTypes
        /// </summary>
        /// <remarks>
        ///     GetSystemContractTypes
        /// </remarks>
        /// <returns>ContractType[]</returns>
        /// 
        public static ContractType[] GetSystemContractTypes()
        {
            lock (so_loadSystemDictionaries)
            {
                if (!GetCash( typeof(ContractType)).IsLoaded)
                    LoadSystemDictionaries();
            }

            return (ContractType[])GetCash( typeof(ContractType)).Cash.ToArray(typeof(ContractType));
        }
        #endregion SystemDictionaries

        #region Carrier

        /// <summary>
        /// CarrierCreateNew
        /// </summary>
        /// <remarks>
        ///     CarrierCreateNew
        /// </remarks>
        /// <param name="newCarrier" type="Carrier">
        ///     <para>
        ///         newCarrier
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool CarrierCreateNew(Carrier newCarrier)
        {
            // Sends the carrier with ID -1 and only Name, IsActive and ReferenceNumber. The reply
            // supplies the new identity and the carrier's initial terms, types, markets,
            // commission types and market stores, which are then pushed into their stores.
            CarrierData newCarrierData = new CarrierData();
            newCarrierData.ID = -1;
            newCarrierData.IsActive = newCarrier.IsActive;
            newCarrierData.Name = newCarrier.Name;
            newCarrierData.ReferenceNumber = newCarrier.ReferenceNumber;

            CarrierCreateNewInputMsg inMsg = new CarrierCreateNewInputMsg();
            inMsg.NewCarrier = newCarrierData;

            CarrierCreateNewOutMsg outMsg = GetServicePlanManager().ServiceOperation<CarrierCreateNewOutMsg>(o => o.CarrierCreateNew(inMsg));

            // The identity is set before the push, so the Carrier store never holds the carrier
            // under its pre-save identity.
            newCarrier.SetNewIdentity(outMsg.NewCarrierIdentity);
            GetCash( typeof(Carrier)).Push(new object[] { newCarrier }, false);

            bool currentValue;
            // CarrierTerms may be null and is skipped in that case. The other four reply arrays
            // are converted without a null check.
            if (outMsg.CarrierTerms != null)
                GetCash( typeof(CarrierContractTerm)).Push(ConvertCarrierContractTermDataToCarrierContractTerm(outMsg.CarrierTerms));
            // These conversions get no carrier argument, so each record's owner comes from
            // FindCarrier, which finds the newly pushed carrier under its new identity.
            GetCash( typeof(CarrierContractType)).Push(ConvertCarrierContractTypeDataToCarrierContractType(outMsg.CarrierTypes));
            GetCash( typeof(CarrierMarket)).Push(ConvertCarrierMarkerDataToCarrierMarket(outMsg.CarrierMarkets));
            GetCash( typeof(CarrierCommissionType)).Push(ConvertCarrierCommissionTypeDataToCarrierCommissionType(outMsg.CarrierCommissions));
            // IsLoaded is read before this push and written back after it. Adding the new
            // carrier's market stores therefore does not change whether GetMarketStore later
            // fetches the full list.
            currentValue = GetCash( typeof(CarrierMarketStore)).IsLoaded;
            GetCash( typeof(CarrierMarketStore)).Push(Convert_MarketStoreDataToCarrierMarketStore(outMsg.MarketStores));
            GetCash( typeof(CarrierMarketStore)).IsLoaded = currentValue;

            return true;
        }

        /// <summary>
        /// RemoveCarrier
        /// </summary>
        /// <remarks>
        ///     RemoveCarrier
        /// </remarks>
        /// <param name="deletedCarriers" type="Carrier[]">
        ///     <para>
        ///         deletedCarriers
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool RemoveCarrier(Carrier[] deletedCarriers)
        {
            // The server delete runs first, and the local stores are trimmed only after it
            // returns. If the call fails before returning, no store changes.
            RemoveCarrierInputMsg inMsg = new RemoveCarrierInputMsg();
            inMsg.indentityDeletedCarriers = new int[deletedCarriers.Length];

            for (int i = 0; i < inMsg.indentityDeletedCarriers.Length; i++)
            {
                inMsg.indentityDeletedCarriers[i] = deletedCarriers[i].Identity;
            }

            GetServicePlanManager().ServiceOperation(o => o.RemoveCarriers(inMsg));

            //prepare and pop removing carrier in cashed lists
            ArrayList contractTerms = new ArrayList();
            ArrayList contractTypes = new ArrayList();
            ArrayList commissionTypes = new ArrayList();
            ArrayList markets = new ArrayList();
            ArrayList dealerCodes = new ArrayList();
            // The children to drop are gathered from each carrier's own collections rather than by
            // scanning the stores. Stored children that are not in those collections stay in their
            // stores.
            foreach (Carrier item in deletedCarriers)
            {

                foreach (CarrierCommissionType commType in item.CommissionTypes.CommissionTypes)
                    commissionTypes.Add(commType);
                foreach (CarrierContractType contractType in item.ContractTypes.ContractTypes)
                    contractTypes.Add(contractType);
                foreach (CarrierContractTerm contractTerm in item.ContractTerms.ContractTerms)
                    contractTerms.Add(contractTerm);
                foreach (CarrierMarket market in item.Markets.Markets)
                    markets.Add(market);
                foreach (CarrierDealerCode dealer in item.DealerCodes.DealerCodes)
                    dealerCodes.Add(dealer);
            }

            // Carriers are popped first and then each child type. Dealer codes are dropped from
            // their store as well, although the request itself sends only the carrier identities.
            GetCash( typeof(Carrier)).Pop(deletedCarriers);
            GetCash( typeof(CarrierCommissionType)).Pop(commissionTypes.ToArray());
            GetCash( typeof(CarrierContractType)).Pop(contractTypes.ToArray());
            GetCash( typeof(CarrierContractTerm)).Pop(contractTerms.ToArray());
            GetCash( typeof(CarrierMarket)).Pop(markets.ToArray());
            GetCash( typeof(CarrierDealerCode)).Pop(dealerCodes.ToArray());
            //End Find and delete list
            return true;
        }


        #region sync methods
        /// <summary>
        /// UpdateCarrier
        /// </summary>
        /// <remarks>
        ///     UpdateCarrier
        /// </remarks>
        /// <param name="updateCarriers" type="Carrier[]">
        ///     <para>
        ///         updateCarriers
        ///     </para>
        /// </param>
        /// <param name="contractTerms" type="CarrierContractTerm[]">
        ///     <para>
        ///         contractTerms
        ///     </para>
        /// </param>
        /// <param name="commissionTypes" type="CarrierCommissionType[]">
        ///     <para>
        ///         commissionTypes
        ///     </para>
        /// </param>
        /// <param name="contractTypes" type="CarrierContractType[]">
        ///     <para>
        ///         contractTypes
        ///     </para>
        /// </param>
        /// <param name="dealers" type="CarrierDealerCode[]">
        ///     <para>
        ///         dealers
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool UpdateCarrier(Carrier[] updateCarriers, CarrierContractTerm[] contractTerms, CarrierCommissionType[] commissionTypes,
                                         CarrierContractType[] contractTypes, CarrierDealerCode[] dealers)
        {
            #region prepare

            // Each child array is optional: null sends null for that part and makes its sync step
            // return at once. Carriers are always converted, so updateCarriers must not be null.
            CarrierData[] uCarriers = ConvertCarrierToCarrierData(updateCarriers);
            CarrierContractTypeData[] uContractCarriers = null;
            if (contractTypes != null)
                uContractCarriers = ConvertCarrierContractTypeToCarrierContractTypeData(contractTypes);

            CarrierContractTermData[] uContractTerms = null;
            if (contractTerms != null)
                uContractTerms = ConvertCarrierContractTermToCarrierContractTermData(contractTerms);

            CarrierCommissionTypeData[] cCommissions = null;
            if (commissionTypes != null)
                cCommissions = ConvertCarrierCommissionTypeToCarrierCommissionTypeData(commissionTypes);

            DealerData[] uDealers = null;
            if (dealers != null)
                uDealers = ConvertCarrierDealerCodeToCarrierDealerCodeData(dealers);
            #endregion prepare

            UpdateCarrierInputMsg inMsg = new UpdateCarrierInputMsg();
            inMsg.Carriers = uCarriers;
            inMsg.CommissionTypes = cCommissions;
            inMsg.ContractTerms = uContractTerms;
            inMsg.ContractTypes = uContractCarriers;
            inMsg.Dealers = uDealers;

            UpdateCarrierOutMsg outMsg = GetServicePlanManager().ServiceOperation(o => o.UpdateCarriers(inMsg));
            #region sync
            // Merge runs before the sync steps, and only after the server call has returned. The
            // sync steps then read the reply arrays.
            CopiedObjects.System.Merge();//for applying object merge
            
            // Each sync step pairs the sent array with the reply array by position: the n-th reply
            // record is applied to the n-th item that was sent. Dealer codes get no reply array,
            // so their step only copies field values.
            _syncCarrierContractTerm(contractTerms, outMsg.ContractTerms);
            
            _syncCarrierContractTypes(contractTypes, outMsg.ContractTypes);
            
            _syncCarrierDealerCodes(dealers);
            
            _syncCarrierCommissionTypes(commissionTypes, outMsg.CommissionTypes);
            

            #endregion sync
            return true;
        }

        /// <summary>
        /// When the reply is shorter than the sent array, or null, the remaining terms still have
        /// their values copied into the matching stored term but get no new identity. Example:
        /// three terms and two reply records; terms 0 and 1 take the reply IDs, and term 2 keeps
        /// its ID.
        /// </summary>
        private static void _syncCarrierContractTerm(CarrierContractTerm[] terms, CarrierContractTermData[] outTermsData)
        {
            if(terms==null || terms.Length == 0) return;
            int i = 0;

            foreach (CarrierContractTerm updt in terms)
            {
                CarrierContractTermData outData = null;
                if (outTermsData != null && i < outTermsData.Length)
                    outData = outTermsData[i];

                #region update cash
                foreach (CarrierContractTerm term in CashCarrierContractTerms)
                {
                    // The stored term is matched by the identity the client sent and by owner
                    // carrier. Its identity is replaced first, then its field values are copied
                    // from updt.
                    if (term.Identity == updt.Identity && updt.OwnerCarrier.Identity == term.OwnerCarrier.Identity)
                    {
                        if (outData != null)
                            term.SetNewIdentity(outData.ID);
                        term.IsActive = updt.IsActive;
                        term.Term = updt.Term;
                        term.ReferenceNumber = updt.ReferenceNumber;
                        term.IsDefault = updt.IsDefault;
                        #region copies & originals
                        // Copies and originals of the stored term that CopiedObjects.System knows
                        // about get the same new ID, so they keep pairing with it.
                        if (outData != null && CopiedObjects.System.IsHasCopy(term))
                        {
                            CarrierContractTerm copy = CopiedObjects.System.GetObjectCopy(term) as CarrierContractTerm;
                            if (copy != null)
                                copy.SetNewIdentity(outData.ID);
                        }
                        if (outData != null && CopiedObjects.System.IsHasOriginal(term))
                        {
                            CarrierContractTerm org = CopiedObjects.System.GetObjectOriginal(term) as CarrierContractTerm;
                            if (org != null)
                                org.SetNewIdentity(outData.ID);
                        }
                        #endregion copies & originals


                        break;
                    }
                }
                #endregion update cash

                // Without reply data there is no new ID, so the copy pass and the identity update
                // on updt are skipped.
                if (outData == null) { i++; continue; }

                #region updating copies
                // Every tracked copy of this type that still carries the old identity for the same
                // carrier is renumbered, including copies not linked to a stored term.
                foreach (CarrierContractTerm term in CopiedObjects.System.GetCopies(typeof(CarrierContractTerm)))
                {
                    if (term != null && term.Identity == updt.Identity && updt.OwnerCarrier.Identity == term.OwnerCarrier.Identity)
                    {
                        term.SetNewIdentity(outData.ID);
                    }
                }
                #endregion updating copies

                #region update "updt" object identity

                if (CopiedObjects.System.IsHasCopy(updt))
                {
                    CarrierContractTerm copy = CopiedObjects.System.GetObjectCopy(updt) as CarrierContractTerm;
                    if (copy != null)
                        copy.SetNewIdentity(outData.ID);
                }
                if (CopiedObjects.System.IsHasOriginal(updt))
                {
                    CarrierContractTerm org = CopiedObjects.System.GetObjectOriginal(updt) as CarrierContractTerm;
                    if (org != null)
                        org.SetNewIdentity(outData.ID);
                }
                #endregion update "updt" object identity
                // updt is renumbered last, because the loops above match on its old identity.
                // Renumbering it earlier would stop the store and copy searches from finding
                // anything.
                updt.SetNewIdentity(outData.ID);
                i++;
            }
        }

        /// <summary>
        /// Same pairing by position and the same renumbering as _syncCarrierContractTerm, for
        /// commission types. Only IsActive, Name and ReferenceNumber are copied, because commission
        /// types have no IsDefault.
        /// </summary>
        private static void _syncCarrierCommissionTypes(CarrierCommissionType[] commissionTypes, CarrierCommissionTypeData[] outCommissionTypeData)
        {
            if (commissionTypes == null || commissionTypes.Length == 0) return;
            int i = 0;

            foreach (CarrierCommissionType updt in commissionTypes)
            {
                CarrierCommissionTypeData outData = null;
                if (outCommissionTypeData != null && i < outCommissionTypeData.Length)
                    outData = outCommissionTypeData[i];
                #region update Cash
                foreach (CarrierCommissionType ct in CashCarrierCommissionTypes)
                {
                    if (ct.Identity == updt.Identity && updt.OwnerCarrier.Identity == ct.OwnerCarrier.Identity)
                    {
                        if (outData != null)
                            ct.SetNewIdentity(outData.ID);
                        ct.IsActive = updt.IsActive;
                        ct.Name = updt.Name;
                        ct.ReferenceNumber = updt.ReferenceNumber;
                        #region copies & originals
                        if (outData != null && CopiedObjects.System.IsHasCopy(ct))
                        {
                            CarrierCommissionType copy = CopiedObjects.System.GetObjectCopy(ct) as CarrierCommissionType;
                            if (copy != null)
                                copy.SetNewIdentity(outData.ID);
                        }
                        if (outData != null && CopiedObjects.System.IsHasOriginal(ct))
                        {
                            CarrierCommissionType org = CopiedObjects.System.GetObjectOriginal(ct) as CarrierCommissionType;
                            if (org != null)
                                org.SetNewIdentity(outData.ID);
                        }
                        #endregion copies & originals


                        break;
                    }
                }
                #endregion update Cash

                // A commission type with no matching reply record keeps its identity, but its
                // field values have already been copied into the stored match above.
                if (outData == null) { i++; continue; }

                #region updating copies
                foreach (CarrierCommissionType ct in CopiedObjects.System.GetCopies(typeof(CarrierCommissionType)))
                {
                    if (ct != null && ct.Identity == updt.Identity && updt.OwnerCarrier.Identity == ct.OwnerCarrier.Identity)
                    {
                        ct.SetNewIdentity(outData.ID);
                    }
                }
                #endregion updating copies

                #region update "updt" object identity

                if (CopiedObjects.System.IsHasCopy(updt))
                {
                    CarrierCommissionType copy = CopiedObjects.System.GetObjectCopy(updt) as CarrierCommissionType;
                    if (copy != null)
                        copy.SetNewIdentity(outData.ID);
                }
                if (CopiedObjects.System.IsHasOriginal(updt))
                {
                    CarrierCommissionType org = CopiedObjects.System.GetObjectOriginal(updt) as CarrierCommissionType;
                    if (org != null)
                        org.SetNewIdentity(outData.ID);
                }
                #endregion update "updt" object identity

                // As with terms, updt changes only after every search that uses its old identity
                // has finished.
                updt.SetNewIdentity(outData.ID);
                i++;
            }
        }

        /// <summary>
        /// Same flow for contract types, with IsDefault copied as well.
        /// </summary>
        private static void _syncCarrierContractTypes(CarrierContractType[] contractTypes, CarrierContractTypeData[] outContractTypesData)
        {
            if (contractTypes == null || contractTypes.Length == 0) return;
            int i = 0;

            foreach (CarrierContractType updt in contractTypes)
            {
                CarrierContractTypeData outData = null;
                if (outContractTypesData != null && i < outContractTypesData.Length)
                    outData = outContractTypesData[i];

                #region update Cash
                foreach (CarrierContractType ct in CashCarrierContractTypes)
                {
                    if (ct.Identity == updt.Identity && updt.OwnerCarrier.Identity == ct.OwnerCarrier.Identity)
                    {
                        if (outData != null)
                            ct.SetNewIdentity(outData.ID);

                        ct.IsActive = updt.IsActive;
                        ct.Name = updt.Name;
                        ct.ReferenceNumber = updt.ReferenceNumber;
                        ct.IsDefault = updt.IsDefault;

                        #region copies & originals
                        if (outData != null && CopiedObjects.System.IsHasCopy(ct))
                        {
                            CarrierContractType copy = CopiedObjects.System.GetObjectCopy(ct) as CarrierContractType;
                            if (copy != null)
                                copy.SetNewIdentity(outData.ID);
                        }
                        if (outData != null && CopiedObjects.System.IsHasOriginal(ct))
                        {
                            CarrierContractType org = CopiedObjects.System.GetObjectOriginal(ct) as CarrierContractType;
                            if (org != null)
                                org.SetNewIdentity(outData.ID);
                        }
                        #endregion copies & originals


                        break;
                    }
                }
                #endregion update Cash

                if (outData == null) { i++; continue; }

                #region updating copies
                foreach (CarrierContractType ct in CopiedObjects.System.GetCopies(typeof(CarrierContractType)))
                {
                    // This pass also checks that both owner carriers are non-null before comparing
                    // them, which the term and commission-type passes do not do.
                    if (ct != null && updt.OwnerCarrier != null && ct.OwnerCarrier != null && ct.Identity == updt.Identity && updt.OwnerCarrier.Identity == ct.OwnerCarrier.Identity)
                    {
                        ct.SetNewIdentity(outData.ID);
                    }
                }
                #endregion updating copies

                #region update "updt" object identity

                if (CopiedObjects.System.IsHasCopy(updt))
                {
                    CarrierContractType copy = CopiedObjects.System.GetObjectCopy(updt) as CarrierContractType;
                    if (copy != null)
                        copy.SetNewIdentity(outData.ID);
                }
                if (CopiedObjects.System.IsHasOriginal(updt))
                {
                    CarrierContractType org = CopiedObjects.System.GetObjectOriginal(updt) as CarrierContractType;
                    if (org != null)
                        org.SetNewIdentity(outData.ID);
                }
                #endregion update "updt" object identity

                updt.SetNewIdentity(outData.ID);

                i++;
            }
        }

        /// <summary>
        /// Matches by identity alone, without the owner carrier, and never changes identities,
        /// because UpdateCarrier passes no reply data for dealers. It copies IsActive, Code,
        /// ReferenceNumber and StoreID into the first stored match only.
        /// </summary>
        private static void _syncCarrierDealerCodes(CarrierDealerCode[] dealerCodes)
        {
            if (dealerCodes == null || dealerCodes.Length == 0) return;
	
	
            foreach (CarrierDealerCode updt in dealerCodes)
            {
                foreach (CarrierDealerCode dealer in CashCarrierDealerCodes)
                {
                    if (dealer.Identity == updt.Identity )
                    {

                        dealer.IsActive = updt.IsActive;
                        dealer.Code = updt.Code;
                        dealer.ReferenceNumber = updt.ReferenceNumber;
                        dealer.StoreID = updt.StoreID;
                        break;
                    }
                }
            }
        }
        #endregion sync methods

        /// <summary>
        /// GetCarriers
        /// </summary>
        /// <remarks>
        ///     GetCarrierss
        /// </remarks>
        /// <returns>Carrier[]</returns>
        /// 
        public static Carrier[] GetCarriers()
        {
            // A single CarriersGet reply carries the carriers and all their terms, commission
            // types, contract types, markets and dealer codes. All six stores are filled from it
            // when the Carrier store is not loaded; otherwise only the Carrier store is copied
            // out.
            LoadCarriersInputMsg inputMsg = new LoadCarriersInputMsg();
            if (!GetCash( typeof(Carrier)).IsLoaded)
            {
                LoadCarriersOutMsg outMsg = GetServicePlanManager().ServiceOperation(o => o.CarriersGet(inputMsg));
                Carrier[] carriers = ConvertCarrierDataToCarrier(outMsg.Carriers);
                // Carriers are pushed before any child conversion, because the child converters
                // get no carrier argument and resolve each record's owner through FindCarrier.
                GetCash( typeof(Carrier)).BeginLoad();
                GetCash( typeof(Carrier)).Push(carriers);
                GetCash( typeof(Carrier)).EndLoad();

                CarrierContractTerm[] contractTerms = ConvertCarrierContractTermDataToCarrierContractTerm(outMsg.ContractTerms);
                GetCash( typeof(CarrierContractTerm)).Push(contractTerms);

                CarrierCommissionType[] commissionTypes = ConvertCarrierCommissionTypeDataToCarrierCommissionType(outMsg.CommissionTypes);
                GetCash( typeof(CarrierCommissionType)).Push(commissionTypes);

                CarrierContractType[] contractTypes = ConvertCarrierContractTypeDataToCarrierContractType(outMsg.ContractTypes);
                GetCash( typeof(CarrierContractType)).Push(contractTypes);

                CarrierMarket[] markets = ConvertCarrierMarkerDataToCarrierMarket(outMsg.CarrierMarkets);
                GetCash( typeof(CarrierMarket)).Push(markets);

                CarrierDealerCode[] dealerCode = ConvertCarrierDealerCodeDataToCarrierDealerCode(outMsg.Dealers);
                GetCash( typeof(CarrierDealerCode)).Push(dealerCode);
            }

            // The result is a new array, but its elements are the stored Carrier objects, so
            // changes to them show in the store.
            return (Carrier[])GetCash( typeof(Carrier)).Cash.ToArray(typeof(Carrier));
        }

        /// <summary>
        /// GetCarrierContractTypes
        /// </summary>
        /// <remarks>
        ///     GetCarrierContractTypes
        /// </remarks>
        /// <param name="carrierId" type="int">
        ///     <para>
        ///         carrierId
        ///     </para>
        /// </param>
        /// <returns>CarrierContractType[]</returns>
        /// 
        public static CarrierContractType[] GetCarrierContractTypes(int carrierId)
        {
            // Returns empty rather than loading when the store is not loaded. Types of a carrier
            // with a non-zero SystemCarrierId are left out. Example: carrier 4 with
            // SystemCarrierId 2 yields an empty array even when its types are stored.
            if (!GetCash( typeof(CarrierContractType)).IsLoaded)
                return new CarrierContractType[0];

            ArrayList returnData = new ArrayList();
            foreach (CarrierContractType contractType in (GetCash( typeof(CarrierContractType)).Cash))
            {
                if (contractType.OwnerCarrier.Identity == carrierId && contractType.OwnerCarrier.SystemCarrierId == 0)
                    returnData.Add(contractType);
            }
            return (CarrierContractType[])returnData.ToArray(typeof(CarrierContractType));
        }


        /// <summary>
        /// GetCarrierContractTypesNotCashed
        /// </summary>
        /// <remarks>
        ///     GetCarrierContractTypesNotCashed
        /// </remarks>
        /// <param name="carrierId" type="int">
        ///     <para>
        ///         carrierId
        ///     </para>
        /// </param>
        /// <returns>CarrierContractType[]</returns>
        /// 
        public static CarrierContractType[] GetCarrierContractTypesNotCashed(int carrierId)
        {
            // Skips the stores entirely. Each call asks the server and returns new objects owned
            // by the given carrier's ID through FindCarrier, and nothing is pushed.
            return ConvertCarrierContractTypeDataToCarrierContractType(
                    GetServicePlanManager().ServiceOperation(o => o.GetCarrierContractTypes(carrierId))
                );
        }
        /// <summary>
        /// CreateNewCarrierContractType
        /// </summary>
        /// <remarks>
        ///     CreateNewCarrierContractType
        /// </remarks>
        /// <param name="newItem" type="CarrierContractType">
        ///     <para>
        ///         newItem
        ///     </para>
        /// </param>
        /// <returns>CarrierContractType</returns>
        /// 
        public static CarrierContractType CreateNewCarrierContractType(CarrierContractType newItem)
        {
            // Only the first returned identity is used, since one item is sent. The new item is
            // then added to the contract-type store and to each tracked copy of
            // CarrierContractTypeCollection, unless that list already holds an item of the same
            // carrier with the same name or the same identity.
            CarrierContractTypeData addedData = new CarrierContractTypeData();
            addedData.ID = -1;
            addedData.IsActive = newItem.IsActive;
            addedData.Name = newItem.Name;
            addedData.CarrierID = newItem.OwnerCarrier.Identity;
            addedData.IsDefault = newItem.IsDefault;
            addedData.ReferenceNumber = newItem.ReferenceNumber;

            CreateNewCarrireContractTypeInputMsg inputMsg = new CreateNewCarrireContractTypeInputMsg();
            inputMsg.addedItems = new CarrierContractTypeData[] { addedData };

            CreateNewCarrireContractTypeOutMsg outMsg = GetServicePlanManager().ServiceOperation(o => o.CreateNewCarrierContractType(inputMsg));
            newItem.SetNewIdentity(outMsg.addedItemIdentities[0]);


            ArrayList cacheListContainers = new ArrayList();
            cacheListContainers.Add(GetCash( typeof(CarrierContractType)).Cash);
            cacheListContainers.AddRange(CopiedObjects.System.GetCopies(typeof(CarrierContractTypeCollection)));

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    bool find = false;
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierContractType cacheData = cacheItem as CarrierContractType;
                        if (cacheData != null)
                        {
                            // A name match also counts. Example: a copy holding "Retail" for
                            // carrier 3 does not get a new "Retail" type for carrier 3, even
                            // though the new type has a fresh ID.
                            if (newItem.Name == cacheData.Name || newItem.Identity == cacheData.Identity)
                                if (newItem.OwnerCarrier.Identity == cacheData.OwnerCarrier.Identity)
                                {
                                    find = true;
                                    break;
                                }
                        }
                    }
                    if (!find)
                        cacheItems.Add(newItem);
                }
            }

            return newItem;
        }

        /// <summary>
        /// DeleteCarrierContractType
        /// </summary>
        /// <remarks>
        ///     DeleteCarrierContractType
        /// </remarks>
        /// <param name="carrierContractType" type="CarrierContractType[]">
        ///     <para>
        ///         carrierContractType
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool DeleteCarrierContractType(CarrierContractType[] carrierContractType)
        {
            return DeleteCarrierContractType(carrierContractType, true);
        }

        /// <summary>
        /// DeleteCarrierContractType
        /// </summary>
        /// <remarks>
        ///     DeleteCarrierContractType
        /// </remarks>
        /// <param name="carrierContractType" type="CarrierContractType[]">
        ///     <para>
        ///         carrierContractType
        ///     </para>
        /// </param>
        /// <param name="removeFromServer" type="bool">
        ///     <para>
        ///         removeFromServer
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool DeleteCarrierContractType(CarrierContractType[] carrierContractType, bool removeFromServer)
        {
            // The deletion list pairs carrier identity with type identity. With removeFromServer
            // false, the server call is skipped, but the items are still popped and removed from
            // the store and from the tracked collection copies.
            DeleteCarrierContractTypeItem[] items = new DeleteCarrierContractTypeItem[carrierContractType.Length];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new DeleteCarrierContractTypeItem(carrierContractType[i].OwnerCarrier.Identity, carrierContractType[i].Identity);
            }

            DeleteCarrierContractTypeInputMsg inputMsg = new DeleteCarrierContractTypeInputMsg();
            inputMsg.indentityDeletedItems = items;

            if (removeFromServer)
                GetServicePlanManager().ServiceOperation(o => o.DeleteCarrierContractType(inputMsg));

            GetCash( typeof(CarrierContractType)).Pop(carrierContractType);
            ArrayList delItems = new ArrayList(items);

            // Copies of CarrierContractTypeCollection are scanned first, then the store. Matching
            // is by carrier and type identity, so any instance with the same pair is removed, not
            // only the objects passed in.
            ArrayList cacheListContainers = new ArrayList(CopiedObjects.System.GetCopies(typeof(CarrierContractTypeCollection)));
            cacheListContainers.Add(GetCash( typeof(CarrierContractType)).Cash);

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    ArrayList deleted = new ArrayList();
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierContractType cacheData = cacheItem as CarrierContractType;
                        if (cacheData != null)
                        {
                            foreach (DeleteCarrierContractTypeItem item in inputMsg.indentityDeletedItems)
                            {
                                if (item.ContractTypeIdentity == cacheData.Identity && item.CarrierIdentity == cacheData.OwnerCarrier.Identity)
                                {
                                    // Instances that CopiedObjects.System knows about are
                                    // unregistered, so the tracker no longer holds them after the
                                    // delete.
                                    if (CopiedObjects.System.IsHas(cacheData))
                                        CopiedObjects.System.RemoveObject(cacheData);
                                    deleted.Add(cacheData);
                                    break;
                                }
                            }
                        }
                    }
                    // Removals are collected and applied after the scan, because removing from the
                    // usual .NET lists during foreach makes the enumerator throw.
                    foreach (object item in deleted)
                    {
                        cacheItems.Remove(item);
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// ContractTypeChangeActiveStatus
        /// </summary>
        /// <remarks>
        ///     ContractTypeChangeActiveStatus
        /// </remarks>
        /// <param name="contractTypes" type="CarrierContractType[]">
        ///     <para>
        ///         contractTypes
        ///     </para>
        /// </param>
        /// <param name="newActiveStatus" type="bool">
        ///     <para>
        ///         newActiveStatus
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool ContractTypeChangeActiveStatus(CarrierContractType[] contractTypes, bool newActiveStatus)
        {
            // Empty input returns false with no server call. The request names only the first
            // item's carrier, so a mixed array sends items of other carriers under that carrier
            // ID.
            if (contractTypes.Length == 0)
                return false;

            ChangeActiveStatusInputMsg inputMsg = new ChangeActiveStatusInputMsg();

            int[] changedItems = new int[contractTypes.Length];
            for (int i = 0; i < contractTypes.Length; i++)
            {
                changedItems[i] = contractTypes[i].Identity;
            }

            inputMsg.CarrierID = contractTypes[0].OwnerCarrier.Identity;
            inputMsg.identities = changedItems;
            inputMsg.SetActive = newActiveStatus;

            GetServicePlanManager().ServiceOperation(o => o.ChangeActiveStatusContractTypes(inputMsg));

            // The local objects change only after the server call returns. Merge then passes the
            // changed objects to CopiedObjects.System.
            for (int i = 0; i < contractTypes.Length; i++)
            {
                contractTypes[i].IsActive = newActiveStatus;
            }
            CopiedObjects.System.Merge(contractTypes);

            return true;
        }
        #region CarrierContractTerm

        /// <summary>
        /// GetCarrierContractTerms
        /// </summary>
        /// <remarks>
        ///     GetCarrierContractTerms
        /// </remarks>
        /// <param name="carrierId" type="int">
        ///     <para>
        ///         carrierId
        ///     </para>
        /// </param>
        /// <returns>CarrierContractTerm[]</returns>
        /// 
        public static CarrierContractTerm[] GetCarrierContractTerms(int carrierId)
        {
            // Returns empty when the store is not loaded. Unlike GetCarrierContractTypes, there is
            // no SystemCarrierId filter.
            if (!GetCash( typeof(CarrierContractTerm)).IsLoaded)
                return new CarrierContractTerm[0];

            ArrayList returnData = new ArrayList();
            foreach (CarrierContractTerm contractTerm in GetCash( typeof(CarrierContractTerm)).Cash)
            {
                if (contractTerm.OwnerCarrier.Identity == carrierId)
                    returnData.Add(contractTerm);
            }

            return (CarrierContractTerm[])returnData.ToArray(typeof(CarrierContractTerm));
        }

        /// <summary>
        /// CreateNewCarrierContractTerm
        /// </summary>
        /// <remarks>
        ///     CreateNewCarrierContractTerm
        /// </remarks>
        /// <param name="newItem" type="CarrierContractTerm">
        ///     <para>
        ///         newItem
        ///     </para>
        /// </param>
        /// <returns>CarrierContractTerm</returns>
        /// 
        public static CarrierContractTerm CreateNewCarrierContractTerm(CarrierContractTerm newItem)
        {
            // IsDefault is not sent on creation. The term is pushed into the store and then goes
            // through the list scan below: if the push has put it in the store's list, the scan
            // finds it there by identity and carrier and does not add it again, while collection
            // copies that lack it get it added.
            CarrierContractTermData addedData = new CarrierContractTermData();
            addedData.CarrierID = newItem.OwnerCarrier.Identity;
            addedData.ID = -1;
            addedData.IsActive = newItem.IsActive;
            addedData.ReferenceNumber = newItem.ReferenceNumber;
            addedData.Term = newItem.Term;

            CreateNewCarrierContractTermInputMsg inputMsg = new CreateNewCarrierContractTermInputMsg();
            inputMsg.addedItems = new CarrierContractTermData[] { addedData };

            newItem.SetNewIdentity(GetServicePlanManager().ServiceOperation(o => o.CreateNewCarrierContractTerm(inputMsg)).addedItemIdentities[0]);
            GetCash( typeof(CarrierContractTerm)).Push(new object[] { newItem }, false);


            ArrayList cacheListContainers = new ArrayList();
            cacheListContainers.Add(GetCash( typeof(CarrierContractTerm)).Cash);
            cacheListContainers.AddRange(CopiedObjects.System.GetCopies(typeof(CarrierContractTermCollection)));

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    bool find = false;
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierContractTerm cacheData = cacheItem as CarrierContractTerm;
                        if (cacheData != null)
                        {
                            if (newItem.Identity == cacheData.Identity && newItem.OwnerCarrier.Identity == cacheData.OwnerCarrier.Identity)
                            {
                                find = true;
                                break;
                            }
                        }
                    }
                    if (!find)
                        cacheItems.Add(newItem);
                }
            }

            return newItem;
        }

        /// <summary>
        /// DeleteCarrierContractTerm
        /// </summary>
        /// <remarks>
        ///     DeleteCarrierContractTerm
        /// </remarks>
        /// <param name="deletedItem" type="CarrierContractTerm[]">
        ///     <para>
        ///         deletedItem
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool DeleteCarrierContractTerm(CarrierContractTerm[] deletedItem)
        {
            DeleteCarrierContractTermInputMsg inputMsg = new DeleteCarrierContractTermInputMsg();
            inputMsg.deletedItems = new DeleteCarrierContractTermItem[deletedItem.Length];
            for (int i = 0; i < deletedItem.Length; i++)
            {
                inputMsg.deletedItems[i] = new DeleteCarrierContractTermItem(deletedItem[i].OwnerCarrier.Identity, deletedItem[i].Identity);
            }
            // This delete always calls the server; there is no local-only form as there is for
            // contract types. The store is popped only after the call returns.
            GetServicePlanManager().ServiceOperation(o => o.DeleteCarrierContractTerm(inputMsg));

            GetCash( typeof(CarrierContractTerm)).Pop(deletedItem);
            // MergeCollection runs before the scan of collection copies, so the scan works on the
            // copies as they are after the merge.
            CopiedObjects.System.MergeCollection(typeof(CarrierContractTermCollection));

            ArrayList delItems = new ArrayList(inputMsg.deletedItems);
            ArrayList cacheListContainers = new ArrayList(CopiedObjects.System.GetCopies(typeof(CarrierContractTermCollection)));
            cacheListContainers.Add(GetCash( typeof(CarrierContractTerm)).Cash);

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    ArrayList deleted = new ArrayList();
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierContractTerm cacheData = cacheItem as CarrierContractTerm;
                        if (cacheData != null)
                        {
                            for (int i = 0; i < delItems.Count; i++)
                            {
                                if (delItems[i] is DeleteCarrierContractTermItem)
                                {
                                    DeleteCarrierContractTermItem item = (DeleteCarrierContractTermItem)delItems[i];
                                    if (item.CarrierIdentity == cacheData.OwnerCarrier.Identity && item.TermIdentities == cacheData.Identity)
                                    {
                                        // As with contract types, any matching instance is
                                        // unregistered from CopiedObjects.System before it is
                                        // removed from its list.
                                        if (CopiedObjects.System.IsHas(cacheData))
                                            CopiedObjects.System.RemoveObject(cacheData);

                                        deleted.Add(cacheData);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    foreach (object item in deleted)
                    {
                        cacheItems.Remove(item);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// ContractTermChangeActiveStatus
        /// </summary>
        /// <remarks>
        ///     ContractTermChangeActiveStatus
        /// </remarks>
        /// <param name="contractTerms" type="CarrierContractTerm[]">
        ///     <para>
        ///         contractTerms
        ///     </para>
        /// </param>
        /// <param name="newActiveStatus" type="bool">
        ///     <para>
        ///         newActiveStatus
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool ContractTermChangeActiveStatus(CarrierContractTerm[] contractTerms, bool newActiveStatus)
        {
            if (contractTerms.Length == 0)
                return false;

            ChangeActiveStatusInputMsg inputMsg = new ChangeActiveStatusInputMsg();

            int[] changedItems = new int[contractTerms.Length];
            for (int i = 0; i < contractTerms.Length; i++)
            {
                changedItems[i] = contractTerms[i].Identity;
            }

            // The same single-carrier rule as for contract types applies: only the first term's
            // carrier ID is sent.
            inputMsg.CarrierID = contractTerms[0].OwnerCarrier.Identity;
            inputMsg.identities = changedItems;
            inputMsg.SetActive = newActiveStatus;

            GetServicePlanManager().ServiceOperation(o => o.ChangeActiveStatusContractTerms(inputMsg));

            for (int i = 0; i < contractTerms.Length; i++)
            {
                contractTerms[i].IsActive = newActiveStatus;
            }
            CopiedObjects.System.Merge(contractTerms);

            return true;
        }
        #endregion

        #region CarrierCommissionType

        /// <summary>
        /// GetCarrierCommissionTypes
        /// </summary>
        /// <remarks>
        ///     GetCarrierCommissionTypes
        /// </remarks>
        /// <param name="carrierId" type="int">
        ///     <para>
        ///         carrierId
        ///     </para>
        /// </param>
        /// <returns>CarrierCommissionType[]</returns>
        /// 
        public static CarrierCommissionType[] GetCarrierCommissionTypes(int carrierId)
        {
            // Returns empty when the store is not loaded, and otherwise filters by owner carrier
            // only.
            if (!GetCash( typeof(CarrierCommissionType)).IsLoaded)
                return new CarrierCommissionType[0];

            ArrayList returnData = new ArrayList();
            foreach (CarrierCommissionType commissionType in GetCash( typeof(CarrierCommissionType)).Cash)
            {
                if (commissionType.OwnerCarrier.Identity == carrierId)
                    returnData.Add(commissionType);
            }
            return (CarrierCommissionType[])returnData.ToArray(typeof(CarrierCommissionType));
        }

        /// <summary>
        /// CreateNewCarrierCommissionType
        /// </summary>
        /// <remarks>
        ///     CreateNewCarrierCommissionType
        /// </remarks>
        /// <param name="commissionType" type="CarrierCommissionType">
        ///     <para>
        ///         commissionType
        ///     </para>
        /// </param>
        /// <returns>CarrierCommissionType</returns>
        /// 
        public static CarrierCommissionType CreateNewCarrierCommissionType(CarrierCommissionType commissionType)
        {
            CarrierCommissionTypeData addedData = new CarrierCommissionTypeData();
            addedData.CarrierID = commissionType.OwnerCarrier.Identity;
            addedData.IsActive = commissionType.IsActive;
            addedData.Name = commissionType.Name;
            addedData.ReferenceNumber = commissionType.ReferenceNumber;
            addedData.ID = -1;

            CreateNewCarrierCommissionTypeInputMsg inputMsg = new CreateNewCarrierCommissionTypeInputMsg();
            inputMsg.addedItems = new CarrierCommissionTypeData[] { addedData };

            // The identity comes from the first element of the reply. The item is pushed and then
            // added to each copy of CarrierCommissionTypeCollection that does not already hold the
            // same identity and carrier.
            commissionType.SetNewIdentity(GetServicePlanManager().ServiceOperation(o => o.CreateNewCarrierCommissionType(inputMsg)).addedItemIdentities[0]);
            GetCash( typeof(CarrierCommissionType)).Push(new object[] { commissionType }, false);


            ArrayList cacheListContainers = new ArrayList();
            cacheListContainers.Add(GetCash( typeof(CarrierCommissionType)).Cash);
            cacheListContainers.AddRange(CopiedObjects.System.GetCopies(typeof(CarrierCommissionTypeCollection)));

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    bool find = false;
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierCommissionType cacheData = cacheItem as CarrierCommissionType;
                        if (cacheData != null)
                        {
                            if (commissionType.Identity == cacheData.Identity && commissionType.OwnerCarrier.Identity == cacheData.OwnerCarrier.Identity)
                            {
                                find = true;
                                break;
                            }
                        }
                    }
                    if (!find)
                        cacheItems.Add(commissionType);
                }
            }

            return commissionType;
        }

        /// <summary>
        /// DeleteCarrierCommissionType
        /// </summary>
        /// <remarks>
        ///     DeleteCarrierCommissionType
        /// </remarks>
        /// <param name="commissionType" type="CarrierCommissionType[]">
        ///     <para>
        ///         commissionType
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool DeleteCarrierCommissionType(CarrierCommissionType[] commissionType)
        {
            DeleteCarrierCommissionTypeInputMsg inputMsg = new DeleteCarrierCommissionTypeInputMsg();
            inputMsg.deletedIdentities = new DeleteCarrierCommissionTypeItem[commissionType.Length];
            for (int i = 0; i < commissionType.Length; i++)
            {
                inputMsg.deletedIdentities[i] = new DeleteCarrierCommissionTypeItem(commissionType[i].OwnerCarrier.Identity, commissionType[i].Identity);
            }

            // The deletion list pairs carrier identity with commission-type identity. The stores
            // change only after the server call returns.
            GetServicePlanManager().ServiceOperation(o => o.DeleteCarrierCommissionType(inputMsg));

            GetCash( typeof(CarrierCommissionType)).Pop(commissionType);
            CopiedObjects.System.MergeCollection(typeof(CarrierCommissionTypeCollection));

            ArrayList delItems = new ArrayList(inputMsg.deletedIdentities);
            ArrayList cacheListContainers = new ArrayList(CopiedObjects.System.GetCopies(typeof(CarrierCommissionTypeCollection)));
            cacheListContainers.Add(GetCash( typeof(CarrierCommissionType)).Cash);

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    ArrayList deleted = new ArrayList();
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierCommissionType cacheData = cacheItem as CarrierCommissionType;
                        if (cacheData != null)
                        {
                            // Matching is by both carrier and type identity, so a commission type
                            // with the same ID under another carrier is kept.
                            foreach (DeleteCarrierCommissionTypeItem item in inputMsg.deletedIdentities)
                            {
                                if (item.CarrierIdentity == cacheData.OwnerCarrier.Identity && item.CommissionTypeIdentity == cacheData.Identity)
                                {
                                    if (CopiedObjects.System.IsHas(cacheData))
                                        CopiedObjects.System.RemoveObject(cacheData);

                                    deleted.Add(cacheData);
                                    break;
                                }
                            }
                        }
                    }
                    foreach (object item in deleted)
                    {
                        cacheItems.Remove(item);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// CommissionTypeChangeActiveStatus
        /// </summary>
        /// <remarks>
        ///     CommissionTypeChangeActiveStatus
        /// </remarks>
        /// <param name="commissionTypes" type="CarrierCommissionType[]">
        ///     <para>
        ///         commissionTypes
        ///     </para>
        /// </param>
        /// <param name="newActiveStatus" type="bool">
        ///     <para>
        ///         newActiveStatus
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool CommissionTypeChangeActiveStatus(CarrierCommissionType[] commissionTypes, bool newActiveStatus)
        {
            if (commissionTypes.Length == 0)
                return false;

            ChangeActiveStatusInputMsg inputMsg = new ChangeActiveStatusInputMsg();

            int[] changedItems = new int[commissionTypes.Length];
            for (int i = 0; i < commissionTypes.Length; i++)
            {
                changedItems[i] = commissionTypes[i].Identity;
            }

            // Only the first item's carrier ID is sent, as in the other status changes.
            inputMsg.CarrierID = commissionTypes[0].OwnerCarrier.Identity;
            inputMsg.identities = changedItems;
            inputMsg.SetActive = newActiveStatus;

            GetServicePlanManager().ServiceOperation(o => o.ChangeActiveStatusCommissionTypes(inputMsg));

            for (int i = 0; i < commissionTypes.Length; i++)
            {
                commissionTypes[i].IsActive = newActiveStatus;
            }
            CopiedObjects.System.Merge(commissionTypes);

            return true;
        }
        #endregion

        #region CarrierMarket

        /// <summary>
        /// CarrietMarketGet
        /// </summary>
        /// <remarks>
        ///     CarrietMarketGet
        /// </remarks>
        /// <param name="carrierId" type="int">
        ///     <para>
        ///         carrierId
        ///     </para>
        /// </param>
        /// <returns>CarrierMarket[]</returns>
        /// 
        public static CarrierMarket[] CarrietMarketGet(int carrierId)
        {
            // Returns empty when the store is not loaded, and otherwise filters by owner carrier
            // identity.
            if (!GetCash( typeof(CarrierMarket)).IsLoaded)
                return new CarrierMarket[0];

            ArrayList returnData = new ArrayList();
            foreach (CarrierMarket market in GetCash( typeof(CarrierMarket)).Cash)
            {
                if (market.OwnerCarrier.Identity == carrierId)
                    returnData.Add(market);
            }
            return (CarrierMarket[])returnData.ToArray(typeof(CarrierMarket));
        }

        /// <summary>
        /// CreateNewCarrierMarket
        /// </summary>
        /// <remarks>
        ///     CreateNewCarrierMarket
        /// </remarks>
        /// <param name="newItem" type="CarrierMarket">
        ///     <para>
        ///         newItem
        ///     </para>
        /// </param>
        /// <returns>CarrierMarket</returns>
        /// 
        public static CarrierMarket CreateNewCarrierMarket(CarrierMarket newItem)
        {
            // Unlike the other create calls, the market keeps the Guid Identity it already has:
            // the reply is not read and no identity is set. The item is pushed into the store, and
            // MergeCollection is then called for CarrierMarketCollection.
            CarrierMarketData addedData = new CarrierMarketData();
            addedData.Identity = newItem.Identity;
            addedData.IsActive = newItem.IsActive;
            addedData.Name = newItem.Name;
            addedData.ReferenceNumber = newItem.ReferenceNumber;
            addedData.CarrierID = newItem.OwnerCarrier.Identity;
            // Conditional with the same result on both branches, so QuavonixId is sent unchanged.
            addedData.QuavonixId = (newItem.QuavonixId == null) ? null : newItem.QuavonixId;

            CreateNewCarrierMarketInputMsg inputMsg = new CreateNewCarrierMarketInputMsg();
            inputMsg.addedItems = new CarrierMarketData[] { addedData };

            GetServicePlanManager().ServiceOperation(o => o.CreateNewCarrierMarket(inputMsg));

            GetCash( typeof(CarrierMarket)).Push(new object[] { newItem }, false);
            CopiedObjects.System.MergeCollection(typeof(CarrierMarketCollection));

            return newItem;
        }

        /// <summary>
        /// ModifyCarrierMarket
        /// </summary>
        /// <remarks>
        ///     ModifyCarrierMarket
        /// </remarks>
        /// <param name="market" type="CarrierMarket">
        ///     <para>
        ///         market
        ///     </para>
        /// </param>
        /// <param name="newMarketName" type="string">
        ///     <para>
        ///         newMarketName
        ///     </para>
        /// </param>
        /// <param name="referenceNumber" type="string">
        ///     <para>
        ///         referenceNumber
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool ModifyCarrierMarket(CarrierMarket market, string newMarketName, string referenceNumber)
        {
            // The local market changes only when the server returns true. On false, the name and
            // reference number keep their old values and false is returned. IsActive and
            // QuavonixId are sent unchanged from the object.
            CarrierMarketData cmd = new CarrierMarketData();
            cmd.CarrierID = market.OwnerCarrier.Identity;
            cmd.Identity = market.Identity;
            cmd.Name = newMarketName;
            cmd.IsActive = market.IsActive;
            cmd.ReferenceNumber = referenceNumber;
            cmd.QuavonixId = market.QuavonixId;

            if (GetServicePlanManager().ServiceOperation(o => o.ModifyCarrierMarket(cmd)))
            {
                market.Name = newMarketName;
                market.ReferenceNumber = referenceNumber;
                return true;
            }
            return false;
        }

        /// <summary>
        /// DeleteCarrierMarket
        /// </summary>
        /// <remarks>
        ///     DeleteCarrierMarket
        /// </remarks>
        /// <param name="market" type="CarrierMarket[]">
        ///     <para>
        ///         market
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool DeleteCarrierMarket(CarrierMarket[] market)
        {
            // Markets are matched by Guid only, so the delete scan below does not compare
            // carriers.
            Guid[] identities = new Guid[market.Length];
            for (int i = 0; i < market.Length; i++)
            {
                identities[i] = market[i].Identity;
            }

            DeleteCarrierMarketInputMsg inputMsg = new DeleteCarrierMarketInputMsg();
            inputMsg.deletedIdentities = identities;

            GetServicePlanManager().ServiceOperation(o => o.DeleteCarrierMarket(inputMsg));


            GetCash( typeof(CarrierMarket)).Pop(market);
            CopiedObjects.System.MergeCollection(typeof(CarrierMarketCollection));


            ArrayList delItems = new ArrayList(identities);

            ArrayList cacheListContainers = new ArrayList(CopiedObjects.System.GetCopies(typeof(CarrierMarketCollection)));
            cacheListContainers.Add(GetCash( typeof(CarrierMarket)).Cash);

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    ArrayList deleted = new ArrayList();
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierMarket cacheData = cacheItem as CarrierMarket;
                        if (cacheData != null )
                        {
                            // delItems holds the boxed Guids. ArrayList.Contains compares them
                            // with Equals, so equal Guid values match.
                            if (delItems.Contains(cacheData.Identity))
                            {
                                if (CopiedObjects.System.IsHas(cacheData))
                                    CopiedObjects.System.RemoveObject(cacheData);
                                deleted.Add(cacheData);
                            }
                        }
                    }
                    foreach (object item in deleted)
                    {
                        cacheItems.Remove(item);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// ContractTypeChangeActiveStatus
        /// </summary>
        /// <remarks>
        ///     ContractTypeChangeActiveStatus
        /// </remarks>
        /// <param name="markets" type="CarrierMarket[]">
        ///     <para>
        ///         markets
        ///     </para>
        /// </param>
        /// <param name="newActiveStatus" type="bool">
        ///     <para>
        ///         newActiveStatus
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool ContractTypeChangeActiveStatus(CarrierMarket[] markets, bool newActiveStatus)
        {
            // This overload for markets mirrors the contract-type status change. Empty input
            // returns false, and only the first market's carrier ID is sent. Unlike the other
            // status changes, CopiedObjects.System.Merge is not called afterwards.
            if (markets.Length == 0)
                return false;

            ChangeActiveStatusCarrierMarketInputMsg inputMsg = new ChangeActiveStatusCarrierMarketInputMsg();

            Guid[] changedItems = new Guid[markets.Length];
            for (int i = 0; i < markets.Length; i++)
            {
                changedItems[i] = markets[i].Identity;
            }

            inputMsg.CarrierID = markets[0].OwnerCarrier.Identity;
            inputMsg.Identities = changedItems;
            inputMsg.NewActiveStatus = newActiveStatus;

            GetServicePlanManager().ServiceOperation(o => o.ChangeActiveStatusCarrierMarket(inputMsg));

            for (int i = 0; i < markets.Length; i++)
            {
                markets[i].IsActive = newActiveStatus;
            }
            return true;
        }

        /// <summary>
        /// ChangeMarketStore
        /// </summary>
        /// <remarks>
        ///     ChangeMarketStore
        /// </remarks>
        /// <param name="marketStores" type="CarrierMarketStore[]">
        ///     <para>
        ///         marketStores
        ///     </para>
        /// </param>
        /// <param name="newMarket" type="CarrierMarket">
        ///     <para>
        ///         newMarket
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool ChangeMarketStore(CarrierMarketStore[] marketStores, CarrierMarket newMarket)
        {
            // Each pair is sent with its old market. After the server call, the same
            // CarrierMarketStore objects are moved from their old market's MarketStores to the new
            // market's. The CarrierMarketStore store itself is not changed here.
            ChangeStoreMarketInputMsg inputMsg = new ChangeStoreMarketInputMsg();
            inputMsg.OldMarketStores = new MarketStoreData[marketStores.Length];
            for (int i = 0; i < inputMsg.OldMarketStores.Length; i++)
            {
                inputMsg.OldMarketStores[i] = new MarketStoreData(marketStores[i].Market.Identity, marketStores[i].Store.Identity);
            }
            inputMsg.NewMarketID = newMarket.Identity;

            GetServicePlanManager().ServiceOperation(o => o.ChangeStoreMarket(inputMsg));

            foreach (CarrierMarketStore ms in marketStores)
            {
                ms.Market.MarketStores.Remove(ms);
                newMarket.MarketStores.Add(ms);
            }
            return true;
        }

        #endregion


        #endregion Carrier
        #region Service group/Service plan

        /// <summary>
        /// GetServicePlanGroupAll
        /// </summary>
        /// <remarks>
        ///     GetServicePlanGroupAll
        /// </remarks>
        /// <returns>ServicePlanGroup[]</returns>
        /// 
        public static ServicePlanGroup[] GetServicePlanGroupAll()
        {
            // Loads when the group store is not loaded. That load also fills plans, options and
            // links.
            if (!GetCash( typeof(ServicePlanGroup)).IsLoaded)
                LoadServicePlanGroupAndServicePlans();

            return (ServicePlanGroup[])GetCash( typeof(ServicePlanGroup)).Cash.ToArray(typeof(ServicePlanGroup));
        }


        public static ServicePlanOptionGroup[] GetServicePlanOptionGroupAll()
        {
            if (!GetCash(typeof(ServicePlanOptionGroup)).IsLoaded)
                LoadServicePlanOptionGroupAndServicePlanOptions();

            return (ServicePlanOptionGroup[])GetCash(typeof(ServicePlanOptionGroup)).Cash.ToArray(typeof(ServicePlanOptionGroup));
        }
        /// <summary>
        /// GetServicePlanGroupByCarrier
        /// </summary>
        /// <remarks>
        ///     GetServicePlanGroupByCarrier
        /// </remarks>
        /// <param name="carrierID" type="int">
        ///     <para>
        ///         carrierID
        ///     </para>
        /// </param>
        /// <returns>List&lt;ServicePlanGroup&gt;</returns>
        /// 
        public static System.Collections.Generic.List<ServicePlanGroup> GetServicePlanGroupByCarrier(int carrierID)
        {
            // Returns a List rather than an array. The groups are the stored objects, so changes
            // made by the caller show in the store.
            SystemObjectInfo cash = GetCash( typeof(ServicePlanGroup));
            if (!cash.IsLoaded)
                LoadServicePlanGroupAndServicePlans();

            System.Collections.Generic.List<ServicePlanGroup> returnList = new System.Collections.Generic.List<ServicePlanGroup>();
            foreach (ServicePlanGroup item in cash.Cash)
            {
                if (item.OwnerCarrier.Identity == carrierID)
                    returnList.Add(item);
            }
            return returnList;

        }

        public static ServicePlanOptionGroup[] GetServicePlanOptionGroupByCarrier(int carrierID)
        {
            if (!GetCash(typeof(ServicePlanOptionGroup)).IsLoaded)
                LoadServicePlanGroupAndServicePlans();

            ArrayList returnList = new ArrayList();
            foreach (ServicePlanOptionGroup item in GetCash(typeof(ServicePlanOptionGroup)).Cash)
            {
                if (item.OwnerCarrier.Identity == carrierID)
                    returnList.Add(item);
            }
            return (ServicePlanOptionGroup[])returnList.ToArray(typeof(ServicePlanOptionGroup));
        
        }
        /// <summary>
        /// LoadServicePlanGroupAndServicePlans
        /// LoadServicePlanGroupAndServicePlans
        /// </summary>
        /// <remarks>
        ///     LoadServicePlanGroupAndServicePlans
        ///     LoadServicePlanGroupAndServicePlans
        /// </remarks>
        public static void LoadServicePlanGroupAndServicePlans(int servicePlanID = 0)
        {
            // Dictionaries and carriers are loaded first. One ServicePlanGroupGet reply then
            // supplies groups, plans, options and plan-option links. Nothing is cleared first;
            // ReLoadServicePlanGroupAndServicePlans is the variant that empties each store before
            // pushing.
            if (!GetCash( typeof(ContractTerm)).IsLoaded)
                LoadSystemDictionaries();

            if (!GetCash( typeof(Carrier)).IsLoaded)
                GetCarriers();

            LoadServicePlanGroupInputMsg inputMsg = new LoadServicePlanGroupInputMsg();
            LoadServicePlanGroupOutMsg outMsg = GetServicePlanManager().ServiceOperation(o => o.ServicePlanGroupGet(inputMsg));

            ServicePlanGroup[] serGroups = ConvertServicePlanGroupDataToServicePlanGroup(outMsg.ServicePlanGroups);
            // Groups are pushed before plans are converted, so each plan's FindServicePlanGroup
            // lookup can find its group in the store.
            GetCash( typeof(ServicePlanGroup)).Push(serGroups);

            ServicePlan[] serPlans = ConvertServicePlanDataToServicePlan(outMsg.ServicePlans);            
            GetCash( typeof(ServicePlan)).Push(serPlans);

            ServicePlanOption[] serOptions = ConvertServicePlanOptionDataToServicePlanOption(outMsg.ServicePlanOptions);
            // Options are pushed with true, and before the links are converted, so the link
            // converter finds both ends locally.
            GetCash( typeof(ServicePlanOption)).Push(serOptions, true);

            ServicePlanOpion2ServicePlan[] sp2spo = ConvertSP2SPODataToSP2SPO(outMsg.ServicePlan2PlanOptions);
            GetCash( typeof(ServicePlanOpion2ServicePlan)).Push(sp2spo);
            // Plan codes are loaded last and only for the plans from this reply.
            LoadServicePlanCodes(serPlans);
        }


        /// <summary>
        /// ReLoadServicePlanGroupAndServicePlans
        /// ReLoadServicePlanGroupAndServicePlans
        /// </summary>
        /// <remarks>
        ///     ReLoadServicePlanGroupAndServicePlans
        ///     ReLoadServicePlanGroupAndServicePlans
        /// </remarks>
        public static void ReLoadServicePlanGroupAndServicePlans()
        {
            // Each store is cleared right before its push, so between the clear and the push
            // lookups in that store miss. Plans are converted only after the group store already
            // holds the new groups.
            if (!GetCash( typeof(ContractTerm)).IsLoaded)
                LoadSystemDictionaries();

            if (!GetCash( typeof(Carrier)).IsLoaded)
                GetCarriers();

            LoadServicePlanGroupInputMsg inputMsg = new LoadServicePlanGroupInputMsg();
            LoadServicePlanGroupOutMsg outMsg = GetServicePlanManager().ServiceOperation(o => o.ServicePlanGroupGet(inputMsg));

            ServicePlanGroup[] serGroups = ConvertServicePlanGroupDataToServicePlanGroup(outMsg.ServicePlanGroups);
            GetCash( typeof(ServicePlanGroup)).Cash.Clear();
            GetCash( typeof(ServicePlanGroup)).Push(serGroups);

            ServicePlan[] serPlans = ConvertServicePlanDataToServicePlan(outMsg.ServicePlans);
            GetCash( typeof(ServicePlan)).Cash.Clear();
            GetCash( typeof(ServicePlan)).Push(serPlans);

            ServicePlanOption[] serOptions = ConvertServicePlanOptionDataToServicePlanOption(outMsg.ServicePlanOptions);
            GetCash( typeof(ServicePlanOption)).Cash.Clear();
            // Options are pushed here with false, where the first-time load pushes them with true.
            GetCash( typeof(ServicePlanOption)).Push(serOptions, false);

            ServicePlanOpion2ServicePlan[] sp2spo = ConvertSP2SPODataToSP2SPO(outMsg.ServicePlan2PlanOptions);
            GetCash( typeof(ServicePlanOpion2ServicePlan)).Cash.Clear();
            GetCash( typeof(ServicePlanOpion2ServicePlan)).Push(sp2spo);

            LoadServicePlanCodes(serPlans);

        }

        /// <summary>
        /// Column 0 is read as the code ID and column 1 as the code text, by position. DBNull
        /// leaves the field at its default. The plan ID comes from the caller, not from the row.
        /// </summary>
        private static ServicePlanCode[] ConvertRows2PlanCodes(DataRow[] rows, int servicePlanId)
        {
            ServicePlanCode[] codes = new ServicePlanCode[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow row = rows[i];

                ServicePlanCode code = new ServicePlanCode();

                // The unboxing cast needs the column to hold Int32 values. Any other numeric type
                // throws InvalidCastException.
                if (row[0] != DBNull.Value)
                    code.ServicePlanCodeID = (int)row[0];
                if (row[1] != DBNull.Value)
                    code.Code = (string)row[1];
                code.ServicePlanID = servicePlanId;

                codes[i] = code;
            }
            return codes;
        }     
        public static void LoadServicePlanCodes(ServicePlan[] plans)
        {
            // One custom command returns the codes of every plan. Each plan's rows are then picked
            // with DataTable.Select, filtered on ServicePlanId and sorted by Code. A null DataSet,
            // or one without tables, leaves PlanCodes unchanged.
            DataSet planCodes = ExecuteCustomCommand("GetServicePlanCodes", null);
            if (planCodes != null && planCodes.Tables.Count > 0)
            {
                DataTable codes = planCodes.Tables[0];

                for (int i = 0; i < plans.Length; i++)
                {
                    ServicePlan plan = plans[i];
                    // Example: plan 12 gets the rows with ServicePlanId=12, ordered by Code. A
                    // plan with no rows gets an empty array.
                    plan.PlanCodes = ConvertRows2PlanCodes(codes.Select("ServicePlanId=" + plan.Identity, "Code", DataViewRowState.CurrentRows), plan.Identity);
                }
            }
        }

        /// <summary>
        /// GetServicePlanAll
        /// </summary>
        /// <remarks>
        ///     GetServicePlanAll
        /// </remarks>
        /// <param name="onlyActive" type="bool">
        ///     <para>
        ///         onlyActive
        ///     </para>
        /// </param>
        /// <returns>ServicePlan[]</returns>
        /// 
        public static ServicePlan[] GetServicePlanAll(bool onlyActive)
        {
            // The load is triggered by the group store, not the plan store, because groups and
            // plans come from the same load.
            if (!GetCash( typeof(ServicePlanGroup)).IsLoaded)
                LoadServicePlanGroupAndServicePlans();

            if (!onlyActive)
                return (ServicePlan[])GetCash( typeof(ServicePlan)).Cash.ToArray(typeof(ServicePlan));

            ArrayList returnList = new ArrayList();
            // Filtering runs over a copied array of the store, so the store can change during the
            // loop without affecting it.
            foreach (ServicePlan item in (ServicePlan[])GetCash( typeof(ServicePlan)).Cash.ToArray(typeof(ServicePlan)))
            {
                if (item.IsActive)
                    returnList.Add(item);
            }
            return (ServicePlan[])returnList.ToArray(typeof(ServicePlan));
        }

        /// <summary>
        /// GetServicePlanByCarrier
        /// </summary>
        /// <remarks>
        ///     GetServicePlanByCarrier
        /// </remarks>
        /// <param name="carrier" type="Carrier">
        ///     <para>
        ///         carrier
        ///     </para>
        /// </param>
        /// <param name="onlyActive" type="bool">
        ///     <para>
        ///         onlyActive
        ///     </para>
        /// </param>
        /// <returns>ServicePlan[]</returns>
        /// 
        public static ServicePlan[] GetServicePlanByCarrier(Carrier carrier, bool onlyActive)
        {
            if (!GetCash( typeof(ServicePlanGroup)).IsLoaded)
                LoadServicePlanGroupAndServicePlans();

            ArrayList returnList = new ArrayList();
            foreach (ServicePlan item in GetCash( typeof(ServicePlan)).Cash)
            {
                if (item.OwnerServicePlanGroup.OwnerCarrier.Identity == carrier.Identity)
                {
                    // onlyActive true keeps only active plans; false keeps every plan of the
                    // carrier. Plans are matched through their group's carrier.
                    if ((onlyActive && item.IsActive) || !onlyActive)
                        returnList.Add(item);
                }
            }
            return (ServicePlan[])returnList.ToArray(typeof(ServicePlan));
        }

        /// <summary>
        /// GetServicePlanByGroup
        /// </summary>
        /// <remarks>
        ///     GetServicePlanByGroup
        /// </remarks>
        /// <param name="servicePlanGroupID" type="int">
        ///     <para>
        ///         servicePlanGroupID
        ///     </para>
        /// </param>
        /// <returns>ServicePlan[]</returns>
        /// 
        public static ServicePlan[] GetServicePlanByGroup(int servicePlanGroupID)
        {
            if (!GetCash( typeof(ServicePlanGroup)).IsLoaded)
                LoadServicePlanGroupAndServicePlans();

            ArrayList returnList = new ArrayList();
            foreach (ServicePlan item in GetCash( typeof(ServicePlan)).Cash)
            {
                if (item.OwnerServicePlanGroup.Identity == servicePlanGroupID)
                    returnList.Add(item);
            }
            return (ServicePlan[])returnList.ToArray(typeof(ServicePlan));
        }

        /// <summary>
        /// CreateNewServicePlanGroup
        /// </summary>
        /// <remarks>
        ///     CreateNewServicePlanGroup
        /// </remarks>
        /// <param name="newServicePlanGroup" type="ServicePlanGroup">
        ///     <para>
        ///         newServicePlanGroup
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool CreateNewServicePlanGroup(ServicePlanGroup newServicePlanGroup)
        {
            // There is no server call: the group is only added to the store.
            // DeleteServicePlanGroups with onlyFromCash true undoes this locally.
            GetCash( typeof(ServicePlanGroup)).Push(new object[] { newServicePlanGroup }, false);

            return true;
        }

        public static bool CreateNewServicePlanOptionGroup(ServicePlanOptionGroup newServicePlanOptionGroup)
        {
            GetCash(typeof(ServicePlanOptionGroup)).Push(new object[] { newServicePlanOptionGroup }, false);

            return true;
        }
        /// <summary>
        /// DeleteServicePlanGroups
        /// </summary>
        /// <remarks>
        ///     DeleteServicePlanGroups
        /// </remarks>
        /// <param name="groups" type="ServicePlanGroup[]">
        ///     <para>
        ///         groups
        ///     </para>
        /// </param>
        /// <param name="onlyFromCash" type="bool">
        ///     <para>
        ///         onlyFromCash
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool DeleteServicePlanGroups(ServicePlanGroup[] groups, bool onlyFromCash)
        {
            // onlyFromCash true removes the groups only from the local list, with no server call.
            // false sends the IDs to the server and leaves the local list unchanged.
            if (onlyFromCash)
            {
                foreach (ServicePlanGroup item in groups)
                {
                    CashServicePlanGroups.Remove(item);
                }
                return true;
            }

            int[] deletedPlanGroupIds = new int[groups.Length];
            for (int i = 0; i < groups.Length; i++)
            {
                deletedPlanGroupIds[i] = groups[i].Identity;
            }

            RemoveServicePlanGroupInputMsg inMsg = new RemoveServicePlanGroupInputMsg();
            inMsg.identityDeletedServicePlanGroups = deletedPlanGroupIds;

            GetServicePlanManager().ServiceOperation(o => o.RemoveServicePlanGroups(inMsg));

            return true;
        }

        public static bool DeleteServicePlanOptionGroups(ServicePlanOptionGroup[] groups, bool onlyFromCash)
        {
            if (onlyFromCash)
            {
                foreach (ServicePlanOptionGroup item in groups)
                {
                    CashServicePlanOptionGroups.Remove(item);
                }
                return true;
            }

            int[] deletedPlanGroupIds = new int[groups.Length];
            for (int i = 0; i < groups.Length; i++)
            {
                deletedPlanGroupIds[i] = groups[i].Identity;
            }

            RemoveServicePlanOptionGroupInputMsg inMsg = new RemoveServicePlanOptionGroupInputMsg();
            inMsg.identityDeletedServicePlanOptionGroups = deletedPlanGroupIds;

            GetServicePlanManager().ServiceOperation(o => o.RemoveServicePlanOptionGroups(inMsg));

            return true;        
        }
        /// <summary>
        /// CreateNewServicePlan
        /// </summary>
        /// <remarks>
        ///     CreateNewServicePlan
        /// </remarks>
        /// <param name="sp" type="ServicePlan">
        ///     <para>
        ///         sp
        ///     </para>
        /// </param>
        /// <param name="commissions" type="ComissionValue[]">
        ///     <para>
        ///         commissions
        ///     </para>
        /// </param>
        /// <param name="planCodes" type="ServicePlanCode[]">
        ///     <para>
        ///         planCodes
        ///     </para>
        /// </param>
        /// <param name="amcoll" type="ServicePlanAvailableMarketCollection">
        ///     <para>
        ///         amcoll
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool CreateNewServicePlan(ServicePlan sp, ComissionValue[] commissions, ServicePlanCode[] planCodes, ServicePlanAvailableMarketCollection amcoll)
        {
            // One request carries the plan, its option links, commissions, plan codes and, when
            // amcoll is given, market availability. After the server assigns the identity, the
            // availability is mirrored into the local list, the plan is pushed, and its links are
            // synced.
            CreateNewServicePlanInputMsg inputMsg = new CreateNewServicePlanInputMsg();
            inputMsg.NewServicePlan = ConvertServicePlanToServicePlanData(new ServicePlan[] { sp })[0];
            inputMsg.ServicePlanPlanOptions = ConvertSP2SPOToSP2SPOData(sp.ServicePlanOptions.ToArray());
            inputMsg.Commissions = commissions;
            inputMsg.PlanCodes = planCodes;
            if (amcoll != null)
                inputMsg.AvailableMarkets = Convert_ServicePlanAvailableMarketToAvailableMarketData(amcoll.ToArray());

            CreateNewServicePlanOutMsg outMsg = GetServicePlanManager().ServiceOperation<CreateNewServicePlanOutMsg>(o => o.CreateNewServicePlan(inputMsg));
            sp.SetNewIdentity(outMsg.NewServicePlanIdentity);

            // The loop uses NewServicePlanIdentity rather than item.ServicePlanID, because the
            // records were built before SetNewIdentity and still hold the plan's old identity.
            if (inputMsg.AvailableMarkets != null)
                foreach (AvailableMarketData item in inputMsg.AvailableMarkets)
                    ServicePlanSetAvailableMarketStatus(outMsg.NewServicePlanIdentity, item.MarketID, item.IsAvailable);


            GetCash( typeof(ServicePlan)).Push(new object[] { sp}, false);


            // Links are synced after the push, so new link objects are owned by sp under its new
            // identity.
            PushInCashSP2SPO(sp);
            return true;
        }

        /// <summary>
        /// For each link in the plan's own collection, a stored link for the same plan and option
        /// gets the new IsDefault; otherwise a new link owned by sp is pushed. Stored links that
        /// are no longer in sp.ServicePlanOptions stay in the store.
        /// </summary>
        private static void PushInCashSP2SPO(ServicePlan sp)
        {
            foreach (ServicePlanOpion2ServicePlan item in sp.ServicePlanOptions )
            {
                ServicePlanOpion2ServicePlan findItem = FindServicePlan2ServicePlanOption(item.OwnerServicePlan.Identity, item.PlanOption.Identity);
                if (findItem != null)
                {
                    findItem.IsDefault = item.IsDefault;
                    continue;
                }
                else
                {
                    findItem = new ServicePlanOpion2ServicePlan(item.PlanOption, sp, item.IsDefault);
                    GetCash( typeof(ServicePlanOpion2ServicePlan)).Push(new Object[] { findItem }, false);
                }


            }

        }

        /// <summary>
        /// UpdateServicePlan
        /// </summary>
        /// <remarks>
        ///     UpdateServicePlan
        /// </remarks>
        /// <param name="sp" type="ServicePlan">
        ///     <para>
        ///         sp
        ///     </para>
        /// </param>
        /// <param name="commissions" type="ComissionValue[]">
        ///     <para>
        ///         commissions
        ///     </para>
        /// </param>
        /// <param name="planCodes" type="ServicePlanCode[]">
        ///     <para>
        ///         planCodes
        ///     </para>
        /// </param>
        /// <param name="amcoll" type="ServicePlanAvailableMarketCollection">
        ///     <para>
        ///         amcoll
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool UpdateServicePlan(ServicePlan sp, ComissionValue[] commissions, ServicePlanCode[] planCodes, ServicePlanAvailableMarketCollection amcoll)
        {
            // The update reuses the create message type. Availability is written back with each
            // record's own ServicePlanID, which is the plan's current identity, and the plan is
            // not pushed again.
            CreateNewServicePlanInputMsg inputMsg = new CreateNewServicePlanInputMsg();
            inputMsg.NewServicePlan = ConvertServicePlanToServicePlanData(new ServicePlan[] { sp })[0];
            inputMsg.ServicePlanPlanOptions = ConvertSP2SPOToSP2SPOData(sp.ServicePlanOptions.ToArray());
            inputMsg.Commissions = commissions;
            inputMsg.PlanCodes = planCodes;

            if (amcoll != null)
                inputMsg.AvailableMarkets = Convert_ServicePlanAvailableMarketToAvailableMarketData(amcoll.ToArray());

            GetServicePlanManager().ServiceOperation(o => o.UpdateServicePlan(inputMsg));
            if (inputMsg.AvailableMarkets != null)
                foreach (AvailableMarketData item in inputMsg.AvailableMarkets)
                    ServicePlanSetAvailableMarketStatus(item.ServicePlanID, item.MarketID, item.IsAvailable);

            PushInCashSP2SPO(sp);
            return true;
        }
        #region MarketStore
        /// <summary>
        /// GetMarketStore
        /// </summary>
        /// <remarks>
        ///     GetMarketStore
        /// </remarks>
        /// <param name="marketIdentity" type="Guid">
        ///     <para>
        ///         marketIdentity
        ///     </para>
        /// </param>
        /// <returns>CarrierMarketStore[]</returns>
        /// 
        public static CarrierMarketStore[] GetMarketStore(Guid marketIdentity)
        {
            // When IsLoaded is false, every market-store pair is fetched with an empty filter, and
            // only the pairs whose market and store resolve are pushed. The store is then filtered
            // by market Guid. Example: pairs (M1,S1), (M1,S2) and (M2,S1) with M1 give the first
            // two.
            if (!GetCash( typeof(CarrierMarketStore)).IsLoaded)
            {
                LoadMarketsOutMsg marketsOutMsg = GetServicePlanManager().ServiceOperation<LoadMarketsOutMsg>(o => o.GetMarketStores(new LoadMarketsInputMsg()));

                GetCash( typeof(CarrierMarketStore)).Push(Convert_MarketStoreDataToCarrierMarketStore(marketsOutMsg.MarketStores), false);
            }

            ArrayList foundData = new ArrayList();
            foreach (CarrierMarketStore item in GetCash( typeof(CarrierMarketStore)).Cash)
            {
                if (item.Market != null)
                {
                    if (item.Market.Identity.Equals(marketIdentity))
                    {
                        foundData.Add(item);
                    }
                }
            }

            return (CarrierMarketStore[])foundData.ToArray(typeof(CarrierMarketStore));
        }

        /// <summary>
        /// GetMarketStoreInactive
        /// </summary>
        /// <remarks>
        ///     GetMarketStoreInactive
        /// </remarks>
        /// <param name="marketIdentity" type="Guid">
        ///     <para>
        ///         marketIdentity
        ///     </para>
        /// </param>
        /// <returns>CarrierMarketStore[]</returns>
        /// 
        public static CarrierMarketStore[] GetMarketStoreInactive(Guid marketIdentity)
        {
            // No store is used: each call fetches the inactive pairs and filters them by market
            // Guid. Pairs whose market was not found are skipped by the Market null check.
            CarrierMarketStore[] datas = Convert_MarketStoreDataToCarrierMarketStoreInactive(
                GetServicePlanManager().ServiceOperation<LoadMarketsOutMsg>(o => o.GetMarketStoresInactive(new LoadMarketsInputMsg())).MarketStores);

            ArrayList findData = new ArrayList();
            foreach (CarrierMarketStore item in datas)
            {
                if (item.Market != null)
                {
                    if (item.Market.Identity.Equals(marketIdentity))
                    {
                        findData.Add(item);
                    }
                }
            }

            return (CarrierMarketStore[])findData.ToArray(typeof(CarrierMarketStore));
        }
        #endregion MarketStore

        #region service plan option
        /// <summary>
        /// CreateNewServicePlanOption
        /// </summary>
        /// <remarks>
        ///     CreateNewServicePlanOption
        /// </remarks>
        /// <param name="sp" type="ServicePlanOption">
        ///     <para>
        ///         sp
        ///     </para>
        /// </param>
        /// <param name="commissions" type="ComissionValue[]">
        ///     <para>
        ///         commissions
        ///     </para>
        /// </param>
        /// <param name="planCodes" type="ServicePlanOptionCode[]">
        ///     <para>
        ///         planCodes
        ///     </para>
        /// </param>
        /// <param name="amcoll" type="PlanOptionAvailableMarketCollection">
        ///     <para>
        ///         amcoll
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool CreateNewServicePlanOption(ServicePlanOption sp, ComissionValue[] commissions, ServicePlanOptionCode[] planCodes, PlanOptionAvailableMarketCollection amcoll)
        {
            // Same flow as CreateNewServicePlan: availability is mirrored with the new option ID,
            // because the records still carry the old one. Only the option is pushed; no plan
            // links are synced here.
            ServicePlanOptionCreateNewInputMsg inputMsg = new ServicePlanOptionCreateNewInputMsg();
            inputMsg.NewServicePlanOption = ConvertServicePlanOptionToServicePlanOptionData(new ServicePlanOption[] { sp })[0];
            inputMsg.Commissions = commissions;
            inputMsg.PlanCodes = planCodes;
            if (amcoll != null)
                inputMsg.AvailableMarkets = Convert_ServicePlanAvailableMarketToAvailableMarketData(amcoll.ToArray());

            ServicePlanOptionCreateNewOutMsg outMsg = GetServicePlanManager().ServiceOperation(o => o.CreateNewServicePlanOption(inputMsg));
            sp.SetNewIdentity(outMsg.NewServicePlanOptionID);
            
            if (inputMsg.AvailableMarkets != null)            
                foreach (AvailableMarketData item in inputMsg.AvailableMarkets)
                    SetPlanOptionAvailableMarketStatus(outMsg.NewServicePlanOptionID, item.MarketID, item.IsAvailable);
            
            GetCash( typeof(ServicePlanOption)).Push(new object[] { sp }, false);

            return true;
        }

        /// <summary>
        /// UpdateServicePlanOption
        /// </summary>
        /// <remarks>
        ///     UpdateServicePlanOption
        /// </remarks>
        /// <param name="sp" type="ServicePlanOption">
        ///     <para>
        ///         sp
        ///     </para>
        /// </param>
        /// <param name="commissions" type="ComissionValue[]">
        ///     <para>
        ///         commissions
        ///     </para>
        /// </param>
        /// <param name="planCodes" type="ServicePlanOptionCode[]">
        ///     <para>
        ///         planCodes
        ///     </para>
        /// </param>
        /// <param name="amcoll" type="PlanOptionAvailableMarketCollection">
        ///     <para>
        ///         amcoll
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool UpdateServicePlanOption(ServicePlanOption sp, ComissionValue[] commissions, ServicePlanOptionCode[] planCodes, PlanOptionAvailableMarketCollection amcoll)
        {
            // After the update, the option store's Refresh is called. Plan-option links are not
            // touched here, unlike in UpdateServicePlan.
            ServicePlanOptionCreateNewInputMsg inputMsg = new ServicePlanOptionCreateNewInputMsg();
            inputMsg.NewServicePlanOption = ConvertServicePlanOptionToServicePlanOptionData(new ServicePlanOption[] { sp })[0];
            inputMsg.Commissions = commissions;
            inputMsg.PlanCodes = planCodes;

            if (amcoll != null)
                inputMsg.AvailableMarkets = Convert_ServicePlanAvailableMarketToAvailableMarketData(amcoll.ToArray());

            GetServicePlanManager().ServiceOperation(o => o.UpdateServicePlanOption(inputMsg));
            if (inputMsg.AvailableMarkets != null)
                foreach (AvailableMarketData item in inputMsg.AvailableMarkets)
                    SetPlanOptionAvailableMarketStatus(item.ServicePlanID, item.MarketID, item.IsAvailable);

            CashServicePlanOption.Refresh();
            return true;
        }

        /// <summary>
        /// GetServicePlanOptionsAll
        /// </summary>
        /// <remarks>
        ///     GetServicePlanOptionsAll
        /// </remarks>
        /// <returns>ServicePlanOption[]</returns>
        /// 
        public static ServicePlanOption[] GetServicePlanOptionsAll()
        {
            // Returns the store as it is, without loading. Before any option load it gives an
            // empty array.
            return (ServicePlanOption[])GetCash( typeof(ServicePlanOption)).Cash.ToArray(typeof(ServicePlanOption));
        }

        /// <summary>
        /// GetServicePlanOptionsByCarrier
        /// </summary>
        /// <remarks>
        ///     GetServicePlanOptionsByCarrier
        /// </remarks>
        /// <param name="storeID" type="int">
        ///     <para>
        ///         storeID
        ///     </para>
        /// </param>
        /// <param name="servicePlanID" type="int">
        ///     <para>
        ///         servicePlanID
        ///     </para>
        /// </param>
        /// <param name="productID" type="int">
        ///     <para>
        ///         productID
        ///     </para>
        /// </param>
        /// <returns>DataSet</returns>
        /// 
        public static DataSet GetServicePlanOptionsByCarrier(int storeID, int servicePlanID, int productID)
        {
            // The server returns bytes, which DataSerializer.UTCByteArray2DataSet turns into a
            // DataSet. The commission getters below use ByteArray2DataSet instead. Nothing is
            // stored.
            return DataSerializer.UTCByteArray2DataSet(
                GetServicePlanManager().ServiceOperation<byte[]>(
                    o => o.GetServicePlanOptionsByCarrier(storeID, servicePlanID, productID)
                )
                );
        }
        #endregion service plan option

        #region ServicePlanOption2ServicePlan

        /// <summary>
        /// SavePlanOptions
        /// </summary>
        /// <remarks>
        ///     SavePlanOptions
        /// </remarks>
        /// <param name="servicePlans" type="ProductServicePlan[]">
        ///     <para>
        ///         servicePlans
        ///     </para>
        /// </param>
        /// 
        public static void SavePlanOptions(ProductServicePlan[] servicePlans)
        {
            // A straight pass-through. The link stores are not updated after the save.
            GetServicePlanManager().ServiceOperation(o => o.SavePlanOptions(servicePlans));
        }
        #endregion ServicePlanOption2ServicePlan
        #region ServiePlanAvailableMarket
        /// <summary>
        /// ServicePlanGetAvailableMarketStatus
        /// </summary>
        /// <remarks>
        ///     ServicePlanGetAvailableMarketStatus
        /// </remarks>
        /// <param name="servicePlanID" type="int">
        ///     <para>
        ///         servicePlanID
        ///     </para>
        /// </param>
        /// <param name="marketID" type="Guid">
        ///     <para>
        ///         marketID
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool ServicePlanGetAvailableMarketStatus(int servicePlanID, Guid marketID)
        {
            // The first call of either service-plan availability method fills
            // _servicePlanAvailableMarkets and sets the flag, and all later reads and writes use
            // the local list. A pair with no record counts as available: plan 8 in market M with
            // no record gives true, and a record with IsAvailable false gives false.
            if (!_isServicePlanAvailableMarketLoaded)
            {
                LoadAvailableMarketStatusoutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadAvailableMarketStatusoutMsg>(o => o.ServicePlanLoadAvailableMarketData());
                _servicePlanAvailableMarkets.AddRange(outMsg.AvailableMarkets);
                _isServicePlanAvailableMarketLoaded = true;
            }

            for (int i = 0; i < _servicePlanAvailableMarkets.Count; i++)
            {
                AvailableMarketData data = (AvailableMarketData)_servicePlanAvailableMarkets[i];
                if (data.MarketID.Equals(marketID) && servicePlanID == data.ServicePlanID)
                {
                    return data.IsAvailable;
                }
            }

            return true;
        }

        /// <summary>
        /// ServicePlanSetAvailableMarketStatus
        /// </summary>
        /// <remarks>
        ///     ServicePlanSetAvailableMarketStatus
        /// </remarks>
        /// <param name="servicePlanID" type="int">
        ///     <para>
        ///         servicePlanID
        ///     </para>
        /// </param>
        /// <param name="marketID" type="Guid">
        ///     <para>
        ///         marketID
        ///     </para>
        /// </param>
        /// <param name="status" type="bool">
        ///     <para>
        ///         status
        ///     </para>
        /// </param>
        /// <returns>void</returns>
        /// 
        public static void ServicePlanSetAvailableMarketStatus(int servicePlanID, Guid marketID, bool status)
        {
            // Changes the first matching record in place, or appends a new one. Only the local
            // list changes; UpdateServicePlanAvailableMarket is the method that sends records to
            // the server.
            if (!_isServicePlanAvailableMarketLoaded)
            {
                LoadAvailableMarketStatusoutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadAvailableMarketStatusoutMsg>(o => o.ServicePlanLoadAvailableMarketData());
                _servicePlanAvailableMarkets.AddRange(outMsg.AvailableMarkets);
                _isServicePlanAvailableMarketLoaded = true;
            }

            for (int i = 0; i < _servicePlanAvailableMarkets.Count; i++)
            {
                AvailableMarketData data = (AvailableMarketData)_servicePlanAvailableMarkets[i];
                if (data.MarketID.Equals(marketID) && servicePlanID == data.ServicePlanID)
                {
                    data.IsAvailable = status;
                    return;
                }
            }

            AvailableMarketData retVal = new AvailableMarketData();
            retVal.IsAvailable = status;
            retVal.ServicePlanID = servicePlanID;
            retVal.MarketID = marketID;

            _servicePlanAvailableMarkets.Add(retVal);
        }

        /// <summary>
        /// PlanOptionGetAvailableMarketStatus
        /// </summary>
        /// <remarks>
        ///     PlanOptionGetAvailableMarketStatus
        /// </remarks>
        /// <param name="PlanOptionID" type="int">
        ///     <para>
        ///         PlanOptionID
        ///     </para>
        /// </param>
        /// <param name="marketID" type="Guid">
        ///     <para>
        ///         marketID
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool PlanOptionGetAvailableMarketStatus(int PlanOptionID, Guid marketID)
        {
            // Same as the service-plan version, with its own list and flag. The option identity is
            // held in the ServicePlanID field, and a pair with no record counts as available.
            if (!_isPlanOptionAvailableMarketLoaded)
            {
                LoadAvailableMarketStatusoutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadAvailableMarketStatusoutMsg>(o => o.PlanOptionLoadAvailableMarketData());
                _planOptionAvailableMarkets.AddRange(outMsg.AvailableMarkets);
                _isPlanOptionAvailableMarketLoaded = true;
            }

            for (int i = 0; i < _planOptionAvailableMarkets.Count; i++)
            {
                AvailableMarketData data = (AvailableMarketData)_planOptionAvailableMarkets[i];
                if (data.MarketID.Equals(marketID) && PlanOptionID == data.ServicePlanID)
                {
                    return data.IsAvailable;
                }
            }

            return true;
        }

        /// <summary>
        /// SetPlanOptionAvailableMarketStatus
        /// </summary>
        /// <remarks>
        ///     SetPlanOptionAvailableMarketStatus
        /// </remarks>
        /// <param name="PlanOptionID" type="int">
        ///     <para>
        ///         PlanOptionID
        ///     </para>
        /// </param>
        /// <param name="marketID" type="Guid">
        ///     <para>
        ///         marketID
        ///     </para>
        /// </param>
        /// <param name="status" type="bool">
        ///     <para>
        ///         status
        ///     </para>
        /// </param>
        /// 
        public static void SetPlanOptionAvailableMarketStatus(int PlanOptionID, Guid marketID, bool status)
        {
            // Updates or appends in the local option list only, matching on the option identity
            // held in ServicePlanID.
            if (!_isPlanOptionAvailableMarketLoaded)
            {
                LoadAvailableMarketStatusoutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadAvailableMarketStatusoutMsg>(o => o.PlanOptionLoadAvailableMarketData());
                _planOptionAvailableMarkets.AddRange(outMsg.AvailableMarkets);
                _isPlanOptionAvailableMarketLoaded = true;
            }

            for (int i = 0; i < _planOptionAvailableMarkets.Count; i++)
            {
                AvailableMarketData data = (AvailableMarketData)_planOptionAvailableMarkets[i];
                if (data.MarketID.Equals(marketID) && PlanOptionID == data.ServicePlanID)
                {
                    data.IsAvailable = status;
                    return;
                }
            }

            AvailableMarketData retVal = new AvailableMarketData();
            retVal.IsAvailable = status;
            retVal.ServicePlanID = PlanOptionID;
            retVal.MarketID = marketID;

            _planOptionAvailableMarkets.Add(retVal);
        }

        /// <summary>
        /// UpdateServicePlanAvailableMarket
        /// </summary>
        /// <remarks>
        ///     UpdateServicePlanAvailableMarket
        /// </remarks>
        /// <param name="datas" type="AvailableMarketData[]">
        ///     <para>
        ///         datas
        ///     </para>
        /// </param>
        /// 
        public static void UpdateServicePlanAvailableMarket(AvailableMarketData[] datas)
        {
            // The load reply type is reused as the update request. The local availability lists
            // are not changed here.
            LoadAvailableMarketStatusoutMsg inMsg = new LoadAvailableMarketStatusoutMsg();
            inMsg.AvailableMarkets = datas;
                        
            GetServicePlanManager().ServiceOperation(o => o.UpdateServicePlanAvailableStatus(inMsg));
        }

        /// <summary>
        /// UpdatePlanOptionAvailableMarket
        /// </summary>
        /// <remarks>
        ///     UpdatePlanOptionAvailableMarket
        /// </remarks>
        /// <param name="datas" type="AvailableMarketData[]">
        ///     <para>
        ///         datas
        ///     </para>
        /// </param>
        /// 
        public static void UpdatePlanOptionAvailableMarket(AvailableMarketData[] datas)
        {
            LoadAvailableMarketStatusoutMsg inMsg = new LoadAvailableMarketStatusoutMsg();
            inMsg.AvailableMarkets = datas;

            GetServicePlanManager().ServiceOperation(o => o.UpdatePlanOptionAvailableStatus(inMsg));
        }
        #endregion ServiePlanAvailableMarket
        #region Activation

        #region Commission

        /// <summary>
        /// GetServicePlanCommission
        /// </summary>
        /// <remarks>
        ///     GetServicePlanCommission
        /// </remarks>
        /// <param name="servicePlanID" type="int">
        ///     <para>
        ///         servicePlanID
        ///     </para>
        /// </param>
        /// <returns>DataSet</returns>
        /// 
        public static DataSet GetServicePlanCommission(int servicePlanID)
        {
            // The byte array from the server is turned into a DataSet through ByteArray2DataSet.
            // Nothing is stored.
            return DataSerializer.ByteArray2DataSet(GetServicePlanManager().ServiceOperation<byte[]>(o => o.LoadServicePlanCommission(servicePlanID)));
        }

        /// <summary>
        /// GetPlanOptionComission
        /// </summary>
        /// <remarks>
        ///     GetPlanOptionComission
        /// </remarks>
        /// <param name="planOptionID" type="int">
        ///     <para>
        ///         planOptionID
        ///     </para>
        /// </param>
        /// <returns>DataSet</returns>
        /// 
        public static DataSet GetPlanOptionComission(int planOptionID)
        {
            return DataSerializer.ByteArray2DataSet(GetServicePlanManager().ServiceOperation<byte[]>(o => o.LoadPlanOptionCommission(planOptionID)));
        }

        /// <summary>
        /// SaveServicePlanCommission
        /// </summary>
        /// <remarks>
        ///     SaveServicePlanCommission
        /// </remarks>
        /// <param name="servicePlan" type="int">
        ///     <para>
        ///         servicePlan
        ///     </para>
        /// </param>
        /// <param name="values" type="ComissionValue[]">
        ///     <para>
        ///         values
        ///     </para>
        /// </param>
        /// <param name="planCodes" type="ServicePlanCode[]">
        ///     <para>
        ///         planCodes
        ///     </para>
        /// </param>
        /// 
        public static void SaveServicePlanCommission(int servicePlan, ComissionValue[] values, ServicePlanCode[] planCodes)
        {
            // Values and codes are sent as given, together with the plan ID. No local plan or code
            // object is updated.
            SaveServicePlanCommissionInputMsg msg = new SaveServicePlanCommissionInputMsg();
            msg.ServicePlanID = servicePlan;
            msg.Values = values;
            msg.PlanCodes = planCodes;
            GetServicePlanManager().ServiceOperation(o => o.SaveServicePlanCommission(msg));
        }

        public static void SavePlanOptionCommission(int planOptionID, ComissionValue[] values, ServicePlanOptionCode[] planCodes)
        {
            SavePlanOptionCommissionInputMsg msg = new SavePlanOptionCommissionInputMsg();
            msg.PlanOptionID = planOptionID;
            msg.Values = values;
            msg.PlanCodes = planCodes;
            GetServicePlanManager().ServiceOperation(o => o.SavePlanOptionCommission(msg));
        }
        #endregion Commission

        #region ActivationDetails

        /// <summary>
        /// UpdateActivation
        /// </summary>
        /// <remarks>
        ///     UpdateActivation
        /// </remarks>
        /// <param name="actData" type="ActivationData">
        ///     <para>
        ///         actData
        ///     </para>
        /// </param>
        /// <param name="planOptions" type="ActivationPlanOptionData[]">
        ///     <para>
        ///         planOptions
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool UpdateActivation(ActivationData actData, ActivationPlanOptionData[] planOptions)
        {
            // Dates are sent as strings formatted with the en-US DateTimeFormat, and only when
            // their Specified flag is set. ActivationGet parses them back with the same culture.
            // The items of planOptions are changed in place.
            UpdateActivationInputMsg inMsg = new UpdateActivationInputMsg();
            inMsg.Activation = actData;

            CultureInfo ci = new CultureInfo(@"en-US");
            if (planOptions != null)
                foreach (ActivationPlanOptionData item in planOptions)
                {
                    if (item.ActivationDateSpecified)
                        item.ActivationDateString = item.ActivationDate.ToString(ci.DateTimeFormat);
                    if (item.CancelDateSpecified)
                        item.CancelDateString = item.CancelDate.ToString(ci.DateTimeFormat);
                }

            inMsg.ActivationPlanOptions = planOptions;

            GetServicePlanManager().ServiceOperation(o => o.ActivationUpdate(inMsg));

            return true;
        }

        /// <summary>
        /// ActivationGet
        /// </summary>
        /// <remarks>
        ///     ActivationGet
        /// </remarks>
        /// <param name="activationID" type="int">
        ///     <para>
        ///         activationID
        ///     </para>
        /// </param>
        /// <returns>CustomerActivation</returns>
        /// 
        public static CustomerActivation ActivationGet(int activationID)
        {
            ActivationGetInputMsg inMsg = new ActivationGetInputMsg();
            inMsg.ActivationID = activationID;

            ActivationGetOutMsg outMsg = GetServicePlanManager().ServiceOperation<ActivationGetOutMsg>(o => o.ActivationGet(inMsg));

            // The reply's plan options are wrapped in CustomerActivation and then turned back into
            // DateTime values in place. A string that does not parse under en-US throws
            // FormatException from DateTime.Parse.
            CustomerActivation retVal = new CustomerActivation(activationID, outMsg.ActivationPlanOptions);

            CultureInfo ci = new CultureInfo(@"en-US");

            foreach (ActivationPlanOptionData item in retVal.CustomerPlanOptions)
            {
                if (item.ActivationDateSpecified)
                    item.ActivationDate = DateTime.Parse(item.ActivationDateString, ci.DateTimeFormat);
                if (item.CancelDateSpecified)
                    item.CancelDate = DateTime.Parse(item.CancelDateString, ci.DateTimeFormat);
            }

            return retVal;
        }
        #endregion ActivationDetails
        #endregion Activation
        #endregion Service group/Service plan

        #region Cashes
        /// <summary>
        /// These properties give direct access to the underlying lists. None of them triggers a
        /// load, and callers that change a list change the store itself.
        /// </summary>
        public static ListBase CashServicePlans
        {
            get
            {
                return GetCash(typeof(ServicePlan)).Cash;
            }
        }

        /// <summary>
        /// This list is also read by GetServicePlanOption, and UpdateServicePlanOption calls its
        /// Refresh.
        /// </summary>
        public static ListBase CashServicePlanOption
        {
            get
            {
                return GetCash(typeof(ServicePlanOption)).Cash;
            }
        }

        public static ListBase CashCarriers
        {
            get
            {
                return GetCash(typeof(Carrier)).Cash;
            }
        }

        public static ListBase CashCarrierContractTypes
        {
            get
            {
                return GetCash(typeof(CarrierContractType)).Cash;
            }
        }

        /// <summary>
        /// The carriers form's name for the carrier contract type cache (the same list as CashCarrierContractTypes).
        /// </summary>
        public static ListBase CashCarrierContractTermTypes
        {
            get
            {
                return CashCarrierContractTypes;
            }
        }

        public static ListBase CashCarrierContractTerms
        {
            get
            {
                return GetCash(typeof(CarrierContractTerm)).Cash;
            }
        }

        public static ListBase CashServicePlanGroups
        {
            get
            {
                return GetCash(typeof(ServicePlanGroup)).Cash;
            }
        }

        public static ListBase CashServicePlanOptionGroups
        {
            get
            {
                return GetCash(typeof(ServicePlanOptionGroup)).Cash;
            }
        }

        public static ListBase CashCarrierCommissionTypes
        {
            get
            {
                return GetCash(typeof(CarrierCommissionType)).Cash;
            }
        }

        public static ListBase CashCarrierMarkets
        {
            get
            {
                return GetCash(typeof(CarrierMarket)).Cash;
            }
        }

        public static ListBase CashCarrierDealerCodes
        {
            get
            {
                // This list backs GetAllCarrierDealerCode and both GetCarrierDealerCode overloads.
                // It is filled by GetCarriers and CreateNewCarrierDealerCode.
                return GetCash(typeof(CarrierDealerCode)).Cash;
            }
        }

        public static ListBase CashCarrierMarketStores
        {
            get
            {
                return GetCash(typeof(CarrierMarketStore)).Cash;
            }
        }
        #endregion Cashes

        #region Carrier COMMISSION
        /// <summary>
        /// GetCommissionItemAll
        /// </summary>
        /// <remarks>
        ///     GetCommissionItemAll
        /// </remarks>
        /// <returns>CommissionItem[]</returns>
        /// 
        public static CommissionItem[] GetCommissionItemAll()
        {
            // Loads when IsLoaded is false. search_ReconciliationTemplateCommissionItemData relies
            // on this so that every item is present before it builds settings.
            if (!GetCash( typeof(CommissionItem)).IsLoaded)
                GetCash( typeof(CommissionItem)).Push(
                    ConvertCommissionItemTypeDataToCommissionItem(
                        GetServicePlanManager().ServiceOperation<GetCommissionItemTypeOutMsg>(o => o.GetCommissionItemTypes()).CommissionItemTypes
                )
            );

            return (CommissionItem[])GetCash( typeof(CommissionItem)).Cash.ToArray(typeof(CommissionItem));
        }

        public static int CommissionExpreessUpdateTool(CommissionExpressUpdateToolData data, CommissionExpressUpdateInputMsg.UpdateOperationType operationType)
        {
            CommissionExpressUpdateInputMsg inputMsg = new CommissionExpressUpdateInputMsg();
            inputMsg.UpdateOperation = operationType;
            inputMsg.Data = data;
            // Returns the server's int result unchanged, with no local update.
            return GetServicePlanManager().ServiceOperation<int>(o => o.CommissionExpressUpdate(inputMsg));
        }

        public static DataSet SearchCommissions(GetCommissionInputMsg searchParam)
        {
           // The DataSet is taken straight from the reply, and nothing is stored.
           return GetServicePlanManager().ServiceOperation<DataSet>(o => o.SearchCommissions(searchParam).Commissions);
        }

        public static int AddExpectedCommission(ExpectedCommissionData data)
        {
            AddECPInputMsg input = new AddECPInputMsg();
            input.ExpectedCommmissions = new ExpectedCommissionData[] { data };
            // AddPaymentCommission sends the same AddECP request with only the payment array
            // filled. This method returns the first new expected-commission identity.
            AddECPOutMsg outmsg = GetServicePlanManager().ServiceOperation<AddECPOutMsg>(o => o.AddECP(input));
            return outmsg.NewExpectedCommissionIdentities[0];
        }

        public static int AddPaymentCommission(PaymentCommissionData data)
        {
            AddECPInputMsg input = new AddECPInputMsg();
            input.Payments = new PaymentCommissionData[] { data };
            AddECPOutMsg outmsg = GetServicePlanManager().ServiceOperation<AddECPOutMsg>(o => o.AddECP(input));
            return outmsg.NewPaymentCommissionIdentities[0];
        }

        public static ServicePlanOptionTotalCommission GetCommissionPlanOptions(int servicePlanID, int contractTermID, int contractTypeID, PlanOptionCommissionData[] selectedPlanOptions)
        {
            return GetServicePlanManager().ServiceOperation<ServicePlanOptionTotalCommission>(o => o.ActivationGetCommissionPlanOptions(servicePlanID, contractTermID, contractTypeID, selectedPlanOptions));            
        }
        #endregion

        #region carrier dealer code
        public static CarrierDealerCode[] GetAllCarrierDealerCode()
        {
            // Reads the dealer-code store as it is. Before GetCarriers has run, it normally gives
            // an empty array.
            return
                (CarrierDealerCode[])
                (CashCarrierDealerCodes.ToArray(typeof(CarrierDealerCode)));
        }
        /// <summary>
        /// GetCarrierDealerCode
        /// </summary>
        /// <remarks>
        ///     GetCarrierDealerCode
        /// </remarks>
        /// <param name="carrier" type="Carrier">
        ///     <para>
        ///         carrier
        ///     </para>
        /// </param>
        /// <param name="onlyActive" type="bool">
        ///     <para>
        ///         onlyActive
        ///     </para>
        /// </param>
        /// <returns>CarrierDealerCode[]</returns>
        /// 
        public static CarrierDealerCode[] GetCarrierDealerCode(Carrier carrier, bool onlyActive)
        {
            ArrayList hasDealerCode = new ArrayList();
            CarrierDealerCode[] newData =
                (CarrierDealerCode[])
                (CashCarrierDealerCodes.ToArray(typeof(CarrierDealerCode)));

            for (int i = 0; i < newData.Length; i++)
            {
                // For the matching carrier, onlyActive false keeps every code, and true keeps only
                // the active ones.
                if (carrier.Identity == newData[i].OwnerCarrier.Identity)
                {
                    if (!onlyActive)
                        hasDealerCode.Add(newData[i]);

                    else if (newData[i].IsActive)
                        hasDealerCode.Add(newData[i]);
                }
            }
            return (CarrierDealerCode[])hasDealerCode.ToArray(typeof(CarrierDealerCode));
        }

        public static CarrierDealerCode[] GetCarrierDealerCode(int carrierId)
        {
            ArrayList hasDealerCode = new ArrayList();
            CarrierDealerCode[] newData =
                (CarrierDealerCode[])
                (CashCarrierDealerCodes.ToArray(typeof(CarrierDealerCode)));

            for (int i = 0; i < newData.Length; i++)
            {
                // This overload has no active filter and matches by carrier ID only.
                if (carrierId == newData[i].OwnerCarrier.Identity)
                    {
                        hasDealerCode.Add(newData[i]);
                    }
                
                }
            return (CarrierDealerCode[])hasDealerCode.ToArray(typeof(CarrierDealerCode));
        }
        /// <summary>
        /// CreateNewCarrierDealerCode
        /// </summary>
        /// <remarks>
        ///     CreateNewCarrierDealerCode
        /// </remarks>
        /// <param name="dealerCode" type="CarrierDealerCode">
        ///     <para>
        ///         dealerCode
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool CreateNewCarrierDealerCode(CarrierDealerCode dealerCode)
        {
            // The code is converted with its current identity. The reply's first identity replaces
            // it before the push.
            DealerData[] addDealerCode = ConvertCarrierDealerCodeToCarrierDealerCodeData(new CarrierDealerCode[] { dealerCode });
 
            DealerCreateNewInputMsg inMsg = new DealerCreateNewInputMsg();
            inMsg.NewDealers = addDealerCode;

            DealerCreateNewOutMsg outMsg = GetServicePlanManager().ServiceOperation<DealerCreateNewOutMsg>(o => o.DealerCreateNew(inMsg));

            dealerCode.SetNewIdentity(outMsg.NewDealerIdentities[0]);
 
            GetCash( typeof(CarrierDealerCode)).Push(new object[] { dealerCode }, false);
            CopiedObjects.System.MergeCollection(typeof(CarrierDealerCodeCollection));


            return true;
        }

        /// <summary>
        /// CarrierDealerCodeChangeActiveStatus
        /// </summary>
        /// <remarks>
        ///     CarrierDealerCodeChangeActiveStatus
        /// </remarks>
        /// <param name="dealerCodes" type="CarrierDealerCode[]">
        ///     <para>
        ///         dealerCodes
        ///     </para>
        /// </param>
        /// <param name="newActiveStatus" type="bool">
        ///     <para>
        ///         newActiveStatus
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool CarrierDealerCodeChangeActiveStatus(CarrierDealerCode[] dealerCodes, bool newActiveStatus)
        {
            // The status is set on the outgoing records before sending, and on the objects only
            // after the call returns. Full records go through DealerUpdate, not a dedicated status
            // call.
            DealerData[] dealerUpd = ConvertCarrierDealerCodeToCarrierDealerCodeData(dealerCodes);
            foreach (DealerData item in dealerUpd)
                item.IsActive = newActiveStatus;

            DealerUpdateInputMsg update = new DealerUpdateInputMsg();
            update.Dealers = dealerUpd;
            
            GetServicePlanManager().ServiceOperation(o => o.DealerUpdate(update));

            foreach (CarrierDealerCode item in dealerCodes)
                item.IsActive = newActiveStatus;

            CopiedObjects.System.Merge(dealerCodes);

            return true;
        }
        /// <summary>
        /// UpdateCarrierDealerCodes
        /// </summary>
        /// <remarks>
        ///     UpdateCarrierDealerCodes
        /// </remarks>
        /// <param name="dealerCodes" type="CarrierDealerCode[]">
        ///     <para>
        ///         dealerCodes
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool UpdateCarrierDealerCodes(CarrierDealerCode[] dealerCodes)
        {
            // The full records are sent, and Merge then passes the objects to
            // CopiedObjects.System. The store holds the same objects, so there is nothing to copy
            // into it.
            DealerData[] dealerUpd = ConvertCarrierDealerCodeToCarrierDealerCodeData(dealerCodes);

            DealerUpdateInputMsg update = new DealerUpdateInputMsg();
            update.Dealers = dealerUpd;
            GetServicePlanManager().ServiceOperation(o => o.DealerUpdate(update));

            CopiedObjects.System.Merge(dealerCodes);

            return true;
        }
        /// <summary>
        /// RemoveCarrierDealerCodes
        /// </summary>
        /// <remarks>
        ///     RemoveCarrierDealerCodes
        /// </remarks>
        /// <param name="dealerCodes" type="CarrierDealerCode[]">
        ///     <para>
        ///         dealerCodes
        ///     </para>
        /// </param>
        /// <returns>bool</returns>
        /// 
        public static bool RemoveCarrierDealerCodes(CarrierDealerCode[] dealerCodes)
        {
            int[] removeCarrierDealerCode = new int[dealerCodes.Length];
            for (int i = 0; i < dealerCodes.Length; i++)
            {
                removeCarrierDealerCode[i] = dealerCodes[i].Identity;
            }

            DealerRemoveInputMsg inputMsg = new DealerRemoveInputMsg();
            inputMsg.DeleteIdentities = removeCarrierDealerCode;

            GetServicePlanManager().ServiceOperation(o => o.DealerRemove(inputMsg));

            // The store is popped only after the server call returns, and copies are then scanned
            // by int identity.
            GetCash( typeof(CarrierDealerCode)).Pop(dealerCodes);
            CopiedObjects.System.MergeCollection(typeof(CarrierDealerCodeCollection));

            ArrayList delItems = new ArrayList(removeCarrierDealerCode);

            ArrayList cacheListContainers = new ArrayList(CopiedObjects.System.GetCopies(typeof(CarrierDealerCodeCollection)));
            cacheListContainers.Add(GetCash( typeof(CarrierDealerCode)).Cash);

            foreach (object container in cacheListContainers)
            {
                System.Collections.IList cacheItems = container as System.Collections.IList;
                if (cacheItems != null)
                {
                    ArrayList deleted = new ArrayList();
                    foreach (object cacheItem in cacheItems)
                    {
                        CarrierDealerCode cacheData = cacheItem as CarrierDealerCode;
                        if (cacheData != null)
                        {
                            // delItems holds boxed ints, and Contains compares them by value, so
                            // matching ignores the carrier.
                            if (delItems.Contains(cacheData.Identity))
                            {
                                if (CopiedObjects.System.IsHas(cacheData))
                                    CopiedObjects.System.RemoveObject(cacheData);
                                deleted.Add(cacheData);
                            }
                        }
                    }
                    foreach (object item in deleted)
                    {
                        cacheItems.Remove(item);
                    }
                }
            }
            return true;
        }
        #endregion
        #region "Reconcile"

        public static ReconciliationTemplate[] GetReconciliztionTemplates()
        {
            // Not stored: every call asks the server. Building the templates needs the
            // CommissionItem store, loaded on demand, and the CommissionType store, which must
            // already be loaded, or NotSupportedException is thrown for templates that have
            // commission-type rows.
            GetReconciliationTemplatesOutMsg outMsg = GetServicePlanManager().ServiceOperation(o => o.GetReconciliationTemplates(new GetReconciliationTemplatesInputMsg()));

            return ConvertReconciliationTemplateDataToReconcoliationTemplate(outMsg.Templates
                                                                         ,outMsg.CommissionItemTemplates
                                                                         ,outMsg.CommissionTypeTemplates);
        }

        public static bool UpdateReconciliationTemplate(ReconciliationTemplate template)
        {
            ReconciliationTemplateData templateData;
            ReconciliationTemplateCommissionItemData[] commissionItems;
            ReconciliationTemplateCommissionTypeData[] commissionTypes;
            if (!ConvertReconciliationTemplateToReconciliationTemplateData(template, out templateData, out commissionItems, out commissionTypes))
                return false;

            UpdateReconciliationTemplateInputMsg msg = new UpdateReconciliationTemplateInputMsg();

            msg.Template = templateData;
            msg.CommissionItemTemplates = commissionItems;
            msg.CommissionTypeTemplates = commissionTypes;

            GetServicePlanManager().ServiceOperation(o => o.UpdateReconciliationTemplate(msg));

            return true;

        }

        /// <summary>
        /// Sends the same message type as UpdateReconciliationTemplate, but to
        /// CreateNewReconciliationTemplate. The returned Identity is set on the template.
        /// </summary>
        public static bool CreateNewReconciliationTemplate(ReconciliationTemplate template)
        {
            ReconciliationTemplateData templateData;
            ReconciliationTemplateCommissionItemData[] commissionItems;
            ReconciliationTemplateCommissionTypeData[] commissionTypes;
            if (!ConvertReconciliationTemplateToReconciliationTemplateData(template, out templateData, out commissionItems, out commissionTypes))
                return false;

            UpdateReconciliationTemplateInputMsg msg = new UpdateReconciliationTemplateInputMsg();

            msg.Template = templateData;
            msg.CommissionItemTemplates = commissionItems;
            msg.CommissionTypeTemplates = commissionTypes;

            template.SetNewIdentity(
                GetServicePlanManager().ServiceOperation<CreateNewReconciliationTemplateOutMsg>(o => o.CreateNewReconciliationTemplate(msg)).Identity
                );

            return true;
        }

        #endregion "Reconcile"

        #region Custom Carrier Operation
        /// <summary>
        /// Fourteen values go through the constructor, and Identity is set afterwards by an object
        /// initializer.
        /// </summary>
        public static CarrierNoteRuleData ConvertCarrierNoteRule2CarrierNoteRuleData(CarrierNoteRule rule)
        {
            return new
                CarrierNoteRuleData(rule.Notetype,
                                    rule.Priority,
                                    rule.AssignedUserID,
                                    rule.Status,
                                    rule.TextOfNote,
                                    rule.Days,
                                    rule.CarrierID,
                            rule.ContractTypeId,
                            rule.TermId,
                            rule.ProductId,
                            rule.PlanId,
                            rule.PlanOptionId,
                                    rule.CreatedUser,
                                    rule.PhoneDescription)
                {
                    Identity = rule.Identity
                };

        }
        public static CarrierNoteRule CarrierNoteRuleData2ConvertCarrierNoteRule(CarrierNoteRuleData data)
        {
            return new CarrierNoteRule(data.Notetype, data.Priority,
                data.AssignedUserID, data.Status, data.TextOfNote, data.Days, data.CarrierID,
                                          data.ContractTypeId, data.TermId, data.ProductId, data.PlanId, data.PlanOptionId,
                                          data.CreatedUser, data.PhoneDescription) { Identity = data.Identity };
        }
        /// <summary>
        /// Nine values go through the constructor, and Identity is set afterwards by an object
        /// initializer.
        /// </summary>
        public static ChargebackRule ChargebackRuleData2ConvertChargebackRule(ChargebackRuleData data)
        {
            return new ChargebackRule(
                       data.CarrierID,
                       data.ContractType,
                       data.ContractTerm,
                       data.ActivatedPhoneCategory,
                       data.ActivatedPhone,
                       data.ServicePlanGroup,
                       data.ServicePlan,
                       data.Tokenization,
                       data.ChargebackAmount
                       )
                       {
                           Identity = data.Identity
                       };
        }

        /// <summary>
        /// Converts element by element in input order. A null element throws when its fields are
        /// read.
        /// </summary>
        public static CarrierNoteRuleData[] ConvertCarrierNoteRule2CarrierNoteRuleData(CarrierNoteRule[] rules)
        {
            CarrierNoteRuleData[] datas = new CarrierNoteRuleData[rules.Length];
            for (int i = 0; i < rules.Length; i++)
            {
                datas[i] = ConvertCarrierNoteRule2CarrierNoteRuleData(rules[i]);
            }
            return datas;
        }
        public static CarrierNoteRule[] CarrierNoteRuleData2ConvertCarrierNoteRule(CarrierNoteRuleData[] datas)
        {
            CarrierNoteRule[] rules = new CarrierNoteRule[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                rules[i] = CarrierNoteRuleData2ConvertCarrierNoteRule(datas[i]);
            }
            return rules;
        }
        public static ChargebackRule[] ChargebackRuleData2ConvertChargebackRule(ChargebackRuleData[] datas)
        {
            ChargebackRule[] rules = new ChargebackRule[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                rules[i] = ChargebackRuleData2ConvertChargebackRule(datas[i]);
            }
            return rules;
        }


        /// <summary>
        /// The new rule is added to the local list only if GetCarrierNoteRules has already loaded
        /// it. Otherwise the list stays unloaded, and the next GetCarrierNoteRules call fetches
        /// from the server.
        /// </summary>
        public static CarrierNoteRule CreateNewCarrierNoteRule(CarrierNoteRule rule)
        {
            CarrierNoteRuleData data = ConvertCarrierNoteRule2CarrierNoteRuleData(rule);

            CreateNewCarrierNoteRuleInputMsg inputMsg = new CreateNewCarrierNoteRuleInputMsg();
            inputMsg.addedItems = new CarrierNoteRuleData[] { data };

            rule.Identity = GetServicePlanManager().ServiceOperation<CreateNewCarrierNoteRuleOutMsg>(o => o.CreateNewCarrierNoteRule(inputMsg)).addedItemIdentities[0];
            if (carrierNoteRules != null)
                carrierNoteRules.Add(rule);
            return rule;
        }
        /// <summary>
        /// Needs carrierNoteRules to be non-null. Returns null when no rule has the ID.
        /// </summary>
        private static CarrierNoteRule GetCarrierNoteById(int id)
        {
            foreach (CarrierNoteRule item in carrierNoteRules)
            {
                if (id == item.Identity)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Searches the given array instead of the shared list. UpdateCarrierNoteRules uses it to
        /// find the caller's version of a rule.
        /// </summary>
        private static CarrierNoteRule GetCarrierNoteById(int id, CarrierNoteRule[] noteRules)
        {
            foreach (CarrierNoteRule item in noteRules)
            {
                if (id == item.Identity)
                    return item;
            }
            return null;
        }
        public static int[] GetIdentities(CarrierNoteRule[] items)
        {
            int[] result = new int[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                result[i] = items[i].Identity;
            }
            return result;
        }
        /// <summary>
        /// The rules of all carriers are loaded on the first call and kept in carrierNoteRules.
        /// Later calls filter that list by CarrierID with no server call.
        /// </summary>
        public static CarrierNoteRule[] GetCarrierNoteRules(int carrierId)
        {
            List<CarrierNoteRule> forReturn = new List<CarrierNoteRule>();
            if (carrierNoteRules == null)
            {
                LoadCarrierNoteRuleInputMsg inputMsg = new LoadCarrierNoteRuleInputMsg();
                LoadCarrierNoteRuleOutMsg outMsg = GetServicePlanManager().ServiceOperation<LoadCarrierNoteRuleOutMsg>(o => o.LoadCarrierNoteRule(inputMsg));
                CarrierNoteRule[] rulesArray = CarrierNoteRuleData2ConvertCarrierNoteRule(outMsg.items);

                carrierNoteRules = new List<CarrierNoteRule>();
                carrierNoteRules.AddRange(rulesArray);
            }
            foreach (CarrierNoteRule item in carrierNoteRules)
            {
                if (item.CarrierID == carrierId) forReturn.Add(item);
            }

            return forReturn.ToArray();
        }
        public static ChargebackRule[] GetChargebackRules(int carrierId)
        {
            List<ChargebackRule> forReturn = new List<ChargebackRule>();
            // The request names one carrier, so the rules are loaded on every call; a list kept
            // from the first call would hold only that carrier's rules.
            LoadChargebackRuleInputMsg inputMsg = new LoadChargebackRuleInputMsg();
            inputMsg.carrierId = carrierId;
            ChargebackRuleData[] rulesArray = GetServicePlanManager().ServiceOperation<LoadChargebackRuleOutMsg>(o => o.LoadChargebackRule(inputMsg)).items;
            // chargebackRules is replaced on each call with the latest reply, and the loop below
            // checks CarrierID again on the returned records.
            chargebackRules = new List<ChargebackRuleData>();
            chargebackRules.AddRange(rulesArray);
            foreach (ChargebackRuleData item in chargebackRules)
            {
                if (item.CarrierID == carrierId) forReturn.Add(ChargebackRuleData2ConvertChargebackRule(item));
            }

            return forReturn.ToArray();
        }
        /// <summary>
        /// Only the IDs that the server reports as deleted are removed from the local list, and
        /// only when that list is loaded. The reported IDs are returned.
        /// </summary>
        public static int[] DeleteCarrierNoteRules(CarrierNoteRule[] noteRules)
        {
            DeleteCarrierNoteRuleInputMsg inputMsg = new DeleteCarrierNoteRuleInputMsg();
            inputMsg.indentityDeletedItems = GetIdentities(noteRules);
            DeleteCarrierNoteRuleOutMsg outMsg = GetServicePlanManager().ServiceOperation<DeleteCarrierNoteRuleOutMsg>(o => o.DeleteCarrierNoteRule(inputMsg));
            foreach (int id in outMsg.indentityDeletedItems)
            {
                if (carrierNoteRules != null)
                    carrierNoteRules.Remove(GetCarrierNoteById(id));
            }
            return outMsg.indentityDeletedItems;
        }
        /// <summary>
        /// For each ID the server reports as updated, the caller's rule with that ID is copied into
        /// the shared list's rule with CopyTo, so the shared objects keep their references.
        /// </summary>
        public static int[] UpdateCarrierNoteRules(CarrierNoteRule[] noteRules)
        {
            UpdateCarrierNoteRuleInputMsg inputMsg = new UpdateCarrierNoteRuleInputMsg();
            inputMsg.items = ConvertCarrierNoteRule2CarrierNoteRuleData(noteRules);
            UpdateCarrierNoteRuleOutMsg outMsg = GetServicePlanManager().ServiceOperation<UpdateCarrierNoteRuleOutMsg>(o => o.UpdateCarrierNoteRule(inputMsg));
            foreach (int id in outMsg.updatedItemIdentities)
            {
                CarrierNoteRule rule = GetCarrierNoteById(id);
                GetCarrierNoteById(id, noteRules).CopyTo(rule);
            }
            return outMsg.updatedItemIdentities;
        }


        /// <summary>
        /// Builds contract types with true in the fifth constructor argument, where the converters
        /// pass false. All of them are owned by the given carrier, and none is stored.
        /// </summary>
        public static CarrierContractType[] GetSystemCarrierContractType(Carrier carrier)
        {
            List<CarrierContractType> forReturn = new List<CarrierContractType>();
            LoadSystemCarrierContractTypesInputMsg filter = new LoadSystemCarrierContractTypesInputMsg();
            filter.CarrierId = carrier.Identity;
            foreach (CarrierContractTypeData item in GetServicePlanManager().ServiceOperation<LoadSystemCarrierContractTypesOutMsg>(
                o => o.LoadSystemCarrierContractTypes(filter)).carrierContractTypes)
            {
                CarrierContractType ctr = new CarrierContractType(carrier, item.ID, item.Name, item.IsActive, true, item.IsDefault);
                ctr.ReferenceNumber = item.ReferenceNumber;
                forReturn.Add(ctr);
            }
            return forReturn.ToArray();
        }

        public static System.Data.DataSet ExecuteCustomCommand(string cmdName, System.Data.DataSet data, string cacheResultWithKey = null)
        {
            // cacheResultWithKey goes to ServiceOperation along with the call.
            // LoadServicePlanCodes relies on the null default.
            return GetServicePlanManager().ServiceOperation<DataSet>(o => o.ExecuteCustomCommand(cmdName, data), cacheResultWithKey);
        }
        #endregion Custom Carrier Operation

        #region Fields
        /// <summary>
        /// Maps each Type to its SystemObjectInfo. GetCash and Reset both lock on this instance,
        /// and it is the only state that Reset clears.
        /// </summary>
        private static Hashtable CashManager = new Hashtable();
        /// <summary>
        /// Set once the service-plan availability list has been fetched. Nothing in the class sets
        /// it back to false.
        /// </summary>
        private static bool _isServicePlanAvailableMarketLoaded = false;
        /// <summary>
        /// Holds AvailableMarketData records for plans, matched by plan ID and market Guid through
        /// a linear search.
        /// </summary>
        private static ArrayList _servicePlanAvailableMarkets = new ArrayList();
        private static bool _isPlanOptionAvailableMarketLoaded = false;
        /// <summary>
        /// The plan-option counterpart. The option identity is kept in each record's ServicePlanID
        /// field.
        /// </summary>
        private static ArrayList _planOptionAvailableMarkets = new ArrayList();
        /// <summary>
        /// null means not yet loaded. GetCarrierNoteRules fills it with every carrier's rules, and
        /// the create and delete calls change it only when it is non-null.
        /// </summary>
        private static List<CarrierNoteRule> carrierNoteRules = null;
        /// <summary>
        /// Replaced by each GetChargebackRules call with the records from that call.
        /// </summary>
        private static List<ChargebackRuleData> chargebackRules = null;
        #endregion Fields
    }
}

/*
 * Defines the typed collections of a service-plan carrier and its parts. Most per-carrier lists
 * derive from ObjectBindingList and link their OwnerListBase to a shared list held by
 * ServicePlanManager. They override Suncronieze to rebuild themselves: they clear, add entries
 * made from a dictionary where there is one, then add the cached items whose owner carrier has the
 * same Identity as theirs. Their Copy methods build a collection for another carrier without
 * calling AssignListBase, fill it with item copies and register the pair in CopiedObjects. The
 * CollectionBase-derived classes are plain typed lists; removal from the service plan and option
 * lists first asks ServicePlanManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using MelreVex.Collections;
using MelreVex.Data;
using MelreVex.Wireless.UIP;
using ObjectBindingList = MelreVex.Collections.ObjectBindingList;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Represents a Carrier's markets collection
	/// </summary>
	[Browsable(false)]
	[ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierMarketProcesses,Enterprise")]
	public class CarrierMarketCollection : ObjectBindingList
	{
		/// <summary>
		/// Filter for Suncronieze: a market is kept when its owner carrier's Identity equals this
		/// carrier's.
		/// </summary>
		private Carrier _ownerCarrier;

		public CarrierMarketCollection(Carrier ownerCarrier)
		{
			// The owner is stored before the link to CashCarrierMarkets, since the Suncronieze
			// override filters on it.
			_ownerCarrier = ownerCarrier;
		    ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierMarkets, OwnerListBase);
		}

		/// <see cref="MelreVex.Collections.ObjectBindingList"/>
	    public int Add(CarrierMarket market)
		{
			return base.Add(market);
		}

		/// <summary>
		/// Rebuilds from the list passed in, not from the cache directly. Contains skips a market
		/// already present, as judged by CarrierMarket.Equals. Example: entries A (owner 5), B
		/// (owner 7) and A again, for carrier 5, leave just A.
		/// </summary>
		protected override void Suncronieze(ListBase list)
		{
			Clear();
			foreach (CarrierMarket market in list)
			{
				if (market.OwnerCarrier.Identity == _ownerCarrier.Identity)
					if (!Contains(market))
						Add(market);
			}
		}

		/// <see cref="MelreVex.Collections.ObjectBindingList"/>
		public void AddRange(CarrierMarket[] carrierMarkets)
		{
			for (int idx = 0; idx < carrierMarkets.Length; ++idx)
				this.Add(carrierMarkets[idx]);
		}

		/// <see cref="MelreVex.Collections.ObjectBindingList"/>
		public new CarrierMarket this[int index]
		{
			get { return (CarrierMarket)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Declares the Collection controls in tostring
		/// </summary>
		public override string ToString()
		{
			return "Markets";
		}
	}

	[SuppressMessage("Microsoft.Usage", "CA2236: Call this type's non-serializing constructor from within its serialization constructor.")]
	[Browsable(false)]
	[ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierCommissionTypeProcesses,Enterprise")]
	public class CarrierCommissionTypeCollection : ObjectBindingList
	{
		private Carrier _ownerCarrier;

		/// <summary>
		/// Used only by Copy; unlike the public constructor it does not call AssignListBase.
		/// </summary>
		private CarrierCommissionTypeCollection()
		{
		}

		public CarrierCommissionTypeCollection(Carrier ownerCarrier)
		{
			_ownerCarrier = ownerCarrier;
			ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierCommissionTypes, OwnerListBase);
		}

		/// <summary>
		/// After a rebuild the count is the number of dictionary commission types plus this
		/// carrier's cached entries. Each dictionary type becomes a new CarrierCommissionType for
		/// this owner with both flags true, and these come first. With a null owner only the
		/// dictionary entries are added.
		/// </summary>
		protected override void Suncronieze(ListBase list)
		{
			Clear();
			CommissionTypeDictionary dictionary = new CommissionTypeDictionary();
			for (int idx = 0; idx < dictionary.CommissionTypes.Count; ++idx)
			{
				Add(new CarrierCommissionType(_ownerCarrier, dictionary.CommissionTypes[idx].Identity, dictionary.CommissionTypes[idx].Name, true, true));
			}

			if (_ownerCarrier != null)
			{
			    foreach (CarrierCommissionType item in ServicePlanManager.Instance.CashCarrierCommissionTypes)
			    {
			        if (item.OwnerCarrier.Identity == _ownerCarrier.Identity)
			        {
			            Add(item);
			        }
			    }
			}
		}

		public new int Add(CarrierCommissionType commissionType)
		{
			return base.Add(commissionType);
		}

		public void AddRange(CarrierCommissionType[] commissionTypes)
		{
			for (int idx = 0; idx < commissionTypes.Length; ++idx)
				this.Add(commissionTypes[idx]);
		}

		/// <see cref="MelreVex.Collections.ObjectBindingList"/>
		public new CarrierCommissionType this[int index]
		{
			get { return (CarrierCommissionType)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Declares the string for diplay
		/// </summary>
		public override string ToString()
		{
			return "Commission Types";
		}


		internal new void Clear()
		{
			base.Clear();
		}

		/// <summary>
		/// Every item is copied with Copy(ownerCarrier), including those made from the dictionary,
		/// so all copies point at the new owner.
		/// </summary>
		public CarrierCommissionTypeCollection Copy(Carrier ownerCarrier)
		{
			CarrierCommissionTypeCollection copiedCommissionTypes = new CarrierCommissionTypeCollection();
			copiedCommissionTypes._ownerCarrier = ownerCarrier;
			// Clears whatever the base constructor's sync may have added while _ownerCarrier was
			// still null.
			copiedCommissionTypes.Clear();
			foreach (CarrierCommissionType commissionType in this)
			{
				copiedCommissionTypes.Add(commissionType.Copy(ownerCarrier));
			}
			MelreVex.Cashes.CopiedObjects.System.RegisterCopy(this, copiedCommissionTypes);
			return copiedCommissionTypes;
		}

	}

	/// <summary>
	/// Represents a Carrier's Terms collection
	/// </summary>
	[Browsable(false)]
	[Serializable]
	[ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTermProcesses,Enterprise")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2236: Call this type's non-serializing constructor from within its serialization constructor.")]
	public class CarrierContractTermCollection : ObjectBindingList
	{
		private Carrier _ownerCarrier;
		/// <summary>
		/// Set only by the private constructor, so only copies ignore later syncs.
		/// </summary>
		private bool _disableSuncronieze;

		private CarrierContractTermCollection()
		{
			_disableSuncronieze = true;
		}

		/// <summary>
		/// Constructs and populates CarriersTerms
		/// </summary>
		public CarrierContractTermCollection(Carrier ownerCarrier)
		{
			_ownerCarrier = ownerCarrier;
			ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierContractTerms, OwnerListBase);
		}

		private void InternalSuncronieze(ListBase list)
		{
			// Skips the rebuild on copies, which never take their contents from the cache, and
			// the base constructor's call, made before the owner is set (the constructor syncs again).
			if (_disableSuncronieze || _ownerCarrier == null)
				return;
            Clear();
			// The default flag is read from the owner's cached term with the same length (not
			// through the owner's ContractTerms, which is being built by this call).
			ContractTermDictionary dictionary = new ContractTermDictionary();
			// The inner loop has no break, so when several cached terms of this carrier share a
			// Term, the last one decides the flag. Example: a cached term with Term 24 and
			// IsDefault true marks the dictionary entry with Term 24 as default.
			for (int idx = 0; idx < dictionary.Terms.Count; ++idx)
			{
				bool isDefault = false;
				foreach (CarrierContractTerm item in ServicePlanManager.Instance.CashCarrierContractTerms)
					if (item.OwnerCarrier.Identity == _ownerCarrier.Identity && item.Term == dictionary.Terms[idx].Term) isDefault = item.IsDefault;
				Add(
					new CarrierContractTerm(
						_ownerCarrier,
						dictionary.Terms[idx].Identity,
						dictionary.Terms[idx].Term,
						true,
						true,
						isDefault));
			}

			if (_ownerCarrier != null)
			{
				// The carrier's own cached terms are appended after the dictionary entries, not
				// merged into them.
				foreach (CarrierContractTerm item in ServicePlanManager.Instance.CashCarrierContractTerms)
				{
					if (item.OwnerCarrier.Identity == _ownerCarrier.Identity)
					{
						Add(item);
					}
				}
			}
		}

		protected override void Suncronieze(ListBase list)
		{
			InternalSuncronieze(list);
		}

		/// <summary>
		/// Adds a new item to the collection
		/// </summary>
		public new int Add(CarrierContractTerm contractTerm)
		{
			return base.Add(contractTerm);
		}

		public void AddRange(CarrierContractTerm[] contractTerms)
		{
			for (int idx = 0; idx < contractTerms.Length; ++idx)
				this.Add(contractTerms[idx]);
		}

		public new CarrierContractTerm this[int index]
		{
			get { return (CarrierContractTerm)base[index]; }
			set { base[index] = value; }
		}

		public override string ToString()
		{
			return "Contract Terms";
		}

		/// <summary>
		/// Copies the current contract terms collection, assigned to a new carrier owner
		/// </summary>
		public CarrierContractTermCollection Copy(Carrier ownerCarrier)
		{
			// The private constructor sets _disableSuncronieze, so this copy keeps exactly the
			// copied terms even if a sync reaches it.
			CarrierContractTermCollection copiedTerms = new CarrierContractTermCollection();
			copiedTerms._ownerCarrier = ownerCarrier;
			copiedTerms.Clear();
			foreach (CarrierContractTerm contractTerm in this)
			{
				copiedTerms.Add(contractTerm.Copy(ownerCarrier));
			}
			MelreVex.Cashes.CopiedObjects.System.RegisterCopy(this, copiedTerms);
			return copiedTerms;
		}

		internal new void Clear()
		{
			base.Clear();
		}
	}
	#region class ContractTermCollection

	/// <summary>
	/// A plain typed list with no cache link. Only code in this assembly can add or remove items,
	/// though the indexer setter is public.
	/// </summary>
	[Browsable(false)]
	[Serializable]
	public class ContractTermCollection : CollectionBase
	{
		public ContractTermCollection()
		{
		}

		internal int Add(ContractTerm contractTerm)
		{
			return List.Add(contractTerm);
		}

		internal void AddRange(ContractTerm[] contractTerms)
		{
			for (int idx = 0; idx < contractTerms.Length; ++idx)
				this.Add(contractTerms[idx]);
		}

		public new ContractTerm this[int index]
		{
			get { return (ContractTerm)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// There is no Contains check, so an item not in the list raises the ArgumentException that
		/// CollectionBase throws for it.
		/// </summary>
		internal void Remove(ContractTerm contractTerm)
		{
			List.Remove(contractTerm);
		}

		public override string ToString()
		{
			return "Contract Terms";
		}
	}

	#endregion class ContractTermCollection

	#region class ContractTypeCollection

	[Browsable(false)]

	[Serializable]
	public class ContractTypeCollection : CollectionBase
	{
		public ContractTypeCollection()
		{
		}

		internal int Add(ContractType contractType)
		{
			return List.Add(contractType);
		}

		internal void AddRange(ContractType[] contractTypes)
		{
			for (int idx = 0; idx < contractTypes.Length; ++idx)
				this.Add(contractTypes[idx]);
		}

		public new ContractType this[int index]
		{
			get { return (ContractType)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Behaves like ContractTermCollection.Remove for an item that is not in the list.
		/// </summary>
		internal void Remove(ContractType contractType)
		{
			List.Remove(contractType);
		}

		public override string ToString()
		{
			return "Contract Types";
		}
	}

	#endregion class ContractTypeCollection

	#region class CommissionTypeCollection

	[Browsable(false)]

	[Serializable]
	public class CommissionTypeCollection : CollectionBase
	{
		public CommissionTypeCollection()
		{
		}

		internal int Add(CommissionType commissionType)
		{
			return List.Add(commissionType);
		}

		internal void AddRange(CommissionType[] commissionTypes)
		{
			for (int idx = 0; idx < commissionTypes.Length; ++idx)
				this.Add(commissionTypes[idx]);
		}

		public new CommissionType this[int index]
		{
			get { return (CommissionType)List[index]; }
			set { List[index] = value; }
		}

		internal void Remove(CommissionType commissionType)
		{
			List.Remove(commissionType);
		}

		public override string ToString()
		{
			return "Commission Types";
		}
	}

	#endregion class CommissionTypeCollection

	[Browsable(false)]
	[Serializable]
	[ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTypeProcesses,Enterprise")]
	public class CarrierContractTypeCollection : ObjectBindingList
	{
		private Carrier _ownerCarrier;

		/// <summary>
		/// Does not call AssignListBase; Copy uses this constructor.
		/// </summary>
		public CarrierContractTypeCollection()
		{
		}

		public CarrierContractTypeCollection(Carrier ownerCarrier)
		{
			_ownerCarrier = ownerCarrier;
			ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierContractTypes, OwnerListBase);
		}

		/// <summary>
		/// For each dictionary contract type, the default flag comes from the first cached entry
		/// with that Identity, whatever its owner. Failing that, it comes from the system carrier
		/// contract type with that Identity, and otherwise it is false. Example: Identity 3 absent
		/// from the cache but default in the system list gives a default entry 3. System entries
		/// with a negative identity and this carrier's cached entries are appended after.
		/// </summary>
		protected override void Suncronieze(ListBase list)
		{
			Clear();
			ContractTypeDictionary dictionary = new ContractTypeDictionary();
			// Stays null without an owner; both later uses are reached only when the owner is set.
			CarrierContractType[] systemCarrierContractTypes = null;
			if (_ownerCarrier != null)
			{
				systemCarrierContractTypes =
					ServicePlanManager.Instance.GetSystemCarrierContractTypes(_ownerCarrier);
			}
			for (int idx = 0; idx < dictionary.ContractTypes.Count; ++idx)
			{
				bool carrierContractTypePresent = false;
				bool isDefault = false;
				foreach (CarrierContractType carrierContractType in ServicePlanManager.Instance.CashCarrierContractTypes)
				{
					if (dictionary.ContractTypes[idx].Identity == carrierContractType.Identity)
					{
						carrierContractTypePresent = true;
						isDefault = carrierContractType.IsDefault;
						break;
					}
				}
				if (_ownerCarrier != null && !carrierContractTypePresent)
				{
				    foreach (CarrierContractType systemCarrierContractType in systemCarrierContractTypes)
				    {
				        if (dictionary.ContractTypes[idx].Identity == systemCarrierContractType.Identity)
				        {
				            isDefault = systemCarrierContractType.IsDefault;
				            break;
				        }
				    }
				}
				Add(new CarrierContractType(
						_ownerCarrier,
						dictionary.ContractTypes[idx].Identity,
						dictionary.ContractTypes[idx].Name,
						true,
						true,
						isDefault));
			}

			AppendCarrierSysContractTypes(this, systemCarrierContractTypes);

			if (_ownerCarrier != null)
			{
				foreach (CarrierContractType item in ServicePlanManager.Instance.CashCarrierContractTypes)
				{
					if (item.OwnerCarrier.Identity == _ownerCarrier.Identity)
					{
						Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Adds nothing without an owner or when the owner's SystemCarrierId is -1. Otherwise each
		/// system type with a negative Identity is added as a new instance owned by this carrier,
		/// keeping its name and flags. For example, identities -2 and 4 add only -2.
		/// </summary>
		private static void AppendCarrierSysContractTypes(CarrierContractTypeCollection dict, CarrierContractType[] systemCarrierContractTypes)
		{
			if (dict._ownerCarrier == null)
				return;
			if (dict._ownerCarrier.SystemCarrierId == -1)
				return;

			foreach (CarrierContractType carrierContractType in systemCarrierContractTypes)
			{
				if (carrierContractType.Identity < 0)
				{
					dict.Add(new CarrierContractType(
						dict._ownerCarrier, 
						carrierContractType.Identity,
						carrierContractType.Name,
						carrierContractType.IsActive,
						carrierContractType.IsSystem,
						carrierContractType.IsDefault));
				}
			}
		}

		public new int Add(CarrierContractType contractType)
		{
			return base.Add(contractType);
		}

		public void AddRange(CarrierContractType[] contractTypes)
		{
			for (int idx = 0; idx < contractTypes.Length; ++idx)
				this.Add(contractTypes[idx]);
		}

		public new CarrierContractType this[int index]
		{
			get { return (CarrierContractType)base[index]; }
			set { base[index] = value; }
		}

		public override string ToString()
		{
			return "Contract Types";
		}

		/// <summary>
		/// Clears all items from the collection
		/// </summary>
		internal new void Clear()
		{
			base.Clear();
		}

		public CarrierContractTypeCollection Copy(Carrier ownerCarrier)
		{
			CarrierContractTypeCollection copiedContractTypes = new CarrierContractTypeCollection();
			copiedContractTypes._ownerCarrier = ownerCarrier;
			// Drops entries the base constructor's sync may have added before the owner was set,
			// such as dictionary types with a null owner.
			copiedContractTypes.Clear();
			foreach (CarrierContractType contractType in this)
			{
				copiedContractTypes.Add(contractType.Copy(ownerCarrier));
			}
			MelreVex.Cashes.CopiedObjects.System.RegisterCopy(this, copiedContractTypes);
			return copiedContractTypes;
		}
	}

	/// <summary>
	/// Collection of service plan groups
	/// </summary>
	[Browsable(false)]
	[Serializable]
	public class ServicePlanGroupCollection : ObjectBindingList
	{
		/// <summary>
		/// Gives the list its own new ListBase with no Suncronieze override, so it holds just what
		/// is added.
		/// </summary>
		public ServicePlanGroupCollection() : base(new ListBase())
		{
		}

		public new int Add(ServicePlanGroup servicePlanGroup)
		{
			return base.Add(servicePlanGroup);
		}

		public void AddRange(ServicePlanGroup[] servicePlanGroups)
		{
			for (int idx = 0; idx < servicePlanGroups.Length; ++idx)
				this.Add(servicePlanGroups[idx]);
		}

		/// <summary>
		/// Does the same as the array overload, for a List; a null argument throws when enumerated.
		/// </summary>
		public void AddRange(List<ServicePlanGroup> servicePlanGroups)
		{
			foreach (var t in servicePlanGroups)
			{
				Add(t);
			}
		}

		public new ServicePlanGroup this[int index]
		{
			get { return (ServicePlanGroup)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// A group not in the list is ignored.
		/// </summary>
		public void Remove(ServicePlanGroup servicePlanGroup)
		{
			if (!Contains(servicePlanGroup))
				return;

			base.Remove(servicePlanGroup);
		}

		public override string ToString()
		{
			return "Service Plan Groups";
		}

		public ServicePlanGroup[] AllActive
		{
			get
			{
				ArrayList activeGroups = new ArrayList();
				foreach (ServicePlanGroup item in this)
				{
					if (item.IsActive)
						activeGroups.Add(item);
				}
				return (ServicePlanGroup[])activeGroups.ToArray(typeof(ServicePlanGroup));
			}
		}
	}

	/// <summary>
	/// Collection of service plan option groups
	/// </summary>
	[Browsable(false)]
	[Serializable]
	public class ServicePlanOptionGroupCollection : ObjectBindingList
	{
		public ServicePlanOptionGroupCollection() : base(new ListBase())
		{
		}

		public new int Add(ServicePlanOptionGroup servicePlanOptionGroup)
		{
			return base.Add(servicePlanOptionGroup);
		}

		public void AddRange(ServicePlanOptionGroup[] servicePlanOptionGroups)
		{
			// Calls base.Add directly, which is where the typed Add forwards anyway.
			for (int idx = 0; idx < servicePlanOptionGroups.Length; ++idx)
				base.Add(servicePlanOptionGroups[idx]);
		}

		public new ServicePlanOptionGroup this[int index]
		{
			get { return (ServicePlanOptionGroup)base[index]; }
			set { base[index] = value; }
		}

		public void Remove(ServicePlanOptionGroup servicePlanOptionGroup)
		{
			if (!Contains(servicePlanOptionGroup))
				return;

			base.Remove(servicePlanOptionGroup);
		}

		public override string ToString()
		{
			return "Service Plan Option Groups";
		}

		public ServicePlanOptionGroup[] AllActive
		{
			get
			{
				ArrayList activeGroups = new ArrayList();
				foreach (ServicePlanOptionGroup item in this)
				{
					if (item.IsActive)
						activeGroups.Add(item);
				}
				return (ServicePlanOptionGroup[])activeGroups.ToArray(typeof(ServicePlanOptionGroup));
			}
		}
	}

	/// <summary>
	/// Collection of service plans
	/// </summary>
	[Browsable(false)]
	[Serializable]
	public class ServicePlanCollection : CollectionBase, ICloneable
	{
		public ServicePlanCollection()
		{
		}

		public int Add(ServicePlan servicePlan)
		{
			return List.Add(servicePlan);
		}

		public void AddRange(ServicePlan[] servicePlans)
		{
			for (int idx = 0; idx < servicePlans.Length; ++idx)
				this.Add(servicePlans[idx]);
		}

		public new ServicePlan this[int index]
		{
			get { return (ServicePlan)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// A plan not in the list is ignored. Otherwise the plan leaves the list only when
		/// RemoveServicePlans returns true, so a refused removal keeps it.
		/// </summary>
		public void Remove(ServicePlan servicePlan)
		{
			if (!List.Contains(servicePlan))
				return;

			if (ServicePlanManager.Instance.RemoveServicePlans(servicePlan, true))
			{
				List.Remove(servicePlan);
			}
		}

		public override string ToString()
		{
			return "Service Plans";
		}

		public ServicePlanCollection Copy()
		{
			return (ServicePlanCollection)((ICloneable) this).Clone();
		}

		public ServicePlan[] AllActive
		{
			get
			{
				ArrayList activeServicePlans = new ArrayList();
				foreach (ServicePlan item in this)
				{
					if (item.IsActive)
						activeServicePlans.Add(item);
				}
				return (ServicePlan[])activeServicePlans.ToArray(typeof(ServicePlan));
			}
		}

		/// <summary>
		/// Each plan is copied through its own Copy; unlike the carrier-item copies, nothing is
		/// registered in CopiedObjects.
		/// </summary>
		object ICloneable.Clone()
		{
			ServicePlanCollection copiedPlans = new ServicePlanCollection();
			foreach (ServicePlan plan in this)
				copiedPlans.Add(plan.Copy());
			return copiedPlans;
		}
	}

	/// <summary>
	/// Represents a collection of Service Plan Options
	/// </summary>
	[Browsable(false)]
	[Serializable]
	[SuppressMessage("Microsoft.Usage", "CA2236: Call this type's non-serializing constructor from within its serialization constructor.")]
	public class ServicePlanOptionCollection : ObjectBindingList, ICloneable
	{
		/// <summary>
		/// Fixed at construction; Clone passes it on to the new collection.
		/// </summary>
		private readonly Carrier _ownerCarrier;

		/// <summary>
		/// Constructs a new collection
		/// </summary>
		public ServicePlanOptionCollection(Carrier ownerCarrier)
		{
			_ownerCarrier = ownerCarrier;
			ListBase.AssignListBase(ServicePlanManager.Instance.CashServicePlanOption, OwnerListBase);
		}

		/// <summary>
		/// Clearing comes first, so a null owner or list leaves the collection empty. Options are
		/// matched through their option group's owner carrier and deduplicated by Identity.
		/// Example: options 10 (carrier 5), 10 again and 11 (carrier 6), for carrier 5, yield just
		/// 10.
		/// </summary>
		protected override void Suncronieze(ListBase list)
		{
			Clear();
			if(_ownerCarrier==null)
				return;
			if (list == null)
				return;
			ArrayList ids=new ArrayList();
			foreach (ServicePlanOption item in list)
			{
				if (ids.Contains(item.Identity))
				    continue;
			    if (item.OwnerServicePlanOptionGroup.OwnerCarrier.Identity == _ownerCarrier.Identity)
			    {
			        Add(item);
			        ids.Add(item.Identity);
			    }
			}
		}


		public new ServicePlanOption this[int index]
		{
			get { return (ServicePlanOption)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Follows the same pattern as ServicePlanCollection.Remove, using RemoveServicePlanOption.
		/// </summary>
		public void Remove(ServicePlanOption planOption)
		{
			if (!Contains(planOption))
				return;
			if (ServicePlanManager.Instance.RemoveServicePlanOption(planOption, true))
			{
				base.Remove(planOption);
			}
		}

		public override string ToString()
		{
			return "Service Plan Options";
		}

		public ServicePlanOptionCollection Copy()
		{
			return (ServicePlanOptionCollection)((ICloneable) this).Clone();
		}

		object ICloneable.Clone()
		{
			// The constructor binds the copy to the shared cache and fills it from there; it is
			// unbound and emptied, so it holds the copied options alone and a later sync leaves them.
			ServicePlanOptionCollection copied = new ServicePlanOptionCollection(_ownerCarrier);
			ListBase.UnsignListBase(ServicePlanManager.Instance.CashServicePlanOption, copied.OwnerListBase);
			copied.Clear();
			foreach (ServicePlanOption option in this)
				copied.Add(option.Copy());
			return copied;
		}
	}

	/// <summary>
	/// Represents a Carrier's Available Dealer Code collection
	/// </summary>
	[Browsable(false)]
	[Serializable]
	[ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierDealerCodeProcesses,Enterprise")]
	public class CarrierDealerCodeCollection : ObjectBindingList
	{
		private Carrier _ownerCarrier;

		public CarrierDealerCodeCollection()
		{
		}

		/// <summary>
		/// Constructs and populates a Carrier's Available Dealer Codes
		/// </summary>
		public CarrierDealerCodeCollection(Carrier ownerCarrier)
		{
			_ownerCarrier = ownerCarrier;
			ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierDealerCodes, OwnerListBase);
		}

		/// <summary>
		/// Reads CashCarrierDealerCodes directly and ignores the list argument; a null owner leaves
		/// the collection empty.
		/// </summary>
		protected override void Suncronieze(ListBase list)
		{
			Clear();
			if (_ownerCarrier == null)
				return;
			foreach (CarrierDealerCode item in ServicePlanManager.Instance.CashCarrierDealerCodes)
			{
				if (item.OwnerCarrier.Identity == _ownerCarrier.Identity)
				{
					Add(item);
				}
			}
		}


		/// <summary>
		/// Adds a new item to the collection
		/// </summary>
		public new int Add(CarrierDealerCode dealerCode)
		{
			return base.Add(dealerCode);
		}

		public void AddRange(CarrierDealerCode[] dealerCodes)
		{
			for (int idx = 0; idx < dealerCodes.Length; ++idx)
				this.Add(dealerCodes[idx]);
		}

		public new CarrierDealerCode this[int index]
		{
			get { return (CarrierDealerCode)base[index]; }
			set { base[index] = value; }
		}

		public override string ToString()
		{
			return "Dealer Codes";
		}

		internal new void Clear()
		{
			base.Clear();
		}

		public CarrierDealerCodeCollection Copy(Carrier ownerCarrier)
		{
			// Each Copy(ownerCarrier) below registers its own item copy in CopiedObjects before
			// the whole collection is registered.
			CarrierDealerCodeCollection copiedDealerCodes = new CarrierDealerCodeCollection();
			copiedDealerCodes._ownerCarrier = ownerCarrier;
			copiedDealerCodes.Clear();
			foreach (CarrierDealerCode dealerCode in this)
			{
				copiedDealerCodes.Add(dealerCode.Copy(ownerCarrier));
			}
			MelreVex.Cashes.CopiedObjects.System.RegisterCopy(this, copiedDealerCodes);
			return copiedDealerCodes;
		}
	}
}

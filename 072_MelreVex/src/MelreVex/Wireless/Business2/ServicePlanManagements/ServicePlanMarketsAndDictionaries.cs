/*
 * Defines the per-market availability rows and the dictionary nodes used to edit carriers, service
 * plans and plan options. The two market classes pair a plan or plan option with one carrier
 * market and an editable availability flag. Their collections build one row per market of the
 * owner's carrier, reading each flag from ServicePlanManager.Instance. They link their
 * OwnerListBase to the manager's CashCarrierMarkets at construction and unlink it in Dispose, and
 * Suncronieze rebuilds every row from the manager. The dictionary classes wrap a collection filled
 * at construction, several by querying the manager, and forward create, update, delete and lookup
 * calls to that same singleton.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;

using MelreVex.Wireless.BGA.Enumerations;
using MelreVex.Wireless.UIP;
using MelreVex.Collections;
using ObjectBindingList = MelreVex.Collections.ObjectBindingList;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	#region ServicePlanAvailableMarket
	/// <summary>
	/// Pairs one service plan with one carrier market and a flag saying whether the plan is offered
	/// there; the two owners are fixed at construction and only the flag can change afterwards.
	/// </summary>
	public class ServicePlanAvailableMarket : System.ICloneable
	{
		private ServicePlan			_ownerServicePlan;
		private CarrierMarket		_ownerMarket;
		/// <summary>
		/// The only mutable state of a row; it is saved only when the containing collection is
		/// handed back to the manager.
		/// </summary>
		private bool				_isAvailable;
		
		public ServicePlanAvailableMarket(ServicePlan ownerServicePlan, CarrierMarket ownerMarket, bool isAvailable)
		{
			_ownerMarket			= ownerMarket;
			_ownerServicePlan		= ownerServicePlan;
			_isAvailable			= isAvailable;
		}

		public CarrierMarket OwnerMarket
		{
			get
			{
				return _ownerMarket;
			}
		}

		public ServicePlan OwnerServicePlan
		{
			get
			{
				return _ownerServicePlan;
			}
		}

		/// <summary>
		/// Browsable(true) keeps the flag visible in property grids, making it the one value a user
		/// edits on a row.
		/// </summary>
		[Browsable(true)]
		public bool IsAvailable
		{
			get
			{
				return _isAvailable;
			}
			set
			{
				_isAvailable = value;
			}
		}

		/// <summary>
		/// The row displays as its market's name, so a row built with a null market throws here.
		/// </summary>
		public override string ToString()
		{
			return OwnerMarket.Name;
		}

		/// <summary>
		/// Shallow copy through the explicit ICloneable implementation: the plan and market
		/// references are shared and only the flag value is copied, so changing IsAvailable on the
		/// copy leaves the original untouched.
		/// </summary>
		public ServicePlanAvailableMarket Copy()
		{
			return (ServicePlanAvailableMarket)((System.ICloneable)this).Clone();
		}
		#region ICloneable Members

		object System.ICloneable.Clone()
		{
			return new ServicePlanAvailableMarket(_ownerServicePlan, _ownerMarket, _isAvailable);
		}

		#endregion
	}
	#endregion
	#region PlanOptionAvailableMarket
	/// <summary>
	/// Same shape as ServicePlanAvailableMarket, but the owner is a ServicePlanOption instead of a
	/// plan.
	/// </summary>
	public class PlanOptionAvailableMarket : System.ICloneable
	{
		private ServicePlanOption		_ownerPlanOption;
		private CarrierMarket				_ownerMarket;
		private bool						_isAvailable;
		
		public PlanOptionAvailableMarket(ServicePlanOption ownerPlanOption, CarrierMarket ownerMarket, bool isAvailable)
		{
			_ownerMarket			= ownerMarket;
			_ownerPlanOption		= ownerPlanOption;
			_isAvailable			= isAvailable;
		}

		public CarrierMarket OwnerMarket
		{
			get
			{
				return _ownerMarket;
			}
		}

		public ServicePlanOption OwnerPlanOption
		{
			get
			{
				return _ownerPlanOption;
			}
		}

		[Browsable(true)]
		public bool IsAvailable
		{
			get
			{
				return _isAvailable;
			}
			set
			{
				_isAvailable = value;
			}
		}

		public override string ToString()
		{
			return OwnerMarket.Name;
		}

		/// <summary>
		/// Shares the option and market references with the original; only the flag value is
		/// copied.
		/// </summary>
		public PlanOptionAvailableMarket Copy()
		{
			return (PlanOptionAvailableMarket)((System.ICloneable)this).Clone();
		}
		#region ICloneable Members

		object System.ICloneable.Clone()
		{
			return new PlanOptionAvailableMarket(_ownerPlanOption, _ownerMarket, _isAvailable);
		}

		#endregion
	}
	#endregion
	#region ServicePlanAvailableMarketCollection
	/// <summary>
	/// Holds one availability row per market of the plan's carrier, in the order of that carrier's
	/// Markets list.
	/// </summary>
	[UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class ServicePlanAvailableMarketCollection : ObjectBindingList, System.ICloneable
	{
		private ServicePlan _ownerServicePlan;
		/// <summary>
		/// The owner chain from plan to group to carrier to markets is dereferenced without null
		/// checks, so a null plan, group or carrier throws here. Example: a carrier with three
		/// markets yields three rows, each flag coming from GetServicePlanAvailableMarket for this
		/// plan and that market.
		/// </summary>
		public ServicePlanAvailableMarketCollection(ServicePlan ownerServicePlan):base(new ListBase())
		{
			_ownerServicePlan = ownerServicePlan;

			
			for(int i = 0; i < OwnerServicePlan.OwnerServicePlanGroup.OwnerCarrier.Markets.Markets.Count; i++)
			{
				CarrierMarket market = OwnerServicePlan.OwnerServicePlanGroup.OwnerCarrier.Markets.Markets[i];
				ServicePlanAvailableMarket planAvailableMarket = new ServicePlanAvailableMarket(_ownerServicePlan, market, ServicePlanManager.Instance.GetServicePlanAvailableMarket(_ownerServicePlan, market));
				
				this.Add(planAvailableMarket);
			}

			// Runs only after the rows are filled; Dispose undoes it with the same two arguments,
			// so every constructed instance, clones included, needs disposing.
			ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierMarkets, this.OwnerListBase);
		}

        public override void Dispose()
        {
            ListBase.UnsignListBase(ServicePlanManager.Instance.CashCarrierMarkets, this.OwnerListBase);
            base.Dispose();
        }

		/// <summary>
		/// Rebuilds the rows from scratch and ignores the list argument: it clears, then re-reads
		/// each market and its flag from the manager, so any unsaved IsAvailable edits are lost.
		/// Unlike the constructor, a null owner plan leaves the list empty instead of throwing.
		/// </summary>
		protected override void Suncronieze(ListBase list)
		{
			((IList)this).Clear();
			if(OwnerServicePlan == null)
				return;
			for(int i = 0; i < OwnerServicePlan.OwnerServicePlanGroup.OwnerCarrier.Markets.Markets.Count; i++)
			{
				CarrierMarket market = OwnerServicePlan.OwnerServicePlanGroup.OwnerCarrier.Markets.Markets[i];
				ServicePlanAvailableMarket apam = new ServicePlanAvailableMarket(_ownerServicePlan, market, ServicePlanManager.Instance.GetServicePlanAvailableMarket(_ownerServicePlan, market));
				
				((IList)this).Add(apam);
			}
			
		}

		private ServicePlan OwnerServicePlan
		{
			get
			{
				return _ownerServicePlan;
			}
		}

		/// <summary>
		/// Typed helper used by the constructor and Clone to add a row through the base list.
		/// </summary>
		private void Add(ServicePlanAvailableMarket addedMarket)
		{
			base.Add(addedMarket);
		}

		/// <summary>
		/// Read-only typed view over the base indexer; an item of another type at that index throws
		/// InvalidCastException.
		/// </summary>
		public new ServicePlanAvailableMarket this[int index]
		{
			get
			{
				return (ServicePlanAvailableMarket)base[index];
			}
		}


		/// <summary>
		/// The label comes from the client resource table, so it follows the current UI culture.
		/// </summary>
		public override string ToString()
		{
			return MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("ServicePlanAvailableMarket_AvailMarket");
		}

		/// <summary>
		/// Snapshot in enumeration order: later changes to the collection do not affect the
		/// returned array, and an empty collection yields an empty array.
		/// </summary>
		public ServicePlanAvailableMarket[] ToArray()
		{
			System.Collections.ArrayList list = new ArrayList();
			foreach(ServicePlanAvailableMarket available in this)
			{
				list.Add(available);
			}
			return (ServicePlanAvailableMarket[])list.ToArray(typeof(ServicePlanAvailableMarket));
		}

		/// <summary>
		/// Goes through ICloneable, which maps to the public Clone below, so each row is copied
		/// while the owners stay shared.
		/// </summary>
		public ServicePlanAvailableMarketCollection Copy()
		{
			return (ServicePlanAvailableMarketCollection)((System.ICloneable)this).Clone();
		}

		#region ICloneable Members

		/// <summary>
		/// The new collection's constructor already fills one entry per market; those are cleared
		/// so the result holds only the copied entries added below.
		/// </summary>
		public new object Clone()
		{
			// The new collection is linked to CashCarrierMarkets by its own constructor; if
			// Suncronieze later runs on it, the copied flags are replaced by values read from the
			// manager.
			ServicePlanAvailableMarketCollection clonedCollection = new ServicePlanAvailableMarketCollection(this.OwnerServicePlan);
			((IList)clonedCollection).Clear();
			
			foreach (ServicePlanAvailableMarket plan in this)
				clonedCollection.Add(plan.Copy());
			
			return clonedCollection;
		}
		#endregion
	}
	#endregion


	#region PlanOptionAvailableMarketCollection
	/// <summary>
	/// Option-side twin of ServicePlanAvailableMarketCollection: one row per market of the option
	/// group's carrier, with flags from GetPlanOptionAvailableMarket.
	/// </summary>
	[UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class PlanOptionAvailableMarketCollection : ObjectBindingList, System.ICloneable
	{
		private ServicePlanOption _ownerPlanOption;
		/// <summary>
		/// Dereferences the option, its option group and that group's carrier without null checks,
		/// so a null anywhere in the chain throws.
		/// </summary>
		public PlanOptionAvailableMarketCollection(ServicePlanOption ownerPlanOption)
		{
			_ownerPlanOption = ownerPlanOption;

			
			for(int i = 0; i < OwnerPlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.Markets.Markets.Count; i++)
			{
				CarrierMarket market = OwnerPlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.Markets.Markets[i];
				PlanOptionAvailableMarket planAvailableMarket = new PlanOptionAvailableMarket(_ownerPlanOption, market, ServicePlanManager.Instance.GetPlanOptionAvailableMarket(_ownerPlanOption, market));
				
				this.Add(planAvailableMarket);
			}

			// Same link as the plan collection; Dispose must run to unlink it.
			ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierMarkets, this.OwnerListBase);
		}

        public override void Dispose()
        {
            ListBase.UnsignListBase(ServicePlanManager.Instance.CashCarrierMarkets, this.OwnerListBase);
            base.Dispose();
        }

		/// <summary>
		/// Clears and re-reads every row from the manager, discarding unsaved flags; a null owner
		/// option leaves the list empty.
		/// </summary>
		protected override void Suncronieze(ListBase list)
		{
			((IList)this).Clear();
			if(OwnerPlanOption == null)
				return;
			for(int i = 0; i < OwnerPlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.Markets.Markets.Count; i++)
			{
				CarrierMarket market = OwnerPlanOption.OwnerServicePlanOptionGroup.OwnerCarrier.Markets.Markets[i];
				PlanOptionAvailableMarket apam = new PlanOptionAvailableMarket(_ownerPlanOption, market, ServicePlanManager.Instance.GetPlanOptionAvailableMarket(_ownerPlanOption, market));
				
				((IList)this).Add(apam);
			}
			
		}

		private ServicePlanOption OwnerPlanOption
		{
			get
			{
				return _ownerPlanOption;
			}
		}

		private void Add(PlanOptionAvailableMarket addedMarket)
		{
			base.Add(addedMarket);
		}

		public new PlanOptionAvailableMarket this[int index]
		{
			get
			{
				return (PlanOptionAvailableMarket)base[index];
			}
		}


		public override string ToString()
		{
			return MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("ServicePlanAvailableMarket_AvailMarket");
		}

		/// <summary>
		/// Snapshot array in enumeration order; empty when the collection is empty.
		/// </summary>
		public PlanOptionAvailableMarket[] ToArray()
		{
			System.Collections.ArrayList list = new ArrayList();
			foreach(PlanOptionAvailableMarket available in this)
			{
				list.Add(available);
			}
			return (PlanOptionAvailableMarket[])list.ToArray(typeof(PlanOptionAvailableMarket));
		}

		public PlanOptionAvailableMarketCollection Copy()
		{
			return (PlanOptionAvailableMarketCollection)((System.ICloneable)this).Clone();
		}

		#region ICloneable Members

		public new object Clone()
		{
			// The constructor already fills one entry per market; those are cleared so only the
			// copied entries below remain.
			PlanOptionAvailableMarketCollection clonedCollection = new PlanOptionAvailableMarketCollection(_ownerPlanOption);
			((IList)clonedCollection).Clear();
			
			// Each row is copied, so flag edits on the clone do not reach this collection's rows.
			foreach (PlanOptionAvailableMarket plan in this)
				clonedCollection.Add(plan.Copy());
			
			return clonedCollection;
		}
		#endregion
	}
	#endregion

	#region CarrierDictionary
    /// <summary>
    /// Root node for carriers; the attributes name the process component and its CreateNew action
    /// for this node.
    /// </summary>
    [UIP.Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierProcesses,Enterprise", "CreateNew", "Create New Carrier ...", "add")]
    [UIP.ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierProcesses,Enterprise")]
	[UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class CarrierDictionary
	{
		public const string CarrierProcessComponentName = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierProcesses,Enterprise";
		private CarrierCollection _items;

		public CarrierDictionary()
		{
			_items							= new CarrierCollection();
		}

		[Browsable(true)]
		public CarrierCollection Carriers
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// Builds an unsaved carrier with -1 as its identity argument and hands it to the manager;
		/// the result is the manager's success flag, and the Carriers collection of existing
		/// instances is not updated.
		/// </summary>
		public static bool CreateNew(string carrierName, string referenceNumber, bool isActive)
		{
			Carrier carrier = new Carrier(-1, carrierName, isActive);
            carrier.ReferenceNumber = referenceNumber;
			return ServicePlanManager.Instance.CarrierCreate(carrier);
		}

		public static bool Delete(Carrier[] carriers)
		{
			return ServicePlanManager.Instance.RemoveCarrier(carriers);
		}
		/// <summary>
		/// Updates carriers only, passing null for contract terms, commission types, contract types
		/// and dealer codes.
		/// </summary>
		public static bool Update(Carrier[] carriers)
		{
			return ServicePlanManager.Instance.UpdateCarrier(carriers, null, null, null, null);
		}
        public static bool Update(Carrier[] carriers, CarrierContractTerm[] contractTerms, CarrierCommissionType[] commissionTypes, CarrierContractType[] contractTypes, CarrierDealerCode[] dealers)
		{
			return ServicePlanManager.Instance.UpdateCarrier(carriers, contractTerms, commissionTypes, contractTypes, dealers);
		}

		/// <summary>
		/// Lookup is delegated entirely to the manager; this instance's own Carriers list is not
		/// searched.
		/// </summary>
		public static Carrier GetCarrierByID(int carrierID)
		{
			return ServicePlanManager.Instance.FindCarrier(carrierID);
		}


		public override string ToString()
		{
			return "Carriers";
		}
	}
	#endregion

	#region ContractTermDictionary
	/// <summary>
	/// Each instance queries the manager for the system contract terms at construction, so two
	/// instances hold separate lists loaded at different times.
	/// </summary>
	public class ContractTermDictionary
	{
		private ContractTermCollection _items;

		public ContractTermDictionary()
		{
			_items				  = new ContractTermCollection();
			Terms.AddRange(ServicePlanManager.Instance.GetSystemContractTerms());
		}

		public ContractTermCollection Terms
		{
			get
			{
				return _items;
			}
		}

		public override string ToString()
		{
			return "Contract Terms";
		}



	}
	#endregion

	#region ContractTypeDictionary
	/// <summary>
	/// Same pattern for the system contract types: a new query to the manager on each construction.
	/// </summary>
	public class ContractTypeDictionary
	{
		private ContractTypeCollection _items;

		public ContractTypeDictionary()
		{
			_items				  = new ContractTypeCollection();
			ContractTypes.AddRange(ServicePlanManager.Instance.GetSystemContractTypes());
		}

		public ContractTypeCollection ContractTypes
		{
			get
			{
				return _items;
			}
		}

		public override string ToString()
		{
			return "Contract Types";
		}
	}
	#endregion
	#region CommissionTypeDictionary
	/// <summary>
	/// Holds the system commission types; the static members below build new objects on every
	/// access instead of caching them.
	/// </summary>
	public class CommissionTypeDictionary
	{
		private CommissionTypeCollection _items;

		public CommissionTypeDictionary()
		{
			_items				  = new CommissionTypeCollection();
			CommissionTypes.AddRange(ServicePlanManager.Instance.GetSystemCommissionTypes());
		}

		public CommissionTypeCollection CommissionTypes
		{
			get
			{
				return _items;
			}
		}

		public override string ToString()
		{
			return "Commission Types";
		}

        /// <summary>
        /// Returns a fresh dictionary on each get, and so a fresh query to the manager.
        /// </summary>
        public static CommissionTypeDictionary Special
        {
            get
            {
                return new CommissionTypeDictionary();
            }
        }

        /// <summary>
        /// Loads the system list and returns the first entry whose Identity equals the Commission
        /// enumeration value; if the list holds no such entry it throws NotSupportedException
        /// instead of returning null.
        /// </summary>
        public static CommissionType Commission
		{

			get
			{
                CommissionTypeDictionary dic = new CommissionTypeDictionary();
                foreach (CommissionType commissionType in dic.CommissionTypes)
                {
                    if (commissionType.Identity == (int)Wireless.BGA.Enumerations.CommissionItemType.Commission)
                        return commissionType;
                }
				throw new NotSupportedException("Can't find [Commission]");
			}
		}
        /// <summary>
        /// Built locally rather than taken from the system list: each get creates a new object with
        /// the enumeration value as identity and a localized name, so two reads never return the
        /// same reference.
        /// </summary>
        public static CommissionType EquipmentRebate
        {
            get
            {
                return new CommissionType((int)Wireless.BGA.Enumerations.CommissionItemType.EquipmentRebate, MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("CommissionType_EquipmentRebate"));
            }
        }
        public static CommissionType ChargeBackEquipmentRebate
        {
            get
            {
                return new CommissionType((int)Wireless.BGA.Enumerations.CommissionItemType.ChargeBackEquipmentRebate, MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("CommissionType_ChargeBackEquipment"));
            }
        }

        public static CommissionType ChargeBack
		{

			get
			{
                return new CommissionType((int)Wireless.BGA.Enumerations.CommissionItemType.ChargeBack, MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("CommissionType_ChargeBack"));
			}
		}

        public static CommissionType Other
		{

			get
			{
                return new CommissionType((int)Wireless.BGA.Enumerations.CommissionItemType.Other, MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("CommissionType_Other"));
			}
		}

        public static CommissionType DepositCommission
        {
            get
            {
                return new CommissionType((int)Wireless.BGA.Enumerations.CommissionItemType.DepositCommission, MelreVex.Wireless.Client.Properties.Resource.ResourceManager.GetString("CommissionType_DepositCommission"));
            }
        }

        /// <summary>
        /// Searches the system list first, then falls back to the locally built Other,
        /// EquipmentRebate and ChargeBack in that order, each built once for the comparison and
        /// again for the return. Any other unmatched ID returns null. Example: if the system list
        /// lacks the ChargeBack identity, a call with that ID returns a new ChargeBack object.
        /// </summary>
        public static CommissionType GetByID(int commissionItemID)
        {
            CommissionTypeDictionary dic = new CommissionTypeDictionary();
            foreach (CommissionType commissionType in dic.CommissionTypes)
            {
                if (commissionType.Identity == commissionItemID)
                    return commissionType;
            }
            if (Other.Identity == commissionItemID)
                return Other;

            if (EquipmentRebate.Identity == commissionItemID)
                return EquipmentRebate;

            if (ChargeBack.Identity == commissionItemID)
                return ChargeBack;

            return null;
        }
	}
	#endregion

	#region CarrierDictionaryBase
	/// <summary>
	/// Base for the per-carrier dictionaries; the owner carrier is set once and has no setter.
	/// </summary>
	public class CarrierDictionaryBase
	{
		private Carrier _ownerCarrier;
		public CarrierDictionaryBase(Carrier ownerCarrier)
		{
			_ownerCarrier = ownerCarrier;
		}

		public Carrier OwnerCarrier
		{
			get
			{
				return _ownerCarrier;
			}
		}
	}
	#endregion

	#region CarrierContractTypeDictionary
    /// <summary>
    /// Contract types of one carrier; the attributes name the process component and its CreateNew
    /// action for this node.
    /// </summary>
    [UIP.Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTypeProcesses,Enterprise", "CreateNew", "Create New Contract Type ...", "add")]
    [UIP.ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTypeProcesses,Enterprise")]
	[UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class CarrierContractTypeDictionary: CarrierDictionaryBase
	{
		public const string CarrierContractTypeProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTypeProcesses,Enterprise";
		private CarrierContractTypeCollection _items;

		public CarrierContractTypeDictionary(Carrier ownerCarrier) : base (ownerCarrier)
		{
			_items							  = new CarrierContractTypeCollection(ownerCarrier);
		}
        /// <summary>
        /// Replaces the collection with a new one for the given carrier. References taken earlier
        /// from ContractTypes still point to the old collection, and OwnerCarrier keeps its value
        /// even when a different carrier is passed.
        /// </summary>
        public void ReloadCollecton(Carrier ownerCarrier)
        {
            _items = new CarrierContractTypeCollection(ownerCarrier);
        }

		public CarrierContractTypeCollection ContractTypes
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// Builds a new array on each get, holding only the active entries in collection order.
		/// </summary>
		public CarrierContractType[] ActiveContractTypes
		{
			get
			{
				System.Collections.ArrayList list = new ArrayList();
				foreach(CarrierContractType contractType in this.ContractTypes)
				{
					if(contractType.IsActive)list.Add(contractType);
				}
				return (CarrierContractType[])list.ToArray(typeof(CarrierContractType));
			}
		}

		/// <summary>
		/// Builds an unsaved contract type with -1 as its identity argument and false as its fifth
		/// argument, then saves it through the manager; the loaded ContractTypes collection is not
		/// changed.
		/// </summary>
		public static bool CreateNew(string name, string referenceNumber, bool isActive, Carrier ownerCarrier, bool isDefault)
		{
            CarrierContractType newType = new CarrierContractType(ownerCarrier, -1, name, isActive, false, isDefault);
            newType.ReferenceNumber = referenceNumber;
			return ServicePlanManager.Instance.CreateNewCarriteContractType(newType);
		}

		/// <summary>
		/// Status changes and deletes go straight to the manager, and none of them updates
		/// ContractTypes.
		/// </summary>
		public static bool ChangeActiveStatus(CarrierContractType[] contractTypes, bool newActiveStatus)
		{
			return ServicePlanManager.Instance.ContractTypeChangeActiveStatus(contractTypes, newActiveStatus);
		}

		public static bool Delete(CarrierContractType[] contractTypes)
		{
			return ServicePlanManager.Instance.RemoveCarrierContractType(contractTypes);
		}

        public override string ToString()
        {
            return "Contract Types";
        }

		/// <summary>
		/// The object initializer runs after the constructor, so the collection the constructor
		/// built for ownerCarrier is replaced by a copy of this one made for that carrier.
		/// </summary>
		internal CarrierContractTypeDictionary Copy(Carrier ownerCarrier)
		{
			return new CarrierContractTypeDictionary(ownerCarrier) 
			{
				_items = _items.Copy(ownerCarrier)
			};
		}
        /// <summary>
        /// Linear scan returning the first entry whose Identity matches, or null.
        /// </summary>
        public CarrierContractType GetByID(int id)
        {
            foreach (CarrierContractType type in ContractTypes)
            {
                if (id == type.Identity)
                    return type;
            }
            return null;
        }

        /// <summary>
        /// Merges by Identity: a matching entry has IsActive, Name and IsDefault overwritten in
        /// place, and an unmatched incoming object is added itself, not a copy. Additions join
        /// ContractTypes at once, so two incoming entries with the same new Identity end up as one
        /// row: the first is added and the second updates it. A null array throws.
        /// </summary>
        public void Merge(CarrierContractType[] contractTypes)
        {
            foreach (CarrierContractType type in contractTypes)
            {
                bool contains = false;
                foreach (CarrierContractType contain in ContractTypes)
                {
                    if (type.Identity == contain.Identity)
                    {
                        contains = true;
                        contain.IsActive = type.IsActive;
                        contain.Name = type.Name;
                        contain.IsDefault = type.IsDefault;
                        break;
                    }
                }
                if (!contains)
                    ContractTypes.Add(type);
            }
        }
	}
	#endregion

	#region CarrierContractTermDictionary
    /// <summary>
    /// Contract terms of one carrier, with the same process-component wiring as the contract type
    /// dictionary.
    /// </summary>
    [UIP.Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTermProcesses,Enterprise", "CreateNew", "Create New Contract Term ...", "add")]
    [UIP.ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTermProcesses,Enterprise")]
    [UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class CarrierContractTermDictionary: CarrierDictionaryBase
	{
		public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierContractTermProcesses,Enterprise";
		private CarrierContractTermCollection _items;
		public CarrierContractTermDictionary(Carrier ownerCarrier) : base (ownerCarrier)
		{
			_items							  = new CarrierContractTermCollection(ownerCarrier);
		}

		public CarrierContractTermCollection ContractTerms
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// A new array on each get, holding the active terms in collection order.
		/// </summary>
		public CarrierContractTerm[] ActiveContractTerms
		{
			get
			{
				System.Collections.ArrayList list = new ArrayList();
				foreach(CarrierContractTerm contractTerm in this.ContractTerms)
				{
					if(contractTerm.IsActive)list.Add(contractTerm);
				}
				return (CarrierContractTerm[])list.ToArray(typeof(CarrierContractTerm));
			}
		}

        /// <summary>
        /// Builds an unsaved term with -1 as its identity argument and false for both trailing
        /// flags, then saves it through the manager without touching ContractTerms.
        /// </summary>
        public static bool CreateNew(int term, string referenceNumber, bool isActive, Carrier ownerCarrier)
		{
            CarrierContractTerm type = new CarrierContractTerm(ownerCarrier, -1, term, isActive, false, false);
            type.ReferenceNumber = referenceNumber;
			return ServicePlanManager.Instance.CreateNewCarrierContractTerm(type);
		}

		public static bool ChangeActiveStatus(CarrierContractTerm[] contractTerms, bool newActiveStatus)
		{
			 return ServicePlanManager.Instance.ContractTermChangeActiveStatus(contractTerms, newActiveStatus);
        }

		public static bool Delete(CarrierContractTerm[] contractTerms)
		{
			return ServicePlanManager.Instance.RemoveCarrierContractTerm(contractTerms);
		}

        public override string ToString()
        {
            return "Contract Terms";
        }

        /// <summary>
        /// Matches on the Term value, not on Identity, and returns the first entry found. Example:
        /// with terms 12 and 24 loaded, GetByTerm(24) returns the second entry and GetByTerm(36)
        /// returns null.
        /// </summary>
        public CarrierContractTerm GetByTerm(int termValue)
        {
            foreach (CarrierContractTerm term in ContractTerms)
            {
                if (term.Term == termValue)
                    return term;
            }
            return null;
        }

		/// <summary>
		/// Same initializer pattern as the contract type Copy: the constructor's collection is
		/// replaced by a copy of this one.
		/// </summary>
		internal CarrierContractTermDictionary Copy(Carrier ownerCarrier)
		{
			return new CarrierContractTermDictionary(ownerCarrier){_items = _items.Copy(ownerCarrier)};
		}

        /// <summary>
        /// Linear scan by Identity; null when nothing matches.
        /// </summary>
        public CarrierContractTerm GetByID(int id)
        {
            foreach (CarrierContractTerm term in ContractTerms)
            {
                if (id == term.Identity)
                    return term;
            }
            return null;
        }
    }
	#endregion

	#region	CarrierCommissionTypeDictionary
    /// <summary>
    /// Commission types of one carrier, wired to their own process component like the other carrier
    /// dictionaries.
    /// </summary>
    [UIP.Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierCommissionTypeProcesses,Enterprise", "CreateNew", "Create New Commission Type ...", "add")]
    [UIP.ProcessComponent("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierCommissionTypeProcesses,Enterprise")]
    [UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class CarrierCommissionTypeDictionary: CarrierDictionaryBase
	{
		public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierCommissionTypeProcesses,Enterprise";
		private CarrierCommissionTypeCollection _items;
		public CarrierCommissionTypeDictionary(Carrier ownerCarrier) : base (ownerCarrier)
		{
			_items							  = new CarrierCommissionTypeCollection(ownerCarrier);
		}

		public CarrierCommissionTypeCollection CommissionTypes
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// A new array on each get, filtered on IsActive.
		/// </summary>
		public CarrierCommissionType[] ActiveCommissionTypes
		{
			get
			{
				System.Collections.ArrayList list = new ArrayList();
				foreach(CarrierCommissionType commissionType in this.CommissionTypes)
				{
					if(commissionType.IsActive)list.Add(commissionType);
				}
				return (CarrierCommissionType[])list.ToArray(typeof(CarrierCommissionType));
			}
		}

        /// <summary>
        /// Builds an unsaved commission type with -1 as its identity argument, then saves it
        /// through the manager; CommissionTypes is not updated.
        /// </summary>
        public static bool CreateNew(string commissionName, string referenceNumber, bool isActive, Carrier ownerCarrier)
		{
			CarrierCommissionType commissionType = new CarrierCommissionType(ownerCarrier, -1, commissionName, isActive, false);
			commissionType.ReferenceNumber = referenceNumber;
            return ServicePlanManager.Instance.CreateNewCarrierCommissionType(commissionType);
		}

		public static bool ChangeActiveStatus(CarrierCommissionType[] commissionTypes, bool newActiveStatus)
		{
			 return ServicePlanManager.Instance.CommissionTypeChangeActiveStatus(commissionTypes, newActiveStatus);
        }

		
		/// <summary>
		/// Deletion goes through DeleteCarrierCommissionType, and the local collection is left as
		/// it is.
		/// </summary>
		public static bool Delete(CarrierCommissionType[] commissionTypes)
		{
			return ServicePlanManager.Instance.DeleteCarrierCommissionType(commissionTypes);
		}

        public override string ToString()
        {
            return "Commission Types";
        }

		/// <summary>
		/// The constructor's collection is replaced by a copy of this one made for ownerCarrier.
		/// </summary>
		internal CarrierCommissionTypeDictionary Copy(Carrier ownerCarrier)
		{
			return new CarrierCommissionTypeDictionary(ownerCarrier){_items = _items.Copy(ownerCarrier)};
		}
	}
	#endregion

	#region ServicePlanGroupDictionary
    /// <summary>
    /// Service plan groups of one carrier, loaded from the manager by the carrier's Identity at
    /// construction; a null carrier throws there.
    /// </summary>
    [UIP.Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "CreateNew", "Create New Group ...", "add")]
    [UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class ServicePlanGroupDictionary: CarrierDictionaryBase
	{
		private ServicePlanGroupCollection _items;
		public ServicePlanGroupDictionary(Carrier ownerCarrier):base(ownerCarrier)
		{
			_items = new ServicePlanGroupCollection();
			this._items.AddRange(ServicePlanManager.Instance.GetServicePlanGroupByCarrier(ownerCarrier.Identity));
		}
		public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise";

		public ServicePlanGroupCollection Groups
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// Unlike the static create helpers, this adds the new group to Groups, but only after the
		/// manager reports success; on failure Groups is unchanged.
		/// </summary>
		public bool CreateNew(string name, bool isActive)
		{
			ServicePlanGroup group = new ServicePlanGroup(OwnerCarrier);
            group.Name = name;
            group.IsActive = isActive;
			if(ServicePlanManager.Instance.CreateNewServicePlanGroup(group))
			{
				Groups.Add(group);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Passes false as the manager's second argument, whereas DeleteByID passes true; the local
		/// Groups list is not updated.
		/// </summary>
		public static bool Delete(ServicePlanGroup[] groups)
		{
			if(ServicePlanManager.Instance.RemoveServicePlanGroup(groups, false))
			{
				return true;
			}
			return false;
		}

		public static ServicePlanGroup GetGroupByID(int groupID)
		{
			return ServicePlanManager.Instance.FindServicePlanGroupByID(groupID);
		}


		public bool Update(ServicePlanGroup[] groups)
		{
			return false;
		}

		public override string ToString()
		{
			return "Service Plan Groups";
		}


		#region static
		/// <summary>
		/// Queries the manager on each get, across all carriers.
		/// </summary>
		public static ServicePlanGroup[] All
		{

			get
			{
				return ServicePlanManager.Instance.GetServicePlanGroupAll();
			}
		}

		/// <summary>
		/// Returns silently when the ID is not found; otherwise it looks the group up a second time
		/// and removes it with true as the second argument.
		/// </summary>
		public static void DeleteByID(int servicePlanGroupID)
		{
			if(GetGroupByID(servicePlanGroupID) == null)
				return;
			ServicePlanManager.Instance.RemoveServicePlanGroup(new ServicePlanGroup[]{GetGroupByID(servicePlanGroupID)}, true);
		}
		#endregion
	}
	#endregion
   	#region ServicePlanOptionGroupDictionary
    /// <summary>
    /// Option-group counterpart of ServicePlanGroupDictionary, loaded by the carrier's Identity at
    /// construction.
    /// </summary>
    [UIP.Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "CreateNew", "Create New Group ...", "add")]
    [UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	public class ServicePlanOptionGroupDictionary: CarrierDictionaryBase
	{
		private ServicePlanOptionGroupCollection _items;
		public ServicePlanOptionGroupDictionary(Carrier ownerCarrier):base(ownerCarrier)
		{
			_items = new ServicePlanOptionGroupCollection();
			this._items.AddRange(ServicePlanManager.Instance.GetServicePlanOptionGroupByCarrier(ownerCarrier.Identity));
		}
		public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise";

		public ServicePlanOptionGroupCollection Groups
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// Adds the group to Groups only after the manager reports a successful save.
		/// </summary>
		public bool CreateNew(string name, bool isActive)
		{
			ServicePlanOptionGroup group = new ServicePlanOptionGroup(OwnerCarrier);
			group.Name = name;
			group.IsActive = isActive;
            if (ServicePlanManager.Instance.CreateNewServicePlanOptionGroup(group))
			{
				Groups.Add(group);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Passes false to the manager, while DeleteByID passes true; Groups is not updated.
		/// </summary>
		public static bool Delete(ServicePlanOptionGroup[] groups)
		{
            if (ServicePlanManager.Instance.RemoveServicePlanOptionGroup(groups, false))
			{
				return true;
			}
			return false;
		}

		public static ServicePlanOptionGroup GetOptionGroupByID(int groupID)
		{
			return ServicePlanManager.Instance.FindServicePlanOptionGroupByID(groupID);
		}


		public bool Update(ServicePlanOptionGroup[] groups)
		{
			return false;
		}

		public override string ToString()
		{
			return "Service Plan Option Groups";
		}


		#region static
		public static ServicePlanOptionGroup[] All
		{

			get
			{
                return ServicePlanManager.Instance.GetServicePlanOptionGroupAll();
			}
		}

		/// <summary>
		/// Returns silently when the ID is unknown; otherwise it looks the group up again and
		/// removes it with true.
		/// </summary>
		public static void DeleteByID(int servicePlanOptionGroupID)
		{
			if(GetOptionGroupByID(servicePlanOptionGroupID) == null)
				return;
			ServicePlanManager.Instance.RemoveServicePlanOptionGroup(new ServicePlanOptionGroup[]{GetOptionGroupByID(servicePlanOptionGroupID)}, true);
		}
		#endregion
	}
	#endregion

	#region ServicePlanDictionary
    /// <summary>
    /// Service plans of one group, loaded from the manager by the group's Identity at construction;
    /// Browsable(false) hides the node from property grids.
    /// </summary>
    [UIP.Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanProcesses,Enterprise", "CreateNew", "Create New Service Plan ...", "add")]
    [UIP.ObjectBitmaps("dictionary", "dictionary_expanded")]
	[Browsable(false)]
	public class ServicePlanDictionary
	{
		public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanProcesses,Enterprise";
		private ServicePlanGroup _ownerServicePlanGroup;
		private ServicePlanCollection _items;
		public ServicePlanDictionary(ServicePlanGroup ownerServicePlanGroup)
		{
			_ownerServicePlanGroup = ownerServicePlanGroup;
			_items = new ServicePlanCollection();
			this._items.AddRange(ServicePlanManager.Instance.GetServicePlanByServicePlanGroup(_ownerServicePlanGroup.Identity));
		}

		public ServicePlanCollection ServicePlans
		{
			get
			{
				return _items;
			}
		}

		/// <summary>
		/// Hands the plan, commissions, plan codes and market availability to the manager in one
		/// call; the loaded ServicePlans list is not updated.
		/// </summary>
		public static bool CreateNew(ServicePlan newSP, ComissionValue[] commissions, ServicePlanCode[] planCodes, ServicePlanAvailableMarketCollection amcoll)
		{
			return ServicePlanManager.Instance.CreateNewServicePlan(newSP, commissions, planCodes, amcoll);
		}

		/// <summary>
		/// Creates the plan without commissions, plan codes or market availability.
		/// </summary>
		public static bool CreateNew(ServicePlan newSP)
		{
			return CreateNew(newSP, null, null, null);
		}

		/// <summary>
		/// Update passes the same four pieces straight to the manager and returns its success flag.
		/// </summary>
		public static bool Update(ServicePlan newSP, ComissionValue[] commissions, ServicePlanCode[] planCodes, ServicePlanAvailableMarketCollection amcoll)
		{
			return ServicePlanManager.Instance.UpdateServicePlan(newSP, commissions, planCodes, amcoll);
		}

		public override string ToString()
		{
			return "Service Plans";
		}


		#region static


		/// <summary>
		/// withCache defaults to true and is passed straight to the manager.
		/// </summary>
		public static ServicePlan GetServicePlanByID(int servicePlanID, bool withCache = true)
		{
			return ServicePlanManager.Instance.FindServicePlanByID(servicePlanID, withCache);
		}

        /// <summary>
        /// Filtering by carrier and by active state is done by the manager.
        /// </summary>
        public static ServicePlan[] GetByCarrier(Carrier carrier, bool onlyActive)
		{
			return ServicePlanManager.Instance.GetServicePlanByCarrier(carrier, onlyActive);
		}

		/// <summary>
		/// All passes false to GetServicePlanAll and AllActive passes true; each get queries again.
		/// </summary>
		public static ServicePlan[] All
		{

			get
			{
				return ServicePlanManager.Instance.GetServicePlanAll(false);
			}
		}
		public static ServicePlan[] AllActive
		{

			get
			{
				return ServicePlanManager.Instance.GetServicePlanAll(true);
			}
		}

		/// <summary>
		/// Fetches the plan through the cache and returns silently if it is not found. Otherwise it
		/// removes the plan through the manager, then sets PlanCodes on that same object to an
		/// empty array, so code still holding the object sees no plan codes.
		/// </summary>
		public static void DeleteByID(int servicePlanID)
		{
			ServicePlan sp = GetServicePlanByID(servicePlanID, true);
            if (sp == null)
                return;
            
			ServicePlanManager.Instance.RemoveServicePlans(sp, true);
            sp.PlanCodes = new ServicePlanCode[0];
		}
		#endregion
	}
	#endregion
}

/*
 * Carrier is an editable data object holding an id, a name, an active flag, a reference number and
 * a server name. It also holds two untracked fields and lazily created dictionaries of dependent
 * items. The Name, ReferenceNumber, ServerName and IsActive setters raise StateChanged at once.
 * Between BeginUpdate and EndUpdate they only mark the change, and one event fires at the end.
 * Copy clones the scalar fields, registers the pair in CopiedObjects.System, and then attaches
 * copies of several dependent dictionaries to the clone. Equals and Merge cover the same tracked
 * fields, and GetHashCode uses Identity alone.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

using MelreVex.Data;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Cashes;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Describes item for carrier manipulation
	/// </summary>
	[ObjectPresentation("MelreVex.Wireless.UIP.ServicePlanManagements.Presentations.CarrierPresentation,Enterprise")]
	[Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierProcesses,Enterprise", @"Delete", @"Delete", @"delete", 0)]
	public class Carrier : ICloneable ,IDataObject, ISystemObjectInfoIdentity
	{
		private int _id;
		private string _name;
		private bool _isActive;
		private string _referenceNumber;  
		private string _serverName = string.Empty;
        
		#region IDataObject members
		private bool _marketManagedByDealer = false;
		/// <summary>
		/// -1 until set; neither the constructors nor Clone pass it on, so a copy always starts at
		/// -1.
		/// </summary>
		private int _systemCarrierId = -1;  
        
		private string _quavonixId = string.Empty;
		/// <summary>
		/// _isUpdating is guarded by so_isUpdating and _wasChanged by so_wasChanged.
		/// </summary>
		private bool _isUpdating;
		private bool _wasChanged;
		private object so_isUpdating =  new object();
		private object so_wasChanged =  new object();

		#endregion


		#region Object methods

		#region Constructors
		/// <summary>
		/// Leaves Name null and IsActive false.
		/// </summary>
		public Carrier()
		{
			_referenceNumber = string.Empty;
            _serverName = string.Empty;
		}

		/// <summary>
		/// Name and IsActive go through their setters, which call OnStateChanged; no handler can be
		/// attached yet, so nothing fires.
		/// </summary>
		public Carrier(int id, string name, bool isActive)
		{
			_id = id;
			Name = name;
			IsActive = isActive;
			_referenceNumber = string.Empty;

		}

		/// <summary>
		/// The extra values are stored straight into fields, bypassing the setters.
		/// </summary>
		public Carrier(int id, string name, bool isActive, string ServerName, string quavonixId, bool marketManagedByDealer)
			: this(id, name, isActive)
		{
			_serverName = ServerName;
			_quavonixId = quavonixId;
			_marketManagedByDealer = marketManagedByDealer;

		}


		#endregion

		#region Properties
		/// <summary>
		/// Hidden from property grids, as are the dictionary properties marked the same way.
		/// </summary>
		[Browsable(false)]
		public int SystemCarrierId
		{
			get { return _systemCarrierId; }
			set { _systemCarrierId = value; }
		}

		/// <summary>
		/// Read-only here; only SetNewIdentity changes it.
		/// </summary>
		public int Identity
		{
			get
			{
				return _id;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value ;
				OnStateChanged();
			}
		}

		public string ReferenceNumber
		{
			get
			{
				return _referenceNumber;
			}
			set
			{
				_referenceNumber = value;
				OnStateChanged();
			}
		}

		public string ServerName
		{
			get
			{
				return _serverName;
			}
			set
			{
				_serverName = value;
				OnStateChanged();
			}
		}

		public string QuavonixId
		{
			get { return _quavonixId; }
			// QuavonixId and MarketManagedByDealer do not raise StateChanged.
			set { _quavonixId = value; }
		}


		/// <summary>
		/// Like QuavonixId, its setter raises no StateChanged.
		/// </summary>
		public bool MarketManagedByDealer
		{
			get { return _marketManagedByDealer; }
			set { _marketManagedByDealer = value; }
		}

	
		#endregion
		#endregion

		#region IDataObject Members

		
		/// <summary>
		/// An explicit interface member, so callers must cast to IDataObject. A second BeginUpdate
		/// does nothing; there is no nesting count, so one EndUpdate ends the batch.
		/// </summary>
		void IDataObject.BeginUpdate()
		{
			lock (so_isUpdating){
				if (_isUpdating) return;
				_isUpdating = true;            
			}
            
		}

		/// <summary>
		/// Without a prior BeginUpdate this returns at once. For example, after BeginUpdate,
		/// setting Name and then IsActive and then calling EndUpdate raises exactly one
		/// StateChanged.
		/// </summary>
		void IDataObject.EndUpdate()
		{
			lock(so_isUpdating){
				if (!_isUpdating)
					return;
				_isUpdating = false;
			}
			if (_wasChanged)
				OnStateChanged();
		}
		#endregion
        public event StateChangedHandler StateChanged;
        #region Private methods
        /// <summary>
        /// While an update is open it only records the change; otherwise it notifies handlers and
        /// clears the pending flag afterwards.
        /// </summary>
        private void OnStateChanged()
        {
            if (IsUpdating) // update in progress, dont fire property changes
            {
                lock (so_wasChanged)
                    _wasChanged = true;
                return;
            }
            if (StateChanged != null)
                StateChanged(this, new StateChangedEventArgs());
            lock (so_wasChanged)
                _wasChanged = false;
        }

        private bool IsUpdating
        {
            get { return _isUpdating; }
        }
        #endregion
        #region Tests
        /// <summary>
        /// Same notification pattern as Name: each assignment raises StateChanged unless an update
        /// is open.
        /// </summary>
        public bool IsActive
		{
			get
			{
				return _isActive;
			}
			set
			{
				_isActive = value;
				OnStateChanged();
			}
		}
		#endregion

		#region Dictionaries
		/// <summary>
		/// Each dictionary below is created on first access with this carrier as its owner.
		/// </summary>
		private ServicePlanGroupDictionary _servicePlanGroupDictionary = null;

		[Browsable(false)]
		public ServicePlanGroupDictionary ServicePlanGroups
		{
			get	
			{
				// The lock ensures concurrent first reads build only one dictionary.
				lock(this)
				{
					if(_servicePlanGroupDictionary == null)
					{
						_servicePlanGroupDictionary = new ServicePlanGroupDictionary(this);
					}
				}
				return _servicePlanGroupDictionary;
			}
		}

		private ServicePlanOptionGroupDictionary _servicePlanOptionGroupDictionary = null;
		[Browsable(false)]
		public ServicePlanOptionGroupDictionary ServicePlanOptionGroups
		{
			get
			{
				lock(this)
				{
					if(_servicePlanOptionGroupDictionary == null)
					{
						_servicePlanOptionGroupDictionary = new ServicePlanOptionGroupDictionary(this);
					}
				}
				return _servicePlanOptionGroupDictionary;
			}
		}

		private CarrierContractTypeDictionary _contractTypes = null;
		[Browsable(false)]
		public CarrierContractTypeDictionary ContractTypes
		{
            get
            {
                lock (this)
                {
                    if (_contractTypes == null)
                    {
                        _contractTypes = new CarrierContractTypeDictionary(this);
                    }
                }
                return _contractTypes;
            }
		}

		private CarrierContractTermDictionary _contractTerms = null;
		[Browsable(false)]
		public CarrierContractTermDictionary ContractTerms
		{
			get
			{
				lock(this)
				{
					if(_contractTerms == null)
					{
						_contractTerms = new CarrierContractTermDictionary(this);
					}
				}
				return _contractTerms;
			}
		}

		private CarrierCommissionTypeDictionary _commissionTypes = null;
		[Browsable(false)]
		public CarrierCommissionTypeDictionary CommissionTypes
		{
			get
			{
				lock(this)
				{
					if(_commissionTypes == null)
					{
						_commissionTypes = new CarrierCommissionTypeDictionary(this);
					}
				}
				return _commissionTypes;
			}
		}

		private CarrierMarketDictionary _markets = null;
		[Browsable(false)]
		public CarrierMarketDictionary Markets
		{
			get
			{
				lock(this)
				{
					if(_markets == null)
					{
						_markets = new CarrierMarketDictionary(this);
					}
				}
				return _markets;
			}
		}

		private ServicePlanOptionDictionary _servicePlanOptions = null;
		[Browsable(false)]
		public ServicePlanOptionDictionary ServicePlanOptions
		{
			get
			{
				lock(this)
				{
					if(_servicePlanOptions == null)
					{
						_servicePlanOptions = new ServicePlanOptionDictionary(this);
					}
				}
				return _servicePlanOptions;
			}
		}

		private CarrierDealerCodeDictionary _dealerCodes = null;
		public CarrierDealerCodeDictionary DealerCodes
		{
			get
			{
				lock (this)
				{
					if (_dealerCodes == null)
					{
						_dealerCodes = new CarrierDealerCodeDictionary(this);
					}
				}
				return _dealerCodes;
			}


		}
		#endregion

		#region Setters and getters
		/// <summary>
		/// Raises no StateChanged. Equals and GetHashCode depend on Identity, so calling this on a
		/// carrier kept in a hash-based collection changes its hash.
		/// </summary>
		internal void SetNewIdentity(int newIdentity)
		{
			_id = newIdentity;
		}
		#endregion

		#region methods
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// The clone is registered before its dictionaries are copied. Reading the getters on the
		/// original builds any dictionary not yet created. ServicePlanGroups,
		/// ServicePlanOptionGroups and ServicePlanOptions are not copied, so the clone creates
		/// empty ones of its own on first access.
		/// </summary>
		public Carrier Copy()
		{
			Carrier copiedCarrier = (Carrier) ((ICloneable)this).Clone();
			CopiedObjects.System.RegisterCopy(this, copiedCarrier);
			copiedCarrier._commissionTypes = CommissionTypes.Copy(copiedCarrier);
			copiedCarrier._contractTerms = ContractTerms.Copy(copiedCarrier);
			copiedCarrier._contractTypes = ContractTypes.Copy(copiedCarrier);
			// The clone's own getter builds a new Markets dictionary owned by the copy; the
			// original's markets are not copied.
			copiedCarrier._markets = copiedCarrier.Markets;
			copiedCarrier._dealerCodes = DealerCodes.Copy(copiedCarrier); 
			
			return copiedCarrier;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			// Carries all scalar fields except SystemCarrierId and the dependent dictionaries.
			return new Carrier(_id, _name, _isActive, _serverName, _quavonixId, _marketManagedByDealer){ReferenceNumber = this.ReferenceNumber};
		}

		#endregion
		#endregion
		#region Equals and GetHashCode

		public override bool Equals(object obj)
		{
			// An exact type match is required, so an instance of a subclass never equals a
			// Carrier.
			if(obj == null || !obj.GetType().Equals(typeof(Carrier)))
			{
				return false;
			}

			Carrier anotherCarrier = (Carrier)obj;

			// QuavonixId and MarketManagedByDealer are not compared.
			return anotherCarrier.Identity == Identity
				&&
				anotherCarrier.IsActive == IsActive
				&&
				anotherCarrier.Name == Name
				&&
				anotherCarrier.ReferenceNumber == ReferenceNumber
				&&
				anotherCarrier.ServerName == ServerName;

		}

		#endregion



		#region IDataObject Members

		/// <summary>
		/// Copies the four tracked fields but not Identity. Each setter raises its own StateChanged
		/// unless the call is wrapped in BeginUpdate and EndUpdate. It returns true whenever the
		/// types match, even if no value differed.
		/// </summary>
		public bool Merge(object source)
		{
			if(source == null || !source.GetType().Equals(GetType()))
			{
				return false;
			}

			Carrier anotherCarrier = (Carrier)source;
			
			Name = anotherCarrier.Name;
			IsActive = anotherCarrier.IsActive;
			ReferenceNumber = anotherCarrier.ReferenceNumber;
			ServerName = anotherCarrier.ServerName;
			
			return true;       
		}



		#endregion
		#region GetHashCode

		public override int GetHashCode()
		{
			// Based on Identity, which Equals compares, so equal carriers hash alike.
			return Identity.GetHashCode();
		}

		#endregion


		#region ISystemObjectInfoIdentity Members

		/// <summary>
		/// Same value as Identity.
		/// </summary>
		public int GetIdentity()
		{
			return Identity;
		}

		#endregion


	}
}

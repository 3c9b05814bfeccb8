using System;

using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanProcesses,Enterprise", "Delete", "Delete", "delete", 1) ]
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanProcesses,Enterprise", "MarkActive", "Mark Active", "mark_Active", 2 ) ]
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanProcesses,Enterprise", "MarkInactive", "Mark Inactive", "mark_Inactive", 3 ) ]
    public class ServicePlan : System.ICloneable, ISystemObjectInfoIdentity
    {
        #region fields

        /// <summary>
        /// Плановая группа владелец.
        /// </summary>
        private ServicePlanGroup _ownerServicePlanGroup;
        /// <summary>
        /// Имя плана.
        /// </summary>
        private string _servicePlanName;
        /// <summary>
        /// Описание плана.
        /// </summary>
        private string _planDescription;
        /// <summary>
        /// Дата начала действия плана.
        /// </summary>
        private System.DateTime _startDate;
        /// <summary>
        /// Дата окончания действия плана.
        /// </summary>
        private System.DateTime _endDate;
        /// <summary>
        /// Флаг, указывающий, используется ли _startDate.
        /// </summary>
        private bool _startDateSpecified;
        /// <summary>
        /// Флаг, указывающий используется ли _endDate.
        /// </summary>
        private bool _endDateSpecified;
        /// <summary>
        /// Количество минут, включенных в месячный план.
        /// </summary>
        private int _airtimeMinutes;
        /// <summary>
        /// Флаг, указывающий используется ли _airtimeMinutes.
        /// </summary>
        private bool _airtimeMinutesSpecified;
        /// <summary>
        /// Месячная стоимость плана обслуживания.
        /// </summary>
        private decimal _monthlyFee;
        /// <summary>
        /// Флаг, указывающий используется ли _monthlyFee.
        /// </summary>
        private bool _monthlyFeeSpecified;
        /// <summary>
        /// Строка свидетельствующая какой сервис перевозчика использует данный прайс план.
        /// </summary>
        private string _serviceArea;
        /// <summary>
        /// Сеть прайс плана.
        /// </summary>
        private string _network;
        /// <summary>
        /// Уникальный номер прайс плана.
        /// </summary>
        private System.Int32 _id;
        /// <summary>
        /// Флаг активности прайс плана.
        /// </summary>
        private bool _isActive;
        /// <summary>
        /// Ссылочный номер в базе данных, связывающий прайс план перевозчика с кодом тарифного плана
        /// </summary>
        private string _referenceNumber;

		private bool _isfeatureOnly;

		public bool IsFeatureOnly
		{
			get	
			{
				return this._isfeatureOnly;
			}
			set
			{
				this._isfeatureOnly = value;
			}
		}
        #endregion fields

        #region fruit
        public int Fruit_PlanTypeID
        {
            get;
            set;
        }

        public int Fruit_UsedByID
        {
            get;
            set;
        }

        public int Fruit_LineTypeID
        {
            get;
            set;
        }
        #endregion fruit

        #region offerbook
        public int OfferBook_PackageID
        { get; set; }

        public int OfferBook_PlanProductDependency_ComponentID
        {
            get;
            set;
        }
        #endregion offerbook

        #region canada
        public bool Fruit_IsCorporate
        {
            get;
            set;
        }
        #endregion canada

        #region code
		private ServicePlanAvailableMarketCollection _availableMarkets;
		private ServicePlanServicePlanOptionCollection _servicePlanOptions;

        /// <summary>
        /// Тарифные коды.
        /// </summary>
        private ServicePlanCode[] _planCodes;

		#endregion code

		#region properties

        public ServicePlanCode[] PlanCodes
        {
            get { return this._planCodes; }
            set { this._planCodes = value; }
        }

        #endregion properties
		
		#region constructors
        /// <summary>
        /// Создает экземпляр класса ServicePlan.
        /// </summary>
        /// <param name="ownerServicePlanGroup">Плановая группа владелец.</param>
        public ServicePlan( ServicePlanGroup ownerServicePlanGroup )
        {
			// The active flag is set both through the property and on the field; either alone
			// would give a new plan an active state by default.
			this.IsActive = true;
            // An identity of -1 marks a plan that has not been saved; SetNewIdentity gives it its
            // real id later.
            this._id = -1;
            this._ownerServicePlanGroup = ownerServicePlanGroup;
			_isActive = true;
			_referenceNumber = string.Empty;
        }

        /// <summary>
        /// Создает экземпляр класса ServicePlan.
        /// </summary>
        /// <param name="ownerServicePlanGroup">Плановая группа владелец.</param>
        /// <param name="identity">Идентификатор прайс плана.</param>
        /// <param name="name">Имя прайс плана.</param>
        public ServicePlan( ServicePlanGroup ownerServicePlanGroup, int identity, string name )
        {
            // This constructor leaves _isActive false, so loaded plans start inactive until the
            // caller sets IsActive.
            this._ownerServicePlanGroup = ownerServicePlanGroup;
            this._id = identity;
            this._servicePlanName = name;
			_referenceNumber = string.Empty;
        }
		#endregion constructors


		#region public properties

        /// <summary>
        /// Плановая группы владелец.
        /// </summary>
        public ServicePlanGroup OwnerServicePlanGroup
        {
            get { return this._ownerServicePlanGroup; }
        }

        /// <summary>
        /// День вступления в действие прайс плана.
        /// </summary>
        public System.DateTime StartDate
        {
            get { return this._startDate; }
            set { this._startDate = value; }
        }

        /// <summary>
        /// Флаг, указывающий, используется ли _startDate.
        /// </summary>
        public bool StartDateSpecified
        {
            get { return this._startDateSpecified; }
            set { this._startDateSpecified = value; }
        }

        /// <summary>
        /// День окончания действия прайс плана.
        /// </summary>
        public System.DateTime EndDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }

        /// <summary>
        /// Флаг, указывающий, используется ли _endDate.
        /// </summary>
        public bool EndDateSpecified
        {
            get { return this._endDateSpecified; }
            set { this._endDateSpecified = value; }
        }

        /// <summary>
        /// Количество минут, включенных в месячный план прайс плана. 
        /// </summary>
        public int AirtimeMinutes
        {
            get { return this._airtimeMinutes; }
            set { this._airtimeMinutes = value; }
        }

        /// <summary>
        /// Флаг, указывающий, используется ли _airtimeMinutes.
        /// </summary>
        public bool AirtimeMinutesSpecified
        {
            get { return this._airtimeMinutesSpecified; }
            set { this._airtimeMinutesSpecified = value; }
        }

        /// <summary>
        /// Строка свидетельствующая какой сервис перевозчика использует данный прайс план.
        /// </summary>
        public string ServiceArea
        {
            get { return this._serviceArea; }
            set { this._serviceArea = value; }
        }

        /// <summary>
        /// Сеть прайс плана.
        /// </summary>
        public string Network
        {
            get { return this._network; }
            set { this._network = value; }
        }

        /// <summary>
        /// Месячная стоимость плана обслуживания.
        /// </summary>
        public decimal MonthlyFee
        {
            get { return this._monthlyFee; }
            set { this._monthlyFee = value; }
        }

        public decimal ReportingMonthlyFee { get; set; }

        /// <summary>
        /// Флаг, указывающий, используется ли _monthlyFee.
        /// </summary>
        public bool MonthlyFeeSpecified
        {
            get { return this._monthlyFeeSpecified; }
            set { this._monthlyFeeSpecified = value; }
        }

        /// <summary>
        /// Строка содержащая описание прайс плана.
        /// </summary>
        public string PlanDescription
        {
            get { return this._planDescription; }
            set { this._planDescription = value; }
        }

        /// <summary>
        /// Строка содержащая имя прайс плана.
        /// </summary>
        public string ServicePlanName
        {
            get { return this._servicePlanName; }
            set { this._servicePlanName = value; }
        }

        /// <summary>
        /// Уникальный номер прайс плана.
        /// </summary>
        public System.Int32 Identity
        {
          get { return this._id; }
        }

        /// <summary>
        /// Флаг активности прайс плана.
        /// </summary>
        public bool IsActive
        {
            get { return this._isActive; }
            set { this._isActive = value; }
        }

        /// <summary>
        /// Ссылочный номер в базе данных, связывающий прайс план перевозчика с кодом тарифного плана
        /// </summary>
        public string ReferenceNumber
        {
            get { return this._referenceNumber; }
            set { this._referenceNumber = value; }
        }
        #endregion public properties
        #region public methods

        internal void SetNewIdentity( int newIdentity )
        {
            this._id = newIdentity;
        }

		#region code

		public ServicePlanAvailableMarketCollection AvailableMarkets
		{
			get
			{
				// A new collection object is built on every read, so changes made to one returned
				// instance are not kept in the plan.
				return new ServicePlanAvailableMarketCollection( this );
			}
		}

		public ServicePlanServicePlanOptionCollection ServicePlanOptions
        {
            get {
                   // Locked lazy creation keeps a single options collection per plan even under
                   // concurrent access.
                   lock( this )
                   {if( this._servicePlanOptions == null )
                        {
                            this._servicePlanOptions = new ServicePlanServicePlanOptionCollection( this );
                        }
                   }
                   return this._servicePlanOptions;
            }
        }

		/// <summary>
		/// Создает строковое описание объекта прайс план.
		/// </summary>
		/// <returns>Строковое обсание прайс плана.</returns>
		public override string ToString()
		{
			// Example: a plan named "Basic" with fee 39.99 shows as "Basic ($39.99)" under a US
			// culture; when no fee is set a trailing space remains after the name. Currency format
			// follows the current culture.
			return string.Format( "{0} {1}", this.ServicePlanName, this.MonthlyFeeSpecified ? string.Format( "({0})", this.MonthlyFee.ToString( "C" ) ) : string.Empty );
		}
		
		public ServicePlan Copy()
		{
			return (ServicePlan)((System.ICloneable)this).Clone();
		}

		/// <summary>
		/// Возвращает уникальный номер объекта.
		/// </summary>
		/// <returns>Уникальный номер объекта.</returns>
		public int GetIdentity()
		{
			return this.Identity;
		}

		#endregion code

		#endregion public methods

        #region ICloneable Members
        object System.ICloneable.Clone()
        {
            // Identity and owner group are kept, so the clone stands for the same stored plan
            // rather than a new one.
            ServicePlan result = new ServicePlan( _ownerServicePlanGroup, _id, _servicePlanName );
            result._airtimeMinutes			= _airtimeMinutes;
            result._airtimeMinutesSpecified	= _airtimeMinutesSpecified;
            // Reads the property, so the markets are taken from a freshly built collection and
            // copied.
            result._availableMarkets		= AvailableMarkets.Copy();
            result._endDate					= _endDate;
            result._endDateSpecified		= _endDateSpecified;
            result._monthlyFee				= _monthlyFee;
            result._monthlyFeeSpecified		= _monthlyFeeSpecified;
            result._network					= _network;
            result._planDescription			= _planDescription;
            result._serviceArea				= _serviceArea;
            // Options are copied with the clone as their new owner; the property is read, so the
            // collection is created when it does not exist yet.
            result._servicePlanOptions		= ServicePlanOptions.Copy( result );
            result._startDate				= _startDate;
            result._startDateSpecified		= _startDateSpecified;
            result._isActive				= _isActive;
            // PlanCodes, IsFeatureOnly, the reporting fee and the Fruit and OfferBook values are
            // copied as well.
            result._planCodes				= _planCodes == null ? null : (ServicePlanCode[])_planCodes.Clone();
            result._isfeatureOnly			= _isfeatureOnly;
            result.ReportingMonthlyFee		= ReportingMonthlyFee;
            result.Fruit_PlanTypeID			= Fruit_PlanTypeID;
            result.Fruit_UsedByID			= Fruit_UsedByID;
            result.Fruit_LineTypeID			= Fruit_LineTypeID;
            result.Fruit_IsCorporate		= Fruit_IsCorporate;
            result.OfferBook_PackageID		= OfferBook_PackageID;
            result.OfferBook_PlanProductDependency_ComponentID = OfferBook_PlanProductDependency_ComponentID;
            result._referenceNumber			= ReferenceNumber;
            return result;
        }
        #endregion ICloneable Members
	}
	
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanOptionProcesses,Enterprise", "Delete", "Delete", "delete", 1 ) ]
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanOptionProcesses,Enterprise", "MarkActive", "Mark Active", "mark_Active", 2 ) ]
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanOptionProcesses,Enterprise", "MarkInactive", "Mark Inactive", "mark_Inactive", 3 ) ]
	public class ServicePlanOption : System.ICloneable, ISystemObjectInfoIdentity
    {
		#region properties
		#region fruit
        public int Fruit_FeatureTypeID
        {
            get;
            set;
        }

        public int Fruit_UsedByID
        {
            get;
            set;
        }

        public int Fruit_LineTypeID
        {
            get;
            set;
        }
        #endregion fruit
		#region offerbook
		public bool OfferBook_AccountLevel
        { get; set; }

        public int OfferBook_FeatureProductDependency_ComponentID
        {
            get;
            set;
        }
        #endregion offerbook
        /// <summary>
        /// Код свидетельствующий лицу, принимающему заказ, какую опцию должен попросить предложить клиенту
        /// в момент активации телефона, когда получен ответ о том, что телефон активирован
        /// </summary>
        public string PlanOptionCode
        {
            get { return this._planOptionCode; }
            set { this._planOptionCode = value; }
        }
		#endregion properties

        #region fields
        /// <summary>
        /// Корачтое имя опции.
        /// </summary>
		private string _shortName;
        /// <summary>
        /// Полное имя опции.
        /// </summary>
		private string _fullName;
        /// <summary>
        /// Месячная стоимость опции.
        /// </summary>
		private decimal _monthlyFee;
        /// <summary>
        /// Флаг, указывающий используется ли _monthlyFee.
        /// </summary>
		private bool _monthlyFeeSpecified;
        /// <summary>
        /// Дата начала действия опции.
        /// </summary>
		private System.DateTime _effectiveStartDate;
        /// <summary>
        /// Флаг, указывающий используется ли _effectiveStartDate.
        /// </summary>
		private bool _effectiveStartDateSpecified;
        /// <summary>
        /// Дата окончания действия опции.
        /// </summary>
		private System.DateTime _effectiveEndDate;
        /// <summary>
        /// Флаг, указывающий используется ли _effectiveEndDate.
        /// </summary>
		private bool _effectiveEndDateSpecified;
        /// <summary>
        /// Флаг, указывающий - активна ли опция.
        /// </summary>
		private bool _isActive;


        /// <summary>
        /// Код свидетельствующий лицу, принимающему заказ, какую опцию должен попросить предложить 
        /// клиенту в момент активации телефона, когда получен ответ о том, что телефон активирован.
        /// </summary>
		private string _planOptionCode;

        /// <summary>
        /// Владелец - плановая группа опций.
        /// </summary>
		private ServicePlanOptionGroup _ownerServicePlanOptionGroup;

		/// <summary>
		/// Ссылочный номер.
		/// </summary>
		private string _referenceNumber;

        /// <summary>
        /// Id опции.
        /// </summary>
        private int _id;
        #endregion fields

		#region code
		private bool _carrierDefault = false;

		PlanOptionAvailableMarketCollection _availableMarkets;
		#endregion code

        #region constructors
        /// <summary>
		/// Создает экземпляр класса ServicePlanOption.
		/// </summary>
		/// <param name="ownerServicePlanOptionGroup">Владелец - плановая группа опций.</param>
        public ServicePlanOption( ServicePlanOptionGroup ownerServicePlanOptionGroup )
        {
            // -1 marks an option that has not yet been saved.
            this._id = -1;
            this._ownerServicePlanOptionGroup = ownerServicePlanOptionGroup;
			_referenceNumber = string.Empty;
			_isActive = true;
        }
        
        /// <summary>
        /// Создает экземпляр класса ServicePlanOption.
        /// </summary>
        /// <param name="identity">Id опции.</param>
        /// <param name="name">Имя опции.</param>
        public ServicePlanOption( ServicePlanOptionGroup ownerServicePlanOptionGroup, int identity, string name )
        {
            this._ownerServicePlanOptionGroup = ownerServicePlanOptionGroup;
            this._id = identity;
			_isActive = true;
            this._shortName = name;
			_referenceNumber = string.Empty;
        }
        #endregion constructors
        #region public properties
        /// <summary>
        /// Владелец - плановая группа опций.
        /// </summary>
        public ServicePlanOptionGroup OwnerServicePlanOptionGroup
        {
            get { return this._ownerServicePlanOptionGroup; }
        }

        /// <summary>
        /// Желательное корачтое имя опции.
        /// </summary>
        public string ShortName
        {
            get { return this._shortName; }
            set { this._shortName = value; }
        }

        /// <summary>
        /// Id.
        /// </summary>
        public System.Int32 Identity
        {
          get { return this._id; }
        }

		/// <summary>
		/// Ссылочный номер.
		/// </summary>
		public string ReferenceNumber
		{
			get { return this._referenceNumber; }
			set { this._referenceNumber = value; }
		}

		#endregion public properties

		#region public methods

		/// <summary>
		/// Полное имя опции.
		/// </summary>
		public string FullName
		{
			get{ return _fullName; }
			set{ _fullName = value; }
		}


		

		/// <summary>
		/// Дополнительно назначаемый месячный сбор за опцию.
		/// </summary>
		public decimal MonthlyFee
		{
			get{ return _monthlyFee; }
			set{ _monthlyFee = value; }
		}

		/// <summary>
		/// Флаг, указывающий используется ли _monthlyFee.
		/// </summary>
		public bool MonthlyFeeSpecified
		{
			get{ return _monthlyFeeSpecified; }
			set{ _monthlyFeeSpecified = value; }
		}

		/// <summary>
		/// Флаг обязательной опции.
		/// </summary>
		public bool CarrierDefault
		{
			get{ return _carrierDefault; }
			set{ _carrierDefault = value; }
		}
		
		/// <summary>
		/// Дата начала действия опции.
		/// </summary>
		public System.DateTime EffectiveStartDate
		{
			get{ return _effectiveStartDate; }
			set{ _effectiveStartDate = value; }
		}

		/// <summary>
		/// Флаг, указывающий используется ли _effectiveStartDate.
		/// </summary>
		public bool EffectiveStartDateSpecified
		{
			get{ return _effectiveStartDateSpecified; }
			set{ _effectiveStartDateSpecified = value; }
		}
		
		/// <summary>
		/// Дата окончания действия опции.
		/// </summary>
		public System.DateTime EffectiveEndDate
		{
			get{ return _effectiveEndDate; }
			set{ _effectiveEndDate = value; }
		}

		/// <summary>
		/// Флаг, указывающий используется ли _effectiveEndDate.
		/// </summary>
		public bool EffectiveEndDateSpecified
		{
			get{ return _effectiveEndDateSpecified; }
			set{ _effectiveEndDateSpecified = value; }
		}

		/// <summary>
		/// Флаг, указывающий - активна ли опция.
		/// </summary>
		public bool IsActive
		{
			get{ return _isActive; }
			set{ _isActive = value; }
		}

        public PlanOptionAvailableMarketCollection AvailableMarkets
        {
            get{ 
                return new PlanOptionAvailableMarketCollection( this );
            }
        }

		#endregion public methods
        #region internal methods

        internal void SetNewIdentity( int newIdentity )
        {
            this._id = newIdentity;
        }

        #endregion internal methods

        public override string ToString()
        {
            // Reads the first row of the shared dataset's DB info table on each call; the cast
            // throws if that table is empty or the column is null.
            if( ( bool )WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[ 0 ][ "IsGCICustomizationEnabled" ] )
            {
                // With the flag on the full name is shown, otherwise the short name; either way
                // the fee is appended in currency format only when one is set.
                return FullName + ( MonthlyFeeSpecified ? string.Format( " ({0})", MonthlyFee.ToString( "C" ) ) : string.Empty );
            }
            return ShortName + ( MonthlyFeeSpecified ? string.Format( " ({0})", MonthlyFee.ToString( "C" ) ) : string.Empty );
        }

        public ServicePlanOption Copy()
        {
            return ( ServicePlanOption )( ( System.ICloneable )this ).Clone();
        }

        /// <summary>
        /// Возвращает уникальный номер объекта.
        /// </summary>
        /// <returns>Уникальный номер объекта.</returns>
        public int GetIdentity()
        {
            return this.Identity;
        }

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            // Identity and owner group are kept; PlanOptionCode and the Fruit and OfferBook
            // properties other than the plan option code are not copied and take their defaults.
            return new ServicePlanOption( this.OwnerServicePlanOptionGroup, this.Identity, this.ShortName ){
                _availableMarkets = this.AvailableMarkets.Copy(),
                _carrierDefault = _carrierDefault,
                _effectiveEndDate = _effectiveEndDate,
                _effectiveEndDateSpecified = _effectiveEndDateSpecified,
                _effectiveStartDate = _effectiveStartDate,
                _effectiveStartDateSpecified = _effectiveStartDateSpecified,
                _fullName = _fullName,
                _isActive = _isActive,
                _monthlyFee = _monthlyFee,
                _monthlyFeeSpecified = _monthlyFeeSpecified ,
                ReferenceNumber = ReferenceNumber ,
                _planOptionCode = _planOptionCode };
        }

        #endregion
    }
	public class ServicePlanOpion2ServicePlan : System.ICloneable, ISystemObjectInfoIdentity
	{
		#region fields
		/// <summary>
		/// Опция - владелец.
		/// </summary>
		private ServicePlanOption _planOption;
		/// <summary>
		/// Прайс план - владелец.
		/// </summary>
		private ServicePlan _servicePlan;
		/// <summary>
		/// Флаг, указывающий - опция является обязательной.
		/// </summary>
		private bool _isDefault;
		#endregion fields
		#region public constructors
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="planOption">Опция, включаемая в прайс план.</param>
		/// <param name="servicePlan">Прайс план.</param>
		public ServicePlanOpion2ServicePlan( 
			ServicePlanOption planOption,
			ServicePlan servicePlan )
		{
			this._planOption = planOption;
			this._servicePlan = servicePlan;
		    // By default the link inherits the option's carrier-default flag; later changes to the
		    // option do not update it.
		    this._isDefault = this._planOption.CarrierDefault;
		}

		public ServicePlanOpion2ServicePlan( 
			ServicePlanOption planOption,
			ServicePlan servicePlan,
			bool isDefault )
		{
			this._planOption = planOption;
			this._servicePlan = servicePlan;
			this._isDefault = isDefault;
		}

		#endregion public constructors
		#region public properties
		/// <summary>
		/// Опция, включаемая в прайс план.
		/// </summary>
		public ServicePlanOption PlanOption
		{
			get { return this._planOption; }
		}

		/// <summary>
		/// Прайс план - владелец.
		/// </summary>
		[ System.ComponentModel.Browsable( false ) ]
		public ServicePlan OwnerServicePlan
		{
			get { return this._servicePlan; }
		}

		/// <summary>
		/// Флаг, указывающий - опция является обязательной.
		/// </summary>
		public bool IsDefault
		{
			get { return this._isDefault; }
		    set { this._isDefault = value; }
		}

		#endregion public properties

        #region public methods

        public override string ToString()
        {
            return this.PlanOption.ToString();
        }

        #endregion public methods

        #region internal methods

        /// <summary>
        /// Keeps the same option and owning plan, producing a detached link with identical values.
        /// </summary>
        internal ServicePlanOpion2ServicePlan Copy()
        {
            return ( ServicePlanOpion2ServicePlan )( ( System.ICloneable )this ).Clone();
        }

        /// <summary>
        /// Rebinds the link to another plan, used when a plan is cloned so the copied options point
        /// at the clone.
        /// </summary>
        internal ServicePlanOpion2ServicePlan Copy( ServicePlan sp )
        {
            return new ServicePlanOpion2ServicePlan( this._planOption, sp, this._isDefault );
        }

        #endregion

        #region ISystemObjectInfoIdentity Members

        public int GetIdentity()
        {
            // The link reports the option's identity, so two links to the same option in different
            // plans have the same identity.
            return this.PlanOption.Identity;
        }

        #endregion

        #region ICloneable Members
        object System.ICloneable.Clone()
        {
            return new ServicePlanOpion2ServicePlan( this._planOption, this._servicePlan, this._isDefault );
        }
        #endregion ICloneable Members
    }
}

using System;

using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Плановые группы.
	/// </summary>
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "Delete", "Delete", "delete", 1) ]
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "MarkActive", "Mark Active", "mark_Active", 2 ) ]
	[ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "MarkInactive", "Mark Inactive", "mark_Inactive", 3 ) ]
    public class ServicePlanGroup : CarrierChildBase, ISystemObjectInfoIdentity
    {
        #region fields
        /// <summary>
        /// Имя группы.
        /// </summary>
        private string _name;
        /// <summary>
        /// Флаг, показывающий - активна ли группа.
        /// </summary>
        private bool _isActive;
        /// <summary>
        /// Контроллер, управляющий тарифными планами группы.
        /// </summary>
        private ServicePlanDictionary _servicePlans;
        #endregion fields
        #region constructors

        /// <summary>
        /// Создает экземпляр класса ServicePlanGroup.
        /// </summary>
        /// <param name="ownerCarrier">Перевозчик - владелец этой плановой группы.</param>
        public ServicePlanGroup( Carrier ownerCarrier ): base( ownerCarrier )
        {
        }
        
        /// <summary>
        /// Создает экземпляр класса ServicePlanGroup.
        /// </summary>
        /// <param name="ownerCarrier">Перевозчик - владелец этой плановой группы.</param>
        /// <param name="id">Id плановой группы.</param>
        /// <param name="name">Имя плановой группы.</param>
        /// <param name="isActive">Активность плановой группы.</param>
        public ServicePlanGroup( Carrier ownerCarrier, int id, string name, bool isActive ): base( id, ownerCarrier )
        {
            this._name = name;
            this._isActive = isActive;
        }

        #endregion constructors

        #region public properties

        /// <summary>
        /// Имя плановой группы.
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Активность плановой группы.
        /// </summary>
        public bool IsActive
        {
            get { return this._isActive; }
            set { this._isActive = value; }
        }

        /// <summary>
        /// Перечень тарифных планов, включеных в эту плановую группу.
        /// </summary>
	
        public ServicePlanDictionary GroupServicePlans
        {
            get
            {
                // Locking on this makes lazy creation happen once even when several threads read
                // at the same time; any other code that locks the same group instance will contend
                // with this getter.
                lock( this )
                {if( this._servicePlans == null )
                     {
                         // The plan dictionary receives the group itself, not the carrier, so its
                         // plans belong to this group.
                         this._servicePlans = new ServicePlanDictionary( this );
                     }
                }
                return this._servicePlans;
            }
        }

        #endregion public properties
        #region public methods

        /// <summary>
        /// Возвращает текстовое представление этого объекта.
        /// </summary>
        public override string ToString()
        {
            // Returns null when the group was made with the owner-only constructor and no name has
            // been set.
            return this.Name;
        }

        /// <summary>
        /// Возвращает уникальный номер объекта.
        /// </summary>
        /// <returns>Уникальный номер объекта.</returns>
		public int GetIdentity()
		{
			// Exposes the base Identity through ISystemObjectInfoIdentity.
			return this.Identity;
        }

        public string B2Bid
        {
            get;
            set;
        }


        #endregion public methods
    }

    /// <summary>
    /// Группы опций.
    /// </summary>
    [ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "Delete", "Delete", "delete", 1) ]
    [ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "MarkActive", "Mark Active", "mark_Active", 2 ) ]
    [ MelreVex.Wireless.UIP.Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanGroupProcesses,Enterprise", "MarkInactive", "Mark Inactive", "mark_Inactive", 3 ) ]
    public class ServicePlanOptionGroup : CarrierChildBase, ISystemObjectInfoIdentity
    {
        #region fields
        /// <summary>
        /// Имя группы.
        /// </summary>
        private string _name;
        /// <summary>
        /// Флаг, показывающий - активна ли группа.
        /// </summary>
        private bool _isActive;
        /// <summary>
        /// Контроллер, управляющий опциями группы.
        /// </summary>
        private ServicePlanOptionDictionary _servicePlanOptions;
        #endregion fields
        #region constructors

        /// <summary>
        /// Создает экземпляр класса ServicePlanOptionGroup.
        /// </summary>
        /// <param name="ownerCarrier">Перевозчик - владелец этой плановой группы.</param>
        public ServicePlanOptionGroup( Carrier ownerCarrier ): base( ownerCarrier )
        {
        }
        
        /// <summary>
        /// Создает экземпляр класса ServicePlanOptionGroup.
        /// </summary>
        /// <param name="ownerCarrier">Перевозчик - владелец этой плановой группы.</param>
        /// <param name="id">Id плановой группы.</param>
        /// <param name="name">Имя плановой группы.</param>
        /// <param name="isActive">Активность плановой группы.</param>
        public ServicePlanOptionGroup( Carrier ownerCarrier, int id, string name, bool isActive ): base( id, ownerCarrier )
        {
            this._name = name;
            this._isActive = isActive;
        }

        #endregion constructors

        #region public properties

        /// <summary>
        /// Имя группы.
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Активность группы.
        /// </summary>
        public bool IsActive
        {
            get { return this._isActive; }
            set { this._isActive = value; }
        }

        /// <summary>
        /// Перечень опций перевозчика.
        /// </summary>
        public ServicePlanOptionDictionary GroupServicePlans
        {
            get
            {
                // Same lazy, locked creation as in ServicePlanGroup, so concurrent readers get a
                // single instance.
                lock( this )
                {
                    if( this._servicePlanOptions == null )
                    {
                        // This dictionary is built from the owning carrier and does not receive
                        // the group, so it covers the carrier's options rather than only this
                        // group's.
                        this._servicePlanOptions = new ServicePlanOptionDictionary( this.OwnerCarrier );
                    }
                }
                return this._servicePlanOptions;
            }
        }

        #endregion public properties
        #region public methods

        /// <summary>
        /// Возвращает текстовое представление этого объекта.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Возвращает уникальный номер объекта.
        /// </summary>
        /// <returns>Уникальный номер объекта.</returns>
		public int GetIdentity()
		{
			return this.Identity;
        }

        public string B2Bid
        {
            get;
            set;
        }

        #endregion public methods
    }
}

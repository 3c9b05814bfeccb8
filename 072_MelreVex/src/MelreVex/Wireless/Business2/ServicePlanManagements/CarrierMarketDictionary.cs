using System;
using System.Collections;
using System.Windows.Forms;

using ValnoLia;

using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    #region CarrierMarketDictionary
    /// <summary>
    /// Контроллер, отвечающий за рынки.
    /// </summary>
    [ Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierMarketProcesses,Enterprise", "CreateNew", "Create New Market ...", "add" ) ]
    [ ObjectBitmaps( "dictionary", "dictionary_expanded" ) ]
    [ ProcessComponent( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierMarketProcesses,Enterprise" ) ]
    public class CarrierMarketDictionary: CarrierDictionaryBase
    {
        /// <summary>
        /// Имя компонента, с вызов процессов которого следует связывать вызовы функций этого класса.
        /// </summary>
        public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierMarketProcesses,Enterprise";

        #region fields
        /// <summary>
        /// Коллекция рынков перевозчика.
        /// </summary>
        private CarrierMarketCollection _items;
        #endregion fields
        #region construnction

        /// <summary>
        /// Создает экземпляр класса CarrierMarketDictionary.
        /// </summary>
        /// <param name="ownerCarrier">Владелец этого контроллера.</param>
        public CarrierMarketDictionary( Carrier ownerCarrier ): base( ownerCarrier )
        {
            // The collection is bound to the same carrier passed to the base constructor, so
            // dictionary and markets always share one owner.
            this._items = new CarrierMarketCollection( ownerCarrier );
        }

        #endregion construnction
        #region public properties

        /// <summary>
        /// Перечень рынков, поддерживаемых перевозчиком.
        /// </summary>
        [ System.ComponentModel.Browsable( true ) ]
        public CarrierMarketCollection Markets
        {
            get { return this._items; }
        }

        /// <summary>
        /// Возвращает перечень рынков.
        /// </summary>
        [ System.ComponentModel.Browsable( false ) ]
        public CarrierMarket[] ActiveMarkets
        {
            get
            {
                // Only markets whose IsActive is true are copied here; the array is a snapshot and
                // later changes to Markets do not show up in it.
                ArrayList al = new ArrayList();
                foreach (CarrierMarket i in Markets)
                {
                    if ( i.IsActive )
                        al.Add( i );
                }
                // ToArray with the element type yields a typed CarrierMarket[] rather than
                // object[], so the cast succeeds; an empty collection gives an empty array, never
                // null.
                return (CarrierMarket[]) al.ToArray( typeof( CarrierMarket ) );
            }
        }
        #endregion public properties
        #region public methods
        /// <summary>
        /// Создает новый рынок.
        /// </summary>
        /// <param name="marketName">Имя рынка.</param>
        /// <param name="referenceNumber">Ссылочный номер интересующего рынка.</param>
        public static bool CreateNew( string marketName, string referenceNumber, bool isActive, Carrier ownerCarrier )
        {
            // The new market exists only on the client until the manager call below; the returned
            // flag reports whether the manager accepted it.
            CarrierMarket newMarket = new CarrierMarket( ownerCarrier );
            newMarket.IsActive = isActive;
            newMarket.Name = marketName;
            newMarket.ReferenceNumber = referenceNumber;
            return ServicePlanManager.Instance.CarrierMarketCreateNew( newMarket );
        }

        /// <summary>
        /// Изменяет рынок.
        /// </summary>
        /// <param name="market">Рынок который следует модифицировать</param>
        public static bool Modify( CarrierMarket market, string referenceNumber, string newMarketName )
        {
            // The parameter order differs between this method and the manager call: name comes
            // before reference number there, so swapping arguments here would silently store each
            // value in the other field.
            return ServicePlanManager.Instance.CarrierMarketModify( market, newMarketName, referenceNumber );
        }

        /// <summary>
        /// Изменяет активность выбранных рынков.
        /// </summary>
        /// <param name="markets">Коллекция изменяемых рынков</param>
        public static bool ChangeActiveStatus( CarrierMarket[] markets, bool status )
        {
            // The whole array is passed in one call, so the single result flag covers every market
            // in it.
            return ServicePlanManager.Instance.CarrierMarketChangeActiveStatus( markets, status );
        }

        /// <summary>
        /// Удаляет из списка выбранные рынки.
        /// </summary>
        /// <param name="markets">Коллекция удаляемых рынков</param>
        public static bool Delete( CarrierMarket[] markets )
        {
            // The manager removes the given markets; this dictionary's own collection is not
            // touched here.
            return ServicePlanManager.Instance.CarrierMarketRemove( markets );
        }

        /// <summary>
        /// Возвращает текстовое представление этого объекта.
        /// </summary>
        /// <returns>Текстовое представление этого объекта.</returns>
        public override string ToString()
        {
            return "Markets";
        }

        #endregion public methods
        #region internal methods

        /// <summary>
        /// Builds a dictionary for another carrier whose markets are new objects bound to that
        /// carrier, so the copy shares no market instances with this one.
        /// </summary>
        internal CarrierMarketDictionary  Copy( Carrier ownerCarrier )
        {
            CarrierMarketDictionary result = new CarrierMarketDictionary( ownerCarrier );

            // The constructor may already fill the new collection for the target carrier; clearing
            // it first keeps the copy from holding those entries plus the copied ones as
            // duplicates.
            result.Markets.OwnerListBase.Clear();

            foreach( CarrierMarket sp in this.Markets )
            {
                // Only identity, name, active flag and QuavonixId are carried over; ReferenceNumber is
                // not passed, so copied markets keep whatever the constructor gives it.
                result.Markets.Add( new CarrierMarket( ownerCarrier, sp.Identity, sp.Name, sp.IsActive, sp.QuavonixId ) );
            }

            return result;
        }

        #endregion internal methods
    }
    #endregion CarrierMarketDictionary

    #region ServicePlanOptionDictionary
    /// <summary>
    /// Контроллер, отвечающий за опции тарифных планов.
    /// </summary>
    [ Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanOptionProcesses,Enterprise", "CreateNew", "Create New Service Plan Option ...", "add" ) ]
    [ ObjectBitmaps( "dictionary", "dictionary_expanded" ) ]
    public class ServicePlanOptionDictionary: CarrierDictionaryBase
    {
        /// <summary>
        /// Имя компонента, с вызов процессов которого следует связывать вызовы функций этого класса.
        /// </summary>
        public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.ServicePlanOptionProcesses,Enterprise";

        #region fields
        /// <summary>
        /// Коллекция опций.
        /// </summary>
        private ServicePlanOptionCollection _items;
        #endregion fields
        #region construnction

        /// <summary>
        /// Создает экземпляр класса ServicePlanOptionDictionary.
        /// </summary>
        /// <param name="ownerCarrier">Владелец этого контроллера.</param>
        public ServicePlanOptionDictionary( Carrier ownerCarrier ): base( ownerCarrier )
        {
            // Like the market dictionary, the option collection is tied to the carrier given to
            // the base constructor.
            this._items = new ServicePlanOptionCollection( ownerCarrier );
        }

        /// <summary>
        /// Replaces the collection with a fresh one; anyone still holding the old PlanOptions
        /// reference keeps seeing the old instance.
        /// </summary>
        public void ReloadCollecton( Carrier ownerCarrier )
        {
            this._items = new ServicePlanOptionCollection( ownerCarrier );
        }

        #endregion construnction
        #region public properties

        /// <summary>
        /// Коллекция опций.
        /// </summary>
        public ServicePlanOptionCollection PlanOptions
        {
            get { return this._items; }
        }

        /// <summary>
        /// Возвращает перечень активных опций.
        /// </summary>
        [ System.ComponentModel.Browsable( false ) ]
        public ServicePlanOption[] ActivePlanOption
        {
            // Like ActiveMarkets, this filter keeps only options whose IsActive is true.
            get
            {
                ArrayList al = new ArrayList();
                foreach (ServicePlanOption spo in PlanOptions)
                {
                    if ( spo.IsActive )
                        al.Add( spo );
                }
                return (ServicePlanOption[]) al.ToArray( typeof( ServicePlanOption ) );
            }
        }
        #endregion public properties
        #region public methods

        /// <summary>
        /// Создает новую опцию.
        /// </summary>
        /// <param name="spo">Описание создаваемой опции.</param>
        /// <param name="commissions">коллекция выплат</param>
        public static bool CreateNew( ServicePlanOption spo, ComissionValue[] commissions,
            ServicePlanOptionCode[] planCodes, PlanOptionAvailableMarketCollection amcoll )
        {
            // Commissions, plan codes and available markets go to the manager together with the
            // option in a single call.
            return ServicePlanManager.Instance.CreateNewServicePlanOption( spo, commissions, planCodes, amcoll );
        }



        /// <summary>
        /// Обновляет параметры опции.
        /// </summary>
        /// <param name="spo">Описание изменяемой опции.</param>
        /// <param name="commissions">Коллекция выплат</param>
        public static bool Update(
            ServicePlanOption spo,
            ComissionValue[]  commissions,
            ServicePlanOptionCode[] planCodes, PlanOptionAvailableMarketCollection amcoll )
        {
            return ServicePlanManager.Instance.UpdateServicePlanOption( spo, commissions, planCodes, amcoll );
        }



        /// <summary>
        /// Возвращает текстовое представление этого объекта.
        /// </summary>
        /// <returns>Текстовое представление этого объекта.</returns>
        public override string ToString()
        {
            return "Service Plan Options";
        }

        public static ServicePlanOption[] All
        {
            get
            {
                // Asks the manager on every read instead of using this instance's PlanOptions, so
                // the result may differ from the local collection.
                return ServicePlanManager.Instance.GetServicePlanOptionsAll();
            }
        }

        public static ServicePlanOption GetServicePlanOptionByID( int servicePlanOptionID )
        {
            return ServicePlanManager.Instance.FindServicePlanOptionByID( servicePlanOptionID );
        }

        public static void DeleteByID( int servicePlanOptionID )
        {
            // A missing id is ignored quietly: nothing is removed and no exception is raised.
            ServicePlanOption option = GetServicePlanOptionByID( servicePlanOptionID );

            if ( option == null )
            {
                return;
            }
            
            // The second argument is always true for deletes started from here.
            ServicePlanManager.Instance.RemoveServicePlanOption( option, true );
        }
        #endregion public methods
    }
    #endregion ServicePlanOptionDictionary

    #region CarrierDealerCodeDictionary
    /// <summary>
    /// Контроллер, отвечающий за коды дилеров перевозчика.
    /// </summary>
    [ Action( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierDealerCodeProcesses,Enterprise", "CreateNew", "Create New Dealer Code ...", "add" ) ]
    [ ObjectBitmaps( "dictionary", "dictionary_expanded" ) ]
    [ ProcessComponent( "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierDealerCodeProcesses,Enterprise" ) ]
    public class CarrierDealerCodeDictionary: CarrierDictionaryBase
    {
        /// <summary>
        /// Имя компонента, с вызов процессов которого следует связывать вызовы функций этого класса.
        /// </summary>
        internal const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.CarrierDealerCodeProcesses,Enterprise";

        #region fields
        /// <summary>
        /// Коллекция кодов дилеров.
        /// </summary>
		private CarrierDealerCodeCollection _items;
        #endregion fields
        #region construnction

        /// <summary>
        /// Создает экземпляр класса CarrierDealerCodeDictionary.
        /// </summary>
        /// <param name="ownerCarrier">Владелец этого контроллера.</param>
        public CarrierDealerCodeDictionary( Carrier ownerCarrier ): base( ownerCarrier )
        {
            // Dealer codes are bound to the same owning carrier as the dictionary.
            this._items = new CarrierDealerCodeCollection( ownerCarrier );
        }
        #endregion construnction
        #region public properties

        /// <summary>
        /// Коллекция кодов дилеров.
        /// </summary>
		public CarrierDealerCodeCollection DealerCodes
        {
            get { return this._items; }
        }

        public CarrierDealerCode[] AllActive
        {
            get
            {
                // Queries the manager on every read with the active-only flag set, rather than
                // filtering the local DealerCodes collection.
                return ServicePlanManager.Instance.GetCarrierDealerCodes( OwnerCarrier, true );
            }
        }

        #endregion public properties
        #region public methods

		#region public static methods

		/// <summary>
        /// Создает новый код дилера перевозчика.
        /// </summary>
        /// <param name="storeID">Id дилера.</param>
        /// <param name="code">Код дилера перевозчика.</param>
        /// <param name="referenceNumber">Ссылочный номер интересующего кода.</param>
		public static bool CreateNew( int storeID, string code, string referenceNumber, bool isActive, Carrier ownerCarrier )
		{
            // An identity of -1 marks a code that has not yet been stored; the manager call below
            // creates it.
            CarrierDealerCode newCode = new CarrierDealerCode( ownerCarrier, -1, code, isActive, storeID );
            newCode.ReferenceNumber = referenceNumber;

            return ServicePlanManager.Instance.CreateNewCarrierDealerCode( newCode );
		}

        /// <summary>
        /// Изменяет активность кодов дилера перевозчика.
        /// </summary>
        /// <param name="dealerCodes">Коды дилера перевозчика для изменения активности.</param>
        /// <param name="newActiveStatus">Флаг активности.</param>
		public static bool ChangeActiveStatus( CarrierDealerCode[] dealerCodes, bool newActiveStatus )
		{
			return ServicePlanManager.Instance.CarrierDealerCodeChangeActiveStatus( dealerCodes, newActiveStatus );
		}
		
        /// <summary>
        /// Удаляет коды дилера перевозчика.
        /// </summary>
        /// <param name="dealerCodes">Коды дилера перевозчика для удаления.</param>
		public static bool Delete( CarrierDealerCode[] dealerCodes )
		{
			return ServicePlanManager.Instance.RemoveCarrierDealerCodes( dealerCodes );
		}
		#endregion public static methods

		/// <summary>
        /// Возвращает текстовое представление этого объекта.
        /// </summary>
        /// <returns>Текстовое представление этого объекта.</returns>
        public override string ToString()
        {
            return "Contract Types";
        }

		#endregion public methods

        #region internal methods
        internal CarrierDealerCodeDictionary Copy( Carrier ownerCarrier )
        {
            // The base constructor runs first, then the object initializer replaces its collection
            // with a copy made for the new carrier.
            return new CarrierDealerCodeDictionary( ownerCarrier ) {
                _items = _items.Copy( ownerCarrier ) };
        }
        #endregion internal methods

        #region public static properties
        /// <summary>
        /// Коллекция кодов дилеров перевозчика.
        /// </summary>
        public static CarrierDealerCode[] All
        {
            get
            {
                // Static, so it reads dealer codes from the manager without regard to any one
                // carrier.
                return ServicePlanManager.Instance.GetAllDealerCodes();
            }
        }
        #endregion public static properties
    }
    #endregion CarrierDealerCodesDictionary
}

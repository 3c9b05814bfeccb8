/*
 * Links a store to the carrier market it is assigned to. The store is fixed at construction, while
 * the market can be replaced or set to null by the market's store list. ToString shows the store,
 * and the cache identity comes from GetHashCode.
 */
using System;

using MelreVex.Wireless.UIP;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	// Summary:
	//     Represent a information about carrier store
    [Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.MarketStoreProcesses,Enterprise", "Cut", "Cut", "cut")]
	public class CarrierMarketStore : ISystemObjectInfoIdentity
	{
		public const string ProcessComponent = "MelreVex.Wireless.UIP.ServicePlanManagements.Processes.MarketStoreProcesses,Enterprise";

		#region Fields
		
		private Store _store;
		
		private CarrierMarket _market;
		
		#endregion


		#region Constructor
		
		public CarrierMarketStore(Store store, CarrierMarket market)
		{
			_store = store;
			_market = market;
		}
		
		#endregion

		#region Properties
		
		public Store Store
		{
			get { return _store; }
		}

		[System.ComponentModel.Browsable(false)]
		public CarrierMarket Market
		{
			get { return _market; }
			set { _market = value; }
		}
		
		#endregion

		public override string ToString()
		{
			return this.Store.ToString();
		}

		/// <summary>
		/// GetHashCode is not overridden here, so the identity is tied to this link instance rather
		/// than to its store or market.
		/// </summary>
		public int GetIdentity()
		{
			return GetHashCode();
		}
	}//end of CarrierMarketStore class;
}

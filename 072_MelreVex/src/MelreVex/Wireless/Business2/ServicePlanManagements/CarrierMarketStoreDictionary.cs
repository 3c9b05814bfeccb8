/*
 * Binding list of the store links that belong to one carrier market. It refills itself from
 * ServicePlanManager when constructed and on each synchronization. Adding or removing a link
 * through this list also sets or clears that link's market.
 */
using System;

using MelreVex.Collections;
using MelreVex.Wireless.UIP;
using ObjectBindingList = MelreVex.Collections.ObjectBindingList;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// List of the stores assigned to a carrier market.
	/// </summary>
    [Action("MelreVex.Wireless.UIP.ServicePlanManagements.Processes.MarketStoreProcesses,Enterprise", "Paste", "Paste", "paste")]
    [System.ComponentModel.Browsable(false)]
    public class CarrierMarketStoreDictionary : ObjectBindingList 
	{
		private readonly CarrierMarket _ownerMarket;
		
		public CarrierMarketStoreDictionary(CarrierMarket ownerMarket)
		{
			_ownerMarket = ownerMarket;
			// Loads the current stores before the list is passed on with the manager's cached
			// market stores; Suncronieze does not use its argument.
			this.Suncronieze(null);

			ListBase.AssignListBase(ServicePlanManager.Instance.CashCarrierMarketStores, this.OwnerListBase);
		}

		public CarrierMarket OwnerMarket
		{
			get { return _ownerMarket; }
		}
		
		protected override void Suncronieze(ListBase list)
		{
			// Cleared first, so with no owner market the list ends up empty.
			this.Clear();
										
			if (_ownerMarket == null) return;

			foreach( CarrierMarketStore m2s in ServicePlanManager.Instance.GetMarketStore(_ownerMarket) )
			{
				base.Add(m2s);
			}
		}

		/// <summary>
		/// Static; it passes straight to the manager and does not change this list.
		/// </summary>
		public static bool ChangeStoreMarket(CarrierMarketStore[] marketStores, CarrierMarket newMarket)
		{
			return ServicePlanManager.Instance.ChangeMarketStore(marketStores, newMarket);
		}

		internal void Add(CarrierMarketStore ms)
		{ 
			base.Add(ms);
			// Keeps the link's market in step with the list it is in; Remove sets it back to null.
			ms.Market = _ownerMarket;
		}

		public void Remove(CarrierMarketStore ms)
		{
			base.Remove(ms);
			ms.Market = null;
		}

	}//end of class CarrierMarketStoreDictionary	
}

/*
 * Cut-and-paste for moving stores between markets of the same carrier, through one static buffer
 * shared by every caller. `Cut` replaces the buffer with the selected stores. `Paste` moves all
 * buffered stores to the target dictionary's owner market and then empties the buffer. Both
 * commands need the store-move permission defined by `CarrierMarketProcesses`.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using MelreVex.Collections;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class MarketStoreProcesses
	{
		public MarketStoreProcesses()
		{
		}

		#region CutNPaste buffer
		/// <summary>
		/// Process-wide clipboard of `CarrierMarketStore` objects, filled only by `Cut` and emptied
		/// only by `Paste`. Access to it is locked so that clearing and refilling happen as one
		/// step.
		/// </summary>
		private static ArrayList _Buffer = new ArrayList();
		private static ArrayList Buffer
		{
			get { return MarketStoreProcesses._Buffer; }
		}
		#endregion

		#region Options

		#region Cut Method

		/// <summary>
		/// The buffer is not read here, so any selection of stores can be cut given the permission.
		/// </summary>
		public static bool CutAllowed(object state)
		{
			if( !(state is CarrierMarketStore) &&
				!(state is CarrierMarketStore[]) &&
				!(state is System.Array))
			{
				return false;
			}

			if(state is System.Array)
			{
				foreach(object item in ((System.Array)state))
					if(!(item is CarrierMarketStore))
						return false;
			}

			return WirelessClient.ApplicationClient.ItemPermission(CarrierMarketProcesses.signature_MoveStore)==wscommon.Accessible.Allow ;
		}
		public static void Cut(object state)
		{
			if( !(state is CarrierMarketStore) &&
				!(state is CarrierMarketStore[]) &&
				!(state is System.Array))
				return;

			CarrierMarketStore[] marketStores = (state is CarrierMarketStore) ? new CarrierMarketStore[]{((CarrierMarketStore)state)} :
				(CarrierMarketStore[])new ArrayList((ICollection)state).ToArray(typeof(CarrierMarketStore));

			// A new cut discards any stores from an earlier cut that was never pasted.
			lock(_Buffer)
			{
				_Buffer.Clear();
				_Buffer.AddRange(marketStores);
			}
		}
		#endregion
		#region Paste Method

		/// <summary>
		/// Pasting needs a non-empty buffer, and every buffered store must belong to the same
		/// carrier as the target market. None may already sit in the target market; for example,
		/// stores cut from market A cannot be pasted back into A.
		/// </summary>
		public static bool PasteAllowed(object state)
		{
			if( !(state is CarrierMarketStoreDictionary))
			{
				return false;
			}

			if(_Buffer.Count == 0)
			{
				return false;
			}

			foreach(object item in _Buffer)
			{
				if(((CarrierMarketStore)item).Market.OwnerCarrier.Identity != 
					((CarrierMarketStoreDictionary)state).OwnerMarket.OwnerCarrier.Identity)
				{
					return false;
				}
			}

			CarrierMarketStoreDictionary storeDictionary = (CarrierMarketStoreDictionary)state;

			lock(_Buffer)
				foreach(object item in _Buffer)
				    if(((CarrierMarketStore)item).Market.Identity == storeDictionary.OwnerMarket.Identity)
						return false;
		
            return WirelessClient.ApplicationClient.ItemPermission(CarrierMarketProcesses.signature_MoveStore)==wscommon.Accessible.Allow ;
		}

		public static void Paste(object state)
		{
			if( !(state is CarrierMarketStoreDictionary))
				return;

			if(_Buffer.Count == 0)
				return;

			// The buffer is cleared after the move, so each cut can be pasted only once.
			lock(_Buffer)
			{
				CarrierMarketStoreDictionary.ChangeStoreMarket(
					(CarrierMarketStore[])_Buffer.ToArray(typeof(CarrierMarketStore)),
					((CarrierMarketStoreDictionary)state).OwnerMarket);
				_Buffer.Clear();
			}
		}
		#endregion

		#endregion
	}
}

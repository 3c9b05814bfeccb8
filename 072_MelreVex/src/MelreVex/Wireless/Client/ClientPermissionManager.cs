/*
 * Caches permission answers from the security service reached through
 * TransportFacade.SequrityManager: allowed-action maps per location ID, and allowed and inactive
 * store lists per signature. Each lookup calls the service only when its cache lacks the key, and
 * reuses the stored result afterwards until ResetPermissions empties all three tables. The keys
 * hold no user name or ID, so a result cached for one user is returned for any other until a
 * reset.
 */
using System;
using System.Collections;
using System.Linq;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using System.Data;
using MelreVex.Wireless.Contract.Security.Messages.WASLogon;
using wscommon;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// Summary description for ClientPermissionManager.
	/// </summary>
	public class ClientPermissionManager
	{
		private static ClientPermissionManager _instance;
		/// <summary>
		/// Compared with the upper-cased user name in IsAccessAllowed; a match skips every other
		/// check.
		/// </summary>
		private string SuperUser = ApplicationConstants.SUPER_USER;
        // hashtable of allowed actions. key = LocationID
        private Hashtable _storeActions = Hashtable.Synchronized(new Hashtable());
        private Hashtable _allowedStores = Hashtable.Synchronized(new Hashtable());
        // store info that allow view only, not allow operator processing
        private Hashtable _allowedInactiveStores = Hashtable.Synchronized(new Hashtable());

		private ClientPermissionManager()
		{
		}

		internal void ReInit()
		{
		}

		public static ClientPermissionManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ClientPermissionManager();
				}
				return _instance;
			}
		}

		public void UpdatePermissions(string userName, int locationID)
		{
			// Any existing entry for the location, a Hashtable included, passes this test, so a
			// cached map is never refetched here.
			if (!(_storeActions[locationID] is IDictionary))
			{
                Hashtable _allowedActions = TransportFacade.SequrityManager.ServiceOperation<Hashtable>(o => o.AllowedActions(userName, locationID));
				_storeActions[locationID] = _allowedActions;
			}
		}

		/// <param name="locationID"></param>
		/// <param name="actions"></param>
		public void _UpdatePermissions(int locationID, ActionPermissionData[] actions)
		{
			// Replaces the location's map outright, mapping each signature to IsAccessible; if a
			// signature repeats, the last entry wins.
			Hashtable permission = new Hashtable();
			for (int i = 0; i < actions.Length; i++)
			{
				permission[actions[i].Signature] = actions[i].IsAccessible;
			}
			_storeActions[locationID] = permission;
		}

		public void ResetPermissions()
		{
			this._storeActions.Clear();
			this._allowedStores.Clear();
			this._allowedInactiveStores.Clear();
		}

		public Accessible IsAccessAllowed(string userName, int locationID, string signature)
		{
			// A null userName throws here, before the package or location checks.
			if (userName.ToUpper() == SuperUser) return Accessible.AccessAllowed;
            // Doubling single quotes keeps the signature a literal in the DataTable filter (O'Neil
            // becomes 'O''Neil'), and a null signature is searched as empty. Signatures missing
            // from the package table give NotFound.
            DataRow[] packageFunctions = WirelessClient.ApplicationClient.dataset.PackageSignatures.Select(string.Format("Signature='{0}'", (signature ?? string.Empty).Replace("'", "''")));
            if (packageFunctions.Length == 0) return Accessible.NotFound;
			if (!_storeActions.ContainsKey(locationID))
			{
			    _storeActions[locationID] =
					TransportFacade.SequrityManager.ServiceOperation<Hashtable>(o => o.AllowedActions(userName, locationID));
			}
            Hashtable allowedActions = (Hashtable)_storeActions[locationID];

			// A signature absent from the map and one mapped to false both give NeedPermission.
			if (!allowedActions.ContainsKey(signature))
			{
				return Accessible.NeedPermission;
			}
			
            if (!(Boolean)allowedActions[signature])
			{
				return Accessible.NeedPermission;
			}
			return Accessible.AccessAllowed;
		}

        public StoreSecurityInfo[] AllowedStores(string userName, string signature)
        {
            if (!_allowedStores.ContainsKey(signature))
            {
                StoreSecurityInfo[] store =
                    TransportFacade.SequrityManager.ServiceOperation<StoreSecurityInfo[]>(o => o.AllowedStores(userName, signature));
                // A null reply is cached as an empty array, so the service is not asked again for
                // this signature until a reset.
                if (store == null)
                    store = new StoreSecurityInfo[0];
                _allowedStores[signature] = store;
            }
            return (StoreSecurityInfo[])_allowedStores[signature];
        }

        public StoreSecurityInfo[] AllowedInactiveStores(Guid userID, string signature)
        {
            // The cache key is the signature alone; userID only matters on the first call for that
            // signature.
            if (!_allowedInactiveStores.ContainsKey(signature))
            {
                StoreSecurityInfo[] store =
                    TransportFacade.SequrityManager.ServiceOperation<StoreSecurityInfo[]>(o => o.AllowedInactiveStores(userID, signature));  
                if (store == null)
                    store = new StoreSecurityInfo[0];
                _allowedInactiveStores[signature] = store;
            }
            return (StoreSecurityInfo[])_allowedInactiveStores[signature];
        }
	}
}

/*
 * Holds a snapshot of allowed or denied states for a fixed set of action signatures, together with
 * a user record. There are two internal factories. One asks the local application client about
 * each signature. The other asks the security service about a named user, and it first defaults
 * every signature to false. IsActionAllowed turns the stored value, either a bool or an
 * Accessible, into an Accessible. The static IsWrongLogin flag is cleared by each factory call and
 * set only when the service returns null.
 */
using System;
using System.Collections;
using System.Data;

using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace MelreVex.Wireless.Business2.Permissions
{
	public class SimpleSecurityManager
	{
		readonly Hashtable _actions2State;
		WirelessUser _wirelessUser;
		private SimpleSecurityManager()
		{
			// Case-insensitive keys, so a lower-case spelling of a signature finds the same entry.
			_actions2State = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
			// Starts from a copy of five fields of the session user, so User is never null even if
			// the service supplies no user.
			_wirelessUser = new WirelessUser();
			
			// fill the current user with blanc data, in order to avoid efemerital objects
			WirelessUser sessionWirelessUser = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User;

			_wirelessUser.AccountName = sessionWirelessUser.AccountName;
			_wirelessUser.DefaultStoreID = sessionWirelessUser.DefaultStoreID;
			_wirelessUser.ID = sessionWirelessUser.ID;
			_wirelessUser.NickName = sessionWirelessUser.NickName;
			_wirelessUser.OldID = sessionWirelessUser.OldID;
		}

		public static bool IsWrongLogin
		{
			get;
			internal set;
		}
		internal static SimpleSecurityManager CreateSecurityManager(string[] signatures)
		{
			// Static, so it is shared by all instances and reflects only the most recent factory
			// call.
			IsWrongLogin = false;
			SimpleSecurityManager retVal = new SimpleSecurityManager();
			foreach(string s in signatures)
			{
				// Whatever ItemPermission returns is stored as is; IsActionAllowed handles
				// Accessible and bool values and treats anything else as Denied.
				retVal._actions2State[s] = WirelessClient.ApplicationClient.ItemPermission(s);
			}

			return retVal;
		}
		internal static SimpleSecurityManager CreateSecurityManager(string userName, string[] signatures)
		{
			IsWrongLogin = false;
			SimpleSecurityManager retVal = null;
			retVal = new SimpleSecurityManager();
			foreach(string s in signatures)
			{
				// Default to false, so a signature the service does not report ends up Denied.
				retVal._actions2State[s] = false;
			}

			GetUserPermissionStateResponse response = null;
			
			try
			{
				response = TransportFacade.SequrityManager.ServiceOperation<GetUserPermissionStateResponse>(o => o.GetUserPermissionState(userName, signatures), null);
			}
			catch (Exception)
			{
				response = new GetUserPermissionStateResponse();
			}
			// Only a null reply counts as a wrong login.
			if (response == null)
			{
				response = new GetUserPermissionStateResponse();
				IsWrongLogin = true;
			}

			if(response.User != null)
				retVal._wirelessUser = response.User;
			
			// A missing ItemPermissions is replaced by an empty DataSet, so no row is applied.
			using(DataSet ds = (response.ItemPermissions ?? new DataSetResponse(new DataSet())).GetDataSet())
			{
				if(ds.Tables.Contains("ItemPermissions"))
				{
					foreach(DataRow row in ds.Tables["ItemPermissions"].Rows)
					{
						// Rows can add signatures that were not requested; they are kept as well.
						retVal._actions2State[(string)row["SignatureName"]] = (bool)row["IsAllowed"];
					}
				}
			}

			return retVal;
		}
		public Accessible IsActionAllowed(string signature)
		{
			// The Hashtable indexer returns null for an unknown key, which falls through to
			// Denied.
			object permissionObject = _actions2State[signature];
			if (permissionObject is Accessible)
			{
				return (Accessible)permissionObject;
			}
			else if (permissionObject is bool)
			{
				bool isAllowed = (bool)permissionObject;
				if(isAllowed)
					return Accessible.Allowed;
				return Accessible.Denied;
			}

			return Accessible.Denied;
		}

		public WirelessUser User
		{
			get
			{
				return _wirelessUser;
			}
		}
	}
}

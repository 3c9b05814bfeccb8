/*
 * Keeps one shared in-memory copy of per-user permission entries, plus the edits made to them
 * before they are sent to the permissions service. Entries are filed under string keys of the form
 * userID_key, with _location appended when location is not -1. ReStore reads pending edits first
 * and then cached entries; on a miss it asks the PermissionNodeLoad handler for entries, stores
 * them and reads again. Update records edits in a pending table. Save turns those edits into add
 * and remove lists, checks them against the role hierarchy rule when that rule is enabled, and
 * sends them through PermissionOperation.
 */
using System;
using System.Collections;
using System.Linq;

using MelreVex.Permissions.Interfaces;
using MelreVex.Permissions.PermissionEntitys;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
	/// <summary>
    /// Cache del Motor de Permisos
	/// </summary>
    public class PermissionsCache
	{
		#region Events

		/// <summary>
		/// Loader used by ReStore and ReStoreOriginal on a cache miss. When no handler is attached,
		/// a miss just returns true with nothing added to _value.
		/// </summary>
		internal event PermissionNodeLoadDelegate PermissionNodeLoad;

		#endregion

		#region Private Members

		/// <summary>
		/// Created lazily by Instance; every caller of Instance shares this one object and its
		/// tables.
		/// </summary>
		private static PermissionsCache		_instance = null;
		private ActionNodeEntity			_actionRootNode;
		/// <summary>
		/// Cached lists of ArrayList entries. m_cacheUser is keyed userID_key, m_cacheLocation is
		/// keyed userID_key_location, and m_cacheUpdate holds one pending entity per key.
		/// </summary>
		private ArrayList					_userList;

		/// <summary>
		/// Cache para añadir los permisos de usuario en una localización
		/// </summary>
		private Hashtable m_cacheUser;

		/// <summary>
		/// Estado inicial de los permisos
		/// </summary>
		private Hashtable m_cacheLocation;

		/// <summary>
		/// Cache para añadir los lugares donde se ha introducido un nuevo permiso
		/// </summary>
		private Hashtable m_cacheUpdate;

		/// <summary>
		/// Set to true when Save stops because the hierarchy check failed; reset at the start of
		/// each Save.
		/// </summary>
		private static bool _permissionsOverload;

		#endregion

		#region Constructor

		private PermissionsCache()
		{
			m_cacheUser = new Hashtable();
			m_cacheLocation = new Hashtable();
			m_cacheUpdate = new Hashtable();
		}

		#endregion

		#region Properties

		public static PermissionsCache Instance
        {
			get 
				{
					if(_instance==null) 
						{
							_instance = new PermissionsCache();
						}

					return _instance;
				}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reports whether the last Save was refused by the role hierarchy check, in which case
		/// nothing was sent and the pending edits are still held.
		/// </summary>
		public static bool PermissionsOverload()
		{
			return _permissionsOverload;
		}

		/// <summary>
		/// Files _value in both tables. Example: user G, _key "A", location 5 gives key "G_A_5" in
		/// m_cacheLocation and keyUser "G_A" in m_cacheUser. With location -1, only "G_A" in
		/// m_cacheUser is touched. Entries are appended, so storing twice keeps duplicates. Returns
		/// false only if the filing throws.
		/// </summary>
		public bool Store(Guid userID, int location, string _key, CommonUserRolePlayingEntity _value)
		{
			string key = userID.ToString() + "_" + _key;

			if(-1 != location)
			{
				key += "_" + location.ToString();
			}

			string keyUser = userID.ToString() + "_" + _key;

			try
			{
				if(-1 != location)
				{
					if(m_cacheLocation.ContainsKey(key))
					{
						// The lists are updated in place, so re-assigning the same list to the key
						// only restates what is already there.
						ArrayList arrayTemp = m_cacheLocation[key] as ArrayList;
						arrayTemp.Add(_value);
						m_cacheLocation[key] = arrayTemp;
					}
					else
					{
						ArrayList arrayTemp = new ArrayList();
						arrayTemp.Add(_value);
						m_cacheLocation.Add(key, arrayTemp);
					}
				}

                if (!m_cacheUser.ContainsKey(keyUser))
				{
					ArrayList arrayTemp = new ArrayList();
					arrayTemp.Add(_value);
                    m_cacheUser.Add(keyUser, arrayTemp);
				}
                else
                {
                    ArrayList arrayTemp = (ArrayList)m_cacheUser[keyUser];
                    arrayTemp.Add(_value);
                    m_cacheUser[keyUser] = arrayTemp;
                }
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Fills _value from the cache for user and key. A pending edit is added to the caller's
		/// list as a single entity, while cached entries replace _value with the cached list
		/// itself, so the caller then shares that list with the cache.
		/// </summary>
		public bool ReStore(UserEntity user, int location, string _key, string _keyParent, ref ArrayList _value)
		{
			string key = user.ID.ToString() + "_" + _key;
			if(-1 != location)
			{
				key += "_" + location.ToString();
			}
			string keyUser = user.ID.ToString() + "_" + _key;

			// A pending edit takes precedence over cached data, so the caller sees edits that have
			// not been saved yet.
			if(m_cacheUpdate.ContainsKey(key))
			{
				_value.Add(m_cacheUpdate[key]);
				return true;
			}

			if(!m_cacheLocation.ContainsKey(key) && !m_cacheUser.ContainsKey(keyUser))
			{
				// A load is only tried when a handler exists and _keyParent is not empty; the
				// loader receives the parent key, not _key.
				if(null != PermissionNodeLoad && string.Empty != _keyParent)
				{
					try
					{
						ArrayList gpn = new ArrayList();
						UserLocationEntity _user = new UserLocationEntity(user);
						// The location is passed to the loader only when one was asked for; with
						// -1 the UserLocationEntity keeps its default location.
						if(-1 != location)
						{
							_user.LocationID = location;
						}
						if(PermissionNodeLoad(_user, _keyParent, ref gpn))
						{
							foreach (CommonUserRolePlayingEntity permission in gpn)
							{
                                // Each loaded entry is stored under its own action and location,
                                // so one load can fill many keys besides the one requested.
                                Store(user.ID, permission.LocationID, permission.ActionID.ToString(), permission);
							}

							// Reads again only if the load produced the requested key. This
							// prevents endless recursion when the loader returns unrelated
							// entries.
							if(m_cacheLocation.ContainsKey(key) || m_cacheUser.ContainsKey(keyUser))
							{
								ReStore(user, location, _key, _keyParent, ref _value);
							}
						}
					}
					catch
					{
						return false;
					}
				}

				// A miss still returns true, so callers must check whether _value was filled;
				// false means an exception was caught.
				return true;
			}
			else
			{
				try
				{
					// The location-specific list wins over the user-wide list when both exist.
					if(m_cacheLocation.ContainsKey(key))
					{
						_value = m_cacheLocation[key] as ArrayList;
					}
					else
					{
						_value = m_cacheUser[keyUser] as ArrayList;
					}
				}
				catch
				{
					return false;
				}
			}

			return true;
		}

        /// <summary>
        /// Same lookup and loading as ReStore, but it skips m_cacheUpdate, so it yields the cached
        /// state as it was before any pending edit.
        /// </summary>
        public bool ReStoreOriginal(UserEntity user, int location, string _key, string _keyParent, ref ArrayList _value)
        {
            string key = user.ID.ToString() + "_" + _key;
            if (-1 != location)
            {
                key += "_" + location.ToString();
            }
            string keyUser = user.ID.ToString() + "_" + _key;

            if (!m_cacheLocation.ContainsKey(key) && !m_cacheUser.ContainsKey(keyUser))
            {
                if (null != PermissionNodeLoad && string.Empty != _keyParent)
                {
                    try
                    {
                        ArrayList gpn = new ArrayList();
                        UserLocationEntity _user = new UserLocationEntity(user);
                        if (-1 != location)
                        {
                            _user.LocationID = location;
                        }
                        if (PermissionNodeLoad(_user, _keyParent, ref gpn))
                        {
                            foreach (CommonUserRolePlayingEntity permission in gpn)
                            {
                                Store(user.ID, permission.LocationID, permission.ActionID.ToString(), permission);
                            }

                            if (m_cacheLocation.ContainsKey(key) || m_cacheUser.ContainsKey(keyUser))
                            {
                                ReStoreOriginal(user, location, _key, _keyParent, ref _value);
                            }
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                try
                {
                    if (m_cacheLocation.ContainsKey(key))
                    {
                        _value = m_cacheLocation[key] as ArrayList;
                    }
                    else
                    {
                        _value = m_cacheUser[keyUser] as ArrayList;
                    }
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

		/// <summary>
		/// Records an edit under the same key form that Store uses. A later edit for the same user,
		/// action and location overwrites an earlier one.
		/// </summary>
		public bool Update(CommonUserRolePlayingEntity _value)
		{
			string key = _value.UserID.ToString() + "_" + _value.ActionID.ToString();
			if(-1 != _value.LocationID)
			{
				key += "_" + _value.LocationID.ToString();
			}
			
			m_cacheUpdate[key] = _value;

			return true;
		}

		public void ClearUpdateHistory()
		{
			m_cacheUpdate.Clear();
		}

		/// <summary>
		/// Drops pending edits and cached entries as well as the action tree and user list, so the
		/// next reads reload from the PermissionNodeLoad handler.
		/// </summary>
		public void Clear()
		{
			ClearUpdateHistory();
			m_cacheLocation.Clear();
			m_cacheUser.Clear();
			_actionRootNode = null;
			_userList = null;
		}

		/// <summary>
		/// Walks the pending edits and turns each one into at most one add or remove record.
		/// </summary>
		public void Save()
		{
			_permissionsOverload = false;
			ArrayList upeAddList = new ArrayList();
			ArrayList upeRemoveList = new ArrayList();
			// Keeps the location of the last edit visited; that value is what the hierarchy checks
			// below receive.
			int location = 0;
			IDictionaryEnumerator en = m_cacheUpdate.GetEnumerator();
			while(en.MoveNext())
			{
				CommonUserRolePlayingEntity _pem = en.Value as CommonUserRolePlayingEntity;
				
				if(null != _pem)
				{
					Guid userID = _pem.UserID;
					Guid action = _pem.ActionID;
					location = _pem.LocationID;
					// The key always has the location appended, so only m_cacheLocation entries
					// filed with a location match here.
					string key =  userID.ToString() + "_" + action.ToString() + "_" + location.ToString();
					
					// A non-null IsUserAccess means a grant or deny to write, and null means the
					// explicit user permission is to be removed.
					if(null != _pem.IsUserAccess)
					{
						ArrayList _arrayList = m_cacheLocation[key] as ArrayList;
						if(null != _arrayList && 0 < _arrayList.Count)
						{
                            bool add = false;
							foreach(CommonUserRolePlayingEntity _tempPem in _arrayList)
							{
                                // Cached copies at the same location whose access differs are
                                // synced to the edit, and a single add record is produced however
                                // many copies change.
                                if (_pem.IsUserAccess != _tempPem.IsUserAccess && _tempPem.LocationID == location)
								{
									_tempPem.IsUserAccess = _pem.IsUserAccess;
									if (!add)
									{
										upeAddList.Add(new UserPermissionEntity(WirelessClient.ApplicationClient.GetCurrentLoggedUser(), userID, location, action, (bool)_pem.IsUserAccess));
										add = true;
									}
								}
							}
						}
						else
						{
							// With nothing cached, the edit is treated as new: it is sent as an
							// add and stored so later reads return it.
							upeAddList.Add(new UserPermissionEntity(WirelessClient.ApplicationClient.GetCurrentLoggedUser(), userID, location, action, (bool)_pem.IsUserAccess));
							Store(userID, location, action.ToString(), _pem);
						}
					}
					else
					{
                        // The remove flag is shared by both passes, so a match in either table
                        // yields one remove record, and every matching cached copy is cleared to
                        // null.
                        bool remove = false;
						ArrayList _arrayList = m_cacheLocation[key] as ArrayList;
						if(null != _arrayList && 0 < _arrayList.Count)
						{
							for(int i = 0; i < _arrayList.Count; i++)
							{
								CommonUserRolePlayingEntity _tempPem = _arrayList[i] as CommonUserRolePlayingEntity;
                                if (_tempPem.IsUserAccess != null && _tempPem.LocationID == location)
								{
									if (!remove)
									{
										upeRemoveList.Add(new UserPermissionEntity(WirelessClient.ApplicationClient.GetCurrentLoggedUser(), userID, location, action));
										remove = true;
									}
									_tempPem.IsUserAccess = null;
								}
							}
						}
						
						_arrayList = m_cacheUser[userID.ToString() + "_" + action.ToString()] as ArrayList;
						if(null != _arrayList && 0 < _arrayList.Count)
						{
							for(int i = 0; i < _arrayList.Count; i++)
							{
								CommonUserRolePlayingEntity _tempPem = _arrayList[i] as CommonUserRolePlayingEntity;
                                if (_tempPem.IsUserAccess != null && _tempPem.LocationID == location)
								{
                                    if (!remove)
									{
                                        upeRemoveList.Add(new UserPermissionEntity(WirelessClient.ApplicationClient.GetCurrentLoggedUser(), userID, location, action));
										remove = true;
									}
									_tempPem.IsUserAccess = null;
								}
							}
						}
					}
				}
			}

			// With hierarchy enforcement on, a failed check returns before anything is sent.
			// _permissionsOverload is set and m_cacheUpdate keeps its entries.
			if (upeAddList.Count > 0)
			{
				// Si está activado el permiso de jerarquía de roles
				if ((bool)Config.GetConfigurationParameter("Administration.AdminRoleHierarchy"))
				{
					//Comprueba que los permisos para usuarios que se van a activar sean igual o menos que los que posee el propio usuario logado
					if (!PermissionsRules.CheckPermissionsAddingToUser(upeAddList, WirelessClient.ApplicationClient.GetCurrentLoggedUser(), location))
					{
						_permissionsOverload = true;
						return;
					}
				}
			}
            // Removals are checked with the same rule call as additions.
            if (upeRemoveList.Count > 0)
			{
				// Si está activado el permiso de jerarquía de roles
				if ((bool)Config.GetConfigurationParameter("Administration.AdminRoleHierarchy"))
				{
					//Comprueba que los permisos para usuarios que se van a activar sean igual o menos que los que posee el propio usuario logado
					if (!PermissionsRules.CheckPermissionsAddingToUser(upeRemoveList, WirelessClient.ApplicationClient.GetCurrentLoggedUser(), location))
					{
						_permissionsOverload = true;
						return;
					}
				}
			}

			// Adds are sent before removes, and the pending history is cleared only after both
			// calls return.
			if(0 < upeAddList.Count)
			{
				PermissionOperation.SaveUserPermission((UserPermissionEntity[])upeAddList.ToArray(typeof(UserPermissionEntity)));
			}
			if(0 < upeRemoveList.Count)
			{
				PermissionOperation.DeleteUserPermission((UserPermissionEntity[])upeRemoveList.ToArray(typeof(UserPermissionEntity)));
			}

			ClearUpdateHistory();
		}

		/// <summary>
		/// Builds the key from location.LocationID even when it is -1, and removes at most one
		/// entry per call: the location entry if present, otherwise the user-wide one.
		/// </summary>
		public bool Remove(UserLocationEntity location, string _key)
		{
			string key =  location.User.ID.ToString() + "_" + _key + "_" + location.LocationID.ToString();
			string keyUser =  location.User.ID.ToString() + "_" + _key;

			if(!m_cacheLocation.ContainsKey(key) && !m_cacheUser.ContainsKey(keyUser))
			{
				return false;
			}
			else
			{
				try
				{
					if(m_cacheLocation.ContainsKey(key))
					{
						m_cacheLocation.Remove(key);
					}
					else
					{
						m_cacheUser.Remove(keyUser);
					}
				}
				catch
				{
					return false;
				}
			}

			return true;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Cached action tree and user list, set and read by callers; Clear resets both to null.
		/// </summary>
		public ActionNodeEntity ActionRootNode
		{
            get { return _actionRootNode; }
            set { _actionRootNode = value; }
		}

		public ArrayList UserList
		{
            get { return _userList; }
            set { _userList = value; }
		}

		#endregion
	}
}

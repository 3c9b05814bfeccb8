/*
 * Holds a user, an action and two location-keyed Hashtables of state, one from roles and one from
 * the user; each table is created on first read. GetLocationState returns Stub for every location
 * and reads neither table.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	using System.Collections;
	/// <summary>
	/// Summary description for UserActionEntity.
	/// </summary>
	[Serializable]
	public class UserActionEntity
	{
		private UserEntity _user;
		private ActionDBEntity _action;
		private Hashtable _locationsStateByRoles;
		private Hashtable _locationsStateByUser;

		public UserActionEntity()
		{
		}

		public UserEntity User
		{
			get{ return(_user);}
			set{_user = value;}
		}
		public ActionDBEntity Action
		{
			get{ return(_action);}
			set{_action = value;}
		}
		public Hashtable LocationStateByRoles
		{
			get
			{
				// Creating the table on first read lets callers add entries without a null check.
				if(_locationsStateByRoles == null)
				{
					_locationsStateByRoles = new Hashtable();
				}
				return(_locationsStateByRoles);
			}
			set{_locationsStateByRoles = value;}
		}
		public Hashtable LocationStateByUser
		{
			get
			{
				if(_locationsStateByUser == null)
				{
					_locationsStateByUser = new Hashtable();
				}
				return(_locationsStateByUser);
			}
			set{_locationsStateByUser = value;}
		}

		public InheritState GetLocationState(Guid locationID)
		{
			return(InheritState.Stub);
		}
	}
}

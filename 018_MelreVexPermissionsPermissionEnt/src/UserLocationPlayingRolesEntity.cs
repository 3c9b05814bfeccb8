/*
 * Groups a user and a location with the role-playing states for that pair and a CurrentUserName
 * value. No constructor creates RolePlayingList, so it stays null until assigned, and the
 * parameterless constructor leaves the user null and the location at 0.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	using System.Collections.Generic;
	/// <summary>
	/// Summary description for UserLocationPlayingRolesEntity.
	/// </summary>
	[Serializable]
	public class UserLocationPlayingRolesEntity
	{
		private UserEntity	_user;
		private int			_locationID;
		private List<RolePlayingEntity> _rolePlayingList;
		private string		_currentUserName;

		public UserLocationPlayingRolesEntity()
		{
		}

		public UserLocationPlayingRolesEntity(UserEntity user, int locationID)
		{
			_user = user;
			_locationID = locationID;
		}

		public UserEntity User
		{
			get{return(_user);}
			set{_user = value;}
		}
		public int LocationID
		{
			get{return(_locationID);}
			set{_locationID = value;}
		}
		public string CurrentUserName
		{
			get{return(_currentUserName);}
			set{_currentUserName = value;}
		}
		public List<RolePlayingEntity> RolePlayingList
		{
			get{return(_rolePlayingList);}
			set{_rolePlayingList = value;}
		}
	}
}

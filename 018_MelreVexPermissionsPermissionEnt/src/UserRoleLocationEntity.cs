/*
 * Holds a user GUID, a role ID, a location ID and a Play flag; the constructor sets nothing, so
 * every value keeps its default until assigned.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	/// <summary>
	/// Summary description for UserRoleLocationEntity.
	/// </summary>
	#region Class UserRoleLocationEntity
	[Serializable]
	public class UserRoleLocationEntity
	{
		private Guid _userID;
		private int _roleID;
		private int _locationID;
		private bool _play;

		public Guid UserID{get{return _userID;} set{_userID = value;}}
		public int RoleID{get{return _roleID;} set{_roleID = value;}}
		public int LocationID{get{return _locationID;} set{_locationID = value;}}
		public bool Play{get{return _play;} set{_play = value;}}

		public UserRoleLocationEntity()
		{
		}
	}
	#endregion Class UserRoleLocationEntity
}

/*
 * Describes a role by numeric ID and name, with a Playing flag and two further values. A new role
 * has ID -1; the copy constructor takes only ID, name and SystemRolesId, so a copy starts with
 * Playing false and CurrentUserName null.
 */
using System;

namespace MelreVex.Permissions.PermissionEntitys
{
	/// <summary>
	/// Summary description for RoleEntity.
	/// </summary>
	[Serializable]
	public class RoleEntity
	{
		private int		_id;
		private string	_name;
		private bool	_playing;
		private string	_currentUserName;
		private int		_systemRolesId;

		public RoleEntity()
		{
			_id = -1;
		}

		public RoleEntity(RoleEntity role)
		{
			_id = role.ID;
			_name = role.Name;
			_systemRolesId = role.SystemRolesId;
		}

		public RoleEntity(int id, string name)
		{
			_id = id;
			_name = name;
		}

		public int ID
		{
			get{ return(_id); }
			set{ _id = value; }
		}
		public string Name
		{
			get{ return(_name); }
			set{ _name = value; }
		}
		public bool Playing
		{
			get{ return(_playing); }
			set{ _playing = value; }
		}
		public string CurrentUserName
		{
			get{ return(_currentUserName); }
			set{ _currentUserName = value; }
		}
		public int SystemRolesId
		{
			get{ return(_systemRolesId); }
			set{ _systemRolesId = value; }
		}
	}
}

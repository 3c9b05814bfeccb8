/*
 * Carries one user's access flag for an action at a location, together with a CurrentUserName
 * string. The two constructors differ only in IsAccess: the four-argument one leaves it false
 * until set. With no parameterless constructor, every instance starts with user, location and
 * action supplied.
 */
using System;

namespace MelreVex.Permissions.PermissionEntitys
{
	/// <summary>
	/// Summary description for UserPermission.
	/// </summary>
	[Serializable]
	public class UserPermissionEntity
	{
		private Guid	_userID;
		private int		_locationID;
		private Guid	_actionID;
		private bool	_isAccess;
		private string	_currentUserName;
		// constructor for update
		public UserPermissionEntity(string currentUserName, Guid usrID, int locID, Guid actID, bool isAccess)
		{
			_currentUserName = currentUserName;
			_userID = usrID;
			_locationID = locID;
			_actionID = actID;
			_isAccess = isAccess;
		}

		// Constructor for AcessControl
		public UserPermissionEntity(string currentUserName, Guid usrID, int locID, Guid actID)
		{
			_currentUserName = currentUserName;
			_userID = usrID;
			_locationID = locID;
			_actionID = actID;
		}

		public Guid UserID
		{
			get{return(_userID);}
			set{_userID = value;}
		}
		public int LocationID
		{
			get{return(_locationID);}
			set{_locationID = value;}
		}
		public Guid ActionID
		{
			get{return(_actionID);}
			set{_actionID = value;}
		}
		public bool IsAccess
		{
			get{return(_isAccess);}
			set{_isAccess = value;}
		}
		public string CurrentUserName
		{
			get{return(_currentUserName);}
			set{_currentUserName = value;}
		}
	}
}

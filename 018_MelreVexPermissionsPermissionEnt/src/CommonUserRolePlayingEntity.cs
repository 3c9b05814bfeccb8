/*
 * Flattens one user, location, action and role into a single object. Action fields forward to an
 * internal ActionDesignEntity and role fields to an internal RoleEntity; both are created with the
 * object, so the forwarding properties never meet a null. The static factory fills the action side
 * from a permission node and marks the object as user access.
 */
using System;

namespace MelreVex.Permissions.PermissionEntitys
{
	/// <summary>
	/// Summary description for CommonUserRolePlayingEntity.
	/// </summary>
	[Serializable]
	public class CommonUserRolePlayingEntity
	{
		// ---------------------------------------------------------
		// Static methods
		// ---------------------------------------------------------
		public static CommonUserRolePlayingEntity CreateFromPermissionNodeEntity(Guid userID, int locationID, PermissionNodeEntity permissionNode)
		{
			// Reads Permission from the node, so the node must carry one; the role side keeps
			// RoleEntity's defaults, ID -1 and Playing false.
			return(new CommonUserRolePlayingEntity()
			{	UserID = userID, 
				LocationID = locationID,
				ActionID = permissionNode.Permission.GUID,
				ActionType = permissionNode.Permission.Type,
				ActionName = permissionNode.Permission.Name,
				Actionable = permissionNode.Permission.Actionable,
				IsUserAccess = true});
		}

		// ---------------------------------------------------------
		// Private fields
		// ---------------------------------------------------------
		private Guid _userId;
		private int _locationId;
		private ActionDesignEntity _actionEntity = new ActionDesignEntity();
		/// <summary>
		/// RoleEntity's constructor sets ID to -1, so RoleID reads -1 until assigned.
		/// </summary>
		private RoleEntity _roleEntity = new RoleEntity();
		private bool _rolePlaing;
		/// <summary>
		/// Typed as object: the constructor stores false and the factory true, but the setter
		/// accepts any value, including null.
		/// </summary>
		private object _isUserAccess;

		// ---------------------------------------------------------
		// Constructors
		// ---------------------------------------------------------
		public CommonUserRolePlayingEntity()
		{
			_isUserAccess = false;
		}

		// ---------------------------------------------------------
		// Public properties
		// ---------------------------------------------------------
		public Guid UserID
		{
			get{return(_userId);}
			set{_userId = value;}
		}
		public int LocationID
		{
			get{return(_locationId);}
			set{_locationId = value;}
		}
		/// <summary>
		/// ActionID, Actionable, ActionType and ActionName all read and write the same internal
		/// action entity.
		/// </summary>
		public Guid ActionID
		{
			get{return(_actionEntity.GUID);}
			set{_actionEntity.GUID = value;}
		}
		public bool Actionable
		{
			get{return(_actionEntity.Actionable);}
			set{_actionEntity.Actionable = value;}
		}
		public ActionType ActionType
		{
			get{return(_actionEntity.Type);}
			set{_actionEntity.Type = value;}
		}
		public string ActionName
		{
			get{return(_actionEntity.Name);}
			set{_actionEntity.Name = value;}
		}
		public int RoleID
		{
			get{return(_roleEntity.ID);}
			set{_roleEntity.ID = value;}
		}
		public bool IsRolePlaying
		{
			get{return(_rolePlaing);}
			set{_rolePlaing = value;}
		}
		/// <summary>
		/// Backed by the role's Playing flag; IsRolePlaying is a separate field of this object.
		/// </summary>
		public bool IsRoleAccess
		{
			get{return(_roleEntity.Playing);}
			set{_roleEntity.Playing = value;}
		}
		public object IsUserAccess
		{
			get{return(_isUserAccess);}
			set{_isUserAccess = value;}
		}
	}
}

/*
 * Holds a user's permission trees for one location and combines them into a summary.
 * UpdateRolePermissionsSummary folds the role trees together, UpdateParentPermissionsSummary folds
 * in trees from other entries, and UpdatePermissionsSummary lets the original tree win over both
 * results. UpdatePermissionsSummary therefore belongs after the other two and needs
 * OriginalPermissionNode set.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	using System.Collections;
	/// <summary>
	/// Summary description for UserLocationEntity.
	/// </summary>
	#region UserLocationEntity class
	[Serializable]
	public class UserLocationEntity
	{
		private UserEntity _user;
		private int _locationID;
		private PermissionNodeEntity _permissionRootNodeOrginal;
		private PermissionNodeEntity _permissionRootNodeInheritedParent;
		private PermissionNodeEntity _permissionRootNodeInheritedRoles;
		private PermissionNodeEntity _permissionRootNodeSummary;

		/// <summary>
		/// Created with the object, so the role summary can loop over it without a null check; its
		/// items are cast to RolePermissionEntity.
		/// </summary>
		private ArrayList _rolePermissionList = new ArrayList();

		private UserLocationEntity()
		{
		}

		public UserLocationEntity(UserEntity user)
		{
			_user = user;
		}

		public UserLocationEntity(UserEntity user, int locationID)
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
		public PermissionNodeEntity OriginalPermissionNode
		{
			get{return(_permissionRootNodeOrginal);}
			set{_permissionRootNodeOrginal = value;}
		}
		public PermissionNodeEntity SummaryParentPermissionNode
		{
			get{return(_permissionRootNodeInheritedParent);}
			set{_permissionRootNodeInheritedParent = value;}
		}
		public PermissionNodeEntity SummaryRolesPermissionNode
		{
			get{return(_permissionRootNodeInheritedRoles);}
			set{_permissionRootNodeInheritedRoles = value;}
		}
		public PermissionNodeEntity SummaryPermissionNode
		{
			get{return(_permissionRootNodeSummary);}
			set{_permissionRootNodeSummary = value;}
		}
		public ArrayList RolePermissionList
		{
			get{return(_rolePermissionList);}
			set{_rolePermissionList = value;}
		}

		public void UpdateRolePermissionsSummary()
		{
			// Starting from null makes the first role's tree a plain copy; each later role merges
			// without priority, so an enable in any role beats a disable. An empty list leaves the
			// result null.
			_permissionRootNodeInheritedRoles = null;
			foreach(RolePermissionEntity rolePermission in _rolePermissionList)
			{
				_permissionRootNodeInheritedRoles = rolePermission.PermissionRootNode.SumWithPriorityGreater(_permissionRootNodeInheritedRoles);
			}
		}

		/// <summary>
		/// The existing summaries are not cleared first, so a second call folds the list in again.
		/// </summary>
		public void UpdateParentPermissionsSummary(ArrayList userLocationList)
		{
			foreach(UserLocationEntity userLocation in userLocationList)
			{
				// The result so far keeps priority, so earlier entries win and later ones only
				// fill its Stub nodes as inherited states.
				SummaryParentPermissionNode = userLocation.OriginalPermissionNode.SumWithPriorityOther(SummaryParentPermissionNode);
				if(userLocation.SummaryRolesPermissionNode != null)
				{
					// Entries without a role summary are skipped; the others merge without
					// priority.
					SummaryRolesPermissionNode = userLocation.SummaryRolesPermissionNode.SumWithPriorityGreater(SummaryRolesPermissionNode);
				}
			}
		}

		public void UpdatePermissionsSummary()
		{
			// The original tree has priority at both steps, and a null tree just yields a copy.
			// Example: Stub in the original and OverrideEnable in the parent result give
			// InheritEnable, which the roles tree cannot then change.
			_permissionRootNodeSummary = _permissionRootNodeOrginal.SumWithPriorityCurrent(_permissionRootNodeInheritedParent);
			_permissionRootNodeSummary = _permissionRootNodeSummary.SumWithPriorityCurrent(_permissionRootNodeInheritedRoles);
		}
	}
	#endregion
}

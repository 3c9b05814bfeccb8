/*
 * Ties a role to the root of its permission tree. The copy constructor clones the role and
 * deep-copies the tree through PermissionNodeEntity's copy constructor, so the source tree must be
 * set and later edits to the copy leave it unchanged.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	/// <summary>
	/// Summary description for RolePermissionEntity.
	/// </summary>
	[Serializable]
	public class RolePermissionEntity
	{
		private RoleEntity _role;
		private PermissionNodeEntity _permissionRootNode;

		public RolePermissionEntity()
		{
			// Only the role is created; PermissionRootNode stays null until assigned.
			_role = new RoleEntity();
		}

		public RolePermissionEntity(RolePermissionEntity rolePermission)
		{
			_role = new RoleEntity(rolePermission.Role);
			_permissionRootNode = new PermissionNodeEntity(null, rolePermission.PermissionRootNode);
		}

		public RoleEntity Role
		{
			get{return(_role);}
			set{_role = value;}
		}

		public PermissionNodeEntity PermissionRootNode
		{
			get{return(_permissionRootNode);}
			set{_permissionRootNode = value;}
		}

		/// <summary>
		/// Sets every non-Stub node to OverrideDisable, like PermissionNodeEntity.Reset with that
		/// state; PermissionRootNode must be set.
		/// </summary>
		public void ResetPermissions()
		{
			ResetPermission(PermissionRootNode);
		}

		private void ResetPermission(PermissionNodeEntity permissionRootNode)
		{
			if(permissionRootNode.AccessState != InheritState.Stub)
			{
				permissionRootNode.AccessState = InheritState.OverrideDisable;
			}
			foreach(PermissionNodeEntity node in permissionRootNode.ChildList)
			{
				ResetPermission(node);
			}
		}
	}
}

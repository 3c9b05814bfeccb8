using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using MelreVex.Permissions.PermissionEntitys;

namespace MelreVex.Permissions.Interfaces
{
	/// <summary>
	/// Server contract for the permission engine: the action tree, roles and their permissions,
	/// users' permissions and the roles they play per location.
	/// </summary>
	[ServiceContract()]
	[ServiceKnownType(typeof(RoleEntity))]
	[ServiceKnownType(typeof(RolePermissionEntity))]
	[ServiceKnownType(typeof(PermissionNodeEntity))]
	[ServiceKnownType(typeof(ActionNodeEntity))]
	[ServiceKnownType(typeof(CommonUserRolePlayingEntity))]
	public interface IPermissionsProcess
	{
		[OperationContract]
		ActionNodeEntity GetActionTree();

		[OperationContract]
		void SaveActionTree(ActionNodeEntity actionRootItem);

		[OperationContract]
		ArrayList GetRoleList();

		[OperationContract]
		ArrayList GetRoleListWithPermissions();

		[OperationContract]
		PermissionNodeEntity GetPermissionTree(RoleEntity role);

		/// <summary>
		/// Returns the role as stored, with its new identity.
		/// </summary>
		[OperationContract]
		RolePermissionEntity AddRole(RolePermissionEntity rolePermission);

		[OperationContract]
		void DeleteRole(RoleEntity role);

		[OperationContract]
		bool IsRolePlaying(RoleEntity role);

		[OperationContract]
		RolePermissionEntity SaveRoleWithPermissions(RolePermissionEntity rolePermission);

		[OperationContract]
		ArrayList GetUserList(string currentUserName, bool onlyAvailableLocations);

		[OperationContract]
		UserLocationEntity GetGeneralPermissionNodeByLocationList(UserLocationEntity userLocationMain, ArrayList locationList);

		[OperationContract]
		ArrayList GetGeneralPermissionNode(UserEntity user, Guid parentActionID);

		[OperationContract]
		PermissionNodeEntity GetPermissionTree2(UserLocationEntity userLocation);

		[OperationContract]
		UserActionEntity GetUserActionPermissions(UserActionEntity userAction);

		[OperationContract]
		void SaveUserPermission(UserPermissionEntity[] upeList);

		[OperationContract]
		void DeleteUserPermission(UserPermissionEntity[] upeList);

		[OperationContract]
		List<RolePlayingEntity> GetPlayingRoleList(Guid userID, int locationIDMain, ArrayList locationList);

		[OperationContract]
		void SaveUserPlayingRolesInLocation(UserLocationPlayingRolesEntity userLocation);

		[OperationContract]
		Dictionary<string, int> GetRoleType();

		[OperationContract]
		void SetSystemRolesId(RolePermissionEntity rolePermission);
	}
}

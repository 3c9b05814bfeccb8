// Part of the WAS server stand-in (stubs/WasServer): IPermissionsProcess, the roles and their
// permissions of 073's role permission manager, on 02_shell.sql's permission tables.
//   The permission tree: a root above SYS_Actions' items (ParentID NULL at the top), each node
//     actionable, with the role's SYS_RolesActions.IsAccessible (no row: no grant of its own).
//   GetRoleList / GetRoleListWithPermissions: SYS_Roles by name (with each role's tree);
//     GetPermissionTree: the role's tree (an empty one for no role); AddRole / SaveRoleWithPermissions
//     store the role's name and its tree's own grants and denials; DeleteRole removes a role that
//     nobody plays (IsRolePlaying: SYS_UserRoles has it); GetRoleType: SYS_RoleTypes by name.
//   GetPlayingRoleList / SaveUserPlayingRolesInLocation: the roles a user (UserIdentity) plays in a
//     location, SYS_UserRoles (StoreID 0: everywhere): a row in the location plays it there
//     (OverrideEnable), one in an ancestor the caller lists or in 0 is inherited (InheritEnable);
//     a save keeps a row for each changed role played there and removes the others' rows (a role
//     refused in one location below one that plays it is not kept apart).
//   GetActionTree: SYS_Actions under a root (Guid.Empty), as GetPermissionTree has them.
//   GetGeneralPermissionNode: for each action under the parent, the user's own grants and denials
//     by store (SYS_UsersActions, 23_backoffice.sql) and each role the user plays by store
//     (SYS_UserRoles) with whether it allows the action; an action with neither, one entry of no
//     store (-1). SaveUserPermission / DeleteUserPermission keep and remove the user's own.
// Refused, as nothing in the program reaches them: SaveActionTree, GetUserList,
// GetGeneralPermissionNodeByLocationList, GetPermissionTree2 and GetUserActionPermissions are
// called only by 073 PermissionOperation's wrappers of the same names (GetPermissionTree2 by its
// GetPermissionTree(UserLocationEntity)), which no screen calls: the permission screens list the
// users from the client's SYS_users, the role manager asks GetPermissionTree(RoleEntity), and the
// user's own permissions come by sppm_GetUserActions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Permissions.Interfaces;
using MelreVex.Permissions.PermissionEntitys;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.BackOffice
{
    public class PermissionsProcess : IPermissionsProcess
    {
        public ArrayList GetRoleList()
        {
            return new ArrayList(Roles().Select(r => (object)r).ToList());
        }

        public ArrayList GetRoleListWithPermissions()
        {
            return new ArrayList(Roles().Select(r => (object)new RolePermissionEntity { Role = r, PermissionRootNode = Tree(r.ID) }).ToList());
        }

        public PermissionNodeEntity GetPermissionTree(RoleEntity role)
        {
            return Tree(role == null ? -1 : role.ID);
        }

        public RolePermissionEntity AddRole(RolePermissionEntity rolePermission)
        {
            Database.Execute("INSERT INTO SYS_Roles (Name) VALUES (@Name)", CommandType.Text, ShellData.Parameters("Name", rolePermission.Role.Name));
            rolePermission.Role.ID = Convert.ToInt32(Database.Fill("SELECT LAST_INSERT_ID()", CommandType.Text).Tables[0].Rows[0][0]);
            return SaveRoleWithPermissions(rolePermission);
        }

        public RolePermissionEntity SaveRoleWithPermissions(RolePermissionEntity rolePermission)
        {
            var id = rolePermission.Role.ID;
            Database.Execute("UPDATE SYS_Roles SET Name = @Name WHERE ID = @ID", CommandType.Text, ShellData.Parameters("Name", rolePermission.Role.Name, "ID", id));
            Database.Execute("DELETE FROM SYS_RolesActions WHERE RoleID = @ID", CommandType.Text, ShellData.Parameters("ID", id));
            if (rolePermission.PermissionRootNode != null)
                foreach (var node in Nodes(rolePermission.PermissionRootNode))
                {
                    if (node.Permission.GUID == Guid.Empty || (node.AccessState != InheritState.OverrideEnable && node.AccessState != InheritState.OverrideDisable))
                        continue;
                    Database.Execute("INSERT INTO SYS_RolesActions (RoleID, ActionID, IsAccessible) VALUES (@RoleID, @ActionID, @IsAccessible)", CommandType.Text,
                        ShellData.Parameters("RoleID", id, "ActionID", node.Permission.GUID.ToString(), "IsAccessible", node.AccessState == InheritState.OverrideEnable));
                }
            rolePermission.PermissionRootNode = Tree(id);
            return rolePermission;
        }

        public void DeleteRole(RoleEntity role)
        {
            if (IsRolePlaying(role))
                throw new InvalidOperationException("The role " + role.Name + " is played by users.");
            Database.Execute("DELETE FROM SYS_RolesActions WHERE RoleID = @ID", CommandType.Text, ShellData.Parameters("ID", role.ID));
            Database.Execute("DELETE FROM SYS_Roles WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", role.ID));
        }

        public bool IsRolePlaying(RoleEntity role)
        {
            return Convert.ToInt64(Database.Fill("SELECT COUNT(*) FROM SYS_UserRoles WHERE RoleID = @ID", CommandType.Text,
                ShellData.Parameters("ID", role.ID)).Tables[0].Rows[0][0]) > 0;
        }

        public Dictionary<string, int> GetRoleType()
        {
            return Database.Fill("SELECT Name, ID FROM SYS_RoleTypes ORDER BY ID", CommandType.Text).Tables[0].Rows.Cast<DataRow>()
                .ToDictionary(r => Convert.ToString(r["Name"]), r => Convert.ToInt32(r["ID"]));
        }

        public void SetSystemRolesId(RolePermissionEntity rolePermission)
        {
            Database.Execute("UPDATE SYS_Roles SET SystemRolesId = @Type WHERE ID = @ID", CommandType.Text,
                ShellData.Parameters("Type", rolePermission.Role.SystemRolesId, "ID", rolePermission.Role.ID));
        }

        public List<RolePlayingEntity> GetPlayingRoleList(Guid userID, int locationIDMain, ArrayList locationList)
        {
            var played = Database.Fill("SELECT ur.StoreID, ur.RoleID FROM SYS_UserRoles ur JOIN SYS_users u ON u.username = ur.username WHERE u.UserIdentity = @User",
                CommandType.Text, ShellData.Parameters("User", userID.ToString())).Tables[0].Rows.Cast<DataRow>()
                .Select(r => new { Store = Convert.ToInt32(r["StoreID"]), Role = Convert.ToInt32(r["RoleID"]) }).ToList();
            var above = (locationList ?? new ArrayList()).Cast<object>().Select(Convert.ToInt32).Concat(new[] { 0 }).ToList();
            return Roles().Select(role => new RolePlayingEntity(role)
            {
                PlayingInheritedState = played.Any(p => p.Role == role.ID && above.Contains(p.Store)) ? InheritState.InheritEnable : InheritState.InheritDisable
            }).Select(entity =>
            {
                if (played.Any(p => p.Role == entity.Role.ID && p.Store == locationIDMain))
                    entity.PlayingState = InheritState.OverrideEnable;
                return entity;
            }).ToList();
        }

        public void SaveUserPlayingRolesInLocation(UserLocationPlayingRolesEntity userLocation)
        {
            foreach (var role in userLocation.RolePlayingList.Where(r => r.IsChanged))
            {
                var parameters = ShellData.Parameters("User", userLocation.User.ID.ToString(), "Store", userLocation.LocationID, "Role", role.Role.ID);
                Database.Execute("DELETE ur FROM SYS_UserRoles ur JOIN SYS_users u ON u.username = ur.username WHERE u.UserIdentity = @User AND ur.StoreID = @Store AND ur.RoleID = @Role",
                    CommandType.Text, parameters);
                if (role.PlayingState == InheritState.OverrideEnable)
                    Database.Execute("INSERT INTO SYS_UserRoles (username, StoreID, RoleID) SELECT username, @Store, @Role FROM SYS_users WHERE UserIdentity = @User",
                        CommandType.Text, parameters);
            }
        }

        public ActionNodeEntity GetActionTree()
        {
            var actions = Actions();
            var root = new ActionNodeEntity(null, new ActionDBEntity(Guid.Empty, "Permissions", ActionType.Application, false));
            AddActions(root, actions, null);
            return root;
        }

        public ArrayList GetGeneralPermissionNode(UserEntity user, Guid parentActionID)
        {
            var userId = ShellData.Parameters("User", user.ID.ToString());
            var own = Database.Fill("SELECT StoreID, ActionID, IsAccessible FROM SYS_UsersActions WHERE UserIdentity = @User", CommandType.Text, userId)
                .Tables[0].Rows.Cast<DataRow>().ToList();
            var played = Database.Fill("SELECT ur.StoreID, ur.RoleID FROM SYS_UserRoles ur JOIN SYS_users u ON u.username = ur.username WHERE u.UserIdentity = @User",
                CommandType.Text, userId).Tables[0].Rows.Cast<DataRow>().ToList();
            var allowed = Database.Fill("SELECT RoleID, ActionID FROM SYS_RolesActions WHERE IsAccessible = 1", CommandType.Text).Tables[0].Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt32(r["RoleID"]) + "_" + Convert.ToString(r["ActionID"])).ToList();
            var actions = Actions();
            var entries = new ArrayList();
            foreach (var action in actions.Where(a => ParentOf(a) == (parentActionID == Guid.Empty ? null : parentActionID.ToString())))
            {
                var id = Convert.ToString(action["ID"]);
                Func<int, CommonUserRolePlayingEntity> entry = location => new CommonUserRolePlayingEntity
                {
                    UserID = user.ID, LocationID = location, ActionID = Guid.Parse(id), ActionName = NameOf(action), Actionable = true,
                    ActionType = actions.Any(a => ParentOf(a) == id) ? ActionType.Screen : ActionType.Action, IsUserAccess = null
                };
                var before = entries.Count;
                foreach (var grant in own.Where(g => Convert.ToString(g["ActionID"]) == id))
                {
                    var item = entry(Convert.ToInt32(grant["StoreID"]));
                    item.IsUserAccess = Convert.ToInt32(grant["IsAccessible"]) != 0;
                    entries.Add(item);
                }
                foreach (var role in played)
                {
                    var item = entry(Convert.ToInt32(role["StoreID"]));
                    item.IsRolePlaying = true;
                    item.RoleID = Convert.ToInt32(role["RoleID"]);
                    item.IsRoleAccess = allowed.Contains(item.RoleID + "_" + id);
                    entries.Add(item);
                }
                if (entries.Count == before)
                    entries.Add(entry(-1));
            }
            return entries;
        }

        public void SaveUserPermission(UserPermissionEntity[] upeList)
        {
            foreach (var permission in upeList.Where(p => p.ActionID != Guid.Empty))
                Database.Execute("REPLACE INTO SYS_UsersActions (UserIdentity, StoreID, ActionID, IsAccessible) VALUES (@User, @Store, @Action, @IsAccessible)", CommandType.Text,
                    ShellData.Parameters("User", permission.UserID.ToString(), "Store", permission.LocationID, "Action", permission.ActionID.ToString(), "IsAccessible", permission.IsAccess));
        }

        public void DeleteUserPermission(UserPermissionEntity[] upeList)
        {
            foreach (var permission in upeList)
                Database.Execute("DELETE FROM SYS_UsersActions WHERE UserIdentity = @User AND StoreID = @Store AND ActionID = @Action", CommandType.Text,
                    ShellData.Parameters("User", permission.UserID.ToString(), "Store", permission.LocationID, "Action", permission.ActionID.ToString()));
        }

        static List<DataRow> Actions()
        {
            return Database.Fill("SELECT ID, Name, Signature, ParentID FROM SYS_Actions ORDER BY Signature", CommandType.Text).Tables[0].Rows.Cast<DataRow>().ToList();
        }

        static string ParentOf(DataRow action)
        {
            return action.IsNull("ParentID") ? null : Convert.ToString(action["ParentID"]);
        }

        static string NameOf(DataRow action)
        {
            return Convert.ToString(action["Name"] is DBNull ? action["Signature"] : action["Name"]);
        }

        static void AddActions(ActionNodeEntity parent, List<DataRow> actions, string parentId)
        {
            foreach (var action in actions.Where(a => ParentOf(a) == parentId))
            {
                var id = Convert.ToString(action["ID"]);
                var node = new ActionNodeEntity(parent, new ActionDBEntity(Guid.Parse(id), NameOf(action),
                    actions.Any(a => ParentOf(a) == id) ? ActionType.Screen : ActionType.Action, true));
                AddActions(node, actions, id);
            }
        }

        static List<RoleEntity> Roles()
        {
            return Database.Fill("SELECT ID, Name, SystemRolesId FROM SYS_Roles ORDER BY Name", CommandType.Text).Tables[0].Rows.Cast<DataRow>()
                .Select(r => new RoleEntity(Convert.ToInt32(r["ID"]), Convert.ToString(r["Name"])) { SystemRolesId = r.IsNull("SystemRolesId") ? 0 : Convert.ToInt32(r["SystemRolesId"]) })
                .ToList();
        }

        // The permission tree of a role: the actions under a root, each with the role's own grant.
        static PermissionNodeEntity Tree(int roleId)
        {
            var actions = Database.Fill("SELECT a.ID, a.Name, a.Signature, a.ParentID, ra.IsAccessible FROM SYS_Actions a " +
                                        "LEFT JOIN SYS_RolesActions ra ON ra.ActionID = a.ID AND ra.RoleID = @RoleID ORDER BY a.Signature", CommandType.Text,
                ShellData.Parameters("RoleID", roleId)).Tables[0].Rows.Cast<DataRow>().ToList();
            var root = new PermissionNodeEntity(null, new PermissionEntity(Guid.Empty, "Permissions", ActionType.Application, false, null));
            Add(root, actions, null);
            return root;
        }

        static void Add(PermissionNodeEntity parent, List<DataRow> actions, string parentId)
        {
            foreach (var action in actions.Where(a => (a.IsNull("ParentID") ? null : Convert.ToString(a["ParentID"])) == parentId))
            {
                var id = Convert.ToString(action["ID"]);
                var hasChildren = actions.Any(a => !a.IsNull("ParentID") && Convert.ToString(a["ParentID"]) == id);
                var node = new PermissionNodeEntity(parent, new PermissionEntity(Guid.Parse(id), parent.Permission.GUID,
                    Convert.ToString(action["Name"] is DBNull ? action["Signature"] : action["Name"]), hasChildren ? ActionType.Screen : ActionType.Action, true,
                    action.IsNull("IsAccessible") ? null : (object)(Convert.ToInt32(action["IsAccessible"]) != 0)));
                Add(node, actions, id);
            }
        }

        static IEnumerable<PermissionNodeEntity> Nodes(PermissionNodeEntity node)
        {
            yield return node;
            foreach (PermissionNodeEntity child in node.ChildList)
                foreach (var below in Nodes(child))
                    yield return below;
        }

        const string NoCaller = "No screen of the program asks this of the permissions service.";

        public void SaveActionTree(ActionNodeEntity actionRootItem) { throw new NotSupportedException(NoCaller); }
        public ArrayList GetUserList(string currentUserName, bool onlyAvailableLocations) { throw new NotSupportedException(NoCaller); }
        public UserLocationEntity GetGeneralPermissionNodeByLocationList(UserLocationEntity userLocationMain, ArrayList locationList) { throw new NotSupportedException(NoCaller); }
        public PermissionNodeEntity GetPermissionTree2(UserLocationEntity userLocation) { throw new NotSupportedException(NoCaller); }
        public UserActionEntity GetUserActionPermissions(UserActionEntity userAction) { throw new NotSupportedException(NoCaller); }
    }
}

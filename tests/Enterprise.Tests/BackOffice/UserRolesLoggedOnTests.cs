using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinTree;
using MelreVex.Permissions.PermissionEntitys;
using MelreVex.Wireless.Client.PermissionsEngine;
using MelreVex.Wireless.UIP.Locations;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J108: the roles a user plays by store, logged on as the manager (rows_backoffice.sql).
    public class UserRolesLoggedOnTests : IDisposable
    {
        public void Dispose()
        {
            LoggedOn.Off();
        }

        // The clerk made a manager in a store: two roles at once are refused, one is the clerk's
        // in that store in the database.
        [Fact]
        public void AUserPlaysARoleInAStore()
        {
            LoggedOn.As("manager", "manager-pass");
            var storeId = "";
            try
            {
                using (var opened = Screens.Fire("ShowUserRoleStoreManager"))
                {
                    var manager = (UserRoleStoreManager)opened.Windows.Single(w => w is UserRoleStoreManager);
                    var users = Screens.Field<ComboBox>(manager, "_cbUserList");
                    Screens.Until(() => users.Items.Count > 0, "the users");
                    users.SelectedIndex = Screens.Field<System.Collections.ArrayList>(manager, "_userList").Cast<UserEntity>().ToList().FindIndex(u => u.Name == "clerk");
                    var stores = Screens.Field<ExplorerLocation>(manager, "_explorerLocation");
                    // Its own load stops at the store licence count, which the host refuses (README).
                    stores.RefreshData(true);
                    stores.TreeControl.ExpandAll();
                    var all = Screens.Nodes(stores.TreeControl.Nodes).ToList();
                    var store = all.FirstOrDefault(n => n.Nodes.Count == 0 && n.Text.Contains("Mall"));
                    Assert.True(store != null, string.Join("; ", all.Select(n => n.Key + "=" + n.Text)));
                    storeId = store.Key;
                    all.ForEach(n => n.Selected = false);
                    store.Selected = true;
                    var roles = Screens.Field<UltraTree>(manager, "_tvRoleList");
                    Assert.Equal(new[] { "Clerk", "Manager" }, roles.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
                    Assert.Equal(InheritState.InheritEnable, ((RolePlayingEntity)roles.Nodes[0].Tag).PlayingState);

                    foreach (UltraTreeNode role in roles.Nodes)
                    {
                        roles.ActiveNode = role;
                        role.Selected = true;
                        Screens.Call(manager, "SetActiveRoleNewState", InheritState.Enable);
                    }
                    using (var refused = Screens.While(() => Screens.Call(manager, "SaveChanges")))
                    {
                        Assert.True(refused.Dialogs.Any(d => d.EndsWith("More than 1 role selected")), string.Join("|", refused.Dialogs));
                    }

                    roles.Nodes[1].Selected = true;
                    Screens.Call(manager, "_miPlayRole_Click", null, EventArgs.Empty);
                    using (var saving = Screens.While(() => Screens.Call(manager, "SaveChanges")))
                    {
                        Assert.Single(saving.Dialogs);
                    }
                }
                Assert.Equal(1, Convert.ToInt32(WasHost.Sql("SELECT RoleID FROM SYS_UserRoles WHERE username = 'clerk' AND StoreID = @s",
                    ("s", storeId)).Tables[0].Rows[0][0]));
            }
            finally
            {
                WasHost.Sql("DELETE FROM SYS_UserRoles WHERE username = 'clerk' AND StoreID <> 0");
            }
        }

        // A user's own grant of an action in a store, given in the user permission manager and
        // saved, is the clerk's in the database and shows again when the manager reopens.
        [Fact]
        public void AUsersOwnGrantIsSavedAndReadBack()
        {
            const string timeClockReview = "00000000-0000-0000-0023-000000000007";
            LoggedOn.As("manager", "manager-pass");
            try
            {
                Assert.NotEqual(InheritState.Allow, ClerksTimeClockReview(node =>
                {
                    var manager = (UserPermissionManager)node.Control.FindForm();
                    Screens.Field<UltraTree>(manager, "_utActionTree").Tag = node;
                    Screens.Call(manager, "SetActiveActionNodeNewPermission", InheritState.Allow);
                    using (var saved = Screens.While(() => Screens.Call(manager, "SavePermissions")))
                    {
                        Assert.Single(saved.Dialogs);
                    }
                }));
                Assert.Equal(1, Convert.ToInt32(WasHost.Scalar("SELECT ua.IsAccessible FROM SYS_UsersActions ua JOIN SYS_users u ON u.UserIdentity = ua.UserIdentity " +
                    "WHERE u.username = 'clerk' AND ua.ActionID = @id", ("id", timeClockReview))));
                Assert.Equal(InheritState.Allow, ClerksTimeClockReview(node => { }));
                // The clerk's rights in the store, as the logon reads them, take the grant.
                var rights = WasHost.Sql("CALL spUserActionsInStore('clerk', 2)").Tables[0];
                Assert.Equal(1, Convert.ToInt32(rights.Select($"ID = '{timeClockReview}'").Single()["IsAccessible"]));
            }
            finally
            {
                WasHost.Sql("DELETE FROM SYS_UsersActions");
            }
        }

        // The clerk playing two roles in the Mall store, the manager's granting the time clock
        // review before the clerk's that does not: the store shows the review denied by role.
        [Fact]
        public void ARolesDenialInAStoreWinsOverAnotherRolesGrant()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO SYS_UserRoles (username, StoreID, RoleID) VALUES ('clerk', 2, 1), ('clerk', 2, 2)");
            try
            {
                object state = null;
                ClerksTimeClockReview(node =>
                {
                    var manager = (UserPermissionManager)node.Control.FindForm();
                    Screens.Nodes(node.Control.Nodes).ToList().ForEach(n => n.Selected = false);
                    node.Selected = true;
                    state = Screens.Call(manager, "GetLocationState", Screens.Field<ExplorerLocation>(manager, "_explorerLocation").GetSelectedNode);
                });
                Assert.Equal(InheritState.InheritedDisallow, state);
            }
            finally
            {
                WasHost.Sql("DELETE FROM SYS_UserRoles WHERE username = 'clerk' AND StoreID <> 0");
            }
        }

        // Opens the user permission manager on the clerk in the Mall store, acts on the time clock
        // review's node and gives its state as the manager showed it before. The user list is not
        // there yet, as at the first opening after a logon: it comes from the server, then the
        // action tree loads, its root open.
        private static InheritState ClerksTimeClockReview(Action<UltraTreeNode> act)
        {
            WirelessClient.ApplicationClient.dataset.SYS_users.Clear();
            using (var opened = Screens.Fire("ShowUserPermissionManager"))
            {
                var manager = (UserPermissionManager)opened.Windows.Single(w => w is UserPermissionManager);
                var users = Screens.Field<ComboBox>(manager, "_cbUserList");
                Screens.Until(() => users.Items.Count > 0, "the users");
                users.SelectedIndex = Screens.Field<System.Collections.ArrayList>(manager, "_userList").Cast<UserEntity>().ToList().FindIndex(u => u.Name == "clerk");
                var stores = Screens.Field<ExplorerLocation>(manager, "_explorerLocation");
                stores.RefreshData(true);
                stores.TreeControl.ExpandAll();
                var all = Screens.Nodes(stores.TreeControl.Nodes).ToList();
                all.ForEach(n => n.Selected = false);
                all.First(n => n.Nodes.Count == 0 && n.Text.Contains("Mall")).Selected = true;
                var actions = Screens.Field<UltraTree>(manager, "_utActionTree");
                Assert.True(actions.Nodes[0].Expanded);
                var node = actions.GetNodeByKey("00000000-0000-0000-0023-000000000007");
                var state = Assert.IsType<PermissionNodeEntity>(node.Tag).AccessState;
                act(node);
                return state;
            }
        }
    }
}

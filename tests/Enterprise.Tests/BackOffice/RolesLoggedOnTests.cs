using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using MelreVex.Permissions.PermissionEntitys;
using MelreVex.Wireless.Client.PermissionsEngine;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J108: the role permission manager, logged on as the manager (rows_backoffice.sql).
    public class RolesLoggedOnTests : IDisposable
    {
        // Each test logs on and off again: the tests after it may need the program logged off.
        public void Dispose()
        {
            LoggedOn.Off();
        }

        private const string TimeClockReview = "00000000-0000-0000-0023-000000000007";

        // The roles and their permission trees come from the server; a grant given in the tree and
        // saved is the role's in the database.
        [Fact]
        public void ARolesGrantIsSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            using (var opened = Screens.Fire("ShowRolePermissionManager"))
            {
                var manager = (RolePermissionManager)opened.Windows.Single(w => w is RolePermissionManager);
                var roles = Screens.Field<ComboBox>(manager, "_cbRoleList");
                Assert.Equal(new[] { "Clerk", "Manager" }, roles.Items.Cast<string>());
                var tree = Screens.Field<UltraTree>(manager, "_utPermissionsTree");
                var node = tree.GetNodeByKey(TimeClockReview);
                Assert.Equal(InheritState.Stub, ((PermissionNodeEntity)node.Tag).AccessState);
                Assert.Equal("allow execution", Screens.Field<MenuItem>(manager, "_miAllowExecution").Text);

                tree.ActiveNode = node;
                Screens.Call(manager, "SetActiveActionNodeNewPermission", InheritState.Enable);
                using (var saved = Screens.While(() => Screens.Call(manager, "SavePermissions")))
                {
                    Assert.Single(saved.Dialogs);
                }
            }
            try
            {
                Assert.Equal(1, Convert.ToInt32(WasHost.Sql("SELECT IsAccessible FROM SYS_RolesActions WHERE RoleID = 2 AND ActionID = @id",
                    ("id", TimeClockReview)).Tables[0].Rows[0][0]));
            }
            finally
            {
                WasHost.Sql("DELETE FROM SYS_RolesActions WHERE RoleID = 2 AND ActionID = @id", ("id", TimeClockReview));
            }
        }

        // A role changed in the tree and deleted before a save: the role left selected in its place
        // loads without asking to save the deleted one, and nothing of the deleted role is stored.
        [Fact]
        public void ADeletedRolesUnsavedChangeIsNotSaved()
        {
            LoggedOn.As("manager", "manager-pass");
            WasHost.Sql("INSERT INTO SYS_Roles (Name) VALUES ('Temp')");
            var id = Convert.ToInt32(WasHost.Scalar("SELECT ID FROM SYS_Roles WHERE Name = 'Temp'"));
            try
            {
                using (var opened = Screens.Fire("ShowRolePermissionManager"))
                {
                    var manager = (RolePermissionManager)opened.Windows.Single(w => w is RolePermissionManager);
                    var roles = Screens.Field<ComboBox>(manager, "_cbRoleList");
                    roles.SelectedIndex = roles.Items.IndexOf("Temp");
                    var tree = Screens.Field<UltraTree>(manager, "_utPermissionsTree");
                    tree.ActiveNode = tree.GetNodeByKey(TimeClockReview);
                    Screens.Call(manager, "SetActiveActionNodeNewPermission", InheritState.Enable);

                    var toolbar = Screens.Field<UltraToolbarsManager>(manager, "ultraToolbarsManager1");
                    using (var deleted = Screens.While(() => Screens.Call(manager, "ultraToolbarsManager1_ToolClick", toolbar, new ToolClickEventArgs(toolbar.Tools["toolbarDeleteRole"])), dialog =>
                    {
                        dialog.DialogResult = DialogResult.Yes;
                        return true;
                    }))
                    {
                        Assert.True(deleted.Dialogs.Count == 1, string.Join("|", deleted.Dialogs));
                    }
                    Assert.Equal(new[] { "Clerk", "Manager" }, roles.Items.Cast<string>());
                    Assert.Equal(1, roles.SelectedIndex);
                }
                Assert.Equal(0, Convert.ToInt32(WasHost.Scalar("SELECT COUNT(*) FROM SYS_RolesActions WHERE RoleID = @id", ("id", id))));
            }
            finally
            {
                WasHost.Sql("DELETE FROM SYS_RolesActions WHERE RoleID = @id", ("id", id));
                WasHost.Sql("DELETE FROM SYS_Roles WHERE ID = @id", ("id", id));
            }
        }
    }
}

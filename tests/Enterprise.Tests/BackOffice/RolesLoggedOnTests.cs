using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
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
    }
}

using System;
using Enterprise.Tests.Start;
using MelreVex.Permissions.PermissionEntitys;
using MelreVex.Wireless.Client.PermissionsEngine;
using Xunit;

namespace Enterprise.Tests.Permissions
{
    // J108: the Managers menu's role and permission screens.
    public class PermissionScreensTests
    {
        private static readonly Guid Sales = Guid.NewGuid(), VoidSale = Guid.NewGuid();

        // Before a sign-in the role permission screen stays shut without a word: CheckPermission
        // grants only ACCESS_GRANTED.
        [Fact]
        public void RolePermissionManagerStaysShutWhileLoggedOff()
        {
            Server.LoggedOn.Off();
            using (var opened = Screens.Fire("ShowRolePermissionManager"))
            {
                Assert.Empty(opened.Names);
            }
        }

        // A user's permission in a store: the user's own setting wins; where the user has none,
        // the roles the user plays decide, any role's grant beating another's denial, and the
        // screen shows it as inherited. A click steps a node Allow -> Deny -> back to its parent's
        // grant (or to no grant when the parent grants nothing).
        [Fact]
        public void UsersOwnSettingWinsOverRolesAndAnyRolesGrantWins()
        {
            var roles = Tree(false).SumWithPriorityGreater(Tree(true));
            Assert.Equal(InheritState.OverrideEnable, roles.FindNodeByID(VoidSale).AccessState);

            Assert.Equal(InheritState.InheritEnable, Tree(null).SumWithPriorityCurrent(roles).FindNodeByID(VoidSale).AccessState);
            Assert.Equal(InheritState.OverrideDisable, Tree(false).SumWithPriorityCurrent(roles).FindNodeByID(VoidSale).AccessState);

            var user = Tree(null);
            var node = user.FindNodeByID(VoidSale);
            node.AccessState = InheritState.NoInherit;
            PermissionsRules.SetNextInheritState(node);
            Assert.Equal(InheritState.Allow, node.AccessState);
            Assert.True(node.Permission.Accessible);
            PermissionsRules.SetNextInheritState(node);
            Assert.Equal(InheritState.Deny, node.AccessState);
            PermissionsRules.SetNextInheritState(node);
            Assert.Equal(InheritState.NoInherit, node.AccessState);
            Assert.Null(node.Permission.IsAccessible);
            user.AccessState = InheritState.Allow;
            node.AccessState = InheritState.Deny;
            PermissionsRules.SetNextInheritState(node);
            Assert.Equal(InheritState.Parent, node.AccessState);
        }

        // The Sales module with its "void a sale" action, granted (true), denied (false) or unset.
        private static PermissionNodeEntity Tree(bool? voidSale)
        {
            var root = new PermissionNodeEntity(null, new PermissionEntity(Sales, "Sales", ActionType.Module, true, null));
            new PermissionNodeEntity(root, new PermissionEntity(VoidSale, Sales, "Void a sale", ActionType.Action, true, voidSale));
            return root;
        }
    }
}

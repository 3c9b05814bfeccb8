using MelreVex.Wireless.Client;
using WirelessClient;
using Xunit;

namespace Enterprise.Tests.Server
{
    // J3 behind the store licence check: the logged-on main window's menus follow the permissions
    // the user's roles give in the store (EnterDepartment), and the logon reaches the status bar.
    public class LogonTests
    {
        [Fact]
        public void TheMenusFollowTheUsersPermissions()
        {
            LoggedOn.As("manager", "manager-pass");
            Assert.Equal(LoggedOn.HomeStore, ApplicationClient.GetCurrentStoreIdentity());
            Assert.Equal("manager", ApplicationClient.Instance.UserName);
            Assert.True(ActionManager.Instance.FindAction("ShowSalesLogViewer").IsAccessAllowed);
            Assert.False(ActionManager.Instance.FindAction("ShowDealerPortal").IsAccessAllowed);

            LoggedOn.As("clerk", "clerk-pass");
            Assert.False(ActionManager.Instance.FindAction("ShowSalesLogViewer").IsAccessAllowed);
        }
    }
}

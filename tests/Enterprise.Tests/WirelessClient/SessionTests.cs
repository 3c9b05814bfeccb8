using System.Linq;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J3, J6, J7, J8: signing in, changing the password, switching store and checking for updates
    // with no identity server or service to reach.
    public class SessionTests
    {
        [Fact]
        public void SignInAndPasswordChangeSayTheIdentityServerCannotBeReached()
        {
            Program.Started();
            using (var login = Screens.Fire("login"))
            {
                // The sign-in is refused and nothing is left open: the menus stay disabled.
                var dialog = Assert.Single(login.Dialogs);
                Assert.Contains("The identity server cannot be reached, so the sign-in cannot be verified.", dialog);
                Assert.Empty(login.Windows);
            }
            Assert.False(MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated);

            using (var password = Screens.Fire("ShowChangePassword"))
            {
                Assert.Contains("The password cannot be changed now.", Assert.Single(password.Dialogs));
            }
        }

        [Fact]
        public void OfflineStoreSwitchAndUpdateCheckOpenNothing()
        {
            Program.Started();
            // With windows open the switch first asks to close them; here none is open.
            foreach (var child in Screens.Main.MdiChildren)
            {
                child.Dispose();
            }
            // Not on line: no store list to choose from; no client version from the server: no
            // upgrade offered and no "no updates" message either.
            using (var store = Screens.Fire("ShowChangeLoggedInStore"))
            using (var updates = Screens.Fire("CheckUpdates"))
            {
                Assert.Equal("", string.Join("|", store.Names));
                Assert.Equal("", string.Join("|", updates.Names));
            }
        }
    }
}

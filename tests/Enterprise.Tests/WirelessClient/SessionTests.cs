using System.Linq;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J7, J8: switching store and checking for updates logged off (the sign-in's tests are
    // Server/SignInTests).
    public class SessionTests
    {
        [Fact]
        public void OfflineStoreSwitchAndUpdateCheckOpenNothing()
        {
            Server.LoggedOn.Off();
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

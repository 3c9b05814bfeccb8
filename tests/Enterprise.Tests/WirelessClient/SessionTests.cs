using System.Linq;
using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J3, J4, J6, J7, J8: signing in, changing the password, switching store and checking for updates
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
    
        // Sign-off first tells the widget bar to stay closed; the bar is docked by the main
        // window's Load, which fails while 019's Resources/Messages.resx is missing (NEED), and
        // then sign-off (also the one on closing the program) ends in a NullReferenceException.
        [Fact(Skip = "waits for 019's Resources/Messages.resx (NEED)")]
        public void SignOffClosesTheOpenScreens()
        {
            Program.Started();
            if (ValnoLia.Client.Widgets.Core.WidgetUIHelper.hlpr == null)
            {
                // As the main window's Load (InitializeDockPanel) does.
                var widgets = global::WirelessClient.ActionProcessComponents.GetWidgetHelper();
                widgets.InitializeComponent(Screens.Main, new System.ComponentModel.Container(), widgets.CreateMainFrameWidgetBar());
                widgets.EnableDocking(false);
            }
            var converter = Assert.Single(Screens.Fire("ShowESNConverter").Windows);

            using (var logoff = Screens.Fire("logoff"))
            {
                Assert.Equal("", string.Join("|", logoff.Names));
            }
            Assert.True(converter.IsDisposed);
            Assert.Empty(Screens.Main.MdiChildren);
        }
    }
}

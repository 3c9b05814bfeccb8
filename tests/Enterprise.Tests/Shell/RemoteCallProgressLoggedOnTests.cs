using System;
using System.Windows.Forms;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J111: the main window's status bar shows its progress bar (pnlDataTransfer) while a call
    // to the server is under way, and hides it once the answer is in.
    public class RemoteCallProgressLoggedOnTests : IDisposable
    {
        public void Dispose()
        {
            LoggedOn.Off();
        }

        [Fact]
        public void TheStatusBarShowsTheCallUnderWay()
        {
            LoggedOn.As("manager", "manager-pass");
            var bar = Screens.Field<ProgressBar>(Screens.Main, "_animbar");
            var during = false;
            EventHandler seen = (sender, e) => during = bar.Visible;
            var session = WirelessSystemDomain.CurrentWirelessDomain.SessionManager;
            session.OnBeforeRemoteCall += seen;
            try
            {
                Assert.StartsWith("[", TransportFacade.GetUsedLanguages());
            }
            finally
            {
                session.OnBeforeRemoteCall -= seen;
            }
            Assert.True(during);
            Assert.False(bar.Visible);
        }
    }
}

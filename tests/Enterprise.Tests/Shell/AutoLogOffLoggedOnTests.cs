using System;
using Enterprise.Tests.Server;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // The main window's log-off timer (048 AutoLogOffTimer_Tick, every 5 minutes while logged on):
    // within 5 minutes of the company's AutoLogOutTime in US Eastern time it logs the user off (and
    // fires the login again); at other times the user stays.
    public class AutoLogOffLoggedOnTests : IDisposable
    {
        public void Dispose()
        {
            WasHost.Sql("DELETE FROM ww_WebConfiguration WHERE Name = 'AutoLogOutTime'");
            LoggedOn.Off();
        }

        [Fact]
        public void TheTickLogsOffAtTheCompanysLogOutTimeInEasternTime()
        {
            LoggedOn.As("manager", "manager-pass");
            var eastern = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("America/New_York"));
            Action tick = () => Screens.Call(Screens.Main, "AutoLogOffTimer_Tick", null, EventArgs.Empty);
            var session = WirelessSystemDomain.CurrentWirelessDomain.SessionManager;

            WasHost.Sql("INSERT INTO ww_WebConfiguration (Name, Value) VALUES ('AutoLogOutTime', @Value)", ("Value", eastern.AddHours(12).ToString("HH:mm")));
            tick();
            Assert.True(session.IsAuthenticated);

            WasHost.Sql("UPDATE ww_WebConfiguration SET Value = @Value WHERE Name = 'AutoLogOutTime'", ("Value", eastern.ToString("HH:mm")));
            using (Screens.While(tick))
            {
                Assert.False(session.IsAuthenticated);
            }
        }
    }
}

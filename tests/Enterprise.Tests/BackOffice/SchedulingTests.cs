using Enterprise.Tests.Start;
using Xunit;

namespace Enterprise.Tests.BackOffice
{
    // J97: the scheduling menu (035 MenuActions). Before a sign-in the user's permissions are not
    // loaded (ItemPermission answers AuthenticationFailed): the schedule manager says the access
    // is denied, and the time-off and own-schedule entries, which warn only for a denied or
    // undefined permission, open nothing.
    public class SchedulingTests
    {
        [Fact]
        public void ScheduleMenuBeforeSignIn()
        {
            Server.LoggedOn.Off();
            using (var opened = Screens.Fire("OpenScheduleManager"))
            {
                Assert.Equal(new[] { "System.Windows.Forms.MessageBox+MessageBoxForm:  Message: Access denied." }, opened.Names);
            }
            foreach (var id in new[] { "OpenTimeOffManager", "OpenMyTimeOffRequests", "OpenMySchedule" })
            {
                using (var opened = Screens.Fire(id))
                {
                    Assert.Empty(opened.Names);
                }
            }
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using MelreVex.BUGReport;
using MelreVex.BUGReport.Wireless.General;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Exceptions;
using Xunit;

namespace Enterprise.Tests.BugReport
{
    // J13: before an error reaches the bug report, the launcher's WirelessExceptionHandler claims
    // the server's business errors (database errors 50001-60000), showing their text to the user,
    // and permission errors, silently; every other error is left to the report.
    public class WirelessErrorHandlerTests
    {
        [Fact]
        public void BusinessAndPermissionErrorsAreClaimedOthersGoToTheReport()
        {
            ICustomEventHandler handler = new WirelessExceptionHandler();
            var shown = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (box != null)
                {
                    shown.Add(Start.Screens.Describe(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                Assert.Equal(ProcessResult.Handled, handler.Process(new SQLWirelessException("The store is closed for the day.", 50001)));
                Assert.Equal(ProcessResult.Handled, handler.Process(new UserHasNotPermissionForThisObject()));
                Assert.Equal(ProcessResult.Unhandled, handler.Process(new SQLWirelessException("Deadlock victim", 1205)));
                Assert.Equal(ProcessResult.Unhandled, handler.Process(new SQLWirelessException("Out of range", 60001)));
                Assert.Equal(ProcessResult.Unhandled, handler.Process(new InvalidOperationException("drawer jammed")));
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Single(shown);
            Assert.EndsWith(": The store is closed for the day.", shown[0]);
        }
    }
}

using System;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless.Client.Dev;
using Xunit;

namespace Enterprise.Tests.Shell
{
    // J112: the developer's "run an action" tool creates a component by type and assembly name and
    // calls one of its methods on a worker thread; it reports success as "Complete" and a failure
    // as the error itself (here a method the component lacks).
    public class RunActionTests
    {
        [Fact]
        public void ReportsCompleteOrTheError()
        {
            Server.LoggedOn.Off();
            Assert.Equal("Complete", Run("ShowRolePermissionManager").Message);
            Assert.IsType<NullReferenceException>(Run("ShowNoSuchManager"));
        }

        // The resource helper's text holds a caption for each item of a combo editor, keyed by its value.
        [Fact]
        public void TheResourceHelperWritesEveryComboItem()
        {
            using (var control = new UserControl())
            {
                var combo = new UltraComboEditor { Name = "cbxKind" };
                combo.Items.Add(1, "Cash");
                combo.Items.Add(2, "Card");
                control.Controls.Add(combo);
                Assert.Contains("\"cbxKind/:(key=2)\"", ValnoLia.Localization.LocalizationUtil.CreateResource(control));
            }
        }

        private static Exception Run(string method)
        {
            var action = new RunAction
            {
                // Logged off, this action opens nothing (the permission check refuses silently).
                ComponentName = "MelreVex.Wireless.Client.PermissionsEngine.PermissionsEngineActions",
                FileName = "Enterprise",
                MethodName = method
            };
            Exception reported = null;
            var done = new ManualResetEvent(false);
            action.ExceptionHappen += (sender, ex) => { reported = ex; done.Set(); };
            action.Run();
            Assert.True(done.WaitOne(10000));
            return reported;
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using WirelessClient;
using WirelessClient.Manage.Admin.UserManagement;
using Xunit;

namespace Enterprise.Tests.WirelessClientJobs
{
    // J107 (the user manager itself is behind the permission gate, see GateTests): the password
    // reset the user manager opens for a user.
    public class UserTests
    {
        [Fact]
        public void PasswordResetNeedsTwoEqualEntriesAndStaysOpenWhenTheServiceFails()
        {
            Server.LoggedOn.Off();
            Program.Started();
            using (var reset = new ResetPassword(ApplicationClient.Instance, "jsmith"))
            {
                reset.Show();
                TextBox password = Screens.Field<TextBox>(reset, "txtPassword"), confirm = Screens.Field<TextBox>(reset, "txtConfirm");
                var ok = Screens.Field<Button>(reset, "btnOK");
                Assert.False(ok.Enabled);

                password.Text = "Secret12";
                confirm.Text = "Secret1";
                Assert.False(ok.Enabled);
                confirm.Text = "Secret12";
                Assert.True(ok.Enabled);

                // No identity service to reach: its failure is shown and the form stays open.
                string shown = null;
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (box != null) { shown = Screens.Describe(box); box.Close(); }
                };
                timer.Start();
                try
                {
                    ok.PerformClick();
                }
                finally
                {
                    timer.Dispose();
                }
                Assert.Contains("unsupported URI scheme", shown);
                Assert.False(reset.IsDisposed);
                Assert.True(reset.Visible);
            }
        }
    }
}

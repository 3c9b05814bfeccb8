using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using MelreVex.Wireless.Client;
using WirelessClient;
using Xunit;

namespace Enterprise.Tests.Server
{
    // J3, the sign-in: the login action opens the login screen, whose logon asks the identity
    // server (the stand-in of stubs/WasServer/Identity) for a code before the server's Authorize.
    public class SignInTests
    {
        // Until the host's fixture: the identity stand-in in this process, at the client's Sso.Public
        // address, on this helper's database (a SYS_users row jsmith / secret12).
        private const string Db = "Server=127.0.0.1;Port=3313;User ID=root;Database=was;AllowUserVariables=true";
        private static bool started;

        private static void StartIdentity()
        {
            if (started)
            {
                return;
            }
            started = true;
            var exe = Assembly.LoadFrom(Path.Combine(ActionMapTests.Root, "stubs", "WasServer", "bin", "Debug", "WasServer.exe"));
            exe.GetType("WasServer.Sql.Database").GetProperty("ConnectionString").SetValue(null, Db);
            exe.GetType("WasServer.Identity.IdentityServer").GetMethod("Start").Invoke(null, new object[] { ConfigurationManager.AppSettings["Sso.Public"] });
            Config.GetLocalEnvironment().SetConfigurationParameter(cfg.core.ConfigurationParameterManager.GetByName("Connection.CompanyIdentity"), "TESTCOMPANY");
        }

        // Fires the login action, signs in on the login screen with the name and password, and
        // returns the message boxes shown meanwhile (each closed as the user would); the login
        // screen is closed once its logon has ended.
        private static List<string> Login(string userName, string password)
        {
            var main = Screens.Main;
            var shown = new List<string>();
            var submitted = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    var screen = form as LoginScreen;
                    if (screen == null)
                    {
                        shown.Add(Screens.Describe(form));
                        form.Close();
                    }
                    else if (!submitted)
                    {
                        submitted = true;
                        screen.manualAuthenticationControl1.txtUserName.Text = userName;
                        screen.manualAuthenticationControl1.txtPassword.Text = password;
                        screen.btnLogin_Click(screen.btnLogin, EventArgs.Empty);
                    }
                    else if (shown.Count > 0 && screen.btnLogin.Enabled && screen.btnCancel.Enabled)
                    {
                        screen.btnCancel.PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                ActionManager.Instance.FireAction("login");
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.True(submitted, "the login screen did not open");
            return shown;
        }

        [Fact]
        public void AWrongPasswordEndsInTheIdentityServersRefusal()
        {
            StartIdentity();
            var shown = Login("jsmith", "wrong-password");

            Assert.True(shown.Any(s => s.Contains(ResManager.GetString(ResourceMessage.PASSWORD_IS_WRONG))), string.Join(" | ", shown));
            Assert.False(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated);
        }
    }
}

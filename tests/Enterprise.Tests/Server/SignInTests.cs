using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests.Start;
using Infragistics.Win.UltraWinEditors;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Security.Client;
using WirelessClient;
using Xunit;
using static Enterprise.Tests.Start.Screens;

namespace Enterprise.Tests.Server
{
    // J3, the sign-in against the server stand-in (WasHost): the login action opens the login
    // screen, whose logon asks the identity stand-in for a code and id_token before the server's
    // Authorize exchanges the code and runs its checks.
    public class SignInTests
    {
        // A user of the server (SYS_users, password as its SHA-256) and the company account the
        // terminal signs in to (its Connection.CompanyIdentity), as the program would be set up.
        private static string User(string password)
        {
            WasHost.Start();
            var name = "u" + Guid.NewGuid().ToString("N").Substring(0, 12);
            WasHost.Sql("INSERT INTO SYS_users (username, Password, FirstName, LastName, NickName, DefaultStoreID) " +
                        "VALUES (@username, SHA2(@password, 256), 'Sign', 'In', @username, 1)",
                ("username", name), ("password", password));
            WasHost.Sql("INSERT INTO was_WirelessConsumer (ID, DataBaseName, DataBaseServer, OLRIdentity, Status, VersionID) " +
                        "VALUES (@ID, 'was', '127.0.0.1', @OLRIdentity, 1, 0)",
                ("ID", Guid.NewGuid().ToString()), ("OLRIdentity", name + "-company"));

            // What Main and the terminal's settings give the logon: its version and the server.
            Config.VersionRelease = typeof(ValnoLia.Client.Launcher.MainFrameForm).Assembly.GetName().Version.ToString();
            Set("Connection.CompanyIdentity", name + "-company");
            Set("Connection.ServiceUrl", WasHost.Url);
            return name;
        }

        // Fires the login action, logs on with the name and password on the login screen, and
        // returns the message boxes shown meanwhile (each closed as the user would); once the
        // logon has ended the login screen is closed.
        private static List<string> Login(string userName, string password)
        {
            var main = Screens.Main;
            var shown = new List<string>();
            bool submitted = false, running = false;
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
                    else if (!screen.btnLogin.Enabled)
                    {
                        running = true;
                    }
                    else if (running && screen.btnCancel.Enabled)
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
            var user = User("secret12");
            var shown = Login(user, "wrong-password");

            Assert.True(shown.Any(s => s.Contains(ResManager.GetString(ResourceMessage.PASSWORD_IS_WRONG))), string.Join(" | ", shown));
            Assert.False(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated);
        }

        // The identity stand-in signs the user in, the server exchanges the code and refuses the
        // sign-in at its store licence check: the refusal reaches the login screen typed
        // (StoreLicenceException), which shows its message.
        [Fact]
        public void ARightPasswordReachesAuthorizeAndEndsInTheLicenceRefusal()
        {
            var user = User("secret12");
            var shown = Login(user, "secret12");

            Assert.True(shown.Any(s => s.Contains(ResManager.GetString(ResourceMessage.ValnoLia00995))), string.Join(" | ", shown));
            Assert.False(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated);
        }
    

        // J5: the lock action hides the main window behind the lock screen, which the session's
        // user (rows.sql's manager) unlocks with the password the identity stand-in accepts; a
        // wrong one is refused and keeps it locked.
        [Fact]
        public void TheLockScreenUnlocksOnlyWithThePasswordTheIdentityServerAccepts()
        {
            WasHost.Start();
            var main = Screens.Main;
            var session = WirelessSystemDomain.CurrentWirelessDomain.SessionManager;
            session.Context[KnowConstextParameters.LastLogonResponse] = new LogonResponseBase { User = new WirelessUser { AccountName = "manager" } };
            var shown = new List<string>();
            var passwords = new Queue<string>(new[] { "wrong-password", "manager-pass" });
            var hidden = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                hidden |= !main.Visible;
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    if (!(form is LockScreen))
                    {
                        shown.Add(Screens.Describe(form));
                        form.Close();
                    }
                    else if (passwords.Count > 0)
                    {
                        Screens.Field<UltraTextEditor>(form, "txtPassword").Text = passwords.Dequeue();
                        // After this tick: the refusal's message box runs a loop of its own.
                        var unlock = Screens.Field<Button>(form, "btnLogin");
                        form.BeginInvoke(new Action(unlock.PerformClick));
                    }
                }
            };
            timer.Start();
            try
            {
                ActionManager.Instance.FireAction("lock");
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                session.Context[KnowConstextParameters.LastLogonResponse] = null;
            }

            Assert.True(hidden, "the main window stayed visible while locked");
            Assert.Equal(new[] { ResManager.GetString(ResourceMessage.PASSWORD_IS_WRONG) }, shown.Select(s => s.Substring(s.LastIndexOf(": ") + 2)));
            Assert.Empty(passwords);
            Assert.True(main.Visible);
        }
    }
}

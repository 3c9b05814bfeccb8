using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Contract.Security;
using MelreVex.Wireless.Contract.Security.Manual.Messages;
using ValnoLia.Client.Interfaces;
using WirelessClient;

namespace ValnoLia.Client.OidcClient
{
    /// <summary>
    /// The client's sign-in through the identity server (IdentityClient, at the Sso.Public
    /// setting). The session's sign-in is the client's login screen: its logon asks the identity
    /// server for a code and id_token and signs the session in at the server with them. A second
    /// user's confirmation and the unlock of a locked session ask the identity server only; a
    /// password change goes through the server's identity service.
    /// </summary>
    public class Client : IOidcClient
    {
        /// <summary>
        /// Shows the login screen (unless silent: there is no sign-in without asking). Returns
        /// false: the caller goes on with the session as the login screen left it.
        /// </summary>
        public bool Signin(Form owner, bool silent)
        {
            if (!silent)
            {
                LoginScreen.DoLoggon();
            }
            return false;
        }

        /// <summary>
        /// Asks a user to confirm with name and password on the login screen's confirmation form
        /// and returns the user name the identity server signed in, or null when cancelled. The
        /// session stays as it is.
        /// </summary>
        public string Authenticate(Form owner = null, LoginChoice loginChoice = LoginChoice.Default)
        {
            string userName = null;
            ExternalLogonControler logonControler = null;
            logonControler = ExternalLogonControler.CreateConfirmationScreenLogonControler(() =>
            {
                var request = (ManualLogonRequest)logonControler.LogonRequest;
                try
                {
                    string idToken;
                    IdentityClient.SignIn(request.LogonName, request.Password, out idToken);
                    userName = IdentityClient.UserName(idToken);
                    return DialogResult.OK;
                }
                catch (Exception ex) when (ex is IdentityRefusedException || ex is ServerIsUnavailableException)
                {
                    Show(Form.ActiveForm, ex.Message);
                    return DialogResult.None;
                }
            });
            return LoginScreen.DoLoggon(logonControler) == DialogResult.OK ? userName : null;
        }

        /// <summary>
        /// Sets a new password for the signed-in user through the server's identity service; the
        /// rules the password breaks are shown and the form stays open.
        /// </summary>
        public void ChangePassword(Form owner)
        {
            using (var form = new ChangePasswordForm())
            {
                form.ShowDialog(owner ?? ApplicationClient.ApplicationMainForm);
            }
        }

        /// <summary>
        /// Shows the lock screen over the hidden main window until the session's user gives the
        /// password again (checked by the identity server).
        /// </summary>
        public void UnLockUser(Form owner)
        {
            if (owner != null && !owner.IsDisposed)
            {
                owner.Hide();
            }
            using (var lockScreen = new LockScreen(ApplicationClient.Instance))
            {
                lockScreen.ShowDialog();
            }
        }

        internal static void Show(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>The messages of the server's identity service, one a line; null when there are none.</summary>
        internal static string Messages(List<string> messages)
        {
            return messages != null && messages.Any() ? string.Join(Environment.NewLine, messages) : null;
        }
    }
}

using System;
using System.Windows.Forms;
using ValnoLia.Client.Interfaces;

namespace ValnoLia.Client.OidcClient
{
    /// <summary>
    /// The client's sign-in through the identity server. This build has no identity server to
    /// reach, so no sign-in can be verified: the session's sign-in is left to the client's own
    /// login screen, a second user's confirmation is refused (as a cancelled sign-in), and a locked
    /// session cannot be unlocked here, so the program ends instead of showing the session again.
    /// </summary>
    public class Client : IOidcClient
    {
        private const string Caption = "Sign-in";
        private const string NoServerMessage = "The identity server cannot be reached, so the sign-in cannot be verified.";

        /// <summary>
        /// Returns false: the sign-in flow did not take place here, so the caller goes on with
        /// the session as it is (not signed in).
        /// </summary>
        public bool Signin(Form owner, bool silent)
        {
            if (!silent)
            {
                Show(owner, NoServerMessage);
            }
            return false;
        }

        /// <summary>
        /// Returns null (as a cancelled sign-in): a user that cannot be verified is never
        /// accepted.
        /// </summary>
        public string Authenticate(Form owner = null, LoginChoice loginChoice = LoginChoice.Default)
        {
            Show(owner, NoServerMessage);
            return null;
        }

        public void ChangePassword(Form owner)
        {
            Show(owner, NoServerMessage + " The password cannot be changed now.");
        }

        /// <summary>
        /// The locked session can only be reopened by a verified sign-in; without one the program
        /// ends, so the caller never shows the session again.
        /// </summary>
        public void UnLockUser(Form owner)
        {
            Show(owner, NoServerMessage + " The session stays locked and the program will close.");
            Environment.Exit(1);
        }

        private static void Show(Form owner, string text)
        {
            if (owner != null && !owner.IsDisposed)
            {
                MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

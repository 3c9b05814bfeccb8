using System.Windows.Forms;

namespace ValnoLia.Client.Interfaces
{
    /// <summary>
    /// The client's sign-in through the identity server (OpenID Connect): the session's own sign-in,
    /// a second user's confirmation, the password change and the unlock of a locked session.
    /// </summary>
    public interface IOidcClient
    {
        /// <summary>
        /// Signs the client's session in, over the owner window. Returns true when the sign-in
        /// flow ended there (nothing more for the caller to do).
        /// </summary>
        bool Signin(Form owner, bool silent);

        /// <summary>
        /// Asks a user (for example a supervisor) to sign in without changing the session and
        /// returns what identifies that sign-in, or null when it was cancelled.
        /// </summary>
        string Authenticate(Form owner = null, LoginChoice loginChoice = LoginChoice.Default);

        void ChangePassword(Form owner);

        void UnLockUser(Form owner);
    }
}

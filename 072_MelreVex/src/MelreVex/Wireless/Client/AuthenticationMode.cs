namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// The authentication modes the server reports at logon; SessionManager keeps the value as a
    /// plain int (AuthenticationMode), so these are int constants to compare it with.
    /// </summary>
    public static class AuthenticationMode
    {
        /// <summary>
        /// Users are authenticated against Active Directory (UserManager checks the same value 2
        /// before it disables the permissions tool).
        /// </summary>
        public const int ActiveDirectory = 2;
    }
}

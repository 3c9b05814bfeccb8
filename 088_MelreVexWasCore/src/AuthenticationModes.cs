namespace MelreVex.Was.Core
{
    /// <summary>
    /// How a customer's users are authenticated; accounts and sessions keep it as a plain Int32.
    /// A new account or session starts with WindowsAuthentication (1, the default the private
    /// contracts' Session also sets); ActiveDirectory is 2, the value the client's
    /// MelreVex.Wireless.Client.AuthenticationMode compares with.
    /// </summary>
    public enum AuthenticationModes
    {
        WindowsAuthentication = 1,
        ActiveDirectory = 2
    }
}

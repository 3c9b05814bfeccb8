namespace ValnoLia.Client.Interfaces
{
    /// <summary>
    /// How IOidcClient.Authenticate asks for the sign-in.
    /// </summary>
    public enum LoginChoice
    {
        /// <summary>
        /// The identity server's own sign-in page.
        /// </summary>
        Default = 0,
        /// <summary>
        /// The sign-in of the Fremont security confirmation of the cash register.
        /// </summary>
        FremontSecurity
    }
}

namespace wireless.configuration.uip.Sales
{
    /// <summary>
    /// Opens the logo setup of one location (the configuration context's identity).
    /// </summary>
    public delegate void ShowLocationLogoDelegate(int locationIdentity);
}

namespace WirelessClient
{
    /// <summary>
    /// Codes of the external services (ww_ExternalServices) the client's actions read properties of.
    /// </summary>
    public static class ServicesConstants
    {
        /// <summary>The news service: popup flag, refresh interval and the news window's size.</summary>
        public const string NewsServiceName = "NEWS_SERVICE";
    }
}

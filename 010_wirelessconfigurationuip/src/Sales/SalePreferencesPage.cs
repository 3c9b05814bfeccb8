namespace wireless.configuration.uip.Sales
{
    /// <summary>
    /// The sale preferences of the configuration screens. The main form assigns the hook that
    /// shows a location's logo; the receipt template page calls it for the active context.
    /// </summary>
    public class SalePreferencesPage
    {
        /// <summary>
        /// Null until the main form assigns it; callers check for null.
        /// </summary>
        public static ShowLocationLogoDelegate _showLocationLogo;
    }
}

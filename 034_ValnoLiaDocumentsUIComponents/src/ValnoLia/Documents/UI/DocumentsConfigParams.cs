namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// Names of the configuration parameters the documents screens read through
    /// Config.GetConfigurationParameter.
    /// </summary>
    public static class DocumentsConfigParams
    {
        /// <summary>
        /// URL of the commissions portal the work center opens.
        /// </summary>
        public const string CommissionPortalUrl = "CommissionPortal.URL";
    }
}

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// The account overview pages shown after a web POS sale: the AppUrls table
    /// (AppUtils.AppUrls) holds their addresses in this column, as a JSON string array.
    /// </summary>
    public static class AccountOverviewUtils
    {
        /// <summary>Column of the AppUrls table with the account overview pages' addresses.</summary>
        public const string AccountOverviewUrls = "AccountOverviewUrls";
    }
}

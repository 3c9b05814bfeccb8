namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// The confirmation pages of a web POS sale: the AppUrls table (AppUtils.AppUrls) holds the
    /// addresses of the pages that confirm the purchase in this column, as a JSON string array.
    /// </summary>
    public static class ConfirmationUtils
    {
        /// <summary>Column of the AppUrls table with the confirmation pages' addresses.</summary>
        public const string ConfirmUrls = "ConfirmUrls";
    }
}

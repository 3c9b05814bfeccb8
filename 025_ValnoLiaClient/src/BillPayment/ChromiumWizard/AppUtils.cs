using Newtonsoft.Json;

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// Shared settings of the web POS pages.
    /// </summary>
    public static class AppUtils
    {
        /// <summary>Name of the table of the pages' addresses in the external service data.</summary>
        public const string AppUrls = "AppUrls";

        /// <summary>Unknown members of the pages' JSON are skipped; nulls are left out.</summary>
        public static readonly JsonSerializerSettings JsonSerializerSettings = new JsonSerializerSettings
        {
            MissingMemberHandling = MissingMemberHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore,
        };
    }
}

namespace ValnoLia.Client.IngenicoECR
{
    using System.Collections.Generic;

    /// <summary>
    /// Ingenico device API
    /// </summary>
    public partial class IngenicoECR
    {
        /// <summary>
        /// Transaction authorization response (EMV Version)
        /// </summary>
        internal class EmvTransResponse
        {
            /// <summary>
            /// This static table is shared by every instance.
            /// </summary>
            internal static Dictionary<string, int> panToCardType;
        }
    }
}

using System;
using System.Runtime.Serialization;

namespace ValnoLia.ProductCatalogService.Contract
{
    /// <summary>
    /// The answer of the carrier's white list check of a product: null from the service when the
    /// product passes; otherwise the messages to show.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WhiteListInfo
    {
        /// <summary>Why the product may not be sold (shown by the register).</summary>
        [DataMember]
        public string ErrorMsg { get; set; }

        /// <summary>The warning shown when the product is taken into a document.</summary>
        [DataMember]
        public string WarningMsg { get; set; }
    }
}

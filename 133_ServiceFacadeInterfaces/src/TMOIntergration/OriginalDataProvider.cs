using System;

namespace Service.Facade.Interfaces.TMOIntergration
{
    /// <summary>
    /// The request of the DAC "TMOIntergration.CarrierOriginalDataProvider": the carrier's
    /// original activation data of a sale transaction, or of one activation line. The unused key
    /// is -1.
    /// </summary>
    [Serializable]
    public class OriginalDataProviderRequest
    {
        /// <summary>The sale transaction; -1 when the lookup is by line number.</summary>
        public int TransactionID { get; set; }

        /// <summary>The activation line; -1 when the lookup is by transaction.</summary>
        public int LineNumber { get; set; }
    }

    /// <summary>
    /// The reply of "TMOIntergration.CarrierOriginalDataProvider": the carrier's data as XML and
    /// the XSL stylesheet that renders it (null when the XML is shown as it is).
    /// </summary>
    [Serializable]
    public class OriginalDataProviderResponse
    {
        public string DataXml { get; set; }

        public string DataXSL { get; set; }
    }
}

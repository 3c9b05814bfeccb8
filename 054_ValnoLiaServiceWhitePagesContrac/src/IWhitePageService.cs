using System.ServiceModel;

namespace ValnoLia.Service.WhitePages.Contract
{
    /// <summary>
    /// Represents WCF service contract to retrieve white page service
    /// </summary>
    [ServiceContract]
    public interface IWhitePageService
    {
        /// <summary>
        /// Parses the page content according to its declared source and returns the address with a
        /// processing status.
        /// </summary>
        [OperationContract]
        WhitePageResponseMessage ParsePageContent(WhitePageRequestMessage request);
    }
}

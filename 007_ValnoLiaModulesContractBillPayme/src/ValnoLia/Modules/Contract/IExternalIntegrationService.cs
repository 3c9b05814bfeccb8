using System.ServiceModel;

namespace ValnoLia.Modules.Contract
{
    /// <summary>
    /// The server service that hands the external integrations (bill-payment providers, the
    /// Chromium sales SDK) their plugin assemblies, files and scripts.
    /// </summary>
    [ServiceContract]
    public interface IExternalIntegrationService
    {
        /// <summary>The content of the file (a plugin assembly, an image, a text file) at the path.</summary>
        [OperationContract]
        byte[] LoadPlugin(string filePath);

        /// <summary>The named files, each with its content, for the browser cache.</summary>
        [OperationContract]
        BrowserCacheManager.CachedFile[] LoadFiles(string[] fileNames);

        /// <summary>The script of the Chromium sales SDK.</summary>
        [OperationContract]
        string LoadChromiumSalesSdkScript();

        /// <summary>The terminal script.</summary>
        [OperationContract]
        string LoadTerminalScript();
    }
}

/*
 * Lets tasks read named configuration values; PrintTask and UploadTask get their FTP settings
 * through it.
 */
namespace ValnoLia.Client.ScannedDocuments.Task
{
    internal interface IConfig
    {
        object GetConfigurationParameter(string parameterName);
    }
}

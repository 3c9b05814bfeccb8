/*
 * Implements IConfig by forwarding every lookup to the wireless client's static configuration.
 */
namespace ValnoLia.Client.ScannedDocuments.Task
{
    internal class WirelessConfig : IConfig
    {
        object IConfig.GetConfigurationParameter(string parameterName)
        {
            return MelreVex.Wireless.Client.Config.GetConfigurationParameter(parameterName);
        }
    }
}

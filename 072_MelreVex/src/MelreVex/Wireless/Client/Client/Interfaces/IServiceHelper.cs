/*
 * Interface with two methods that build a configuration parameter name from an app name, and one
 * that returns a parameter's value by name.
 */
namespace MelreVex.Wireless.Client.Client.Interfaces
{
    public interface IServiceHelper
    {
        string BuildAppUrlConfigParamName(string appName);
        string BuildAppExchangeStepConfigParamName(string appName);
        string ReturnWebConfigParameter(string paramName);
    }
}

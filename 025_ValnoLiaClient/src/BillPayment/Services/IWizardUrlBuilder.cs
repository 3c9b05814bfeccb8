/*
 * Contract for composing wizard URLs and exchange-step strings from a base URL, service codes, app
 * names and StringDictionary property sets.
 */
using System.Collections.Specialized;

namespace ValnoLia.Client.BillPayment.Services
{
    public interface IWizardUrlBuilder
    {
        string BuildPosPlatfromUrl(string url, StringDictionary properties, string serviceCode);
        string BuildAppExchangeStep(string appName);
        string BuildAppPosPlatformExchangeStep(string appName, StringDictionary properties);
        string BuildAppUrl(string serviceCode);
    }
}

using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using MelreVex.Wireless.Client.Client.Interfaces;

namespace ValnoLia.Client.BillPayment.Services
{
    /// <summary>
    /// Builds the wizard URLs from the web configuration: an app's address is the parameter
    /// "&lt;app&gt;Url" and its exchange step the parameter "&lt;app&gt;ExchangeStep" (names given by
    /// IServiceHelper); a service provider's properties go into the query string.
    /// </summary>
    public class WizardUrlBuilder : IWizardUrlBuilder
    {
        private readonly IServiceHelper _serviceHelper;

        public WizardUrlBuilder(IServiceHelper serviceHelper)
        {
            if (serviceHelper == null)
                throw new ArgumentNullException("serviceHelper");
            _serviceHelper = serviceHelper;
        }

        /// <summary>
        /// The given URL (or, when it is blank, the service's app URL) with the provider's
        /// properties added to its query string. Null when there is no URL at all.
        /// </summary>
        public string BuildPosPlatfromUrl(string url, StringDictionary properties, string serviceCode)
        {
            if (string.IsNullOrWhiteSpace(url))
                url = BuildAppUrl(serviceCode);
            if (string.IsNullOrWhiteSpace(url))
                return url;
            return AppendQuery(url, properties);
        }

        /// <summary>
        /// The app's URL followed by its exchange step; null when the app has no URL configured.
        /// </summary>
        public string BuildAppExchangeStep(string appName)
        {
            string appUrl = BuildAppUrl(appName);
            if (string.IsNullOrWhiteSpace(appUrl))
                return null;
            string step = _serviceHelper.ReturnWebConfigParameter(_serviceHelper.BuildAppExchangeStepConfigParamName(appName));
            if (string.IsNullOrWhiteSpace(step))
                return appUrl;
            return appUrl.TrimEnd('/') + "/" + step.TrimStart('/');
        }

        /// <summary>
        /// The app's exchange step URL with the provider's properties added to its query string.
        /// </summary>
        public string BuildAppPosPlatformExchangeStep(string appName, StringDictionary properties)
        {
            string url = BuildAppExchangeStep(appName);
            if (string.IsNullOrWhiteSpace(url))
                return url;
            return AppendQuery(url, properties);
        }

        /// <summary>
        /// The app URL configured for the service code; null or empty when none is configured.
        /// </summary>
        public string BuildAppUrl(string serviceCode)
        {
            if (string.IsNullOrWhiteSpace(serviceCode))
                return null;
            return _serviceHelper.ReturnWebConfigParameter(_serviceHelper.BuildAppUrlConfigParamName(serviceCode));
        }

        private static string AppendQuery(string url, StringDictionary properties)
        {
            if (properties == null || properties.Count == 0)
                return url;
            StringBuilder query = new StringBuilder(url);
            char separator = url.IndexOf('?') >= 0 ? '&' : '?';
            foreach (DictionaryEntry property in properties)
            {
                query.Append(separator)
                    .Append(Uri.EscapeDataString(Convert.ToString(property.Key)))
                    .Append('=')
                    .Append(Uri.EscapeDataString(Convert.ToString(property.Value) ?? string.Empty));
                separator = '&';
            }
            return query.ToString();
        }
    }
}

/*
 * Represents one WirelessConsumerProvider entry, exposing its type attribute and turning that name
 * into a provider through TypeHelper.SafeGetType. The collection calls GetWirelessConsumerProvider
 * while building its lookup map and drops any entry that yields null.
 */
using System.Configuration;

namespace MelreVex.Was.Core.Configuration
{
    public class WirelessConsumerProviderElement : ConfigurationElement
    {
        public const string key_SectionName = "WirelessConsumerProvider";
        /// <summary>
        /// user config <code><WirelessConsumerProvider  type="" /></code>
        /// </summary>
        [ConfigurationProperty(key_TypePropertyName)]
        public string ComponentTypeName
        {
            get
            {
                return (string)base[key_TypePropertyName];
            }

        }

        private const string key_TypePropertyName = "type";



        /// <summary>
        /// Load commponet from config file
        /// </summary>
        internal IWirelessConsumerProvider GetWirelessConsumerProvider()
        {
            return TypeHelper.SafeGetType<IWirelessConsumerProvider>(ComponentTypeName);
        }
    }
}

/*
 * Maps the WirelessConsumerProvider entries of a configuration section to provider instances and
 * selects one for a logon request. Each WirelessConsumerProviderElement is keyed by its type
 * attribute. On first lookup the collection builds and caches a dictionary from each provider's
 * LogonRequestType full name to the provider. GetWirelessConsumerProviderByType looks up the
 * request's runtime type in that map and falls back to DefaultWirelessConsumerProvider.Default
 * when nothing matches.
 */
using System.Collections.Generic;
using System.Configuration;

namespace MelreVex.Was.Core.Configuration
{
    /// <summary>
    /// This collection is a wrapper class for applcaiton content configuration
    /// class(seveal parameter value base IWirelessConsumerProvider)
    /// </summary>
    public class WirelessConsumerProviderCollection : ConfigurationElementCollection
    {
        public const string key_SectionName = "WirelessConsumerProviders";

        /// <summary>
        /// Dictionary contain default WirelessConsumer providers
        /// </summary>
        private Dictionary<string, IWirelessConsumerProvider> _storeWirelessConsumerProviders;

        /// <summary>
        /// Get the dictionary contains default WirelessConsumer providres from config file
        /// </summary>
        private Dictionary<string, IWirelessConsumerProvider> WirelessConsumerProviderManager
        {
            get
            {
                if (_storeWirelessConsumerProviders == null)
                {
                    lock (so_storeWirelessConsumerProviders)
                    {
                        // Second check under the lock so only the first thread to enter builds the
                        // map, and the field is assigned once, after the local dictionary is
                        // filled.
                        if (_storeWirelessConsumerProviders == null)
                        {
                            Dictionary<string, IWirelessConsumerProvider> providers = new Dictionary<string, IWirelessConsumerProvider>();
                            foreach (WirelessConsumerProviderElement element in this)
                            {
                                IWirelessConsumerProvider provider = element.GetWirelessConsumerProvider();
                                // Entries that yield no provider are dropped without notice; a
                                // later provider for the same request type overwrites an earlier
                                // one.
                                if (provider != null)
                                {
                                    providers[provider.LogonRequestType.FullName] = provider;
                                }
                            }
                            _storeWirelessConsumerProviders = providers;
                        }
                    }
                }
                return _storeWirelessConsumerProviders;
            }
        }

        /// <summary>
        /// Lock object for get _providers value
        /// </summary>
        private object so_storeWirelessConsumerProviders = new object();

        internal IWirelessConsumerProvider GetWirelessConsumerProviderByType(object logonRequest)
        {
            // A null request yields null, not the default provider.
            if (logonRequest == null)
            {
                return null;
            }

            IWirelessConsumerProvider tempro = null;

            // Exact runtime type match only, so a subclass of a configured request type finds no
            // entry. For example, a request whose type has no configured provider misses here,
            // leaves tempro null and gets the default.
            if (WirelessConsumerProviderManager.ContainsKey(logonRequest.GetType().FullName))
                tempro = WirelessConsumerProviderManager[logonRequest.GetType().FullName];

            if (tempro == null) return DefaultWirelessConsumerProvider.Default;
            return tempro;
        }


        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return WirelessConsumerProviderElement.key_SectionName; }
        }

        protected override bool ThrowOnDuplicate
        {
            get { return false; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new WirelessConsumerProviderElement();
        }


        /// <summary>
        /// Every element key by the type of WirelessConsumer provider
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((WirelessConsumerProviderElement)element).ComponentTypeName;
        }
    }

}

using System.Configuration;

namespace MelreVex.Was.Core.Configuration
{
    /// <summary>
    /// Section "authenticationService" of the "security" group: the authentication providers
    /// (one per logon request type), the providers that map a logon request to its customer
    /// account, and whether the external servers are switched off.
    /// </summary>
    public class AuthenticationServiceSection : ConfigurationSection
    {
        /// <summary>
        /// Name of the section in App.config or Web.config.
        /// </summary>
        public const string key_SectionName = "authenticationService";
        private const string key_disableExternalServers = "disableExternalServers";

        [ConfigurationProperty(AuthenticationProviderCollection.key_SectionName, IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(AuthenticationProviderCollection))]
        public AuthenticationProviderCollection AuthenticationProviders
        {
            get { return (AuthenticationProviderCollection)base[AuthenticationProviderCollection.key_SectionName]; }
        }

        [ConfigurationProperty(WirelessConsumerProviderCollection.key_SectionName, IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(WirelessConsumerProviderCollection))]
        public WirelessConsumerProviderCollection WirelessConsumerProviders
        {
            get { return (WirelessConsumerProviderCollection)base[WirelessConsumerProviderCollection.key_SectionName]; }
        }

        /// <summary>
        /// True switches the external servers off; false when the attribute is absent.
        /// </summary>
        [ConfigurationProperty(key_disableExternalServers, DefaultValue = false)]
        public bool DisableExternalServers
        {
            get { return (bool)base[key_disableExternalServers]; }
        }
    }
}

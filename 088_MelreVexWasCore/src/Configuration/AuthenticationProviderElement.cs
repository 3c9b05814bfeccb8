/*
 * Represents one authenticationProvider entry: it exposes the entry's type attribute and turns
 * that name into a provider through TypeHelper.SafeGetType. The collection calls
 * GetAuthenticationProvider while building its lookup map and skips any entry for which it returns
 * null.
 */
using System.Linq;
using System.Configuration;
using MelreVex.Was.Core.Security;
namespace MelreVex.Was.Core.Configuration
{
    public class AuthenticationProviderElement:ConfigurationElement
    {
        public const string key_SectionName = "authenticationProvider";

        /// <summary>
        /// user config <code><authenticationProvider  type="" /></code>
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
        internal IAuthenticationProvider GetAuthenticationProvider()
        {
            return TypeHelper.SafeGetType<IAuthenticationProvider>(ComponentTypeName);
        }
    }
}

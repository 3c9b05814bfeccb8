/*
 * Maps logon request message types to authentication providers. Configure reads provider
 * descriptions from an XML file at a fixed XPath and stores each provider under its request type.
 * FindAuthenticationProvider then resolves a provider from the runtime type of a logon request. A
 * single static instance is exposed through Instance, and Configure must run before lookups, or
 * every lookup throws NotSupportedException.
 */
using MelreVex.Wireless.Contract.Security;
using System.Collections.Generic;
using MelreVex.Wireless.Contract.Security.Messages;

namespace MelreVex.Was.Core.Security
{
    public class SecurityConfiguration
    {
        /// <summary>
        /// Keys are the lowercased full type names of each provider's LogonRequestType.
        /// </summary>
        Dictionary<string, IAuthenticationProvider> _authenticationProviderStorage;

        /// <summary>
        /// XPath to authentication providers section 
        /// </summary>
        const string const_AuthenticationProviderXPath = @"//*/melrevex.was/security/authenticationService/authenticationProviders/authenticationProvider";

        private static SecurityConfiguration _instanceSecurityConfiguration = new SecurityConfiguration();

        public SecurityConfiguration()
        {
            _authenticationProviderStorage = new Dictionary<string, IAuthenticationProvider>();
        }


        internal void Configure(string configurationFileName)
        {
            //Read all available methods to authenticate 
            var authenticationProviders = SerializeHelper.Deserealize<AuthenticationProviderDescription>(configurationFileName,
                                                            const_AuthenticationProviderXPath);

            // Descriptions that yield no provider are skipped. Dictionary.Add throws on a second
            // provider for the same request type, so configuration stops there.
            foreach (AuthenticationProviderDescription item in authenticationProviders)
            {
                IAuthenticationProvider provider = item.GetProvider();
                if (provider != null)
                {
                    //Storage in dictionary
                    _authenticationProviderStorage.Add(AuthenticationProviderNameConvention(provider.LogonRequestType.FullName), provider);
                }
            }
        }



        private static string AuthenticationProviderNameConvention(string input)
        {
            return input.ToLower();
        }


        /// <summary>
        /// Find the authentication provider associated with the Logon Message 
        /// </summary>
        /// 
        public IAuthenticationProvider FindAuthenticationProvider(LogonRequestBase logonRequestMessage)
        {
            // The runtime type is used, so a request of a derived type matches only if that exact
            // type was registered.
            string logonRequestMessageKey = AuthenticationProviderNameConvention(logonRequestMessage.GetType().FullName);
            if (_authenticationProviderStorage.ContainsKey(logonRequestMessageKey) == false)
                throw new System.NotSupportedException(string.Format("For logon request [{0}] does't find anyone Authentication Provider.", logonRequestMessageKey));

            return _authenticationProviderStorage[logonRequestMessageKey];
        }



        /// <summary>
        /// The instance is created eagerly when the type initializes, but it stays empty until
        /// Configure is called.
        /// </summary>
        internal static SecurityConfiguration Instance { get => _instanceSecurityConfiguration; }
    }
}

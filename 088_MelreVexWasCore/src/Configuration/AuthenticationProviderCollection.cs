/*
 * Maps the authenticationProvider entries of a configuration section to provider instances and
 * picks one for a logon request. Each AuthenticationProviderElement is keyed by its type
 * attribute. On first lookup the collection asks every element for its provider and caches a
 * dictionary from the provider's LogonRequestType full name to that provider.
 * GetAuthenticationProviderByType then resolves a request by its runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using MelreVex.Was.Core.Security;
using wireless.contract.security;
namespace MelreVex.Was.Core.Configuration
{
    /// <summary>
    /// This collection is a wrapper class for applcaiton content configuration
    /// class(seveal parameter value base IAuthenticationProvider)
    /// </summary>
    public class AuthenticationProviderCollection : ConfigurationElementCollection
    {
        public const string key_SectionName = "authenticationProviders";



        /// <summary>
        /// Called by the configuration system for each entry it reads under ElementName.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new AuthenticationProviderElement();
        }


        /// <summary>
        /// Dictionary contain default authentication providers
        /// </summary>
        private volatile Dictionary<string, IAuthenticationProvider> _storeAuthenticationProviders;

        /// <summary>
        /// Get the dictionary contains default authentication providres from config file
        /// </summary>
        private Dictionary<string, IAuthenticationProvider> AutenticationProviderManager
        {
            get
            {
                // Double-checked locking: the unlocked test keeps later lookups lock-free, and the
                // second test inside the lock stops two threads that both saw null from each
                // building the map.
                if (_storeAuthenticationProviders == null)
                {
                    lock (so_storeAuthenticationProviders)
                    {
                        if (_storeAuthenticationProviders == null)
                        {

                            // Built in a local and published only when complete, so no thread sees
                            // a half-filled dictionary through the volatile field.
                            Dictionary<string, IAuthenticationProvider> providers = new Dictionary<string, IAuthenticationProvider>();
                            foreach (AuthenticationProviderElement element in this)
                            {
                                IAuthenticationProvider provider = element.GetAuthenticationProvider();
                                if (provider == null)
                                {
                                    Console.WriteLine("NULL ELEMENT");
                                    continue;
                                }
                                // Keyed by the request type the provider handles, not by the
                                // configured type name; if two providers report the same request
                                // type, the later entry overwrites the earlier one.
                                providers[provider.LogonRequestType.FullName] = provider;
                            }
                            _storeAuthenticationProviders = providers;
                        }
                    }
                }
                return _storeAuthenticationProviders;
            }
        }


        public AuthenticationProviderElement this[int index]
        {
            get { return (AuthenticationProviderElement)BaseGet(index); }
        }


        /// <summary>
        /// Lock object for get _providers value
        /// </summary>
        private object so_storeAuthenticationProviders = new object();

        /// <summary>
        /// Get authentication provider based on type 
        /// </summary>
        /// <param name="logonRequest">logon request for wireless</param>
        /// <returns>null if logonRequest is null</returns>
        public IAuthenticationProvider GetAuthenticationProviderByType(object logonRequest)
        {
            if (logonRequest == null)
            {
                return null;
            }
            if (logonRequest is AuthorizeRequest)
            {
                // Any AuthorizeRequest, including derived types, goes to the provider registered
                // for ManualLogonRequest.
                return AutenticationProviderManager[typeof(MelreVex.Wireless.Contract.Security.Manual.Messages.ManualLogonRequest).FullName];
            }
            // Exact runtime type match; a request type with no configured provider makes the
            // indexer throw KeyNotFoundException.
            return AutenticationProviderManager[logonRequest.GetType().FullName];
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return AuthenticationProviderElement.key_SectionName; }
        }

        /// <summary>
        /// A repeated type attribute does not raise a configuration error.
        /// </summary>
        protected override bool ThrowOnDuplicate
        {
            get { return false; }
        }


        /// <summary>
        /// Every element key by the type of Authenticate provider
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((AuthenticationProviderElement)element).ComponentTypeName;
        }
    }
}

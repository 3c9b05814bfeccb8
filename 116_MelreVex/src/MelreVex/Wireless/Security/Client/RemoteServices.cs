/*
 * Registry of RemoteServiceDescriptors that resolves a service type to the transparent proxy of
 * its descriptor's ServerProxy.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;

namespace MelreVex.Wireless.Security.Client
{
    public class RemoteServices
    {
        private Hashtable _storage;

        private RemoteServices()
        {
            _storage =
                System.Collections.Hashtable.Synchronized(
                    new System.Collections.Hashtable(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer()));
        }

        internal static RemoteServices Create()
        {
            return new RemoteServices();
        }

        /// <summary>
        /// Keyed by the type's full name, case-insensitively, so adding a second descriptor for the
        /// same type replaces the first.
        /// </summary>
        public void Add(RemoteServiceDescriptor remoteServiceDescriptor)
        {
            _storage[remoteServiceDescriptor.ServiceType.FullName] = remoteServiceDescriptor;
        }

        public int Count
        {
            get { return _storage.Count; }
        }

        public object GetRemoteService(Type remoteServiceType, GroupChannels ownerChannelGroup)
        {
            return FindRemoteServiceDescriptor(remoteServiceType).GenerateProxy(ownerChannelGroup).GetTransparentProxy();
        }

        /// <summary>
        /// Scans values by ServiceType equality rather than using the key. The lock on SyncRoot is
        /// needed because the synchronized wrapper does not guard enumeration against a concurrent
        /// Add. An unregistered type throws RemotingException.
        /// </summary>
        private RemoteServiceDescriptor FindRemoteServiceDescriptor(Type remoteServiceType)
        {
            lock (_storage.SyncRoot)
            foreach (DictionaryEntry entry in _storage)
            {
                var remoteServiceDescriptor = (RemoteServiceDescriptor)entry.Value;

                if (remoteServiceDescriptor.ServiceType.Equals(remoteServiceType))
                {
                    return remoteServiceDescriptor;
                }
            }

            throw new RemotingException(String.Format("The service's {0} didn't register.", remoteServiceType));
        }
    }
}

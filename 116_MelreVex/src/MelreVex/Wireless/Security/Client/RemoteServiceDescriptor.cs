/*
 * Pairs a service interface type with its URI and lazily builds one ServerProxy for them, which
 * RemoteServices hands out as a transparent proxy. Descriptors are equal when both type and URI
 * match.
 */
using System;

namespace MelreVex.Wireless.Security.Client
{
    public class RemoteServiceDescriptor
    {
        private Type _serviceType;
        private string _serviceUri;
        private ServerProxy _Proxy;

        private RemoteServiceDescriptor(Type serviceType, string serviceUri)
        {
            _serviceType = serviceType;
            _serviceUri = serviceUri;
            _Proxy = null;
        }

        /// <summary>
        /// Double-checked under a lock on the descriptor, so concurrent callers get one proxy. The
        /// proxy is bound to the group passed on the first call; later calls with another group
        /// still get that first proxy.
        /// </summary>
        internal ServerProxy GenerateProxy(GroupChannels ownerChannelGroup)
        {
            if (_Proxy == null)
            {
                lock (this)
                {
                    if (_Proxy == null)
                    {
                        _Proxy = new ServerProxy(_serviceType, _serviceUri, ownerChannelGroup);
                    }
                }
            }
            return _Proxy;

        }

        public Type ServiceType
        {
            get { return _serviceType; }
        }

        public string Uri
        {
            get { return _serviceUri; }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (!(obj is RemoteServiceDescriptor)) return false;
            var descriptor = (RemoteServiceDescriptor)obj;
            return descriptor.ServiceType.Equals(ServiceType) && (descriptor.Uri.Equals(_serviceUri));
        }
        /// <summary>
        /// A null uri throws ArgumentNullException naming the service type.
        /// </summary>
        public static RemoteServiceDescriptor Create(Type serviceType, string uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri", string.Format("You must set uri for remote service {0}", serviceType.FullName));
            }

            return new RemoteServiceDescriptor(serviceType, uri);
        }

    }
}

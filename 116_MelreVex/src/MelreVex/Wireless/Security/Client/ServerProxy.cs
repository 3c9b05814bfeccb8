/*
 * Remoting proxy for a service type: every call made on its transparent proxy arrives at Invoke as
 * a message and is passed, with the object URI fixed at construction, to the owning GroupChannels'
 * ProcessMessage, whose reply becomes the call's result.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Proxies;

namespace MelreVex.Wireless.Security.Client
{
    public class ServerProxy : RealProxy
    {
        private string _objectUri;
        private readonly GroupChannels _ownerChannelGroups;

        private const int ConnectionFailErrorCode = 10061;
        private const int NoSuchHostErrorCode = 11001;

        internal ServerProxy(Type type, string objectUri, GroupChannels ownerGroups) : base(type)
        {
            _objectUri = objectUri;
            _ownerChannelGroups = ownerGroups;            
        }

        public override IMessage Invoke(IMessage msg)
        {
            return _ownerChannelGroups.ProcessMessage(_objectUri, msg);
        }
    }
}

/*
 * Maps a LogonRequestBase to a registered wireless consumer by its ClientKey, looking it up either
 * by identity or by OLR identity through WirelessConsumerManager. It also exposes one shared
 * instance.
 */
using System;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MelreVex.Wireless.Contract.Security.Messages;

namespace MelreVex.Was.Core
{
    public class DefaultWirelessConsumerProvider : IWirelessConsumerProvider
    {
		private static readonly object so_default = new object();
		private static DefaultWirelessConsumerProvider _default;
		
		#region IWirelessConsumerProvider Membres

        public Type LogonRequestType
        {
            get { return typeof(LogonRequestBase); }
        }

        public bool CanAppoint(object logonRequest)
        {
            return (logonRequest is LogonRequestBase);
		}

		public WirelessConsumerItem Appoint(object logonRequest)
		{
            if (logonRequest is LogonRequestBase)
                return WirelessConsumerManager.FindByIdentity(((LogonRequestBase)logonRequest).ClientKey);

            // Any other request type, including null, is rejected as an unknown account.
            throw new UnknowWirelessAccountException();
        }

        public WirelessConsumerItem AppointByOlrIdentity(object logonRequest)
        {
            if (logonRequest is LogonRequestBase)
                return WirelessConsumerManager.FindByOlrIdentity(((LogonRequestBase)logonRequest).ClientKey);

            throw new UnknowWirelessAccountException();
        }

        #endregion

		public static DefaultWirelessConsumerProvider Default
		{
			get 
			{
                // Double-checked lazy creation: the lock is taken only while no instance exists
                // yet.
                if (_default == null)
                    lock (so_default)
                        if (_default == null)
                            _default = new DefaultWirelessConsumerProvider();
				return _default;
			}
		}
	}
}

/*
 * Resolves wireless consumers through two caches, one by identity and one by OLR identity. It
 * rejects unknown or locked accounts and stores the accepted consumer in the current request
 * context for later calls.
 */
using MelreVex.Was.Core.Security;
using MelreVex.Wireless.Contract.Security.Exceptions;

namespace MelreVex.Was.Core
{
    public static class WirelessConsumerManager
    {
        static readonly WirelessConsumerCacheFindBySecurityKey WirelessConsumerCacheFindBySecurityKey =
            new WirelessConsumerCacheFindBySecurityKey();

        static readonly WirelessConsumerCacheFindByOlrIdentity WirelessConsumerCacheFindByOlrIdentity =
            new WirelessConsumerCacheFindByOlrIdentity();

        public static WirelessConsumerItem FindByIdentity(string wirelessConsumerIdentity)
        {
            return
                VerifyWirelessConsumerItem(WirelessConsumerCacheFindBySecurityKey.ReceiveItem(wirelessConsumerIdentity));
        }

        public static WirelessConsumerItem FindByOlrIdentity(string wirelessConsumerIdentity)
        {
            return
                VerifyWirelessConsumerItem(WirelessConsumerCacheFindByOlrIdentity.ReceiveItem(wirelessConsumerIdentity));
        }

        static WirelessConsumerItem VerifyWirelessConsumerItem(WirelessConsumerItem wci)
        {
            // A NullWirelessConsumnerItem means no account matched.
            if (wci is NullWirelessConsumnerItem)
                throw new UnknowWirelessAccountException();

            // Status comes from the cached copy, so with caching on, a lock set in the store shows
            // only after the entry slides out of the cache.
            if (wci.Status == WirelessConsumerStatus.Locked)
                throw new WirelessAccountBlockedException(wci.SignalMessage);

            Approve(wci);
            return wci;
        }

        internal static void Approve(WirelessConsumerItem wci)
        {
            // Outside a WCF or HTTP request, nothing is stored.
            SessionManager.Save(new ContextPropertyWirelessConsumerItem(wci));
        }
    }
}

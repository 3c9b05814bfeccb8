/*
 * Cache of wireless consumers keyed by OLR identity; it loads misses through
 * Dal.WirelessConsumer.FindByOlrIdentity and uses WirelessConsumerItem.Null for a missing
 * consumer.
 */
using System;

namespace MelreVex.Was.Core
{
    internal class WirelessConsumerCacheFindByOlrIdentity : CacheBase<string, WirelessConsumerItem>
    {
        public WirelessConsumerCacheFindByOlrIdentity()
            : base(WirelessConsumerItem.Null)
        {
        }

        #region ISimpleCache<String,WirelessConsumerItem> Members

        protected override WirelessConsumerItem RestoreCacheItem(string key)
        {
            return Dal.WirelessConsumer.FindByOlrIdentity(key);
        }

        #endregion
    }
}

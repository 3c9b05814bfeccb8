/*
 * Cache of wireless consumers keyed by the string passed to Dal.WirelessConsumer.FindByID, with
 * WirelessConsumerItem.Null marking a missing consumer.
 */
namespace MelreVex.Was.Core
{
    internal class WirelessConsumerCacheFindBySecurityKey : CacheBase<string, WirelessConsumerItem>
    {
        public WirelessConsumerCacheFindBySecurityKey()
            : base(WirelessConsumerItem.Null)
        {
        }

        #region ISimpleCache<String,WirelessConsumerItem> Members

        protected override WirelessConsumerItem RestoreCacheItem(string key)
        {
            return Dal.WirelessConsumer.FindByID(key);
        }

        #endregion
    }
}

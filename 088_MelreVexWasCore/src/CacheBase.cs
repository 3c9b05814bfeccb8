/*
 * Read-through cache over the process-wide HttpRuntime.Cache. Subclasses supply RestoreCacheItem
 * to load an item from their store, and ReceiveItem serves cached copies, loading and caching an
 * item on a miss. Entries are stored under key.ToString(), so every user of HttpRuntime.Cache
 * shares one key space. When Enabled is false, each lookup goes straight to RestoreCacheItem. A
 * per-type null object stands in for a missing item.
 */
using System;
using System.Web;
using System.Web.Caching;
using MelreVex.Was.Core.Configuration;
using System.Collections.Generic;

namespace MelreVex.Was.Core
{
    public abstract class CacheBase<KEY, ITEM> 
    {
        readonly Cache _cache;		
		/// <summary>
		/// Serializes loads on a miss, so concurrent misses for any keys in one instance run
		/// RestoreCacheItem one at a time.
		/// </summary>
		readonly object so_RestoreObject;
        readonly object so_SharedAccess;
        /// <summary>
        /// Null object returned in place of a missing item; an item equal to it is never cached.
        /// </summary>
        readonly ITEM _nullItem;

		bool _enabled = false;
        TimeSpan _defaultSlidingExpirationTime;
        readonly CacheItemRemovedCallback _cashedSessionRemovedCallBack;

        protected abstract ITEM RestoreCacheItem(KEY key);

        protected CacheBase(ITEM nullObject)
        {
            Enabled = Enabled = CoreConfiguration.Global.GroupSecurity.SessionManager.EnableCache;
            so_RestoreObject = new object();
            so_SharedAccess = new object();
            _defaultSlidingExpirationTime = TimeSpan.FromMinutes(1);
            _nullItem = nullObject;
            _cache = HttpRuntime.Cache;
            _cashedSessionRemovedCallBack = CashedSessionRemoveCallBack;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        protected ITEM NullItem
        {
            get { return _nullItem; }
        }

        public TimeSpan DefaultSlidingExpirationTime
        {
            get { return _defaultSlidingExpirationTime; }
            set { _defaultSlidingExpirationTime = value; }
        }

        /// <summary>
        /// With caching on, the second Get under the lock lets a thread that waited while another
        /// thread loaded the same key pick up that result instead of loading it again.
        /// </summary>
        public ITEM ReceiveItem(KEY key)
        {
            ITEM item = _nullItem;
            if (!this.Enabled)
            {
                item = this.RestoreCacheItem(key);
                if (item == null)
                {
                    item = this._nullItem;
                }
            }
            else
            {
                item = (ITEM) _cache.Get(key.ToString());
                if (item == null)
                {
                    lock (so_RestoreObject)
                    {

                        item = (ITEM)_cache.Get(key.ToString());
                        if (item == null)
                        {
                        	item = RestoreCacheItem(key);
                            // Only real items are cached, so a "not found" is loaded again on
                            // every call. The sliding window follows
                            // DefaultSlidingExpirationTime.
                            if(item != null && (_nullItem == null || !_nullItem.Equals(item)))
								this._cache.Add(key.ToString(), item, null, Cache.NoAbsoluteExpiration, this._defaultSlidingExpirationTime, CacheItemPriority.Normal, this._cashedSessionRemovedCallBack);
                        }				
                    }
                }
            }
            return item;
        }

		/// <summary>
		/// Drops only the cached copy; the backing store is untouched, and the next ReceiveItem
		/// loads the item again.
		/// </summary>
		public void Remove(KEY key)
		{
			_cache.Remove(key.ToString());
		}

        /// <summary>
        /// Cache-only check: with caching on it never calls RestoreCacheItem, so an uncached key
        /// yields the null item even when the store holds it.
        /// </summary>
        public ITEM GetCheckItem(KEY key)
        {
            ITEM item = _nullItem;
            if (!this.Enabled)
            {
                item = this.RestoreCacheItem(key);
                if (item == null)
                {
                    item = this._nullItem;
                }
            }
            else
            {
                item = (ITEM) _cache.Get(key.ToString());
                if (item == null)
                {
                    item = this._nullItem;
                }
            }
            return item;
        }

		void CashedSessionRemoveCallBack(string key, object value, CacheItemRemovedReason reason)
		{
		}
	}
}

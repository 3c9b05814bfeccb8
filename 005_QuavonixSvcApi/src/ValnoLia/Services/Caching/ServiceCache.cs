using System;

namespace ValnoLia.Services.Caching
{
    /// <summary>
    /// Keyed cache. Every Put and Update carries its own timeout, and Free removes the entry.
    /// </summary>
    public interface IServiceCache
    {
        /// <summary>
        /// Gets an item from the service cache.
        /// </summary>
        /// <param name="key">The key.</param>
        T Get<T>(string key);

        /// <summary>
        /// Adds an item to the service cache, with the given timeout.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="serviceCacheData">The service cache data.</param>
        /// <param name="timeout">The timeout.</param>
        void Put(string key, object serviceCacheData, TimeSpan timeout);

        /// <summary>
        /// Updates an item in the service cache, with the given timeout.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="serviceCacheData">The service cache data.</param>
        /// <param name="timeout">The timeout.</param>
        void Update(string key, object serviceCacheData, TimeSpan timeout);

        /// <summary>
        /// Removes the specified object from the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        void Free(string key);
    }

    /// <summary>
    /// Lets an object supply the key under which it is cached.
    /// </summary>
    public interface IServiceCacheKey
    {
        string GetCacheKey();        
    }
}

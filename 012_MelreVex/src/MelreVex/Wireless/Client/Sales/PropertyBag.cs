/*
 * Stores objects of any type under keys of one type. Each key can be added only once, and a value
 * is read back cast to the type the caller asks for.
 */
using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Client.Sales
{
    public class PropertyBag<TKey>
    {
        private Dictionary<TKey, object> _bag = new Dictionary<TKey, object>();

        public void AddEntity<TEntity>(TKey key, TEntity entity)
        {
            if (IsKeyExist(key))
            {
                throw new ArgumentOutOfRangeException("key", "Given key already in the bag.");
            }
            _bag.Add(key, entity);
        }

        public TEntity GetValueByKey<TEntity>(TKey key)
        {
            if (!IsKeyExist(key))
            {
                throw new ArgumentOutOfRangeException("key", "There is no such key.");
            }
            // The cast throws if the stored value is not a TEntity.
            return (TEntity)_bag[key];
        }

        public bool IsKeyExist(TKey key)
        {
            return _bag.ContainsKey(key);
        }
    }
}

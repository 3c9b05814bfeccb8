using System;
using System.Collections.Generic;

namespace MelreVex.Manage
{
    /// <summary>
    /// Temporary keys for entities created on the client and not saved yet: per entity type a
    /// count going down from -1, so that they never meet the positive IDs the server gives.
    /// </summary>
    public sealed class Sequence
    {
        private static readonly Sequence _instance = new Sequence();

        private readonly Dictionary<Type, int> _lastIDs = new Dictionary<Type, int>();
        private readonly object _sync = new object();

        private Sequence()
        {
        }

        public static Sequence Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The next temporary key for the type: -1, then -2, and so on.
        /// </summary>
        public int GetNextIDFor(Type entityType)
        {
            if (entityType == null)
                throw new ArgumentNullException("entityType");
            lock (_sync)
            {
                int last;
                _lastIDs.TryGetValue(entityType, out last);
                last--;
                _lastIDs[entityType] = last;
                return last;
            }
        }
    }
}

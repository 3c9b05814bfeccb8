using System;
using System.Collections.Generic;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    /// <summary>
    /// The named services of one FRU screen.
    /// </summary>
    internal class ServiceCollection : Dictionary<string, FRUProcessServiceBase>
    {
        private FRUProcessScreen _owner;

        public ServiceCollection(FRUProcessScreen owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Adds the service under the key and initializes it with the owner screen; the key must be
        /// a non-empty unique string.
        /// </summary>
        public new void Add(string key, FRUProcessServiceBase service)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Key must be valid unique string");
            }

            if (service == null)
            {
                throw new ArgumentNullException("service", "Service should be created before call ServiceCollection.Add()");
            }

            service.Init(key, this, _owner);
            base.Add(key, service);
        }
    }
}

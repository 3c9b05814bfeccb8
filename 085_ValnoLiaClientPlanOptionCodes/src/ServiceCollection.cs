using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoLia.Client.PlanOptionCodes {
    /// <summary>
    /// The services of a screen keyed by toolbar tool key. Each service's StatusChanged is
    /// raised again as ServiceStatusChanged.
    /// </summary>
    internal class ServiceCollection : Dictionary<string, ServiceBase> {

        private readonly Control _owner;

        public ServiceCollection(Control owner) {
            _owner = owner;
        }

        /// <summary>
        /// Adds the service under the key and initializes it with this collection's owner.
        /// </summary>
        public new void Add(string key, ServiceBase service) {
            if (key == null)
                throw new ArgumentNullException("key");
            if (key.Length == 0)
                throw new ArgumentException("Key must be valid unique string");
            if (service == null)
                throw new ArgumentNullException("service");

            service.StatusChanged += new EventHandler(service_StatusChanged);
            service.Init(key, this, _owner);
            base.Add(key, service);
        }

        private void service_StatusChanged(object sender, EventArgs e) {
            if (ServiceStatusChanged != null)
                ServiceStatusChanged(sender, e);
        }

        public event EventHandler ServiceStatusChanged;
    }
}

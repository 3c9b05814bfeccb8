using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Client.BusinessGroups
{
    /// <summary>
    /// Services keyed by tool key, all sharing one owner control. Each added service is
    /// initialized, and its status changes are relayed through ServiceStatusChanged.
    /// </summary>
    [Serializable]
    class ServiceCollection : Dictionary<string, ServiceBase>
    {
        private Control _owner;

        public ServiceCollection(Control owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Hides Dictionary.Add, so calls made through a Dictionary reference skip Init and event
        /// wiring. A duplicate key throws in base.Add only after Init ran and the handler was
        /// attached.
        /// </summary>
        public new void Add(string key, ServiceBase service)
        {
            if (key == null)
                throw new ArgumentNullException("Key must be valid unique string");

            if (key.Length == 0)
                throw new ArgumentException("Key must be valid unique string");

            if (service == null)
                throw new ArgumentNullException("Service should be created before call ServiceCollection.Add()");

            service.StatusChanged += service_StatusChanged;
            service.Init(key, this, _owner);
            base.Add(key, service);
        }

        /// <summary>
        /// Sets PermissionSign before Init, so OnInitialized and the first Status read already
        /// respect it.
        /// </summary>
        public void Add(string key, ServiceBase service, string permissionsign)
        {
            if (key == null)
                throw new ArgumentNullException("Key must be valid unique string");

            if (key.Length == 0)
                throw new ArgumentException("Key must be valid unique string");

            if (service == null)
                throw new ArgumentNullException("Service should be created before call ServiceCollection.Add()");

            service.PermissionSign = permissionsign;
            service.StatusChanged +=service_StatusChanged;
            service.Init(key, this, _owner);
            base.Add(key, service);
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor. Types not derived
        /// from ServiceBase are rejected first.
        /// </summary>
        public void Add(string key, Type serviceType)
        {
            if(!serviceType.IsSubclassOf(typeof(ServiceBase)))
                throw new ArgumentException("ServiceType must be inherited from ServiceBase");

            ServiceBase service = Activator.CreateInstance(serviceType) as ServiceBase;
            Add(key, service);

        }

        /// <summary>
        /// Hides the dictionary enumerator, so foreach yields services rather than key/value pairs.
        /// </summary>
        public new IEnumerator<ServiceBase> GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        /// <summary>
        /// Event on status of listed service was changed.
        /// <remarks>CAUTION! Should free subscribers after use service!.</remarks>
        /// </summary>
        public event EventHandler ServiceStatusChanged;

        /// <summary>
        /// Re-raises with the service itself as sender.
        /// </summary>
        void service_StatusChanged(object sender, EventArgs e)
        {
            ServiceBase sb = sender as ServiceBase;

            if (sb == null)
                return;

            if (ServiceStatusChanged != null)
                ServiceStatusChanged(sender, e);
        }
    }
}

/*
 * Keeps named ServiceBase objects for one owner control in a dictionary keyed by service key. Each
 * Add overload checks the key and service, subscribes to the service's StatusChanged, and calls
 * Init so the service knows its key, this collection and the owner. Only then is the service
 * stored. Status changes from stored services are relayed through ServiceStatusChanged. The Type
 * overload creates the service through its parameterless constructor and then goes through the
 * plain Add.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM
{
    [Serializable]
    class ServiceCollection : Dictionary<string, ServiceBase>
    {
        #region Fields

        /// <summary>
        /// Defines the owner of this collection
        /// </summary>
        private Control _owner;

        #endregion Fields


        /// <summary>
        /// Create new collectrory with specified owner control
        /// </summary>
        /// <param name="owner">Control</param>
        public ServiceCollection(Control owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// Add is active
        /// </summary>
        /// <param name="key">string</param>
        /// <param name="service">ServiceBase</param>
        public void Add(string key, ServiceBase service)
        {
            if (key == null)
                throw new ArgumentNullException("Key must be valid unique string");
            if (key.Length == 0)
                throw new ArgumentException("Key must be valid unique string");
            if (service == null)
                throw new ArgumentNullException("Service should be created before call ServiceCollection.Add()");

            service.StatusChanged += new EventHandler(service_StatusChanged);

            // Init runs before base.Add. With a duplicate key, the dictionary throws after the
            // service has already been subscribed and initialized.
            service.Init(key, this, _owner);
            base.Add(key, service);

        }

        /// <summary>
        /// Add is active
        /// </summary>
        /// <param name="key">string</param>
        /// <param name="service">ServiceBase</param>
        /// <param name="permissionsign">Service Base</param>
        public void Add(string key, ServiceBase service, string permissionsign)
        {
            if (key == null)
                throw new ArgumentNullException("Key must be valid unique string");
            if (key.Length == 0)
                throw new ArgumentException("Key must be valid unique string");
            if (service == null)
                throw new ArgumentNullException("Service should be created before call ServiceCollection.Add()");

            // The sign is set before Init, so it is already in place when OnInitialized runs and
            // when Status checks IsPermitted.
            service.PermissionSign = permissionsign;
            service.StatusChanged += new EventHandler(service_StatusChanged);
            service.Init(key, this, _owner);
            base.Add(key, service);

        }

        /// <summary>
        /// Add is active
        /// </summary>
        /// <param name="key">string</param>
        /// <param name="serviceType">Type</param>
        public void Add(string key, Type serviceType)
        {
            // typeof(ServiceBase) itself is not a subclass of itself and is rejected. A null
            // serviceType throws NullReferenceException here.
            if (!serviceType.IsSubclassOf(typeof(ServiceBase)))
                throw new ArgumentException("ServiceType must be inherited from ServiceBase");

            var service = Activator.CreateInstance(serviceType) as ServiceBase;
            this.Add(key, service);
        }

        private void service_StatusChanged(object sender, EventArgs e)
        {
            // Only ServiceBase senders are relayed; the original sender and args are passed on
            // unchanged.
            if (!(sender is ServiceBase)) return;

            if(ServiceStatusChanged!=null) 
            {
                ServiceStatusChanged.Invoke(sender, e);
            }
        }

        /// <summary>
        /// This hides the dictionary's enumerator, so foreach over a ServiceCollection variable
        /// yields services rather than key/value pairs.
        /// </summary>
        public IEnumerator<ServiceBase> GetEnumerator()
        {
            return this.Values.GetEnumerator();
        }

        public event EventHandler ServiceStatusChanged;
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// ServiceBase's collectins. 
	/// </summary>
    [Serializable]
    internal class ServiceCollection : Dictionary<string, ServiceBase>
	{
        #region private fields

		private Control _owner = null;

        #endregion private fields

        #region constructor/destructor

		public ServiceCollection(Control owner)
		{
			_owner = owner;
		}

        #endregion constructor/destructor

        #region serivice management

        /// <summary>
        /// Add named service to collection. Then adding, onwer controls also initilize.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="service"></param>
        public void Add(string key, ServiceBase service)
		{
			if (key == null)
			{
                throw new ArgumentNullException("Key must be valid unique string");
			}

			if (key.Length == 0)
			{
				throw (new ArgumentException ("Key must be valid unique string"));
			}
            
			if (service == null)
			{
                throw (new ArgumentNullException("Service should be created before call ServiceCollection.Add()"));
			}

			// The handler is attached and Init runs before the key is stored. A duplicate key
			// makes base.Add throw only after this service has been initialized and subscribed.
			service.StatusChanged += new EventHandler(service_StatusChanged);
			service.Init(key, this, _owner);

			base.Add(key, service);
		}

        /// <summary>
        /// Add named service to collection. Then adding, onwer controls also initilize.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="service"></param>
        /// <param name="permissionsign">Sets permission sign for service</param>
        public void Add(string key, ServiceBase service, string permissionsign)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Key must be valid unique string");
            }

            if (key.Length == 0)
            {
                throw (new ArgumentException("Key must be valid unique string"));
            }

            if (service == null)
            {
                throw (new ArgumentNullException("Service should be created before call ServiceCollection.Add()"));
            }

            // The sign is set before Init, so OnInitialized overrides can already read it and
            // status reads are permission-checked.
            service.PermissionSign = permissionsign;
            service.StatusChanged += new EventHandler(service_StatusChanged);
            service.Init(key, this, _owner);

            base.Add(key, service);
        }


		/// <summary>
		/// Do the same, that first Add(), but create new instance of defined service first
		/// </summary>
		/// <param name="key">nameed service key</param>
		/// <param name="serviceType">typeof service class instance</param>
		public void Add (string key, Type serviceType)
		{
			// IsSubclassOf is false for ServiceBase itself, so only derived types pass. The type
			// also needs a public parameterless constructor for Activator.
			if (!serviceType.IsSubclassOf(typeof(ServiceBase)))
			{
				throw(new ArgumentException("ServiceType must be inherited from ServiceBase"));
			}

            ServiceBase service = Activator.CreateInstance(serviceType) as ServiceBase;
			Add(key, service);
		}
		#endregion serivice management

		#region enumerator
		/// <summary>
		/// Whene has been foreach() function used, simple redirect it to services colection
		/// </summary>
		/// <returns></returns>
        public IEnumerator<ServiceBase> GetEnumerator()
		{
			// This public GetEnumerator hides the dictionary one, so foreach over the collection
			// yields ServiceBase values rather than key/value pairs.
			return Values.GetEnumerator();
		}
		#endregion enumerator

		/// <summary>
		/// its just redirected event from concrete service. Recomendet to subscription it here
		/// </summary>
		public event EventHandler ServiceStatusChanged;

		#region event
		private void service_StatusChanged(object sender, EventArgs e)
		{
			// Subscribers to ServiceServiceStatusChanged always receive the service itself as
			// sender.
			if (!(sender is ServiceBase))
			{
				return ;
			}

			if (ServiceStatusChanged != null)
			{
				ServiceStatusChanged(sender, e);
			}
		}
		#endregion event
	}
}

using System;
using System.Windows.Forms;


namespace ValnoLia.Client.CommissionReconciliationManager
{
    /// <summary>
    /// Base for a named toolbar action. It holds a key, an owner control, an optional permission
    /// sign and status flags. Derived classes must override Invoke, because the base version
    /// throws.
    /// </summary>
    internal class ServiceBase
    {
        #region private fields

        /// <summary>
        /// A service stays disabled until a status is assigned.
        /// </summary>
        private ServiceStatuses _status = ServiceStatuses.Disable;        
        private string _key = String.Empty;
        private string _sign = String.Empty;        
        private ServiceCollection _collection;
		private Control _control;
		private bool _initialized;
        private object _tag = null;
        #endregion private fields

		#region public method
		
		/// <summary>
		/// ServiceCollection.Add calls this before it stores the service. OnInitialized runs last,
		/// so overrides already see the key, collection and control.
		/// </summary>
		public void Init(string key, ServiceCollection collection, Control control)
		{
			_key = key;
            _collection = collection;
			_control = control;
			_initialized = true;
			OnInitialized();
		}
		#endregion public method

		#region properties
		/// <summary>
		/// Return services intializing state
		/// </summary>
		public bool IsInitialized
		{
			get { return _initialized; }
		}

		/// <summary>
		/// Return control, that register service 
		/// </summary>
		public Control OwnerControl
		{
			get { return _control; }
		}

        /// <summary>
        /// access to service key, if exist
        /// </summary>
        public string Key
        {
            get { return _key; }
        }

        /// <summary>
        /// Service Tag object, defined, as recommended, in initalization method
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Current Permission sibnature for service, empty if not present
        /// </summary>
        public string PermissionSign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        /// <summary>
        /// Link to services collection
        /// </summary>
        public ServiceCollection Services
        {
            get { return _collection; }
        }

        /// <summary>
        /// Service state status
        /// </summary>
        public virtual ServiceStatuses Status
        {
            // Without permission the getter always reports Disable. The stored flags are kept and
            // come back once IsPermitted returns true. Each read repeats the permission check.
            get
            {
                if (!IsPermitted())
                {
                    return ServiceStatuses.Disable;
                }
                return _status;
            }
            // StatusChanged fires on every assignment, even when the value is unchanged.
            set
            {
                _status = value;
                if (StatusChanged != null)
                {
                    StatusChanged(this, EventArgs.Empty);
                }
            }
        }

		#endregion properties

		#region invoke
		/// <summary>
		/// Method Invoke should be override on concrete clas.
		/// It's main method for working with comrete service
		/// </summary>
		public virtual void Invoke()
		{
			throw (new NotImplementedException("You must override Invoke() in your concrete class."));
		}

		/// <summary>
		/// Overridable method that occures after Service being completly initialized
		/// </summary>
		protected virtual void OnInitialized()
		{
		}
		#endregion invoke

        #region status evenm
        /// <summary>
        /// Occures then status for service just changed
        /// </summary>
        public event EventHandler StatusChanged;
        #endregion status evenm

        #region permission helping method
        /// <summary>
        /// return true or false based on, check Permission axis for current PermissionSign signature
        /// </summary>
        /// <returns></returns>
        public bool IsPermitted()
        {
            // A null or empty sign means the service has no permission restriction.
            if (String.IsNullOrEmpty(PermissionSign))
            {
                return true;
            }
            return WirelessClient.ApplicationClient.ItemPermission(PermissionSign) == wscommon.Accessible.YES;
        }
        #endregion permission helping method
    }

}

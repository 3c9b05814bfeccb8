using System;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// Base for a toolbar-bound command. It holds its key, owner control, optional permission sign
    /// and status, and raises StatusChanged whenever the status is set.
    /// </summary>
    class ServiceBase
    {
        
        /// <summary>
        /// Called by ServiceCollection.Add. OnInitialized runs last so overrides already see Key,
        /// Services and OwnerControl. A second call overwrites everything.
        /// </summary>
        public void Init(string key, ServiceCollection collection, Control control)
        {
            _key = key;
            _collection = collection;
            _control = control;
            _initialized = true;
            this.OnInitialized();
        }

        /// <summary>
        /// Defines status is service initialized or not
        /// </summary>
        public bool IsInitialized { get { return _initialized; } }

        private ServiceCollection _collection;
        private Control _control;

        /// <summary>
        /// Defines Control for covered service object
        /// </summary>
        public Control OwnerControl { get { return _control; } }

        private string _key = string.Empty;
        /// <summary>
        /// Defines Key for a service in ServiceCollection
        /// </summary>
        public string Key { get { return _key; } }


        private bool _initialized;
        /// <summary>
        /// Representing optional Tag property
        /// </summary>
        private object _tag;


        /// <summary>
        /// Represents additional optional object for service userd
        /// </summary>
        public object Tag { get { return _tag; } set { _tag = value; } }

        #region Resources
        /// <summary>
        /// Represents permission sign period
        /// </summary>
        private string _sign = string.Empty;

        /// <summary>
        /// Represents permission sign period
        /// </summary>
        public string PermissionSign { get { return _sign; } set { _sign = value; } }

        /// <summary>
        /// A new service reports Disable until a status is assigned.
        /// </summary>
        private ServiceStatuses _status = ServiceStatuses.Disable;
        /// <summary>
        /// Defines status of the service
        /// </summary>
        public virtual ServiceStatuses Status
        {
            get
            {
                // Permission is checked on every read. A denied user sees Disable while the stored
                // status stays untouched for when access returns.
                if (!this.IsPermitted())
                    return ServiceStatuses.Disable;

                return _status;
            }
            set
            {
                // The event fires on every assignment, even when the value is unchanged.
                _status = value;
                if (StatusChanged != null) StatusChanged.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Check permitation for current user of this app.
        /// </summary>
        /// <returns>bool</returns>
        public bool IsPermitted()
        {
            // No sign means no restriction.
            if (string.IsNullOrEmpty(this.PermissionSign))
                return true;

            // Any answer other than Allow counts as not permitted.
            return WirelessClient.ApplicationClient.ItemPermission(this.PermissionSign) == wscommon.Accessible.Allow;
        }


        #endregion Resources

        /// <summary>
        /// Represent all service to binding object for them
        /// </summary>
        public ServiceCollection Services { get { return _collection; } }

        /// <summary>
        /// Concrete services must override this; the base throws, and ServiceHelper reports that
        /// through HandleException.
        /// </summary>
        public virtual void Invoke()
        {
            throw new NotImplementedException("You must override Invoke() in your concrete class.");
        }

        protected virtual void OnInitialized() { return; }


        public event EventHandler StatusChanged;
    }
}

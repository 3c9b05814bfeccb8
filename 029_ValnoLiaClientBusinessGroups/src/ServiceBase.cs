using System;
using System.Windows.Forms;

namespace ValnoLia.Client.BusinessGroups
{
    /// <summary>
    /// A toolbar action bound to a key. Its reported Status is masked by the permission check, and
    /// StatusChanged informs the owning collection.
    /// </summary>
    class ServiceBase
    {
        ServiceStatuses _status = ServiceStatuses.Disable;

        /// <summary>
        /// Event on status of the service was changed.
        /// <remarks>CAUTION! Should free subscribers after use service!.</remarks>
        /// </summary>
        public event EventHandler StatusChanged;

        string _key = string.Empty;
        string _sign = string.Empty;

        /// <summary>
        /// ServiceCollection.Add calls this before storing the service, so OnInitialized already
        /// sees Key, Services and OwnerControl.
        /// </summary>
        public void Init(string key, ServiceCollection collection, Control control)
        {
            _key = key;
            _collection = collection;
            _control = control;
            _initialized = true;

            OnInitialized();
        }

        private ServiceCollection _collection;
        private Control _control;

        private bool _initialized = false;
        public bool IsInitialized
        {
            get { return _initialized; }
        }

        public Control OwnerControl
        {
            get { return _control; }
        }

        public string Key
        {
            get { return _key; }
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string PermissionSign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        public ServiceCollection Services
        {
            get { return _collection; }
        }

        /// <summary>
        /// Reads return Disable whenever IsPermitted fails, whatever was stored. Writes always
        /// store the value and raise StatusChanged, even when it is unchanged.
        /// </summary>
        public virtual ServiceStatuses Status
        {
            get
            {
                if (!IsPermitted())
                    return ServiceStatuses.Disable;
                else
                    return _status;
            }
            set
            {
                _status = value;

                if (StatusChanged != null)
                    StatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The base throws, so every service reached through ToolbarHelperInvokeService must
        /// override this.
        /// </summary>
        public virtual void Invoke()
        {
            throw new NotImplementedException("You must override Invoke() in your concrete class.");
        }

        protected virtual void OnInitialized()
        {
        }

        #region Supporting Methods

        /// <summary>
        /// A null or empty PermissionSign means no restriction. Otherwise the client permission
        /// lookup must report Accessible.TRUE.
        /// </summary>
        public bool IsPermitted()
        {
            if (string.IsNullOrEmpty(PermissionSign))
                return true;

            //Check for permission at this point and return appropriate result
            if (WirelessClient.ApplicationClient.ItemPermission(PermissionSign) == wscommon.Accessible.TRUE)
                return true;
            else
                return false;
        }

        #endregion
    }
}

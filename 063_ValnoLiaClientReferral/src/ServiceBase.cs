using System;
using System.Windows.Forms;

namespace ValnoLia.Client.Referral {
    /// <summary>
    /// Base for a command of the referral screen bound to a toolbar tool by its key. It holds
    /// the key, the owner control and the status, and raises StatusChanged whenever the status is
    /// set. (Each client part keeps its own copy of this pattern, as JalneLor and CRM do.)
    /// </summary>
    internal class ServiceBase {

        private ServiceCollection _collection;
        private Control _control;
        private string _key = string.Empty;

        /// <summary>
        /// A new service reports Disable until a status is assigned.
        /// </summary>
        private ServiceStatuses _status = ServiceStatuses.Disable;

        /// <summary>
        /// Called by ServiceCollection.Add; OnInitialized runs last, so it already sees Key,
        /// Services and OwnerControl.
        /// </summary>
        public void Init(string key, ServiceCollection collection, Control control) {
            _key = key;
            _collection = collection;
            _control = control;
            this.OnInitialized();
        }

        /// <summary>
        /// The control that owns the service collection.
        /// </summary>
        public Control OwnerControl { get { return _control; } }

        /// <summary>
        /// The key of the service in its collection, the same as its toolbar tool's key.
        /// </summary>
        public string Key { get { return _key; } }

        /// <summary>
        /// The collection the service belongs to.
        /// </summary>
        public ServiceCollection Services { get { return _collection; } }

        public virtual ServiceStatuses Status {
            get { return _status; }
            set {
                // The event fires on every assignment, even when the value is unchanged.
                _status = value;
                if (StatusChanged != null) StatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Concrete services override this; the base throws, which ServiceHelper reports.
        /// </summary>
        public virtual void Invoke() {
            throw new NotImplementedException("You must override Invoke() in your concrete class.");
        }

        protected virtual void OnInitialized() { }

        public event EventHandler StatusChanged;
    }
}

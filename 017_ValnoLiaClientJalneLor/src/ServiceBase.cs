using System;
using System.Windows.Forms;

namespace ValnoLia.Client.JalneLor
{
	/// <summary>
	/// Base for a command of the scanning and browser screens. It holds its key, owner control
	/// and status, and raises StatusChanged whenever the status is set.
	/// </summary>
	internal class ServiceBase
	{
		#region Fields

		private ServiceStatuses _status = ServiceStatuses.Disable;
		private string _key = string.Empty;
		private ServiceCollection _collection;
		private Control _control;

		#endregion

		#region Methods

		/// <summary>
		/// Called by ServiceCollection.Add. OnInitialized runs last so overrides already see Key,
		/// Services and OwnerControl.
		/// </summary>
		public void Init(string key, ServiceCollection collection, Control control)
		{
			_key = key;
			_collection = collection;
			_control = control;
			OnInitialized();
		}

		/// <summary>
		/// Concrete services override this; the base throws, and ServiceHelper reports that
		/// through HandleException.
		/// </summary>
		public virtual void Invoke(params object[] argsobject)
		{
			throw new NotImplementedException("You must override Invoke() in your concrete class.");
		}

		/// <summary>
		/// Runs once the service is completely initialized.
		/// </summary>
		protected virtual void OnInitialized()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The control that registered the service.
		/// </summary>
		public Control OwnerControl
		{
			get { return _control; }
		}

		public string Key
		{
			get { return _key; }
		}

		public ServiceCollection Services
		{
			get { return _collection; }
		}

		/// <summary>
		/// A new service reports Disable until a status is assigned. The event fires on every
		/// assignment.
		/// </summary>
		public virtual ServiceStatuses Status
		{
			get { return _status; }
			set
			{
				_status = value;
				if (StatusChanged != null)
					StatusChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Events

		public event EventHandler StatusChanged;

		#endregion
	}
}

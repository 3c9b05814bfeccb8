using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoLia.Client.JalneLor
{
	/// <summary>
	/// The services of a screen, keyed by name. Each service's StatusChanged is re-raised as
	/// ServiceStatusChanged.
	/// </summary>
	internal class ServiceCollection : Dictionary<string, ServiceBase>
	{
		#region Fields

		private readonly Control _owner;

		#endregion

		#region Constructors

		public ServiceCollection(Control owner)
		{
			_owner = owner;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Initializes the service with its key and the owner control, then stores it.
		/// </summary>
		public new void Add(string key, ServiceBase service)
		{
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

		private void service_StatusChanged(object sender, EventArgs e)
		{
			if (ServiceStatusChanged != null)
				ServiceStatusChanged(sender, e);
		}

		#endregion

		#region Events

		public event EventHandler ServiceStatusChanged;

		#endregion
	}
}

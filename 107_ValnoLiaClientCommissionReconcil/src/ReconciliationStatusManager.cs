using System;
using System.Threading;
using ValnoLia.Contract.CommissionReconciliationManager;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// Handles a change of the server-side reconciliation state; the response is null when the
	/// server has no reconciliation.
	/// </summary>
	internal delegate bool ReconciliationStatusChangedHandler(ReconciliationStatus status, ReconciliationResponse response);

	/// <summary>
	/// Follows the reconciliation run on the server. InquireReconcileStatus asks once and always
	/// reports; between Initialise and Uninitialise the state is also polled on a timer and
	/// reported when it changes, and on every poll while a run is going on (its step text moves).
	/// </summary>
	internal class ReconciliationStatusManager
	{
		/// <summary>
		/// Time between two polls of the server.
		/// </summary>
		private const int PollInterval = 5000;

		private readonly object _sync = new object();
		private Timer _timer;
		private ReconciliationStatus? _lastStatus;

		public event ReconciliationStatusChangedHandler StatusChanged;

		/// <summary>
		/// Starts polling the server.
		/// </summary>
		public void Initialise()
		{
			lock (_sync)
			{
				if (_timer == null)
					_timer = new Timer(Poll, null, PollInterval, PollInterval);
			}
		}

		/// <summary>
		/// Stops polling; no event is raised by the timer afterwards.
		/// </summary>
		public void Uninitialise()
		{
			lock (_sync)
			{
				if (_timer != null)
				{
					_timer.Dispose();
					_timer = null;
				}
			}
		}

		/// <summary>
		/// Reads the current state from the server and reports it.
		/// </summary>
		public void InquireReconcileStatus()
		{
			ReconciliationResponse response = ReconcileManager.GetReconcileResponse();
			ReconciliationStatus status = GetStatus(response);
			_lastStatus = status;
			OnStatusChanged(status, response);
		}

		private void Poll(object state)
		{
			lock (_sync)
			{
				if (_timer == null)
					return;
			}
			try
			{
				ReconciliationResponse response = ReconcileManager.GetReconcileResponse();
				ReconciliationStatus status = GetStatus(response);
				bool changed = _lastStatus != status;
				_lastStatus = status;
				lock (_sync)
				{
					// Uninitialise may have run (the form closed) while the server answered.
					if (_timer == null)
						return;
				}
				if (changed || status == ReconciliationStatus.Running || status == ReconciliationStatus.Cancelling)
					OnStatusChanged(status, response);
			}
			catch (Exception ex)
			{
				// A failed poll stops the polling, so a lost connection is reported once.
				Uninitialise();
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// The response's StateId carries the status number; no response means no reconciliation
		/// is open.
		/// </summary>
		private static ReconciliationStatus GetStatus(ReconciliationResponse response)
		{
			if (response == null)
				return ReconciliationStatus.Closed;
			return (ReconciliationStatus)response.StateId;
		}

		private void OnStatusChanged(ReconciliationStatus status, ReconciliationResponse response)
		{
			ReconciliationStatusChangedHandler handler = StatusChanged;
			if (handler != null)
				handler(status, response);
		}
	}
}

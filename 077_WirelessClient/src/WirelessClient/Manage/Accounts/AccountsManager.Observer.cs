using System;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// The accounts manager watches the file tasks (add, open, print, delete of a customer's
	/// scanned documents) it starts: a finished task reloads the files shown, a failed one is
	/// reported, and closing the screen (CloseEvent) tells the tasks to stop reporting to it.
	/// </summary>
	public partial class AccountsManager
	{
		/// <summary>Raised when the screen closes (see AccountsManager_Closed).</summary>
		public event EventHandler CloseEvent
		{
			add { closeEvent += value; }
			remove { closeEvent -= value; }
		}

		/// <summary>A file task finished: the files of the customer are read again.</summary>
		public void OnComplete(object state)
		{
			OnTaskCompletedEvent(this, EventArgs.Empty);
		}

		/// <summary>A file task was cancelled by the user; nothing changed on the server.</summary>
		public void OnCancel()
		{
		}

		/// <summary>A file task failed: the failure is logged and shown.</summary>
		public void OnError(string message, Exception exception)
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<string, Exception>(OnError), message, exception);
				return;
			}
			if (exception != null)
			{
				ApplicationClient.WriteExceptionToLog(exception);
			}
			MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}

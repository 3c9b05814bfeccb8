using System;
using System.Drawing;
using System.Windows.Forms;
using WirelessClient;

namespace MelreVex.Wireless.Client.Common.Dialogs
{
	/// <summary>
	/// The "please wait" window shown (usually through DoModal) while a long operation runs. The
	/// operation's finished event is hooked to OnWaitFinished, which closes it. With canAbort the
	/// user may give up: OperationAbort is raised and the window closes; a timeout (milliseconds)
	/// gives up the same way when the operation has not finished by then.
	/// </summary>
	public class WaitDialog : Form
	{
		private readonly Label lblMessage;
		private readonly Button btnAbort;
		private readonly Timer timeoutTimer;
		private readonly ApplicationClient applicationClient;
		private readonly int timeout;
		private bool finished;

		/// <summary>
		/// Raised when the user aborts the wait or the timeout passes before the operation finished.
		/// </summary>
		public event EventHandler OperationAbort;

		public WaitDialog(string message, bool canAbort)
			: this(message, canAbort, null, 0)
		{
		}

		public WaitDialog(string message, bool canAbort, ApplicationClient applicationClient)
			: this(message, canAbort, applicationClient, 0)
		{
		}

		/// <summary>
		/// timeout is in milliseconds; 0 waits until the operation finishes or the user aborts.
		/// </summary>
		public WaitDialog(string message, bool canAbort, ApplicationClient applicationClient, int timeout)
		{
			this.applicationClient = applicationClient;
			this.timeout = timeout;

			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(320, canAbort ? 130 : 100);
			this.Text = ResManager.DefaultMessageCaption;

			this.lblMessage = new Label
			{
				Dock = DockStyle.Top,
				Height = 90,
				TextAlign = ContentAlignment.MiddleCenter,
				Text = message
			};
			this.Controls.Add(this.lblMessage);

			this.btnAbort = new Button
			{
				Text = "Abort",
				Visible = canAbort,
				Size = new Size(90, 26),
				Location = new Point((320 - 90) / 2, 96)
			};
			this.btnAbort.Click += new EventHandler(this.btnAbort_Click);
			this.Controls.Add(this.btnAbort);

			this.timeoutTimer = new Timer();
			if (timeout > 0)
			{
				this.timeoutTimer.Interval = timeout;
				this.timeoutTimer.Tick += new EventHandler(this.timeoutTimer_Tick);
			}
		}

		/// <summary>
		/// The session the awaited operation runs in, when the caller gave it.
		/// </summary>
		public ApplicationClient ApplicationClient
		{
			get { return this.applicationClient; }
		}

		/// <summary>
		/// Changes the text shown; may be called from any thread.
		/// </summary>
		public void SetMessage(string message)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<string>(this.SetMessage), message);
				return;
			}
			this.lblMessage.Text = message;
		}

		/// <summary>
		/// Handler for the operation's finished event: closes the window. It may be raised from a
		/// worker thread, and before the window is shown.
		/// </summary>
		public void OnWaitFinished(object sender, EventArgs e)
		{
			this.finished = true;
			if (this.IsDisposed)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(this.OnWaitFinished), sender, e);
				return;
			}
			this.timeoutTimer.Stop();
			if (this.Visible)
			{
				this.Close();
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Finished before it was shown: nothing left to wait for.
			if (this.finished)
			{
				this.Close();
				return;
			}
			if (this.timeout > 0)
			{
				this.timeoutTimer.Start();
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			this.timeoutTimer.Stop();
			base.OnFormClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.timeoutTimer.Dispose();
			}
			base.Dispose(disposing);
		}

		private void btnAbort_Click(object sender, EventArgs e)
		{
			this.Abort();
		}

		private void timeoutTimer_Tick(object sender, EventArgs e)
		{
			this.Abort();
		}

		private void Abort()
		{
			this.timeoutTimer.Stop();
			if (this.finished)
			{
				return;
			}
			EventHandler handler = this.OperationAbort;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
			this.Close();
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// The small window a card terminal driver shows while a card payment runs: one line per
	/// status message, newest last. It stays on top without taking the focus from the register.
	/// </summary>
	public class StatusForm : Form
	{
		private readonly ListBox lstMessages = new ListBox();
		private readonly Timer closeTimer = new Timer();

		public StatusForm()
		{
			Text = "PIN Pad";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			TopMost = true;
			ClientSize = new Size(360, 160);

			lstMessages.Dock = DockStyle.Fill;
			lstMessages.IntegralHeight = false;
			lstMessages.SelectionMode = SelectionMode.None;
			Controls.Add(lstMessages);

			closeTimer.Tick += closeTimer_Tick;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// Adds a line and scrolls to it; an empty message adds nothing.
		/// </summary>
		public void AddStatusMessage(string message)
		{
			if (string.IsNullOrEmpty(message) || IsDisposed)
				return;
			lstMessages.Items.Add(message);
			lstMessages.TopIndex = lstMessages.Items.Count - 1;
			lstMessages.Refresh();
		}

		public void ClearAllMessages()
		{
			closeTimer.Stop();
			lstMessages.Items.Clear();
		}

		/// <summary>
		/// Closes the window after delay milliseconds; showing it again before then cancels the
		/// close.
		/// </summary>
		public void CloseWithDelay(int delay)
		{
			closeTimer.Stop();
			closeTimer.Interval = Math.Max(1, delay);
			closeTimer.Start();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
				closeTimer.Stop();
			base.OnVisibleChanged(e);
		}

		private void closeTimer_Tick(object sender, EventArgs e)
		{
			closeTimer.Stop();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				closeTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}

using System;
using System.Windows.Forms;

namespace QUAVIRA.SimpleWebBrowser
{
	/// <summary>
	/// The ActiveX web browser that also tells when the page closes its own window (a script's
	/// window.close()), which the plain control does not report.
	/// </summary>
	public class AxWebBrowserWrapper : AxSHDocVw.AxWebBrowser
	{
		public delegate void onClosingWindowHandler();

		/// <summary>Raised when the browser window is destroyed by the page.</summary>
		public event onClosingWindowHandler ClosingWindowEvent;

		private const int WM_DESTROY = 0x0002;
		private const int WM_PARENTNOTIFY = 0x0210;

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PARENTNOTIFY && (m.WParam.ToInt64() & 0xFFFF) == WM_DESTROY)
			{
				onClosingWindowHandler handler = ClosingWindowEvent;
				if (handler != null)
				{
					handler();
				}
			}
			base.WndProc(ref m);
		}
	}
}

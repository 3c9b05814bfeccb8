/*
 * Makes the wrapped control treat a right-button release as a left click: before passing on
 * WM_RBUTTONUP, it sends the same message, relabelled as left-button down and then up, to the
 * window procedure.
 */
using WirelessClient.CommonLibrary;
using System.Windows.Forms;

namespace WirelessClient.CommonLibrary
{
	public class RClickMouseNativeWindow : NativeWindowInControl
	{
		public RClickMouseNativeWindow(Control ctl): base(ctl)
		{

		}

		[System.Security.Permissions.PermissionSet( System.Security.Permissions.SecurityAction.Demand,  Name="FullTrust")]
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == Win32API.WM_RBUTTONUP)
			{
				
				m.Msg = Win32API.WM_LBUTTONDOWN;
				base.WndProc(ref m);

				m.Msg = Win32API.WM_LBUTTONUP;
				base.WndProc(ref m);

				// Restores the message number so the final call passes the original right-button
				// release.
				m.Msg = Win32API.WM_RBUTTONUP;
			}

			base.WndProc(ref m);
		}
	}
}

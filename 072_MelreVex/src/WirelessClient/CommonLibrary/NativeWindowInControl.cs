/*
 * Attaches a NativeWindow to a control's window handle each time that handle is created and
 * releases it on destroy, so subclasses can override WndProc to see the control's messages. A
 * handle that already exists when the constructor runs is not attached.
 */
using System;
using System.Windows.Forms;

namespace WirelessClient.CommonLibrary
{
	/// <summary>
	/// Summary description for WebBrowserMouseHandler.
	/// </summary>
	public class NativeWindowInControl : NativeWindow
	{
		protected Control parent;
		public NativeWindowInControl(Control parent)
		{
			parent.HandleCreated += new EventHandler(OnHandleCreated);
			parent.HandleDestroyed += new EventHandler(OnHandleDestroyed);
			this.parent = parent;
		}

		internal void OnHandleCreated(object sender, EventArgs e)
		{
			AssignHandle(((Control)sender).Handle);
		}

		internal void OnHandleDestroyed(object sender, EventArgs e)
		{
			ReleaseHandle();
		}
	}
}

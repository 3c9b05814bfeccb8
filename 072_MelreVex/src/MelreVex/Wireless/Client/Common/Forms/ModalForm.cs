using System.Drawing;
using System.Windows.Forms;
using WirelessClient;

namespace MelreVex.Wireless.Client.Common.Forms
{
	/// <summary>
	/// Base of the client's windows that open other windows modally inside the main window: the
	/// cash register, the wizards, the search pages. DoModal (from WirelessBaseForm) shows a child
	/// in front and keeps this window disabled until the child closes.
	/// </summary>
	public class ModalForm : WirelessBaseForm
	{
		public ModalForm()
		{
		}

		/// <summary>A window of the given client (the product manager, the product lookup's search page).</summary>
		public ModalForm(ApplicationClient applicationClient) : base(applicationClient)
		{
		}

		/// <summary>
		/// The child shown by DoModal, or null.
		/// </summary>
		protected internal Form _modalChildForm
		{
			get { return this.ModalChild; }
		}

		/// <summary>
		/// True exactly while a child shown by DoModal holds this window.
		/// </summary>
		protected internal bool Blocked
		{
			get { return this.ModalChild != null; }
		}

		/// <summary>
		/// Places the window outside every screen before it is shown, so that it runs (a browser
		/// in it loads) without being seen; it stays out of the taskbar.
		/// </summary>
		public void MakeOffscreen()
		{
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
			Rectangle all = SystemInformation.VirtualScreen;
			this.Location = new Point(all.Left - this.Width - 100, all.Top - this.Height - 100);
		}
	}
}

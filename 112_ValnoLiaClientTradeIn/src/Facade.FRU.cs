using System;
using System.Windows.Forms;
using ValnoLia.Client.TradeIn.UI.FRU;

namespace ValnoLia.Client.TradeIn
{
	public static partial class Facade
	{
		/// <summary>
		/// Shows the refund and replace screen. Returns its document (the returned and new phones
		/// and the account date) when the user processes it, or null when it is cancelled.
		/// </summary>
		public static object ChooseFRUProducts()
		{
			using (FRUProcessScreen screen = new FRUProcessScreen())
			{
				// The documents' FormBase makes itself an MDI child of the main window; a modal
				// dialog can't be one (as SerialScanner clears it before its scanner's ShowDialog).
				screen.MdiParent = null;
				if (screen.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) != DialogResult.OK)
				{
					return null;
				}
				return screen.Document;
			}
		}
	}
}

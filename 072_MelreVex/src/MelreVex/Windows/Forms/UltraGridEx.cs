using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace MelreVex.Windows.Forms
{
	/// <summary>
	/// Descrição resumida de UltraGridEx.
	/// </summary>
	public class UltraGridEx : UltraGrid
	{
		private System.ComponentModel.Container components = null;

		public UltraGridEx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Subscribes to the shared filter's event so this grid can be listed whenever a window
			// activation message is seen; the Dispose override unsubscribes, otherwise the static
			// filter would keep the grid alive.
			UnlockGridMsgFilter.Instance.UltraGridLockedDamage+=new UltraGridLockedDamageHandler(Instance_UltraGridLockedDamage);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				UnlockGridMsgFilter.Instance.UltraGridLockedDamage -= new UltraGridLockedDamageHandler(Instance_UltraGridLockedDamage);

				if(components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				// On these activation and system messages the grid tries to put its active cell
				// back into edit mode before normal processing.
				case 0x0006:
				case 0x0086:
				case 0x0112:
				case 0x0222:
					MelreVex.Windows.Forms.UnlockGridMsgFilter.UnlockGrid(this);
					break;
			}
			base.WndProc (ref m);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region UltraGridLockedDamage
		private void Instance_UltraGridLockedDamage(object sender, UltraGridLockedDamageEventArgs e)
		{
			e.AppendGrid(this);
		}
		#endregion
	}
}

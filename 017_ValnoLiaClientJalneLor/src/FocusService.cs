/*
 * Each time the equipment source option changes, this clears the MEID box and focuses it so the
 * next scan lands there. Invoke does nothing.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.JalneLor
{
	internal class FocusService : ScanningScreenServiceBase
	{
		#region Constructors

		protected override void OnInitialized()
		{
			Screen.optionSetEqupment.ValueChanged += new EventHandler(optionSetEqupment_ValueChanged);
		}

		#endregion

		#region Methods

		public override void Invoke(params object[] argsobject)
		{
		}

		#endregion

		#region Event handling

		private void optionSetEqupment_ValueChanged(object sender, EventArgs e)
		{
			Screen.textEditorMEID.Clear();
			Screen.textEditorMEID.Focus();
			// Pumps pending messages so the clear and focus are processed before the handler
			// returns.
			Application.DoEvents();
		}

		#endregion
	}
}

/*
 * Keeps OK enabled, and bound to Enter through AcceptButton, only while the MEID box holds
 * non-whitespace text. The check runs again on every text change.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.JalneLor
{
	internal class ScanningService : ScanningScreenServiceBase
	{
		#region Constructors

		protected override void OnInitialized()
		{
			Screen.textEditorMEID.TextChanged += new EventHandler(textEditorMEID_TextChanged);
		}

		#endregion

		#region Methods

		public override void Invoke(params object[] argsobject)
		{
			// Whitespace-only text counts as empty. For example, "   " disables OK and clears
			// AcceptButton.
			bool isFilled = (!string.IsNullOrEmpty((Screen.textEditorMEID.Text ?? string.Empty).Trim()));

			Screen.buttonOK.Enabled = isFilled;
			Screen.AcceptButton = (isFilled) ? Screen.buttonOK : null;
		}

		#endregion

		#region Event handling

		private void textEditorMEID_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.Invoke();
			}
		}

		private void textEditorMEID_TextChanged(object sender, EventArgs e)
		{
			this.Invoke();
		}

		#endregion
	}
}

/*
 * Closes the MEID dialog with a Cancel result, either from the Cancel button or when the service
 * is invoked directly.
 */
using System;

using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;

namespace ValnoLia.Client.JalneLor
{
	internal class CancelService : ScanningScreenServiceBase
	{
		#region Constructors

		protected override void OnInitialized()
		{
			Screen.buttonCancel.Click += new EventHandler(buttonCancel_Click);
		}

		#endregion

		#region Methods

		public override void Invoke(params object[] argsobject)
		{
			// DialogResult is set before Close so that ShowDialog in Facade.Process returns Cancel
			// and ends the flow.
			Screen.DialogResult = DialogResult.Cancel;
			Screen.Close();
		}

		#endregion

		#region Event handling

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Invoke();
		}

		#endregion
	}
}

/*
 * Fills the unclaimed-file path from a file dialog or clears it, depending on which editor button
 * was pressed.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
	internal class SelectUnclaimedFileService : ReconciliationManagerServiceBase
	{
		protected override void OnInitialized()
		{
			Manager.textUnclaimedFile.EditorButtonClick += new EditorButtonEventHandler(FilePath_EditorButtonClick);
		}

		public override void Invoke()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Unclaimed (Excel) files (*.xls)|*.xls|Unclaimed (Excel 2007) files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
			dialog.Title = "Select an unclaimed file to load";
			// Cancelling the dialog leaves the current path unchanged.
			if (dialog.ShowDialog() == DialogResult.OK)
				Manager.textUnclaimedFile.Text = dialog.FileName;
			dialog.Dispose();
		}

		private void FilePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			// A button whose Tag is 0 opens the dialog, and any other integer Tag clears the path.
			if ((int)e.Button.Tag == 0)
				Invoke();
			else
				Manager.textUnclaimedFile.Text = string.Empty;
		}
	}
}

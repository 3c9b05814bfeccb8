/*
 * Fills the reconciliation input path from a file dialog offering xls, xlsx and csv files, or
 * clears it, depending on which editor button was pressed.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
	internal class SelectXlsFileService : ReconciliationManagerServiceBase
	{
		protected override void OnInitialized()
		{
			Manager.textXlsFilePath.EditorButtonClick += new EditorButtonEventHandler(FilePath_EditorButtonClick);
		}

		public override void Invoke()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Excel files (*.xls)|*.xls|Excel files 2007 (*.xlsx)|*.xlsx|CSV files (*.csv)|*.csv|All files (*.*)|*.*";
				dialog.Title = "Select an Excel file";
				if (dialog.ShowDialog() == DialogResult.OK)
					Manager.textXlsFilePath.Text = dialog.FileName;
			}
		}

		private void FilePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			// Tag 0 opens the dialog. Any other integer Tag empties the path, and the binding
			// copies that into Request.XlsFilePath.
			if ((int)e.Button.Tag == 0)
				Invoke();
			else
				Manager.textXlsFilePath.Text = string.Empty;
		}
	}
}

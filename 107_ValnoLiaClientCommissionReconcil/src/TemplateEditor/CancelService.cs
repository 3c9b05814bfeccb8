/*
 * Closes the template editor with a Cancel result when its Cancel button is clicked.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Contract.CommissionReconciliationManager;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	internal class CancelService : TemplateEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.buttonCancel.Click += new EventHandler(ButtonCancel_Click);
		}

		public override void Invoke()
		{
			// DialogResult is set before Close, so a caller of ShowDialog reads Cancel.
			Editor.DialogResult = DialogResult.Cancel;
			Editor.Close();
		}

		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			Invoke();
		}
	}
}

/*
 * Opens the reconciliation editor as a modeless window; any exception while creating or showing it
 * goes to WorkspaceCore.HandleException instead of propagating.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	internal class ReconciliationEditorComponent
	{
		#region Public Methods
		public static void OpenReconciliationEditor()
		{
			try
			{
				ReconciliationEditorForm form = new ReconciliationEditorForm();
                form.Show();
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
		#endregion
	}
}

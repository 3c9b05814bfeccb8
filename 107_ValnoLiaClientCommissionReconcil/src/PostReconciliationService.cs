/*
 * Posts the loaded reconciliation after asking the user for a post date, then closes the editor on
 * success. At initialization the service is enabled only when IsPermitted returns true.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Contract.CommissionReconciliationManager;
using ValnoLia.Client.CommissionReconciliationManager.Properties;
using ValnoLia.Documents.UI;
using MelreVex.Wireless;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	class PostReconciliationService : ReconciliationEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Status = IsPermitted() ? ServiceStatuses.Normal | ServiceStatuses.Enable : ServiceStatuses.Normal | ServiceStatuses.Disable;
		}
		

		public override void Invoke()
		{
			DateTime postDate;
			// When AskForPost returns false, nothing is posted.
			if (!ReconcilePostForm.AskForPost(Editor, out postDate))
			{
				return;
			}
			// Posting on today's date needs an extra Yes/No confirmation, and answering No
			// abandons the post.
			if (postDate.Equals(DateTime.Today))
			{
				if (System.Windows.Forms.MessageBox.Show(Editor, Resources.PostDateWarning, WorkspaceCore.MessageBoxCaption,
			    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					return;
				}
			}
			try
			{
				ReconcileManager.PostReconcile(Editor.Reconciliation.ProcessId, postDate);
			}
			catch (WirelessException e)
			{
				System.Windows.Forms.MessageBox.Show(Editor, e.Message, WorkspaceCore.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(Editor, Resources.ErrorPostReconcileGeneral,
					WorkspaceCore.MessageBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				WorkspaceCore.HandleException(e);
				return;
			}

			// Inform
			System.Windows.Forms.MessageBox.Show(Editor, Resources.ReconciliationPostSuccessfully, WorkspaceCore.MessageBoxCaption,
				System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			Editor.Close();
		}
	}
}

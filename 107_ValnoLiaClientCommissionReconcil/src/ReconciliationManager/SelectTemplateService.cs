/*
 * Lets the user pick a reconciliation template from the template name editor's button, after a
 * permission check, and writes the choice into the request and the editor text.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using WirelessClient;
using ValnoLia.Documents.UI.Components;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
	internal class SelectTemplateService : ReconciliationManagerServiceBase
	{
		protected override void OnInitialized()
		{
			Manager.textTemplateName.EditorButtonClick += new EditorButtonEventHandler(FilePath_EditorButtonClick);
		}

		public override void Invoke()
		{
			if (!ApplicationClient.CheckPermission("M014A006", true))
				return;

			try
			{
				ValnoLia.Contract.CommissionReconciliationManager.TemplateShort template = TemplateManagerComponent.ChooseTemplate();
				if (template != null)
				{
					// Template is assigned before the text because the text change triggers the
					// dealer-code update, which reads Request.Template.CarrierId.
					Manager.Request.Template = template;
					Manager.textTemplateName.Text = string.Format("{0} \\ {1}", template.Name, template.CarrierName);
					(Services["Start"] as RunReconcileService).ClearErrors();
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		private void FilePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			Invoke();
		}
	}
}

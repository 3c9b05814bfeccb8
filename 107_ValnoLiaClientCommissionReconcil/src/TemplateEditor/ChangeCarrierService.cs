/*
 * Reloads the template's commission list for the carrier chosen in the carrier combo, each time
 * that combo's selection changes.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Contract.CommissionReconciliationManager;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	/// <summary>
	/// Summary description for ChangeCarrierService.
	/// </summary>
	internal class ChangeCarrierService : TemplateEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.comboCarrier.SelectionChanged += new EventHandler(ComboCarrier_SelectionChanged);
		}

		public override void Invoke()
		{
			try
			{
				FieldMapValueCommissionCollection commissions = ReconcileManager.GetCommissionsForCarrier((int)Editor.comboCarrier.Value);
				// Copy fills Template.Commissions from the carrier's list. If the lookup throws,
				// Copy is skipped and the error is reported.
				Editor.Template.Commissions.Copy(commissions);
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		private void ComboCarrier_SelectionChanged(object sender, EventArgs e)
		{
			// Only a service Tag holding false suppresses the reload, while a null or true Tag
			// lets it run.
			if (Tag is bool && !((bool)Tag))
				return;
			Invoke();
		}
	}
}

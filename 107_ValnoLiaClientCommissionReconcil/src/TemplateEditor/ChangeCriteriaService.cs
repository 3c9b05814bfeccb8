/*
 * Enables or disables the two overwrite-plan checkboxes whenever the formula combo selection
 * changes, based on the selected formula's criteria text.
 */
using System;
using System.Windows.Forms;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Contract.CommissionReconciliationManager;
using Infragistics.Win.UltraWinEditors;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	internal class ChangeCriteriaService : TemplateEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.comboFormula.SelectionChanged += new EventHandler(Combo_SelectionChanged);
		}

		public override void Invoke()
		{
			try
			{
				// Contains is an ordinal, case-sensitive match. Criteria text such as PlanCode = 5
				// disables both boxes, while plancode = 5 leaves them enabled. Any exception is
				// reported and leaves the boxes as they were.
				bool planInCriteria = Editor.Template.Formulas.GetFormulaById(Editor.Template.SelectedFormulaId).CriteriaText.Contains("PlanCode");
				Editor.checkOverwritePlan.Enabled = !planInCriteria;
				Editor.checkOverwritePlanCode.Enabled = !planInCriteria;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		private void Combo_SelectionChanged(object sender, EventArgs e)
		{
			Invoke();
		}
	}
}

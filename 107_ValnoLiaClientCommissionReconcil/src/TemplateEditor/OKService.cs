/*
 * Validates and saves the template being edited when OK is clicked, then closes the editor with an
 * OK result. Failed validation opens a modal error list and highlights errors on the editor
 * instead of saving. Those highlights are cleared by any change to the name, sheet, first row or
 * one of the five grids.
 */
using System;
using System.Windows.Forms;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	internal class OKService : TemplateEditorServiceBase
	{
		private ErrorHighlighter _highlighter;

		protected override void OnInitialized()
		{
			_highlighter = new ErrorHighlighter(Editor);

			Editor.buttonOK.Click += new EventHandler(ButtonOK_Click);

			Editor.textTemplateName.TextChanged += new EventHandler(Editor_HideError);
			Editor.textSheet.TextChanged += new EventHandler(Editor_HideError);
			Editor.numericFirstRow.ValueChanged += new EventHandler(Editor_HideError);
			Editor.gridActions.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);
			Editor.gridActions.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);

			Editor.gridProductTypes.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);
			Editor.gridProductTypes.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);

			Editor.gridCommissions.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);
			Editor.gridCommissions.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);

			Editor.gridMaps.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);
			Editor.gridMaps.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);

			Editor.gridPaymentRules.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);
			Editor.gridPaymentRules.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(Grid_HideError);
		}

		public override void Invoke()
		{
			try
			{
				_highlighter.ClearAllError();

				// All checks are gathered first, and nothing is saved while any error exists.
				TemplateEditorErrorsCollection result = new TemplateEditorErrorsCollection(Editor);
				if (result.HasErrors())
				{
					TemplateErrorListForm errorListForm = new TemplateErrorListForm(result);
					errorListForm.MdiParent = null;
					errorListForm.ShowDialog(Editor);

					ErrorHighlighter highlighter = new ErrorHighlighter(Editor);
					// If the user picked an error in the list, only that one is highlighted, with
					// true. Otherwise every error is highlighted with false, and then the first
					// one again with true.
					if (errorListForm.SelectedError != null)
						highlighter.Highlight(errorListForm.SelectedError, true);
					else
					{
						foreach (ErrorInfo error in result)
							highlighter.Highlight(error, false);
						highlighter.Highlight(result[0], true);
					}
					errorListForm.Dispose();
					return;
				}

				// An Id of -1 marks a template not yet stored, and only then is the id returned by
				// SaveTemplate written back. For example, -1 becomes the returned id, while an
				// existing id such as 12 is kept.
				bool isNewTemplate = Editor.Template.Id == -1;
				int id = ReconcileManager.SaveTemplate(Editor.Template);

				if (isNewTemplate)
					Editor.Template.Id = id;

				MessageBox.Show(string.Format(Properties.Resources.TemplateSavedOK, Editor.Template.Name), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				Editor.DialogResult = DialogResult.OK;
				Editor.Close();
			}
			catch (Exception ex)
			{
				// A failed save is reported and the editor stays open, because setting
				// DialogResult and calling Close come after the save.
				WorkspaceCore.HandleException(ex);
			}
		}

		private void Editor_HideError(object sender, EventArgs e)
		{
			_highlighter.ClearAllError();
		}

		private void Grid_HideError(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			_highlighter.ClearAllError();
		}
		
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			Invoke();
		}
	}
}

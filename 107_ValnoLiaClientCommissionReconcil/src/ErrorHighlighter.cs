using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// Shows form errors inside the editor it was given: it switches to the tab that owns the
	/// control, reveals the error line the control's Tag names, and puts the matching grid cell
	/// into edit mode.
	/// </summary>
	internal class ErrorHighlighter
	{
		private Control _editor;

		public ErrorHighlighter(Control editor)
		{
			_editor = editor;
		}

		/// <summary>
		/// When isswitchtab is false, the tab and focus stay as they are; only the error line and
		/// the grid cell are changed.
		/// </summary>
		public void Highlight(ErrorInfo error, bool isswitchtab)
		{
			try
			{
				if (isswitchtab)
				{
					UltraTabPageControl tabPage = GetOwningTab(error.Control);
					if (tabPage != null)
					{
						tabPage.TabControl.SelectedTab = tabPage.Tab;
					}

					error.Control.Focus();
					error.Control.Select();
				}

				// Control.Tag names the companion error line, looked up among the siblings first,
				// then among the grandparent's children.
				string secondaryControl = Convert.ToString(error.Control.Tag);
				if (!string.IsNullOrEmpty(secondaryControl))
				{
					if (error.Control.Parent.Controls.ContainsKey(secondaryControl))
						error.Control.Parent.Controls[secondaryControl].Visible = true;
					else if (error.Control.Parent.Parent != null && error.Control.Parent.Parent.Controls.ContainsKey(secondaryControl))
						error.Control.Parent.Parent.Controls[secondaryControl].Visible = true;
				}

				TableErrorInfo terror = error as TableErrorInfo;
				if (terror != null)
				{
					UltraGrid grid = terror.Control as UltraGrid;
					if (grid == null)
						return;
					try
					{
						grid.BeginUpdate();
						foreach (UltraGridRow row in grid.Rows)
						{
							// Rows are matched by reference to the bound list object; only the
							// first match is selected.
							if (row.ListObject == terror.ListObject)
							{
								row.Selected = true;
								if (!string.IsNullOrEmpty(terror.CellIndex))
								{
									row.Cells[terror.CellIndex].Selected = true;
									row.Cells[terror.CellIndex].Activate();
									grid.PerformAction(UltraGridAction.EnterEditMode);
								}
								break;
							}
						}
					}
					finally
					{
						grid.EndUpdate();
					}
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Hides every error line of the editor, at any depth.
		/// </summary>
		public void ClearAllError()
		{
			ProcessErrors(_editor);
		}

		private UltraTabPageControl GetOwningTab(Control control)
		{
			Control ownerControl = control.Parent;
			while (ownerControl != null)
			{
				if (ownerControl is UltraTabPageControl)
				{
					return ownerControl as UltraTabPageControl;
				}
				ownerControl = ownerControl.Parent;
			}
			return null;
		}

		private void ProcessErrors(Control parent)
		{
			if (parent == null)
				return;
			foreach (Control control in parent.Controls)
			{
				if (control is ErrorLineControl)
				{
					control.Visible = false;
				}
				ProcessErrors(control);
			}
		}
	}
}

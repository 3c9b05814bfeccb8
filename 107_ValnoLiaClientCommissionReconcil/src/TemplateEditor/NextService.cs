/*
 * Moves the template editor one tab forward and enables the Next button only while the active tab
 * index is below 3.
 */
using System;
using System.Windows.Forms;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using Infragistics.Win.UltraWinTabControl;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	/// <summary>
	/// Summary description for NextService.
	/// </summary>
	internal class NextService : TemplateEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.buttonNext.Click += new EventHandler(ButtonNext_Click);
			Editor.tabControl.ActiveTabChanged += new ActiveTabChangedEventHandler(TabControl_ActiveTabChanged);
		}

		public override void Invoke()
		{
			try
			{
				int index = Editor.tabControl.SelectedTab.Index;
				// From index 3 nothing happens. From index 2 the editor moves to tab 3, and the
				// tab-changed handler then disables Next.
				if (index < 3)
					Editor.tabControl.SelectedTab = Editor.tabControl.Tabs[index + 1];
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		private void ButtonNext_Click(object sender, EventArgs e)
		{
			Invoke();
		}

		private void TabControl_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
		{
			try
			{

				// A null event argument leaves the button state unchanged, and errors are reported
				// instead of thrown.
				if (e != null)
					Editor.buttonNext.Enabled = e.Tab.Index < 3;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
	}
}

/*
 * Moves the template editor one tab back and enables the Prev button only while the active tab is
 * not the first one.
 */
using System;
using System.Windows.Forms;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Contract.CommissionReconciliationManager;
using Infragistics.Win.UltraWinTabControl;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	/// <summary>
	/// Summary description for PrevService.
	/// </summary>
	internal class PrevService : TemplateEditorServiceBase
	{
		protected override void OnInitialized()
		{
			Editor.buttonPrev.Click += new EventHandler(ButtonPrev_Click);
			Editor.tabControl.ActiveTabChanged += new ActiveTabChangedEventHandler(TabControl_ActiveTabChanged);
		}

		public override void Invoke()
		{
			try
			{
				int index = Editor.tabControl.SelectedTab.Index;
				// On the first tab nothing happens. From index 1 the editor moves to tab 0, and
				// the tab-changed handler then disables Prev.
				if (index > 0)
					Editor.tabControl.SelectedTab = Editor.tabControl.Tabs[index - 1];
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		private void ButtonPrev_Click(object sender, EventArgs e)
		{
			Invoke();
		}

		private void TabControl_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
		{
			try
			{

				// A null event argument leaves the button as it was, and any exception is reported
				// rather than thrown.
				if (e != null)
					Editor.buttonPrev.Enabled = e.Tab.Index > 0;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
	}
}

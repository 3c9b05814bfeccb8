using System;
using System.Windows.Forms;
using ValnoLia.Client.CRM.Properties;

namespace ValnoLia.Client.CRM.FilterScreen
{
	/// <summary>
	/// The customer list (filter) wizard: its pages, and a Clear button that the criteria pages
	/// show to empty their choices (FilterPageBase.OnClear). FilterScreen.Controller drives it.
	/// </summary>
	internal class FilterScreenWizard : WizardFormBase
	{
		private Button buttonClear;

		public FilterScreenWizard()
		{
			Text = Resources.FilterWizardCaption;

			buttonClear = new Button();
			buttonClear.Name = "buttonClear";
			buttonClear.Size = new System.Drawing.Size(85, 25);
			buttonClear.Text = "Clear";
			buttonClear.Visible = false;
			buttonClear.Click += new EventHandler(buttonClear_Click);
			PanelButtons.Controls.Add(buttonClear);

			AddPage(new InitializePage());
			AddPage(new CommonPage());
			AddPage(new CarrierScreenPage());
			AddPage(new ActivatedPhonePage());
			AddPage(new ProspectUsersPage());
			AddPage(new FilterPreviewPage());
		}

		/// <summary>
		/// Shows or hides the Clear button; each criteria page asks for it when shown.
		/// </summary>
		public void ShowClearButton(bool show)
		{
			RunOnFormThread(delegate { buttonClear.Visible = show; });
		}

		/// <summary>
		/// Ends the wizard as completed: the filter is saved, so the caller refreshes its list
		/// (CRMComponent.OpenFilterWizard returns true for DialogResult.OK).
		/// </summary>
		public void Complete()
		{
			RunOnFormThread(delegate { DialogResult = DialogResult.OK; });
			((IWizard)this).Close();
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			FilterPageBase page = ActivePage as FilterPageBase;
			if (page != null)
				page.OnClear();
		}
	}
}

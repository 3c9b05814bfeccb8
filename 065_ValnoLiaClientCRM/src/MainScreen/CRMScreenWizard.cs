using System.Data;
using Infragistics.Win.UltraWinGrid;
using Resources = ValnoLia.Client.CRM.Properties.Resources;

namespace ValnoLia.Client.CRM.MainScreen
{
	/// <summary>
	/// The CRM wizard opened from the menu: the front page, the customer list and template
	/// managers, and the campaign pages. MainScreen.Controller drives it.
	/// </summary>
	internal class CRMScreenWizard : WizardFormBase
	{
		public CRMScreenWizard()
		{
			Text = Resources.MainWizardHeader;

			AddPage(new FrontPage());
			AddPage(new CustomerListsPage());
			AddPage(new TemplateListPage());
			AddPage(new CustomerTypePage());
			AddPage(new CampaignPreviewPage());
			AddPage(new CampaignProgressPage());
			AddPage(new CampaignRunErrorPage());
			AddPage(new CampaignMergeErrorPage());
		}

		/// <summary>
		/// The data row of the row selected in the customer list page's grid, or null when none
		/// is selected.
		/// </summary>
		public ValnoLia.CRM.Contract.CRMFilters.FiltersRow GetSelectedFilter()
		{
			CustomerListsPage page = FindPage("CustomerLists") as CustomerListsPage;
			return GetSelectedRow(page.Grid) as ValnoLia.CRM.Contract.CRMFilters.FiltersRow;
		}

		/// <summary>
		/// The data row of the row selected in the template page's grid, or null when none is
		/// selected.
		/// </summary>
		public ValnoLia.CRM.Contract.CRMFilters.TemplatesRow GetSelectedTemplate()
		{
			TemplateListPage page = FindPage("TemplateLists") as TemplateListPage;
			return GetSelectedRow(page.Grid) as ValnoLia.CRM.Contract.CRMFilters.TemplatesRow;
		}

		private DataRow GetSelectedRow(UltraGrid grid)
		{
			DataRow row = null;
			RunOnFormThread(delegate
			{
				UltraGridRow selected = new ValnoLia.Documents.UI.Core.GridHelper(grid).GetRowOnSelection();
				DataRowView view = selected == null ? null : selected.ListObject as DataRowView;
				if (view != null)
					row = view.Row;
			});
			return row;
		}
	}
}

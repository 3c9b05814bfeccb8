using ValnoLia.Client.CRM.Properties;

namespace ValnoLia.Client.CRM.MainScreen
{
	/// <summary>
	/// Drives the CRM wizard. The front page leads to the customer list manager, the template
	/// manager or a campaign: customer type, then the customer list and the template (picked in
	/// the two manager pages), a preview, and the run, which ends on the finish title or on the
	/// error page the run chose.
	/// </summary>
	internal class Controller
	{
		private enum CampaignStep
		{
			CustomerType,
			Filter,
			Template,
			Preview,
			Run
		}

		public void Invoke(IWizard wizard)
		{
			CRMScreenWizard form = (CRMScreenWizard)wizard;

			while (true)
			{
				wizard.SetupButtons(WizardButtons.Next, WizardButtons.Cancel);
				wizard.SetActivePage("FrontPage");
				if (wizard.WaitForResponse() != WizardButtons.Next)
				{
					wizard.Close();
					return;
				}

				bool back;
				switch ((FrontPage.OperationsEnum)wizard.GetData())
				{
					case FrontPage.OperationsEnum.CustomerLists:
						back = ShowManager(wizard, "CustomerLists");
						break;
					case FrontPage.OperationsEnum.Templates:
						back = ShowManager(wizard, "TemplateLists");
						break;
					default:
						back = RunCampaign(wizard, form);
						break;
				}

				// Prev leads back to the front page; every other ending closes the wizard.
				if (!back)
				{
					wizard.Close();
					return;
				}
			}
		}

		/// <summary>
		/// Shows a manager page, where the page's own toolbar does the work. True for Prev.
		/// </summary>
		private static bool ShowManager(IWizard wizard, string key)
		{
			wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Finish);
			wizard.SetActivePage(key);
			return wizard.WaitForResponse() == WizardButtons.Prev;
		}

		/// <summary>
		/// The campaign steps. True when the user goes back to the front page.
		/// </summary>
		private static bool RunCampaign(IWizard wizard, CRMScreenWizard form)
		{
			CampaignSlip slip = new CampaignSlip();
			CampaignStep step = CampaignStep.CustomerType;
			WizardButtons response;

			while (true)
			{
				switch (step)
				{
					case CampaignStep.CustomerType:
						wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Next, WizardButtons.Cancel);
						wizard.SetPageData("CustomerType", slip);
						wizard.SetActivePage("CustomerType");
						response = wizard.WaitForResponse();
						if (response == WizardButtons.Prev)
							return true;
						if (response != WizardButtons.Next)
							return false;
						slip = (CampaignSlip)wizard.GetData();
						step = CampaignStep.Filter;
						break;

					case CampaignStep.Filter:
						wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Next, WizardButtons.Cancel);
						wizard.SetActivePage("CustomerLists");
						response = wizard.WaitForResponse();
						if (response == WizardButtons.Prev)
						{
							step = CampaignStep.CustomerType;
						}
						else if (response == WizardButtons.Next)
						{
							// Next without a selected list keeps the page.
							slip.Filter = form.GetSelectedFilter();
							if (slip.Filter != null)
								step = CampaignStep.Template;
						}
						else
						{
							return false;
						}
						break;

					case CampaignStep.Template:
						wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Next, WizardButtons.Cancel);
						wizard.SetActivePage("TemplateLists");
						wizard.SetWizardTitle(Resources.MainWizardSelectTemplateTitle);
						wizard.SetWizardSubTitle(Resources.MainWizardSelectTemplateSubtitle);
						response = wizard.WaitForResponse();
						if (response == WizardButtons.Prev)
						{
							step = CampaignStep.Filter;
						}
						else if (response == WizardButtons.Next)
						{
							slip.Template = form.GetSelectedTemplate();
							if (slip.Template != null)
								step = CampaignStep.Preview;
						}
						else
						{
							return false;
						}
						break;

					case CampaignStep.Preview:
						wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Next, WizardButtons.Cancel);
						wizard.SetPageData("CampaignPreview", slip);
						wizard.SetActivePage("CampaignPreview");
						response = wizard.WaitForResponse();
						if (response == WizardButtons.Prev)
							step = CampaignStep.Template;
						else if (response == WizardButtons.Next)
							step = CampaignStep.Run;
						else
							return false;
						break;

					default:
						// The progress page runs the campaign once it has the slip and presses Next,
						// Error or State1 itself when the run ends.
						slip.ResetErrorState();
						wizard.SetupButtons();
						wizard.SetActivePage("CampaignProgress");
						wizard.SetData(slip);
						response = wizard.WaitForResponse();

						if (response == WizardButtons.Next)
						{
							wizard.SetWizardTitle(Resources.MainWizardCampaignFinishTitle);
							wizard.SetWizardSubTitle(Resources.MainWizardCampaignFinishSubtitle);
							wizard.SetupButtons(WizardButtons.Finish);
							wizard.WaitForResponse();
							return false;
						}

						string errorPage = response == WizardButtons.State1 ? "CampaignMergeError" : "CampaignRunError";
						wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Finish);
						wizard.SetPageData(errorPage, slip);
						wizard.SetActivePage(errorPage);
						if (wizard.WaitForResponse() != WizardButtons.Prev)
							return false;
						step = CampaignStep.Preview;
						break;
				}
			}
		}
	}
}

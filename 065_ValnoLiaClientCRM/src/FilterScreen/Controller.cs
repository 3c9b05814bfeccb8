using System;
using System.Collections.Generic;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.FilterScreen
{
	/// <summary>
	/// Drives the customer list (filter) wizard: loads the filter the wizard was opened for
	/// (ObjectID; -1 for a new one) into a FilterDocument, then walks the criteria pages (the
	/// common criteria; carrier and activated phone criteria for activated customers, or the
	/// prospect criteria for customer types 1 and 2) to the preview, which saves and runs the
	/// filter. Next on the preview completes the wizard.
	/// </summary>
	internal class Controller
	{
		public void Invoke(IWizard wizard)
		{
			FilterScreenWizard form = (FilterScreenWizard)wizard;

			wizard.SetupButtons(WizardButtons.Cancel);
			wizard.SetActivePage("Initialize");

			FilterDocument document = new FilterDocument();
			try
			{
				document.Merge(CRMManager.LoadFilter(wizard.ObjectID));
				if (document.Filters.Count == 0)
					throw new InvalidOperationException(string.Format("The filter {0} was not found.", wizard.ObjectID));
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				wizard.Close();
				return;
			}
			wizard.Document = document;

			string customerType = document.Filters[0].IsCustomerTypeNull() ? null : document.Filters[0].CustomerType;
			string[] pages = customerType == "1" || customerType == "2"
				? new string[] { "Common", "ProspectUsers", "FilterPreview" }
				: new string[] { "Common", "CarrierScreen", "ActivatedPhone", "FilterPreview" };

			// Each page gets the document once: its SetData binds its controls to it.
			List<string> initialized = new List<string>();
			int step = 0;
			while (true)
			{
				string key = pages[step];
				bool last = step == pages.Length - 1;

				// The preview sets its own buttons while it saves and runs the filter.
				if (!last)
				{
					if (step == 0)
						wizard.SetupButtons(WizardButtons.Next, WizardButtons.Cancel);
					else
						wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Next, WizardButtons.Cancel);
				}

				// The data goes in before the page is shown, since the preview starts its work
				// when shown.
				if (!initialized.Contains(key))
				{
					wizard.SetPageData(key, document);
					initialized.Add(key);
				}
				wizard.SetActivePage(key);

				switch (wizard.WaitForResponse())
				{
					case WizardButtons.Next:
						if (last)
						{
							form.Complete();
							return;
						}
						step++;
						break;

					case WizardButtons.Prev:
						if (step > 0)
							step--;
						break;

					default:
						wizard.Close();
						return;
				}
			}
		}
	}
}

/*
 * Drives the template wizard as a two-page loop: the template type page offers Next or Cancel,
 * then the customer type page offers Prev, Finish or Cancel. Choices are kept across Prev, so
 * going back shows the earlier selection.
 */
namespace ValnoLia.Client.CRM.TemplateWizard
{
	internal class Controller
	{
		public void Invoke(IWizard wizard)
		{

		    var wizardButtons=WizardButtons.None;
            var templateType = TemplateTypes.EMail;
            object customerType = null;

		    while (true)
		    {
			    wizard.SetupButtons(WizardButtons.Next, WizardButtons.Cancel);
			    wizard.SetActivePage("TemplateType");
			    wizard.SetData((int)templateType);
                wizardButtons = wizard.WaitForResponse();
                // Any response other than Next or Cancel falls through to the second page without
                // updating templateType.
                switch(wizardButtons)
			    {
                    case WizardButtons.Next:
                        templateType = (TemplateTypes)wizard.GetData();
                        break;
				    case WizardButtons.Cancel:
					    wizard.Close();
					    return;
			    }

			    wizard.SetupButtons(WizardButtons.Prev, WizardButtons.Finish, WizardButtons.Cancel);
			    wizard.SetActivePage("CustomerType");
			    wizard.SetData(customerType);
                wizardButtons = wizard.WaitForResponse();
                switch(wizardButtons)
			    {
                    case WizardButtons.Prev:
                        customerType = wizard.GetData();
                        continue;
				    case WizardButtons.Cancel:
					    wizard.Close();
					    return;
				    case WizardButtons.Finish:
					    customerType = wizard.GetData();
					    wizard.Close();
					    return;
			    }

			    // Reached only for a response that the second switch does not handle.
			    wizard.Close();
			    return;
		    }
		}
	}
}

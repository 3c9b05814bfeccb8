/*
 * Declares the wizard result: template and customer types, each null unless its page returned an
 * int.
 */
using System.Windows.Forms;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class TemplateWizard : WizardFormBase
	{
	    internal class TemplateWizardSlip
	    {
	        public TemplateTypes? TemplateType;
	        public CustomerTypes? CustomerType;
	    }
    }
}

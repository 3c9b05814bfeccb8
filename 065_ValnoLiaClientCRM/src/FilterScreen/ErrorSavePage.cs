/*
 * Wizard page keyed "ErrorSave" that shows a fixed message that saving the filter failed.
 */
using System.Windows.Forms;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CRM.FilterScreen
{
    internal partial class ErrorSavePage : FilterPageBase
    {
        public override void OnShowPage()
        {
            SetWizardTitle(Resources.FilterWizardErrorPageTitle);
            SetWizardSubTitle(Resources.FilterWizardErrorPageSubtitle);
            // Hides the wizard's clear button; the base class reports any failure to find the
            // wizard.
            this.ShowClearButton(false);
        }

        public ErrorSavePage()
        {
            InitializeComponent();
        }
    }
}

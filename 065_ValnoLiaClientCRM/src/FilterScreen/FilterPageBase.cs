using ValnoLia.Documents.UI;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Common base for the filter wizard pages, holding the CRM and activation extension
    /// references.
    /// </summary>
    internal class FilterPageBase : WizardPageBase
    {
        /// <summary>
        /// Reference to <see cref="ICRMExtension"/> extension.
        /// </summary>
        protected ICRMExtension CRMExtension { get; set; }
        /// <summary>
        /// Reference to <see cref="IActivationModuleExtension"/> extension.
        /// </summary>
        protected IActivationModuleExtension ActivationExtension { get; set; }

        protected void ShowClearButton(bool show)
        {
            try
            {
                // The page must be hosted in a FilterScreenWizard; otherwise the failure goes to
                // HandleException instead of propagating.
                FilterScreenWizard wizard = this.FindForm() as FilterScreenWizard;
                wizard.ShowClearButton(show);
            }
            catch (System.Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Invoked when clear button is pressed.
        /// </summary>
        public virtual void OnClear()
        {
            return;
        }
    }
}

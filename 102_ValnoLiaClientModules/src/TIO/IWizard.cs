#region Using directives

using System.Windows.Forms;

using ValnoLia.Localization;

#endregion
namespace ValnoLia.Client.Modules.TIO
{
	/// <summary>
    /// Interface for Wizard Controls
    /// </summary>
    internal interface IWizard : IWizardPage
    {
		/// <summary>
		/// Setup Buttons for the current active page
		/// </summary>
		/// <param name="buttons"></param>
		void SetupButtons(params WizardButtons[] buttons);
        /// <summary>
        /// Get Current Active Page
        /// </summary>
        /// <returns></returns>
        IWizardPage GetActivePage();
        /// <summary>
        /// Set Active Page By Key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        IWizardPage SetActivePage(string key);
        /// <summary>
        /// Set Datasource and the list to choose from for the active page
        /// </summary>
        void SetData(object data, object list);
		/// <summary>
		/// Close Wizard
		/// </summary>
        void Close();
    }
}

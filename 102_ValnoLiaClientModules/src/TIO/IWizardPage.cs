namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// Interface for Wizard Pages
    /// </summary>
    internal interface IWizardPage
    {
		/// <summary>
		/// Set Datasource for the Wizard Page
		/// </summary>
		/// <param name="data"></param>
        void SetData(object data);
		/// <summary>
		/// Get Datasource from the Page
		/// </summary>
		/// <returns></returns>
        object GetData();
		/// <summary>
		/// Wait for user button click
		/// </summary>
		/// <returns></returns>
		WizardButtons WaitForResponse();
    }
}

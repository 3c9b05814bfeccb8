namespace ValnoLia.Contract.Extensions.DocumentFramework.CRM
{
    /// <summary>
    /// CRM enums name texts a module can replace through the overloads below.
    /// </summary>
    public enum CampaignManager
    {
        ManageCustomerList,
        ManageTemplates,
        RunCampaign
    }

    public enum CustomerType
    {
        AllCustomers,
        ExistingCustomers,
        Prospects
    }

    public enum FilterScreenLabel
    {
        FilterWizardProspectPageSubtitle
    }

    /// <summary>
    /// Overloads are chosen by enum type, so each enum keys its own set of texts.
    /// </summary>
    public interface ICRMExtension
    {
        string GetString(FilterScreenLabel fsl);

        /// <summary>
        /// Caption text for a customer type, separate from its general string.
        /// </summary>
        string GetCustomerTypeCaption(CustomerType ct);
        string GetString(CampaignManager cm);
        string GetString(CustomerType ct);
    }
}

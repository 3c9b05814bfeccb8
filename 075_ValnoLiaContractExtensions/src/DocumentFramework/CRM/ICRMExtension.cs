namespace ValnoLia.Contract.Extensions.DocumentFramework.CRM
{
    /// <summary>
    /// CRM enums name texts a module can replace through the overloads below.
    /// </summary>
    public enum CampaignManager
    {
        ManageCustomerList,
        ManageTemplates,
        RunCampaign,
        CampaignCustomerList = ManageCustomerList,
        CampaignTemplates = ManageTemplates,
        CampaignRun = RunCampaign
    }

    /// <summary>
    /// The customers a CRM list or filter takes; the CRM pages index their options by these
    /// values (all, activated, not activated, prospects).
    /// </summary>
    public enum CustomerType
    {
        AllCustomers = 0,
        All = AllCustomers,
        ExistingCustomers = 1,
        ActivatedCustomers = ExistingCustomers,
        Activated = ExistingCustomers,
        NonActivatedCustomers = 2,
        NonActivatedCustomer = NonActivatedCustomers,
        NonActivated = NonActivatedCustomers,
        Prospects = 3,
        Prospect = Prospects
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

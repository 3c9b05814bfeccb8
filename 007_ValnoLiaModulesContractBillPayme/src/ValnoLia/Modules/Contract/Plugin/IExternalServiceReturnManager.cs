using System.Data;

namespace ValnoLia.Modules.Contract.Plugin
{
    /// <summary>
    /// The return checks of the external services (bill payment plugins) that the receipt
    /// chooser asks before lines of a sale are returned.
    /// </summary>
    public interface IExternalServiceReturnManager
    {
        /// <summary>
        /// Whether returning the given sale lines keeps to the services' return policies; null
        /// counts as no violation.
        /// </summary>
        ValidationResult ValidateExternalServiceReturnPolicies(DataTable items);
    }
}

/*
 * Names which task step was under way when an error arose.
 */
namespace ValnoLia.Wireless.Contract
{
    public enum TaskOperation
    {
        Verification,
        Execution,
        Cancel
    }
}

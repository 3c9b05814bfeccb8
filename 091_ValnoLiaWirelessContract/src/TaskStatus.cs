/*
 * Lifecycle states a task reports through its status change events.
 */
namespace ValnoLia.Wireless.Contract
{
    public enum TaskStatus
    {
        New,
        Pending,
        Running,
        Complete,
        Canceled,
        Error,
        ValidationError
    }
}

/*
 * Service states as powers of two; Status here returns only Enable or Disable.
 */
namespace ValnoLia.Client.PlanOptionCodes
{
    enum ServiceStatuses
    {
        Enable = 1,
        Disable = 2,
        Hidden = 4,
        Checked = 8,
        Unchecked = 16,
    }
}

/*
 * Service status values; each is a distinct power of two.
 */
namespace ValnoLia.Client.JalneLor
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

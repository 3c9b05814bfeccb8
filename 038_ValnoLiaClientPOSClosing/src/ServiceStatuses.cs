/*
 * Status values are distinct bit flags, so they can be combined.
 */
namespace ValnoLia.Client.POSClosing
{
    internal enum ServiceStatuses
    {
        Enable = 0x1,
        Disable = 0x2,
        Hidden = 0x4,
        Checked = 0x8,
        Unchecked = 0x10
    }
}

/*
 * Each value is a distinct single bit, so values can be combined bitwise.
 */
namespace ValnoLia.Client.CommissionReconciliationManager
{
    enum ServiceStatuses
    {
        Enable = 0x0001,
        Disable = 0x0002,
        Hidden = 0x0004,
        Checked = 0x0008,
        Unchecked = 0x0010
    }
}

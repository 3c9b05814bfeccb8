/*
 * Service states as distinct power-of-two values, so they can be OR-combined.
 */
namespace ValnoLia.Client.TradeIn
{
    #region Enums

    internal enum ServiceStatuses
    {
        Enable = 1,
        Disable = 2,
        Hidden = 4,

        Checked = 8,
        Unchecked = 16
    }

    #endregion
}

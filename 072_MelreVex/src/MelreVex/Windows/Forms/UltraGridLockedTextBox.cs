/*
 * Declares only a handler delegate taking sender and UltraGridLockedDamageEventArgs.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace MelreVex.Windows.Forms
{
    public delegate void
    UltraGridLockedDamageHandler(
        object sender,
        UltraGridLockedDamageEventArgs e);
}

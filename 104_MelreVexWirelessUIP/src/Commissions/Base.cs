/*
 * Declares the commissions handler signature for an item being checked.
 */
namespace MelreVex.Wireless.UIP.Commissions
{
    public delegate void ItemCheckedHandler(object sender, System.EventArgs e);
}

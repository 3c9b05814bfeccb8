/*
 * Gives read-only access to a totals info slip.
 */
namespace MelreVex.Wireless.Client.Sales
{
    interface ITotalsInfo
    {
        TotalsInfoSlip Slip { get; }
    }

}

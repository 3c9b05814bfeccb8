/*
 * The two states a point-of-sale register can be in: opened or closed.
 */
namespace MelreVex.Wireless.Client.Sales
{
	internal enum POSStatuses
	{
        Opened,
        Closed
    }
}

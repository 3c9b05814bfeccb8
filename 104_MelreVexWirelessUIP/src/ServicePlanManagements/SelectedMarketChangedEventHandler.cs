/*
 * Declares the handler signature for a changed selected market.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	public delegate void SelectedMarketChangedEventHandler (object sender, SelectedMarketChangedEventArgs e);
}

/*
 * Declares the handler signature for a changed selected carrier.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	public delegate void SelectedCarrierChangedEventHandler (object sender, SelectedCarrierChangedEventArgs e);
}

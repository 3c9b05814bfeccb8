/*
 * Declares the service-plan handler signature for an item being checked.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	using System;
	public delegate void ItemCheckedHandler(object sender, EventArgs e);
}

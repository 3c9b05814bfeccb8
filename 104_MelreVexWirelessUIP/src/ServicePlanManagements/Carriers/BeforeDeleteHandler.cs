/*
 * Declares a delete handler whose ref Cancel passes a handler's choice back.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
    using Infragistics.Win.UltraWinGrid;

	public delegate void BeforeDeleteHandler(UltraGridRow row, ref bool Cancel);
}

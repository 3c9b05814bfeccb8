/*
 * Declares a closing handler with a plan group ID and refresh flag.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public delegate void ServiceWindowClosingHandler(int ServicePlanGroupID, bool isRefreshRequered);
}

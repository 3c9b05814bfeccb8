/*
 * Declares an empty service plan option process class with a public constructor.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class ServicePlanOptionProcesses
	{
		public ServicePlanOptionProcesses()
		{
		}
	}
}

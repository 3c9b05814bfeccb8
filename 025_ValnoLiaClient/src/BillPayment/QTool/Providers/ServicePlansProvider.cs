/*
 * Returns a carrier's service plans from the shared ServicePlanManager singleton, passing true as
 * the second argument.
 */
using System.Data;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using WW.Common.Data;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
	public class ServicePlansProvider
	{
		/// <summary>
		/// Static field read once when the class initializes; GetForCarrier does not use it.
		/// </summary>
		private static readonly WirelessDataSet DataSet = WirelessClient.ApplicationClient.dataset;

		private static readonly ServicePlanManager ServicePlanManager = ServicePlanManager.Instance;

		public ServicePlan[] GetForCarrier(Carrier carrier)
		{
			return ServicePlanManager.GetServicePlanByCarrier(carrier, true);
		}
	}
}

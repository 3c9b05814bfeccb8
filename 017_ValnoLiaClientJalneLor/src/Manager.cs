/*
 * Thin client wrapper that forwards each call to the server's IServiceInterface, fetching it from
 * TransportFacade anew on every call. Facade uses it for customers and plans, and OKService uses
 * it for stock checks.
 */
using MelreVex.Wireless.Client;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using ValnoLia.JalneLor.Contract;
using System.Data;
using wsc = WirelessClient;
using wsco=wscommon;

namespace ValnoLia.Client.JalneLor
{
	internal class Manager
	{
		#region methods

		internal bool IsInStockEqupment(string serial)
		{
			IServiceInterface service = TransportFacade.GetServerService(typeof(IServiceInterface)) as IServiceInterface;
			// The stock check is scoped to the store the current user is logged in to.
			return service.IsInStockEqupment(serial, WorkspaceCore.GetCurrentLoginedStoreID());
		}
		internal DataTable GetSystemCustomer()
		{
			IServiceInterface service = TransportFacade.GetServerService(typeof(IServiceInterface)) as IServiceInterface;
			return service.GetSystemCustomer();
		}
		/// <summary>
		/// Returns the DataSet that Facade.CreateActivation reads, with a Plan table and a Codes
		/// table.
		/// </summary>
		internal DataSet FillInPlanes(string plancode, string[] planoptions)
		{
			IServiceInterface service = TransportFacade.GetServerService(typeof(IServiceInterface)) as IServiceInterface;
			return service.FillInPlanes(plancode, planoptions);
		}
		internal decimal GetBillPaymentAmount(string query, int store, int terminalid)
		{
			IServiceInterface service = TransportFacade.GetServerService(typeof(IServiceInterface)) as IServiceInterface;
			return service.GetBillPaymentAmount(query, store, terminalid);
		}

		#endregion
	}
}

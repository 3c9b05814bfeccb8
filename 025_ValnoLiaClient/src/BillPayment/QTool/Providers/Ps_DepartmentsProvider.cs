using System.Linq;

using WW.Common.Data;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
	/// <summary>
	/// The product departments as the client's data set holds them.
	/// </summary>
	public class Ps_DepartmentsProvider
	{
		public WirelessDataSet.ps_DepartmentsRow[] GetAll()
		{
			return WirelessClient.ApplicationClient.dataset.ps_Departments.Cast<WirelessDataSet.ps_DepartmentsRow>().ToArray();
		}
	}
}

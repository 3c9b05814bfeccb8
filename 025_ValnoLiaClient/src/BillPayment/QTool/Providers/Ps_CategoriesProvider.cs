using System.Linq;

using WW.Common.Data;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
	/// <summary>
	/// The product categories as the client's data set holds them.
	/// </summary>
	public class Ps_CategoriesProvider
	{
		public WirelessDataSet.ps_CategoriesRow[] GetAll()
		{
			return WirelessClient.ApplicationClient.dataset.ps_Categories.Cast<WirelessDataSet.ps_CategoriesRow>().ToArray();
		}
	}
}

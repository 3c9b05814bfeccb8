using System;
using System.Windows.Forms;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.TradeIn;

namespace ValnoLia.Client.TradeIn
{
	/// <summary>
	/// The trade-in part's entry points, which the register and the settings call by name:
	/// choosing the grade of a traded-in product, choosing a product, and (Facade.FRU.cs) the
	/// refund and replace of a phone.
	/// </summary>
	public static partial class Facade
	{
		/// <summary>
		/// Asks the trade-in service for the grades of the product and lets the user choose one.
		/// Returns { grade code (int), suggested price (decimal) }, or null when the product has
		/// no grades or the choice is dropped.
		/// </summary>
		public static object[] ChooseGradeCodeObjects(int productId, string description)
		{
			GradeCodeCollection codes = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ITradeIn>()
				.ServiceOperation<GradeCodeCollection>(o => o.GetGradeCodes(productId));
			if (codes == null || codes.Count == 0)
			{
				MessageBox.Show(string.Format("No grade codes are set up for {0}.", description), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return null;
			}

			using (UI.GradeCodeChooser chooser = new UI.GradeCodeChooser(codes, description))
			{
				if (chooser.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) != DialogResult.OK || codes.SelectedCode == null)
				{
					return null;
				}
			}
			return new object[] { codes.SelectedCode.Id, codes.SelectedCode.Value };
		}

		/// <summary>
		/// Opens the product search page (by product, as the FRU screen opens it) and returns the
		/// product chosen, or null when the search is cancelled.
		/// </summary>
		public static Ps_ProductsItem GetProductFromProgramManager()
		{
			// Parameters are passed by position to the product search page.
			object[] pars = new object[] { WirelessClient.ApplicationClient.Instance, false, 4, -1, (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod"), -1 };
			ISearchPage page = TaskManager.Instance.CallSearchTask("MelreVex.Manage.Product.ProductManager", "ClientLibrary", pars);
			page.AllowSelectNotActive = false;
			page.Initialize(null);

			if (((Form)page).ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm) != DialogResult.OK)
			{
				return null;
			}
			return page.SelectedItem as Ps_ProductsItem;
		}
	}
}

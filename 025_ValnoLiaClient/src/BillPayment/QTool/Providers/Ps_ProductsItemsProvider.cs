/*
 * Fetches product items for the current store through TransportFacade, using a template item as
 * the query.
 */
using System.Linq;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
	public class Ps_ProductsItemsProvider
	{
		public MelreVex.Business.Ps_ProductsItem[] GetAll(bool onlyActive)
		{
			// The template's fields form the query: current store, not a profit product, and
			// Active "Y" only when onlyActive is true, otherwise null.
			MelreVex.Business.Ps_ProductsItem gsItem = new MelreVex.Business.Ps_ProductsItem
			{
				ID = -1
			};
			gsItem.StoreId = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();
			gsItem.Active = (onlyActive ? "Y" : null);
			gsItem.IsProfitProduct = false;
			MelreVex.Wireless.Service.ServiceMessage svmsg = new MelreVex.Wireless.Service.ServiceMessage();
			svmsg.AddQuery("Products", gsItem);
			svmsg = MelreVex.Wireless.Client.TransportFacade.GetItems(svmsg, (string)null);
			// The reply holds the result under the same "Products" key; Cast throws if any element
			// is not a Ps_ProductsItem.
			BusinessBase.FLCollection fl = (BusinessBase.FLCollection)svmsg.GetValue("Products");
			return fl.Cast<MelreVex.Business.Ps_ProductsItem>().ToArray();
		}
	}
}

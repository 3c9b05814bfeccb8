/*
 * Lets a product filter view ask for product searches and vendor lookups through events, and take
 * search results through DataSource.
 */
using ValnoLia.Contract.SOS;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Base;

namespace ValnoLia.Client.SOS
{
	internal delegate ProductVendorResultSchema GetVendorListSearch(ProductVendorFilter filter);
	internal interface IProductFilter
	{
		event StartSearch OnStartSearch;
		event GetVendorListSearch OnGetVendorListSearch;	
		ProductResultSchema DataSource{set;}
	}
}

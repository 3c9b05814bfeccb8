/*
 * Defines what a profile editor offers: events that ask for products by filter or for a product's
 * activated phones, and write-only properties that receive the results.
 */
namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
	using System;
	using ValnoLia.Contract.DiscountManager;

	internal delegate void GetProducts(ProfileProductsFilter filter);
	internal delegate void GetProductActivatedPhones(Int32 productID);

	internal interface IProfileEditor
	{
		event GetProducts OnGetProducts;

		event GetProductActivatedPhones OnGetProductActivatedPhones;

		ProfileProductsSchema DataSourceProducts { set; }

		ProfileActivatedPhonesSchema DataSourceActivatedPhones { set; }
	}
}

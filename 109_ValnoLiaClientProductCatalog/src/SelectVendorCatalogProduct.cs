/*
 * Delegate signatures for reporting a chosen vendor catalog product and the catalog window
 * closing.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.ProductCatalog
{
	public delegate void SelectVendorCatalogProduct( MelreVex.Business.Ps_ProductsItem product );
	public delegate void VendorCatalogClosed(  object sender, EventArgs e );
}

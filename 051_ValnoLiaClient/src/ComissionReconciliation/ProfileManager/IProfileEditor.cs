/*
 * Editor contract: raises OnGetProducts with a product filter and takes products through the
 * set-only DataSourceProducts.
 */
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
    internal interface IProfileEditor
    {
        event GetProducts OnGetProducts;
        ProfileProductsSchema DataSourceProducts { set; }
    }
}

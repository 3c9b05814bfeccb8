/*
 * Fetches products and activated phones from a price profile loader service and stores each result
 * on the profile editor's data-source properties instead of returning it. A product search first
 * converts its filter to schema form, then both calls go through the client's ServiceOperation
 * wrapper. Both constructors require an editor. The service client comes either from the current
 * wireless session or from the caller.
 */
using System;
using DaldeNo.Api;
using ValnoLia.Contract.DiscountManager;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    internal class ProfileProductsSearcher
    {
        private readonly IProfileEditor _profileEditor;
        private readonly WirelessSvcClient<IPriceProfileLoaderService> _service;

        /// <summary>
        /// Constructor
        /// </summary>
        internal ProfileProductsSearcher(IProfileEditor profEditor)
        {
            if (profEditor == null)
                throw new ArgumentNullException("profEditor", "Profile editor must be initialized.");

            _profileEditor = profEditor;

            // Any failure while getting the client from the session is replaced by
            // NotImplementedException, so callers see only that type and not the session error.
            try
            {
                _service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPriceProfileLoaderService>();
            }
            catch
            {
                throw new NotImplementedException("IProfileLoaderService does not implemented.");
            }
        }

        internal ProfileProductsSearcher(IProfileEditor profEditor, WirelessSvcClient<IPriceProfileLoaderService> service)
        {
            if (profEditor == null)
                throw new ArgumentNullException("profEditor", "Profile editor must be initialized.");

            // A null client is reported with the same exception type that the session constructor
            // throws when lookup fails.
            if (service == null)
                throw new NotImplementedException("IProfileLoaderService does not implemented.");

            _profileEditor = profEditor;
            _service = service;
        }

        /// <summary>
        /// Recupera los productos de acuerdo a los criterios de busqueda.
        /// </summary>
        /// <param name="filter"></param>
        internal void GetProducts(ProfileProductsFilter filter)
        {
            // filter must not be null; it becomes a one-row schema holding only its set criteria.
            var schema = filter.Convert2XmlSchema();
            // Call the service.
            var productsSchema = _service.ServiceOperation<ProfileProductsSchema>(o => o.GetProfileProducts(schema));
            // The editor is where callers read the products; this method returns nothing.
            _profileEditor.DataSourceProducts = productsSchema;

        }

        /// <summary>
        /// Obtiene la lista de telefonos activos de acuerdo al id del producto.
        /// </summary>
        /// <param name="productID"></param>
        internal void GetProductActivatedPhones(int productID)
        {
            // Call the service.
            var activatedPhonesSchema = _service.ServiceOperation<ProfileActivatedPhonesSchema>(o => o.GetProfileActivatedPhones(productID));
            // Phones found for productID replace the editor's previous activated-phones source.
            _profileEditor.DataSourceActivatedPhones = activatedPhonesSchema;
        }
    }
}

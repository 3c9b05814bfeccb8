/*
 * Runs product and vendor searches through the IProductFinder service client. StartSearch turns a
 * ProductFilter into its schema, calls FindProduct and puts the result into the IProductFilter's
 * DataSource. When that fails, it shows the error in a message box. GetVendorListSearch calls
 * FindVendor and returns the result, or an empty schema when the filter is null or the call
 * throws.
 */
using System;
using ValnoLia.Contract.SOS;
using DaldeNo.Api;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.SOS
{
    internal class ProductFilterManager
    {
        #region - Fields -
        private readonly IProductFilter _productFilter;
        private readonly WirelessSvcClient<IProductFinder> _productFinder;
        #endregion

        #region - Ctrs and Dtrs -
        /// <summary>
        /// Ctr.
        /// </summary>
        /// <param name="productFilter">The filter interface.</param>
        internal ProductFilterManager(IProductFilter productFilter)
        {
            _productFilter = productFilter;
            // This constructor takes the client from the current wireless domain's session manager
            // and throws when none is registered; the other constructor takes the client from the
            // caller.
            _productFinder = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProductFinder>();
            if (_productFinder == null)
            {
                throw new NotImplementedException("Can't find any realization of the Product finder.");
            }
        }
        /// <summary>
        /// Ctr.
        /// </summary>
		/// <param name="productFilter">The filter interface.</param>
		/// <param name="finder">The wcf.</param>
		internal ProductFilterManager(IProductFilter productFilter, WirelessSvcClient<IProductFinder> finder)
        {
            _productFilter = productFilter;
            _productFinder = finder;
            if (_productFinder == null)
            {
                throw new ArgumentNullException("finder");
            }
        }
        #endregion

        #region - Implementation -
        /// <summary>
        /// Start search of the product.
        /// </summary>
        /// <param name="filter">The filter.</param>
        internal void StartSearch(ProductFilter filter)
        {
            if (filter == null || _productFinder == null) { return; }

            ProductFilterSchema filterSchema = filter.Convert2XmlSchema();
            try
            {
                ProductResultSchema responce = _productFinder.ServiceOperation(delegate(IProductFinder proxy) { return proxy.FindProduct(filterSchema); });
                // A null IProductFilter is accepted; the search still runs but its result is
                // dropped.
                if (_productFilter != null)
                {
                    _productFilter.DataSource = responce;
                }
            }
            catch (Exception exc)
            {
                string message = exc.Message;
                // Any exception whose message contains "Timeout expired." is shown as advice to
                // narrow the filters; other messages are shown unchanged.
                if (message.Contains("Timeout expired."))
                {
                    message = "Timeout exception. Please use filters to limit the data.";
                }
                System.Windows.Forms.MessageBox.Show(message,
                    "Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        internal ProductVendorResultSchema GetVendorListSearch(ProductVendorFilter filter)
        {
            ProductVendorResultSchema values = new ProductVendorResultSchema();
            if (filter == null || _productFinder == null) { return values; }

            ProductVendorFilterSchema filterSchema = filter.Convert2XmlSchema();
            try
            {
                values = _productFinder.ServiceOperation(delegate (IProductFinder proxy) { return proxy.FindVendor(filterSchema); });
            }
            catch (Exception) { }
            return values;
        }

        #endregion
    }
}

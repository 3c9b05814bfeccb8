/*
 * Sends a batch of ProductDataUpdate items to the IProductFinder service in a single
 * ProductDataUpdate call and returns the ProductDataRefreshSchema it replies with. The service
 * client comes from the caller or from the current session manager, and construction throws if
 * neither yields one.
 */
using System;
using System.Collections.Generic;
using ValnoLia.Contract.SOS;
using DaldeNo.Api;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.SOS
{
    internal class ProductUpdaterManager
    {
        #region - Fields -
        private WirelessSvcClient<IProductFinder> service;
        #endregion

        #region - Ctrs and dtrs -
        internal ProductUpdaterManager()
        {
            service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProductFinder>();
            if (service == null)
            {
                throw new NotImplementedException("Can't find any realization of the Product data updater service.");
            }
        }

        /// <summary>
        /// A null srv falls back to the session manager's client, the same as the parameterless
        /// constructor.
        /// </summary>
        internal ProductUpdaterManager(WirelessSvcClient<IProductFinder> srv)
        {
            if (srv == null)
            {
                service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProductFinder>();
            }
            else
            {
                service = srv;
            }
            if (service == null)
            {
                throw new NotImplementedException("Can't find any realization of the Product data updater service.");
            }
        }
        #endregion

        #region - Implementation -
        internal ProductDataRefreshSchema ProductUpdate(IList<ProductDataUpdate> requests)
        {
            // An empty list returns null and makes no service call.
            if (requests.Count == 0) { return null; }
            ProductDataUpdateSchema schema = new ProductDataUpdateSchema();
            foreach (ProductDataUpdate oneRequest in requests)
            {
                oneRequest.Convert2XmlSchema(schema);
            }
            return this.service.ServiceOperation(delegate(IProductFinder proxy) { return proxy.ProductDataUpdate(schema); });
        }
        #endregion
    }
}

/*
 * Sends a batch of ProductRequest lines to the IProductFinder service, either posting them through
 * Post or keeping them as a draft through SaveDraft. Both copy every request into one
 * ProductRequestSchema, make a single service call and return the CreatedDocumentsSchema it gives
 * back. The client comes from the caller or from the current session manager, and construction
 * throws if neither yields one.
 */
using System;
using System.Collections.Generic;
using ValnoLia.Contract.SOS;
using DaldeNo.Api;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.SOS
{
    internal class ProductRequestManager
    {
        #region - Fields -
        private WirelessSvcClient<IProductFinder> service;
        #endregion

        #region - Ctrs and dtrs -
        internal ProductRequestManager()
        {
            service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProductFinder>();
            if (service == null)
            {
                throw new NotImplementedException("Can't find any realization of the Product request service.");
            }
        }

        /// <summary>
        /// A null srv falls back to the session manager's client, so passing null works like the
        /// parameterless constructor.
        /// </summary>
        internal ProductRequestManager(WirelessSvcClient<IProductFinder> srv)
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
                throw new NotImplementedException("Can't find any realization of the Product request service.");
            }
        }
        #endregion

        #region - Implementation -
        internal CreatedDocumentsSchema PostRequest(IList<ProductRequest> requests)
        {
            // An empty list returns null without calling the service, so callers must expect null
            // as well as a schema.
            if (requests.Count == 0) { return null; }
            ProductRequestSchema schema = new ProductRequestSchema();
            foreach (ProductRequest oneRequest in requests)
            {
                oneRequest.Convert2XmlSchema(schema);
            }
            // The whole batch goes out in one call rather than one call per request.
            return this.service.ServiceOperation(delegate(IProductFinder proxy) { return proxy.Post(schema); }); ;
        }

        internal CreatedDocumentsSchema SaveDraftRequest(IList<ProductRequest> requests)
        {
            if (requests.Count == 0) { return null; }
            ProductRequestSchema schema = new ProductRequestSchema();
            foreach (ProductRequest oneRequest in requests)
            {
                oneRequest.Convert2XmlSchema(schema);
            }
            return this.service.ServiceOperation(delegate (IProductFinder proxy) { return proxy.SaveDraft(schema); }); ;
        }

        #endregion
    }
}

/*
 * Loads product rows into a profile editor: GetProducts sends a filter to the profile loader
 * service and puts the response in the editor's DataSourceProducts. Both constructors require a
 * non-null editor. One gets the service client from the current session; the other takes a client
 * from the caller.
 */
using System;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using DaldeNo.Api;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
    internal class ProfileProductsSearcher
    {
        private readonly IProfileEditor _profileEditor;
        private readonly WirelessSvcClient<IProfileLoaderService> _service;
        internal ProfileProductsSearcher(IProfileEditor profEditor)
        {
            if (profEditor == null)
            {
                throw new ArgumentNullException("profEditor", "Profile editor must be initialized.");
            }
            _profileEditor = profEditor;

            try
            {
                _service =
                    MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient
                    <IProfileLoaderService>();
            }
            catch
            {
                // Any failure to get the client becomes NotImplementedException, the same type the
                // other constructor throws for a null service.
                throw new NotImplementedException("IProfileLoaderService does not implemented.");
            }
        }

        internal ProfileProductsSearcher(IProfileEditor profEditor, WirelessSvcClient<IProfileLoaderService> service)
        {
            if (profEditor == null)
            {
                throw new ArgumentNullException("profEditor", "Profile editor must be initialized.");
            }
            if (service == null)
            {
                // A missing service is reported as NotImplementedException, not
                // ArgumentNullException, so both constructors fail the same way.
                throw new NotImplementedException("IProfileLoaderService does not implemented.");
            }
            _profileEditor = profEditor;
            _service = service;
        }

        internal void GetProducts(ProfileProductsFilterSchema filter)
        {
            var response = _service.ServiceOperation(o => o.GetProfileProducts(filter));
            // Each call replaces the editor's whole product source with the service result, and
            // the filter is passed on unchecked.
            _profileEditor.DataSourceProducts = response;
        }
    }
}

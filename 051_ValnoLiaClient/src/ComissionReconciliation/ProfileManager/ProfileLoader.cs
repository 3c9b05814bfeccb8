/*
 * Fetches the profile list from the profile loader service and assigns it to the DataSource of an
 * IProfileLoader. The service client is either resolved from the current wireless domain's session
 * manager or passed in, and it is kept for every later fetch. Each fetch overwrites DataSource
 * with the latest result.
 */
using System;
using DaldeNo.Api;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
    internal class ProfileLoader
    {
        private readonly IProfileLoader _loader;
        /// <summary>
        /// Set by a constructor and reused by both fetch methods.
        /// </summary>
        private WirelessSvcClient<IProfileLoaderService> _service;

        internal ProfileLoader(IProfileLoader loader)
        {
            if (loader == null)
            {
                throw new ArgumentNullException("loader", "Profile loader must be initialized.");
            }

            _loader = loader;
            try
            {
                // Any failure while resolving the client is rethrown as NotImplementedException,
                // and the original exception is discarded.
                _service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProfileLoaderService>();
            }
            catch
            {
                throw new NotImplementedException("IProfileLoaderService does not implemented.");
            }
        }

        internal ProfileLoader(IProfileLoader loader, WirelessSvcClient<IProfileLoaderService> service)
        {
            if (loader == null)
            {
                throw new ArgumentNullException("loader", "Profile loader must be initialized.");
            }
            if (service == null)
            {
                throw new NotImplementedException("IProfileLoaderService does not implemented.");
            }

            _loader = loader;
            _service = service;
        }

        internal void OnGetProfile()
        {
            // This is the same request as OnGetProfileActive(false); exceptions from the service
            // call are not caught here.
            ProfileListSchema dataSource = _service.ServiceOperation(o => o.GetProfileList(false), null);
            _loader.DataSource = dataSource;
        }

        internal void OnGetProfileActive(bool onlyActive)
        {
            ProfileListSchema dataSource = _service.ServiceOperation(o => o.GetProfileList(onlyActive), null);
            _loader.DataSource = dataSource;
        }
    }
}

/*
 * Lazily creates one shared chart-of-accounts service client from the current wireless domain's
 * session manager, handing every caller the same instance.
 */
using DaldeNo.Api;
using ValnoLia.Contract.QBIntegration;
using MelreVex.Wireless.Client;
using System;

namespace ValnoLia.Client.QBIntegration
{
    internal sealed class COAService
    {
        private static WirelessSvcClient<IChartOfAccountManagerService> service;

        private static Object so_lock;

        static COAService()
        {
            // The lock object is created here so it exists before Instance first runs.
            so_lock = new Object();
        }
        public static WirelessSvcClient<IChartOfAccountManagerService> Instance
        {
            get
            {
                if (service == null)
                {
                    lock (so_lock)
                    {
                        // Rechecking inside the lock stops a thread that waited on the lock from
                        // creating a second client.
                        if (service == null)
                        {
                            service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IChartOfAccountManagerService>();
                        }
                    }
                }

                return service;
            }
        }

    }
}

using DaldeNo.Api;
using ValnoLia.Contract.ScannedDocuments;
using MelreVex.Wireless.Client;
using System;

namespace ValnoLia.Client.ScannedDocuments
{
    /// <summary>
    /// The scanned documents service's client, taken once from the session manager.
    /// </summary>
    internal sealed class SCDService
    {
        private static WirelessSvcClient<IScannedDocumentsService> service;

        private static readonly Object so_lock = new Object();

        public static WirelessSvcClient<IScannedDocumentsService> Instance
        {
            get
            {
                if (service == null)
                {
                    lock (so_lock)
                    {
                        if (service == null)
                        {
                            service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IScannedDocumentsService>();
                        }
                    }
                }

                return service;
            }
        }
    }
}

/*
 * Holds one lazily created, shared client for the phone chooser service, taken from the current
 * wireless domain's session manager.
 */
using MelreVex.Wireless.Client;
using ValnoLia.Contract.PhoneChooser;
using DaldeNo.Api;

namespace ValnoLia.Client.PhoneChooser
{
    internal sealed class PCService
    {
        private static WirelessSvcClient<IPhoneChooserService> service;

        private static object so_lock = new object();

        /// <summary>
        /// The outer null check skips the lock once the client exists, and the second check under
        /// so_lock stops two threads that both saw null from creating two clients.
        /// </summary>
        public static WirelessSvcClient<IPhoneChooserService> Instance
        {
            get
            {
                if (null == service)
                {
                    lock (so_lock)
                    {
                        if (null == service)
                        {
                            service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPhoneChooserService>();
                        }
                    }
                }

                return service;
            }
        }
    }
}

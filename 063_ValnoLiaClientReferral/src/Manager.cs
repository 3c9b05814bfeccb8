using DaldeNo.Api;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.Referral;

namespace ValnoLia.Client.Referral {
    /// <summary>
    /// Reads and saves the referral list through the referral service of the session.
    /// </summary>
    internal static class Manager {

        private static WirelessSvcClient<IReferral> service;
        private static readonly object so_lock = new object();

        private static WirelessSvcClient<IReferral> Service {
            get {
                if (null == service) {
                    lock (so_lock) {
                        if (null == service)
                            service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IReferral>();
                    }
                }
                return service;
            }
        }

        /// <summary>
        /// The referral list as the service holds it.
        /// </summary>
        public static ReferralListDocument ReadList() {
            return Service.ServiceOperation(o => o.Load());
        }

        /// <summary>
        /// Saves the whole list; the service's answer replaces the caller's document.
        /// </summary>
        public static ReferralListDocument SaveList(ReferralListDocument document) {
            return Service.ServiceOperation(o => o.Save(document));
        }
    }
}

/*
 * Reads and writes a carrier's data validation context through a remote validator service, and
 * checks the view and modify permissions for that feature. The service client is created on first
 * use and kept in a static field, so all later calls share it. GetContext and Modify both identify
 * the carrier by its Identity.
 */
using System;
using System.Windows.Forms;
using MelreVex.DataValidation.Interfaces;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	public class CarrierDataValidationProcesses
	{
        /// <summary>
        /// Cached service client; stays null until ContextProvider is first read.
        /// </summary>
        private static DaldeNo.Api.WirelessSvcClient<IDataValidatorContextProvider> _service = null;

		public const string signature_View = "M015A001S005";
        public const string signature_Modify = "M015A001S005F001";

		private CarrierDataValidationProcesses()
		{
		}

        #region Services consumption

        private static DaldeNo.Api.WirelessSvcClient<IDataValidatorContextProvider> ContextProvider
        {
            get
            {
                // Lazy creation: the session manager is asked for a client once, and later reads
                // return the same instance.
                if (_service == null)
                {
                    _service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IDataValidatorContextProvider>();
                }

                return _service;
            }
        }

        #endregion

        public static bool IsShowAllowed()
		{
			return WirelessClient.ApplicationClient.ItemPermission(signature_View) == wscommon.Accessible.YES;
		}

        public static bool GetContext(Carrier carrier, out object[] info)
        {
            // The service answers with a pair: Item2 is handed back through info and Item1 becomes
            // the method's result.
            Tuple<bool, object[]> result = ContextProvider.ServiceOperation<Tuple<bool, object[]>>(o => (Tuple<bool, object[]>)o.GetContext(carrier.Identity), null);
            info = result.Item2;

            return result.Item1;
        }

        /// <summary>
        /// Reports only whether the user holds the modify permission; it does not look at any data.
        /// </summary>
        public static bool IsModified()
        {
            return WirelessClient.ApplicationClient.ItemPermission(signature_Modify) == wscommon.Accessible.YES;
        }

        public static bool Modify(Carrier carrier, object[] info)
        {
            // An empty info array counts as success, and the service is not called.
            if (info.Length == 0) return true;

            return ContextProvider.ServiceOperation<bool>(o => o.ModifyContext(carrier.Identity, info), null);
        }
	}
}

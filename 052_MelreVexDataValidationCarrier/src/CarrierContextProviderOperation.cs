/*
 * Forwards context get, modify and delete calls to a remote IDataValidatorContextProvider through
 * a wireless service client, exposed as static methods. The client is fetched lazily from the
 * current wireless domain's session manager and kept in one static field that all calls share.
 */
using System;
using DaldeNo.Api;
using MelreVex.DataValidation.Interfaces;
using MelreVex.Wireless.Client;


namespace MelreVex.DataValidation.Carrier
{
    public class CarrierContextProviderOperation
    {
        /// <summary>
        /// Null only until the first call fetches the client; nothing here resets it afterwards.
        /// </summary>
        private static WirelessSvcClient<IDataValidatorContextProvider> _service = null;

        private static WirelessSvcClient<IDataValidatorContextProvider> ContextProvider
        {
            get
            {
                if (_service == null)
                    _service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IDataValidatorContextProvider>();
                return _service;
            }
        }
        public static bool GetContext(object cntxId, out object[] data)
        {
            // The provider's result is cast to a Tuple whose first item is the success flag and
            // whose second is the context data; data is set from the tuple even when the flag is
            // false.
            Tuple<bool, object[]> res = ContextProvider.ServiceOperation<Tuple<bool, object[]>>((IDataValidatorContextProvider o) => (Tuple<bool, object[]>)o.GetContext(cntxId));
            data = res.Item2;

            return res.Item1;
        }

        public static bool ModifyContext(object cntxId, object[] data)
        {
            return ContextProvider.ServiceOperation<bool>((IDataValidatorContextProvider o) => o.ModifyContext(cntxId, data));
        }

        public static bool DeleteContext(object cntxId, int valCntx)
        {
            return ContextProvider.ServiceOperation<bool>((IDataValidatorContextProvider o) => o.DeleteContext(cntxId, valCntx));
        }
        
    }
}

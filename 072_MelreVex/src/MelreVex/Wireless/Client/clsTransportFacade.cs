/*
 * Acts as the client's static gateway to server-side services. Nearly every method asks the
 * current wireless domain's session manager for a typed WirelessSvcClient and either returns it or
 * runs one ServiceOperation on it, sometimes with a cache key passed along. The product lookups
 * build a Hashtable query and send it through CallDac, which calls Open on the IDac client.
 * CallSendToServer rewrites DataSet responses as XML text before returning them. The two
 * connection hooks update Config.CurrentLoginState and then raise the shared
 * ConnectionStateChanged delegate.
 */
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using DaldeNo.Api;
using System;
using System.Xml;
using MelreVex.Wireless.Contract.Security.Messages.WASLogon;

namespace MelreVex.Wireless.Client
{	

	/// <summary>
	/// Has only a private constructor and static members, so outside code cannot create instances;
	/// all state lives in WirelessSystemDomain, Config and the static ConnectionStateChanged field.
	/// </summary>
	public class TransportFacade 
	{
        /// <summary>
        /// This is a public static delegate field, not an event, so any caller can assign, replace
        /// or invoke it directly. The hooks at the end of the class raise it with a null sender.
        /// </summary>
        public static ConnectionStateChangedEventHandler ConnectionStateChanged;
		private TransportFacade()
		{            
		}

        /// <summary>
        /// Each id and the serial are wrapped in one-element arrays, so the DAC receives
        /// list-shaped filters, and the configured cost evaluation method is added. The method
        /// returns only the first description, or null when the DAC returns an empty array.
        /// </summary>
        public static ProductDescription GetProductDescription(int productID, string serial, int storeID)
        {
            System.Collections.Hashtable query = new System.Collections.Hashtable();
            query["ProductID"] = new int[] { productID };
            query["StoreID"] = new int[] { storeID };
            query["Serial"] = new string[] { serial };
            // The unboxing cast requires the configuration parameter to be stored as a boxed int;
            // any other type throws InvalidCastException.
            query["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
            ProductDescription[] retVal = (ProductDescription[])CallDac("CashRegister.ReceiveProductDescription", query);
            if (retVal.Length == 0)
                return null;
            return retVal[0];
        }

        /// <summary>
        /// Sends the same query to the same DAC as GetProductDescription, plus the IsOnlyInStokItem
        /// flag, so that flag is the only difference for in-stock lookups.
        /// </summary>
        public static ProductDescription GetProductDescriptionInStock(int productID, string serial, int storeID)
        {
            System.Collections.Hashtable query = new System.Collections.Hashtable();
            query["ProductID"] = new int[] { productID };
            query["StoreID"] = new int[] { storeID };
            query["Serial"] = new string[] { serial };
            query["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
            query["IsOnlyInStokItem"] = true;
            ProductDescription[] retVal = (ProductDescription[])CallDac("CashRegister.ReceiveProductDescription", query);
            if (retVal.Length == 0)
                return null;
            return retVal[0];
        }

        /// <summary>
        /// Sends the raw query through the ISocketServer client, passes cacheResultWithKey
        /// unchanged to ServiceOperation, and restores the returned string into a ResponseMessage.
        /// </summary>
        public static string CallSendToServer(string sendQuery, string cacheResultWithKey = null)
        {
            var responseMessage = wscommon.ResponseMessage.RestoreObject(
                GetWirelessSvcClient<ISocketServer>().ServiceOperation<string>(c => c.SendToServer(sendQuery), cacheResultWithKey));
            wscommon.ResponseMessage retVal = responseMessage;
            // A DataSet payload is rebuilt as a new ResponseMessage whose data is the
            // XmlSerializer form of the DataSet, keeping the original Status and StatusDetails.
            // Any other response is converted back to text as restored.
            if (responseMessage.IsResponseDataSet)
            {
                // The DataSet is disposed once it has been serialized, because only its XML text
                // is kept.
                using (System.Data.DataSet tmp = responseMessage.GetDataSet())
                {
                    System.Text.StringBuilder buffer = new System.Text.StringBuilder();
                    using (System.IO.StringWriter writer = new System.IO.StringWriter(buffer))
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Data.DataSet));
                        serializer.Serialize(writer, tmp);
                    }
                    retVal = new wscommon.ResponseMessage(responseMessage.Status, buffer.ToString());
                    retVal.StatusDetails = responseMessage.StatusDetails;
                }
            }
            return retVal.ToString();
        }

        /// <summary>
        /// Resolves a business service by type from the session manager's BusinessServices, not
        /// through a WirelessSvcClient like the other accessors.
        /// </summary>
        public static object GetServerService(Type type)
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.BusinessServices.GetService(type);
        }

        /// <summary>
        /// Most methods here go through this lookup. Every call reads
        /// WirelessSystemDomain.CurrentWirelessDomain, so the domain and its session manager must
        /// be set up before any facade call.
        /// </summary>
        public static WirelessSvcClient<T> GetWirelessSvcClient<T>() where T : class
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<T>();
        }

        /// <summary>
        /// Makes the query to the server and gets the list of items for
        /// the requested item type
        /// </summary>
        /// <param name="inputQuery">Message describing query</param>
        /// <returns>The list of objects</returns>
        public static MelreVex.Wireless.Service.ServiceMessage GetItems(MelreVex.Wireless.Service.ServiceMessage inputQuery,
            string cacheResultWithKey = null)
        {
            // Forwards the optional cacheResultWithKey to ServiceOperation; Save and
            // GetUsedLanguages below always pass null instead.
            return GetWirelessSvcClient<IBusiniessEntityService>().ServiceOperation<MelreVex.Wireless.Service.ServiceMessage>(
                c => c.GetItems(inputQuery), cacheResultWithKey);
        }
        
		/// <summary>
		/// Calls for save
		/// </summary>
		/// <param name="inputQuery">Message with information about objects being saved</param>
		/// <returns>Service message of save</returns>
        public static MelreVex.Wireless.Service.ServiceMessage Save(MelreVex.Wireless.Service.ServiceMessage inputQuery)
		{
            return GetWirelessSvcClient<IBusiniessEntityService>().ServiceOperation<MelreVex.Wireless.Service.ServiceMessage>(
                c => c.Save(inputQuery), null);
		}


        /// <summary>
        /// Gets list of used languages
        /// </summary>		
        /// <returns>Message with state of request and result ( list of languages)</returns>
		public static string GetUsedLanguages()
		{
            return GetWirelessSvcClient<IBusiniessEntityService>().ServiceOperation<string>(c => c.GetUsedLanguages(), null);
		}

		/// <summary>
		/// Product manager
		/// </summary>		
        public static WirelessSvcClient<IProductManager> GetProductManager()
        {
            // Nothing is cached in this class: each call asks the session manager again, and the
            // same holds for the manager accessors that follow.
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProductManager>();
        }

        /// <summary>
        /// Sequrity manager
        /// </summary>		
        public static WirelessSvcClient<ISecurityManager> SequrityManager
        {
            // Exposed as a property rather than a Get method, as CommissionTool is, but the getter
            // still asks the session manager on every access.
            get { return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ISecurityManager>(); }

        }

        /// <summary>
        /// PurchaseOrder manager
        /// </summary>		
        public static WirelessSvcClient<IPurchaseOrderManager> GetPurchaseOrderManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPurchaseOrderManager>();
        }

        /// <summary>
        /// Employee manager
        /// </summary>		
        public static WirelessSvcClient<IEmployeeManager> GetEmployeeManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IEmployeeManager>();
        }

        /// <summary>
        /// Biometrics manager
        /// </summary>		
        public static WirelessSvcClient<IBiometricsManager> GetBiometricsManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IBiometricsManager>();
        }

        /// <summary>
        /// External Service manager
        /// </summary>		
        public static WirelessSvcClient<IExternalServiceManager> GetExternalServiceManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalServiceManager>();
        }

        /// <summary>
        /// Get Store Manager
        /// </summary>
        public static WirelessSvcClient<IStoreManager> GetStoreManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IStoreManager>();
        }

        /// <summary>
        /// Get Store Transfer
        /// </summary>
        public static WirelessSvcClient<IStoreTransfer> GetStoreTransfer()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IStoreTransfer>();
        }

        /// <summary>
        /// Get Logon Service
        /// </summary>
        public static WirelessSvcClient<ILogonService> GetLogonService()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ILogonService>();
        }

        public static WirelessSvcClient<IRemarks> GetRemarks()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IRemarks>();
        }


        public static WirelessSvcClient<MelreVex.Wireless.Contract.ServicePlanManagements.IServicePlanManager> GetServicePlanManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<MelreVex.Wireless.Contract.ServicePlanManagements.IServicePlanManager>();
        }

        /// <summary>
        /// The global:: qualifier is needed because inside MelreVex.Wireless.Client the name
        /// Service would resolve to MelreVex.Wireless.Service rather than the root Service
        /// namespace.
        /// </summary>
        public static WirelessSvcClient<global::Service.Facade.Interfaces.IRunningLineManager> GetRunningLineManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<global::Service.Facade.Interfaces.IRunningLineManager>();
        }

        public static WirelessSvcClient<global::Service.Facade.Interfaces.IServerBusinessMessageManager> GetServerBusinessMessageManager()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<global::Service.Facade.Interfaces.IServerBusinessMessageManager>();
        }

        public static WirelessSvcClient<IContractGenerationService> GetContractGeneration()
        {
            return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IContractGenerationService>();
        }
        
        public static WirelessSvcClient<ICommissionTool> CommissionTool
        {
            get { return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionTool>(); }
        }

        /// <summary>
        /// Make asynchronous call for GetItems
        /// </summary>
        /// <param name="message">Request</param>
        /// <param name="callBackDelegate">Method to call for recieving results</param>
        public static void AsyncGetItems(MelreVex.Wireless.Service.ServiceMessage message, SendMessageCallBackDelegate callBackDelegate)
        {
            // The new object is not stored, so the request depends entirely on its constructor
            // starting the call and later handing the result to callBackDelegate.
            new AsyncCallBusinessEntityServiceGetItems(callBackDelegate, message);
        }

        /// <summary>
        /// Make asynchronous call for Save
        /// </summary>
        /// <param name="message">Request</param>
        /// <param name="callBackDelegate">Method to call for recieving results</param>
        public static void AsyncSave(MelreVex.Wireless.Service.ServiceMessage message, SendMessageCallBackDelegate callBackDelegate)
        {
            new AsyncCallBusinessEntityServiceSave(callBackDelegate, message);
        }
        
        /// <summary>
        /// Returns list of online users
        /// </summary>
        public static UserOnLineInfo[] GetOnLineUsers()
        {
            return GetWirelessSvcClient<ISocketServer>().ServiceOperation<UserOnLineInfo[]>(c => c.GetOnlineUsers(), null);
        }

        /// <summary>
        /// Call Dac with the specified name and arguments
        /// </summary>
        /// <param name="dacName">Name of the Dac</param>
        /// <param name="param">Parameters</param>
        /// <returns>Result</returns>
        public static object CallDac(string dacName, object param)
        {
            // Acts as a generic entry point for named data-access commands. Open receives the DAC
            // name and an untyped parameter, and the result comes back as object for the caller to
            // cast, as the product lookups above do with ProductDescription[].
            return GetWirelessSvcClient<IDac>().ServiceOperation<object>(o => o.Open(dacName, param), null);
        }


        /// <summary>
        /// The login state is set before the delegate is raised, so handlers that read
        /// Config.CurrentLoginState already see Logoff. The argument true marks the connection as
        /// failed.
        /// </summary>
        internal static void OnConnectionLost()
        {
            Config.CurrentLoginState = LoginState.Logoff;
            // The null check skips raising the delegate when no handler is attached.
            if (ConnectionStateChanged != null)
                ConnectionStateChanged( null, new ConnectionStateChangedEventArgs(true));
        }

        /// <summary>
        /// Mirrors OnConnectionLost: it sets Login first, then raises the delegate with false.
        /// </summary>
        internal static void OnConnectionSuccessfull()
        {
            Config.CurrentLoginState = LoginState.Login;
            if (ConnectionStateChanged != null)
                ConnectionStateChanged(null, new ConnectionStateChangedEventArgs(false));
        }

    }

    /// <summary>
    /// Carries one read-only flag: true when raised from OnConnectionLost, false when raised from
    /// OnConnectionSuccessfull.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        private bool _isConnectionFailed;
        public ConnectionStateChangedEventArgs(bool isConnectionFailed)
        {
            _isConnectionFailed = isConnectionFailed;
        }

        public bool IsConnectionFailed
        {
            get { return _isConnectionFailed; }
        }
    }
}

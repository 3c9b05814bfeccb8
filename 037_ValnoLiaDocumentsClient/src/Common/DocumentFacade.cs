/*
 * Sends a service request, named by an identifier string and carrying a DataSet payload, to the
 * server and returns the response DataSet. DocumentFacade.Run builds the request message and hands
 * transport to the abstract ServiceFacade. WirelessDocumentFacade supplies that client from the
 * current wireless session. WirelessDocumentFacadeFactory creates a new such facade on each call.
 */
using System.Data;
using DaldeNo.Api;
using ValnoLia.Service.Contract;
using MelreVex.Wireless.Client;

namespace ValnoLia.Documents.Client.Common
{
    public class WirelessDocumentFacade : DocumentFacade
    {
        // Fields
        object so_serviceFacade = new object();
        private WirelessSvcClient<IServiceFacade> _serviceFacade;

        // Properties
        protected override WirelessSvcClient<IServiceFacade> ServiceFacade
        {
            get
            {
                // Double-checked lock: the client is fetched once per facade instance, and every
                // factory call creates a new instance.
                if (null == _serviceFacade)
                {
                    lock (so_serviceFacade)
                    {
                        if (null == _serviceFacade)
                        {
                            _serviceFacade = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>();
                        }
                    }
                }
                return _serviceFacade;
            }
        }
    }

    public abstract class DocumentFacade
    {
		// Properties
        protected abstract WirelessSvcClient<IServiceFacade> ServiceFacade { get; }

		// Methods
        public DataSet Run(string serviceIdentifier, DataSet requestData)
		{
            // A null requestData is passed through unchanged as the request's data.
            var request = new LowRequestMessage
            {
                ServiceIdentifier = serviceIdentifier,
                RequestData = requestData
            };
            // Sent as a plain data set: a typed schema read back on the server keeps its own
            // tables, which declare no columns, and drops the request's.
            if (requestData != null && requestData.GetType() != typeof(DataSet))
            {
                // For example, an InvStockFilterSchema is copied into an untyped DataSet with the
                // same name and namespace. Constraints are switched off so the merge does not
                // check keys or relations.
                request.RequestData = new DataSet(requestData.DataSetName) { Namespace = requestData.Namespace, EnforceConstraints = false };
                request.RequestData.Merge(requestData);
            }
            // ServiceOperation runs the lambda against the service channel, and only the reply's
            // ResponseData is returned.
            return ServiceFacade.ServiceOperation(c => c.DoProcess(request).ResponseData);
		}
	}

    internal class WirelessDocumentFacadeFactory : IDocumentFacadeFactory
    {
        // Methods
        public DocumentFacade CreateDocumentFacade()
        {
            return new WirelessDocumentFacade();
        }
    }
}

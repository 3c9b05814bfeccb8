using System;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Modules.Contract.TIO;


namespace ValnoLia.Client.Modules.TIO
{
	/// <summary>
	/// The TIO service manager will interact with both the business service component and exchange service component, 
	/// to provide service to the client
	/// </summary>
	public class TIOManager
	{
		// this is the business service ID, we should find it from the prefix service registry
		private const String service_TIO = "EA5F770D-FB6F-4F4F-94A9-E1A9B5D3EE25";

		public TIOManager()
		{
		}
		/// <summary>
		/// DataSetName selects the operation the back end runs; the reply is merged into a typed
		/// schema so a typed Services table is returned.
		/// </summary>
		public static TIOServiceSchema.ServicesDataTable GetServiceList()
		{
			TIOServiceSchema dataSchema = new TIOServiceSchema();
			dataSchema.DataSetName = "GetServiceList";
			System.Data.DataSet ret = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_TIO, dataSchema);
			TIOServiceSchema tempSchema = new TIOServiceSchema();
			tempSchema.Merge(ret);
			return tempSchema.Services;
		}
		public System.Data.DataTable GetServiceListDataTable()
		{
			TIOServiceSchema dataSchema = new TIOServiceSchema();
			dataSchema.DataSetName = "GetServiceList";
			// Same request, but returns the untyped "Services" table of the reply, or null when
			// the reply has no table by that name.
			return DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_TIO, dataSchema).Tables["Services"];
		}

		/// <summary>
		/// Inquires Customer Information from the Wireless API, wth specific service
		/// </summary>
		public TIOServiceSchema.CustomerResponseRow InquireCustomer(TIOServiceSchema _context)
		{
			// Only row 0 of the request and service tables is sent, along with the store ID, so
			// the context needs at least one row in each.
			TIOServiceSchema dataSchema = new TIOServiceSchema();
			dataSchema.DataSetName = "TIOGetCustomerInfo";
			dataSchema.CustomerRequest.ImportRow(_context.CustomerRequest[0]);
			dataSchema.Services.ImportRow(_context.Services[0]);
			dataSchema.GetPublishContext().StoreID = ValnoLia.Documents.UI.WorkspaceCore.GetCurrentLoginedStoreID();
			// reteieve the information of the "one" customer
			TIOServiceSchema singleCustomer = new TIOServiceSchema();
			try
			{
				System.Data.DataSet ret = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_TIO, dataSchema);
				singleCustomer.Merge(ret);
				// A reply without a customer row throws here and is handled by the general catch
				// below.
				return singleCustomer.CustomerResponse[0];
			}
			catch (ApplicationException ex)
			{
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
				singleCustomer.CustomerResponse.AddCustomerResponseRow(singleCustomer.CustomerResponse.NewCustomerResponseRow());
				singleCustomer.CustomerResponse[0].ResponseCode = Resources.ServerErrorWords;
				singleCustomer.CustomerResponse[0].ResponseDescription = ex.Message;
				return singleCustomer.CustomerResponse[0];
			}
			catch (Exception ex)
			{
				ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
				singleCustomer.CustomerResponse.AddCustomerResponseRow(singleCustomer.CustomerResponse.NewCustomerResponseRow());
				singleCustomer.CustomerResponse[0].ResponseCode = Resources.ServerErrorWords;
				singleCustomer.CustomerResponse[0].ResponseDescription = Resources.ASystemErrorHappenedWhenTheRequestWasWasProcessingWords;
				return singleCustomer.CustomerResponse[0];
			}
		}
	}
}

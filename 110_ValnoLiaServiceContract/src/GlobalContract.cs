/*
 * Declares the WCF service contract through which clients reach the service. A single generic
 * operation moves any request and reply as a DataSet, with a string in the request alongside it;
 * the remaining operations only send telemetry and log entries. The class-level known-type list
 * tells the serializer which concrete types may appear in these messages.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ValnoLia.Documents.Contract;
using ValnoLia.CreditChecks.Contract;
using ValnoLia.CRM.Contract;
using ValnoLia.ProductBulkUpdateTool.Contract.PriceUpdate;
using ValnoLia.Documents.Contract.StockUnlinkLots;
using ValnoLia.Modules.Contract.TIO;

using ValnoLia.Modules.Contract.BillPayment;
using ValnoLia.Modules.Contract.JalneLor;
using ValnoLia.Modules.Contract.Customer;
using ValnoLia.Modules.Contract.ProductFeatures;
using ValnoLia.Documents.Contract.Store_Transfer;
using ValnoLia.Documents.Contract.StockMaintenance;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.Contract.Sale;
using ValnoLia.Documents.Contract.CreateDocument;
using ValnoLia.Documents.Contract.DocumentChecks;
using ValnoLia.Documents.Contract.InvAdjustment;
using ValnoLia.Documents.Contract.OpenDocument;
using ValnoLia.Documents.Contract.ReturnToVendor;
using ValnoLia.Documents.Contract.VoidDocument;
using ValnoLia.Contract.Widgets;
using ValnoLia.LocationSeasons.Contract;
using ValnoLia.Documents.Contract.Invoicing;
using ValnoLia.EmployeeScheduling.Contract;
using ValnoLia.ProductBulkUpdateTool.Contract.SuggestedItemUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.FeatureUpdate;
using ValnoLia.ProductBulkUpdateTool.Contract.ReturnPolicyUpdate;

using ValnoLia.ProductBulkUpdateTool.Contract.SOSUpdate;


namespace ValnoLia.Service.Contract {
    // Each type listed here is added to the known types of every operation in the contract. This
    // lets a runtime instance arrive where a parameter is declared as a base type or object, as
    // with LogInfo's additionData. A type missing from the list fails to serialize in that
    // position, so a new schema sent that way must be added here.
    [ServiceKnownType(typeof(TIOServiceSchema))]
    [ServiceKnownType(typeof(JalneLorServiceSchema))]
    [ServiceKnownType(typeof(RequestSchema))]
    [ServiceKnownType(typeof(WidgetsSchema))]
    [ServiceKnownType(typeof(KPI))]    
    [ServiceKnownType(typeof(CreditCheckScheme))]
    [ServiceKnownType(typeof(LocationSeasonsLoadRequestSchema))]
    [ServiceKnownType(typeof(CustomerProductFeaturesSchema))]
    [ServiceKnownType(typeof(ExtServiceSettings))]
    [ServiceKnownType(typeof(ExtWebServiceCall))]
    [ServiceKnownType(typeof(ProductFeaturesSchema))]
    [ServiceKnownType(typeof(LocationSeasonsLoadRequestSchema))]
    [ServiceKnownType(typeof(LocationSeasonsSchema))]
    [ServiceKnownType(typeof(DraftCounterSchema))]
    [ServiceKnownType(typeof(DocumentFilterSchema))]
    [ServiceKnownType(typeof(SimilarCustomerSchema))]
    [ServiceKnownType(typeof(CustomerReceiptChooserSchema))]
    [ServiceKnownType(typeof(ExtServiceLog))]
    [ServiceKnownType(typeof(Commission))]
    [ServiceKnownType(typeof(GetDocumentNumberSchema))]
    [ServiceKnownType(typeof(CheckProductSchema))]
    [ServiceKnownType(typeof(ProductPricesSchema))]
    [ServiceKnownType(typeof(ProductPriceClearSchema))]
    [ServiceKnownType(typeof(InvAdjustmentAddSchema))]
    [ServiceKnownType(typeof(InvAdjustmentDetailsSchema))]
    [ServiceKnownType(typeof(InvAdjustmentSubSchema))]
    [ServiceKnownType(typeof(InvCountDocumentSchema))]
    [ServiceKnownType(typeof(InvReconDocumentSchema))]
    [ServiceKnownType(typeof(InvStockFilterSchema))]
    [ServiceKnownType(typeof(InvStockLockSchema))]
    [ServiceKnownType(typeof(InvStockResponseSchema))]
    [ServiceKnownType(typeof(InvoicingCustomerRequestSchema))]
    [ServiceKnownType(typeof(OpenDocumentSchema))]
    [ServiceKnownType(typeof(ReturnApprovingSchema))]
    [ServiceKnownType(typeof(ReturnRequestSchema))]
    [ServiceKnownType(typeof(ReturnShippingSchema))]
    [ServiceKnownType(typeof(RMAPaymentSchema))]
    [ServiceKnownType(typeof(RMAReconciliationFilterSchema))]
    [ServiceKnownType(typeof(RMAReconciliationSchema))]
    [ServiceKnownType(typeof(CustomerReceiptChooserSchema))]
    [ServiceKnownType(typeof(CustomerReturnActivationAttributesScreenDocumentSchema))]
    [ServiceKnownType(typeof(CommonDocumentSchema))]
    [ServiceKnownType(typeof(DocumentFilterSchema))]
    [ServiceKnownType(typeof(LinkedDocumentsSchema))]
    [ServiceKnownType(typeof(StockMaintenanceSchema))]
    [ServiceKnownType(typeof(StockUnlinkLotsSchema))]
    [ServiceKnownType(typeof(STApprovalSchema))]
    [ServiceKnownType(typeof(STReceivingSchema))]
    [ServiceKnownType(typeof(STRequestSchema))]
    [ServiceKnownType(typeof(STShippingSchema))]
    [ServiceKnownType(typeof(VoidDocumentSchema))]
    [ServiceKnownType(typeof(ApprovingSchema))]
    [ServiceKnownType(typeof(BillSchema))]
    [ServiceKnownType(typeof(DraftCounterSchema))]
    [ServiceKnownType(typeof(OrderingSchema))]
    [ServiceKnownType(typeof(PaymentSchema))]
    [ServiceKnownType(typeof(ReceivingSchema))]
    [ServiceKnownType(typeof(WorkCenterServiceSchema))]  
    [ServiceKnownType(typeof(SEventSchema))]
    [ServiceKnownType(typeof(EventFilterSchema))]
    [ServiceKnownType(typeof(IdResponseSchema))]
    [ServiceKnownType(typeof(ConflictFilterSchema))]
    [ServiceKnownType(typeof(CRMDictionaries))]
    [ServiceKnownType(typeof(CRMFilters))]
    [ServiceKnownType(typeof(ProductSIExistenceRequestSchema))]
    [ServiceKnownType(typeof(ProductSIExistenceResponceSchema))]
    [ServiceKnownType(typeof(ProductSIDeleteSchema))]
    [ServiceKnownType(typeof(ProductSIInsertRequestSchema))]
    [ServiceKnownType(typeof(ProductFeatureExistenceRequestSchema))]
    [ServiceKnownType(typeof(ProductFeatureExistenceResponceSchema))]
    [ServiceKnownType(typeof(ReturnPolicyUpdateRequestSchema))]
    [ServiceKnownType(typeof(ProductFeatureUpdateRequestSchema))]
    [ServiceKnownType(typeof(ProductSOSUpdateRequestSchema))]
    [ServiceKnownType(typeof(ProductSOSExistenceRequestShema))]
    [ServiceKnownType(typeof(ProductSOSExistenceResponceShema))]

    [ServiceContract()]
    public interface IServiceFacade
    {
        // The only operation that returns data. Requests of every kind share this one shape, so
        // the client and the service must agree, for each identifier value, on the tables and
        // columns of both DataSets.
        [OperationContract()]
        LowResponseMessage DoProcess(LowRequestMessage request);

        // None of the void operations sets IsOneWay, so they keep the default request-reply
        // pattern. The client waits for each call to finish and sees faults raised by the service.
        [OperationContract()]
        void TrackEvent(string eventName);

        [OperationContract()]
        void TrackClientError(string eventName, string exJson);

        [OperationContract()]
        void LogClientMessage(string messages, string additionData);

        // The null default only helps C# code compiling against this interface. WCF metadata does
        // not carry it, so a proxy generated from the contract may require the argument.
        [OperationContract()]
        void TrackClickEvent(string eventName, string externalService = null);

        // Sent as decimal rather than double, so a cash amount crosses the wire without binary
        // rounding.
        [OperationContract()]
        void TrackCashPickUpEvent(string type, decimal amount);

        // Shares its signature with LogSaleSDKError. Only the operation name tells the service
        // whether the entry is an error.
        [OperationContract()]
        void LogSaleSDK(string methodName, string JSONData, string APPID);

        [OperationContract()]
        void LogSaleSDKError(string methodName, string JSONData, string APPID);

        // The runtime type of additionData must be a primitive or one of the known types above, or
        // serializing the call fails.
        [OperationContract()]
        void LogInfo(string message, object additionData);

        // The client could not complete the EMV authorization confirmation of a card payment it
        // had already charged: the reply's status, details and data (each null when no reply
        // came), the transaction and the exception.
        [OperationContract()]
        void ReportEmvFail(long? status, string statusDetails, string data, int transactionId, System.Exception exception);
    }

    /// <summary>
    /// The class has no DataContract attribute but is marked Serializable, so the serializer writes
    /// its fields by their field names. Renaming the field changes the message format that existing
    /// clients expect.
    /// </summary>
    [System.Serializable]
    public class LowResponseMessage
    {
        public DataSet ResponseData;
    }

    /// <summary>
    /// Follows the same field-based serialization as the response class. Renaming either field
    /// below changes the message format.
    /// </summary>
    [System.Serializable()]
    public class LowRequestMessage
    {
        public DataSet RequestData;
        /// <summary>
        /// Travels with the DataSet as a plain string. It is how DoProcess callers say what the
        /// RequestData contains, since the DataSet itself carries no operation name.
        /// </summary>
        public string ServiceIdentifier;
    }
}

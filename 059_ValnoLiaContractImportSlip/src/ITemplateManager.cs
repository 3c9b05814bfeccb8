/*
 * WCF service contract for vendor template operations and product lookup; clients and the service
 * both build against it, and only members marked OperationContract are exposed as callable
 * operations.
 */
using System.ServiceModel;
using ValnoLia.ProductCatalogService.Contract;

namespace ValnoLia.Contract.ImportSlip {
    [ServiceContract]
    public interface ITemplateManager {
        [OperationContract]
        TemplateSchema ModifyTemplate(TemplateSchema schema);

        [OperationContract]
        void DeleteTemplate(int templID);

        /// <summary>
        /// Both template-listing operations return a single TemplateSchema rather than a
        /// collection; onlyActive lets callers narrow the result.
        /// </summary>
        [OperationContract]
        TemplateSchema GetTemplates(int vendorID, bool onlyActive);

        [OperationContract]
        void AssignTemplate(string templates, int vendorID);

        [OperationContract]
        TemplateSchema GetAssignedTemplates(int vendorID);

        [OperationContract]
        ProductCatalogResponse ProductLookup(ProductLookupRequest schema);
    }
}

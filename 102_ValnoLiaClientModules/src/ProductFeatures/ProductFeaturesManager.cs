/*
 * Client calls to two remote services, one for global product features and one per customer. Each
 * call builds a typed dataset and sets DataSetName to the operation, either "ReadFeatures" or
 * "SaveFeatures". It then runs the dataset through a fresh document facade against the service id
 * and merges the returned DataSet into a typed schema.
 */
using System;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Modules.Contract.ProductFeatures;

namespace ValnoLia.Client.Modules.ProductFeatures
{
    public class ProductFeaturesManager
    {
        // prefix service Identity
        private const String service_ProductFeatures = "707630A4-AF8E-4979-ACB1-5EEE57C52961";
        private const String service_CustomerProductFeatures = "3A354524-47A2-4BFE-9172-82D79834D578";

        public ProductFeaturesManager()
        {
        }

        public ProductFeaturesSchema LoadFeatures()
        {
            ProductFeaturesSchema _data = new ProductFeaturesSchema();
            _data.DataSetName = "ReadFeatures";
            // The reply is merged back into the request object itself, so that object is what the
            // caller receives.
            System.Data.DataSet _ret = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_ProductFeatures, _data);
            _data.Merge(_ret);
            return _data;
        }

        public ProductFeaturesSchema SaveFeatures(ProductFeaturesSchema features)
        {
            // Copies the features into a plain DataSet so renaming it leaves the caller's schema
            // unchanged.
            System.Data.DataSet _data = new System.Data.DataSet(); 
            _data.Merge(features);
            _data.DataSetName = "SaveFeatures";
            System.Data.DataSet _ret = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_ProductFeatures, _data);
            ProductFeaturesSchema ret = new ProductFeaturesSchema();
            ret.Merge(_ret);
            return ret;
        }

		public CustomerProductFeaturesSchema LoadCustomerFeatures(int CustomerId)
		{
			CustomerProductFeaturesSchema request = new CustomerProductFeaturesSchema();
			// The request carries exactly one customer row keyed by CustomerId.
			request.CustomerTable.AddCustomerTableRow(CustomerId);
			request.DataSetName = "ReadFeatures";
			System.Data.DataSet _ret = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CustomerProductFeatures, request);
			CustomerProductFeaturesSchema ret = new CustomerProductFeaturesSchema();
			ret.Merge(_ret);
			return ret;
		}

		public void SaveCustomerFeatures(CustomerProductFeaturesSchema schema)
		{
			// Renames the caller's own schema; the service reply is not used.
			schema.DataSetName = "SaveFeatures";
			System.Data.DataSet _ret = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_CustomerProductFeatures, schema);
		}
    }
}

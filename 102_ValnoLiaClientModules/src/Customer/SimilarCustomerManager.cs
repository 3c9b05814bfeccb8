/*
 * Builds a one-row customer search request from the given criteria and the allowed store list,
 * runs it through the document facade against a fixed service identifier, and copies the returned
 * data set into a fresh typed schema for the caller.
 */
using System;
using System.Data;
using static ValnoLia.Documents.Client.Common.DocumentEnvirounment;
using ValnoLia.Modules.Contract.Customer;

namespace ValnoLia.Client.Modules.Customer
{
    public class SimilarCustomerManager
    {
        #region Services
        /// <summary>
        /// Guid for service DocumentFinder.
        /// </summary>
        private const string service_DocumentFinder = "DB7E976D-707E-4663-AD95-CF7243386717";
        #endregion

        public static SimilarCustomerSchema LookupCustomers(string allowedStores, 
            string lastName, string companyName, string phone, string email, string ssn, string accountType, string drvLicense)
        {

            // Only null is rejected; an empty store list is passed on unchecked.
            if (allowedStores == null)
            {
                throw new ArgumentNullException("allowedStores must be valid list of allowed stores in form storeCode1, storeCode2, ...");
            }

            SimilarCustomerSchema schema = new SimilarCustomerSchema();

            SimilarCustomerSchema.CustomersRow cusRow = schema.Customers.NewCustomersRow();
            cusRow.LastName = lastName;
            cusRow.CompanyName = companyName;
            cusRow.SSN = ssn;
            cusRow.PrimaryPhone = phone; 
            cusRow.Email = email;
            cusRow.AccountType = accountType;
            cusRow.DriverLicenseNumber = drvLicense;
            
            // A new row counts only once added, so without this the service would receive no
            // criteria.
            schema.Customers.AddCustomersRow(cusRow);

            SimilarCustomerSchema.InterfaceRow infRow = schema.Interface.NewInterfaceRow();
            infRow.AllowedStores = allowedStores;
            schema.Interface.AddInterfaceRow(infRow);

            DataSet response = DocumentFacadeFactory.CreateDocumentFacade().Run(
                            SimilarCustomerManager.service_DocumentFinder, schema);

            // A new typed schema receives the untyped response so callers read typed tables.
            SimilarCustomerSchema res = new SimilarCustomerSchema();

            res.Merge(response);
            
            return (res);

        }

    }
}

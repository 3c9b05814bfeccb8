/*
 * Sends the parent document id, product id and cost as one CheckProductSchema row to a document
 * service and reads a single quantity back.
 */
using System;
using ValnoLia.Documents.Contract.DocumentChecks;
using System.Data;

namespace ValnoLia.Documents.Client.Common.DocumentChecks
{
    public class CheckProduct
    {
        private const string service_CheckProduct = "200BEB6B-F644-406d-92F9-DFF16CBADFE2";

        #region Methods

        /// <summary>
        /// Returns quantity of product allowed to adjust document
        /// </summary>
        public int IsProductExists(Guid parentDocID, int productID, decimal cost, string serial)
        {
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();

            CheckProductSchema request = new CheckProductSchema();
            
            request.CheckProduct.AddCheckProductRow(parentDocID, productID,
                cost);

            DataSet ds = facade.Run(service_CheckProduct, request);

            request.Merge(ds);

            // The response is merged into the request set, and the first Quantity row's Qty must
            // hold an int; an empty Quantity table makes Rows[0] throw.
            return (int)request.Quantity.Rows[0]["Qty"];
        }
        #endregion
    }
}

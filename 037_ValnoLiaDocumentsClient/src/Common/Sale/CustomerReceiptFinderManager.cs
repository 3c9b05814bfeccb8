/*
 * Public wrapper that forwards receipt and product searches to CustomerReceiptFinderFacade and
 * returns the typed results as DataSet.
 */
using ValnoLia.Documents.Contract.Sale;
using System.Data;

namespace ValnoLia.Documents.Client.Common.Sale
{
    public class CustomerReceiptFinderManager
    {
        #region Methods

        /// <summary>
        /// Returns dataset with customer receipts and invoices
        /// </summary>
        public DataSet FindReceipts(CustomerReceiptChooserSchema.FilterRow Filter)
        {
            return CustomerReceiptFinderFacade.SelectReceipts(Filter);
        }
        /// <summary>
        /// Returns the products of one receipt, with IsAllowedTaxChange typed as int.
        /// </summary>
        public DataSet FindProducts(int ReceiptID)
        {
            return CustomerReceiptFinderFacade.SelectProducts(ReceiptID);
        }
        #endregion
    }
}

/*
 * Queries one receipt-finder service in two modes and tells them apart by a ServiceMode row added
 * to every request. Receipt search copies a caller's filter row into a fresh
 * CustomerReceiptChooserSchema, while product lookup sends a single receipt id. Both merge the
 * reply into a new typed schema for the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ValnoLia.Documents.Contract.Sale;

namespace ValnoLia.Documents.Client.Common.Sale
{
    internal class CustomerReceiptFinderFacade
    {
        private const string service_ReceiptFinder = "BF28884C-707C-4AA5-8D02-DD688F0A9DB1";
        /// <summary>
        /// Mode values written into the ServiceMode row: 0 selects receipts, 1 selects the products
        /// of one receipt.
        /// </summary>
        private const int ModeSelectReceipts = 0;
        private const int ModeSelectProducts = 1;

        #region Private Methods

        private static void SetMode(CustomerReceiptChooserSchema Set, int Mode) 
        {
            CustomerReceiptChooserSchema.ServiceModeRow row = Set.ServiceMode.NewRow() as CustomerReceiptChooserSchema.ServiceModeRow;
            row.Mode = Mode;
            Set.ServiceMode.AddServiceModeRow(row);
        }

        #endregion

        #region Internal Methods

        internal static CustomerReceiptChooserSchema SelectReceipts(CustomerReceiptChooserSchema.FilterRow Filter)
        { 
            CustomerReceiptChooserSchema request = new CustomerReceiptChooserSchema();
            // The values are copied because a DataRow cannot be added to a second table; Rows.Add
            // with the array builds a new row instead.
            object [] values = (object [])Filter.ItemArray.Clone();

            request.Filter.Rows.Add(values);
            // Both casts require DateTime values, so a DBNull date in the filter throws
            // InvalidCastException here.
            request.Filter.Rows[0]["DateFrom"] = (DateTime)request.Filter.Rows[0]["DateFrom"];
            request.Filter.Rows[0]["DateTo"] = (DateTime)request.Filter.Rows[0]["DateTo"];

            SetMode(request, ModeSelectReceipts);
            DataSet ds = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_ReceiptFinder, request);
            CustomerReceiptChooserSchema data = new CustomerReceiptChooserSchema();
            // Setting CreatedTS to UTC before the merge makes the merged timestamps carry UTC
            // kind.
            data.Invoices.Columns["CreatedTS"].DateTimeMode = DataSetDateTime.Utc;
            data.Merge(ds);
            return data;
        }

        internal static CustomerReceiptChooserSchema SelectProducts(int ReceiptID)
        {
            CustomerReceiptChooserSchema request = new CustomerReceiptChooserSchema();
            CustomerReceiptChooserSchema.InvoicesRow receipt = request.Invoices.NewRow() as CustomerReceiptChooserSchema.InvoicesRow;
            receipt.ID = ReceiptID;
            request.Invoices.AddInvoicesRow(receipt);

            SetMode(request, ModeSelectProducts);
            DataSet ds = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_ReceiptFinder, request);

            DataTable dtProducts = ds.Tables["Products"];

            // Clone copies only the structure. The empty copy can therefore have
            // IsAllowedTaxChange switched to int, which ADO.NET does not allow once a column holds
            // data; ImportRow then stores each row into the int column.
            DataTable dtProducts2 = dtProducts.Clone();

            dtProducts.TableName = "Products";

            dtProducts2.Columns["IsAllowedTaxChange"].DataType = typeof(int);

            foreach (DataRow dr in dtProducts.Rows)
            {
                dtProducts2.ImportRow(dr);
            }

            // Swapping the converted table in under the same name lets the merge below see an int
            // column.
            ds.Tables.Remove("Products");
            ds.Tables.Add(dtProducts2);

            CustomerReceiptChooserSchema data = new CustomerReceiptChooserSchema();
            data.Merge(ds);
            return data;
        }

        #endregion
    }
}

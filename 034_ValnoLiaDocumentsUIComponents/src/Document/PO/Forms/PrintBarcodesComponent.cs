/*
 * Opens the barcode printing form for a document ID, a PurchaseOrderReceiving or an STShipping.
 * Each overload creates a new form and shows it modelessly, so the call returns at once.
 */
using System;
using ValnoLia.Documents.Processes.PurchaseOrder;
using ValnoLia.Documents.Processes.StoreTransfer;

namespace ValnoLia.Documents.UI.Components.Document.PO.Forms
{
    public static class PrintBarcodesComponent
    {
        /// <summary>
        /// Each call opens a separate window; no existing form is reused.
        /// </summary>
        public static void ShowPrintBarcodesForm(Guid DocumentID)
        {
            PrintBarcodesForm form = new PrintBarcodesForm(DocumentID);
            form.Show();
        }

        public static void ShowPrintBarcodesForm(PurchaseOrderReceiving Receiving)
        {
            PrintBarcodesForm form = new PrintBarcodesForm(Receiving);
            form.Show();
        }

        public static void ShowPrintBarcodesForm(STShipping Shipping)
        {
            PrintBarcodesForm form = new PrintBarcodesForm(Shipping);
            form.Show();
        }
    }
}

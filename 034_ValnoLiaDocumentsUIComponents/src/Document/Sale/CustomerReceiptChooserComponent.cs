/*
 * Shows a receipt chooser dialog and hands back the chosen document. The static constructor
 * registers CustomerReceiptChooserViewer with RegularFormFactory for the document type. Open then
 * creates the document, optionally pre-fills its filter, and shows it semi-modally. It returns the
 * document only when the dialog ends with OK. A cancelled dialog and a caught exception both
 * return null, and the exception is first passed to WorkspaceCore.HandleException.
 */
using System;
using ValnoLia.Documents.Contract.Sale;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.Document.Sale
{
    public class CustomerReceiptChooserComponent
    {
        static CustomerReceiptChooserComponent()
        {
            // The document form opens the viewers registered for their documents.
            RegularFormFactory.AddViewer(typeof(CustomerReceiptChooserDocument), typeof(CustomerReceiptChooserViewer));
        }

        // Methods

        public CustomerReceiptChooserDocument Open(System.Windows.Forms.Form ParentForm, 
			string ReceiptNum, int ProductID, int BundleID)
        {
            try
            {
                CustomerReceiptChooserDocument document =
                    RegularFormFactory.CreateDocument(typeof(CustomerReceiptChooserDocument))
                    as CustomerReceiptChooserDocument;

                // ProductID and BundleID are applied only together with a non-empty receipt
                // number, so the -1 values from the short overload never reach the filter.
                if ((ReceiptNum != null) && (ReceiptNum.Length > 0))
                {
                    document.GetFilter().ReceiptNum = ReceiptNum;
					document.GetFilter().ProductID = ProductID;
					document.GetFilter().BundleID = BundleID;
                }
              
                // The dialog call needs a ref object, so the document goes through a local, and
                // the typed reference is what gets returned.
                object DocGen = document;
                if (RegularFormFactory.ShowSemiModalDialog(ref DocGen, ParentForm) == System.Windows.Forms.DialogResult.OK)
                    return document;
                else
                    return null;
            }
            catch (Exception E)
            {
                WorkspaceCore.HandleException(E);
                return null;
            }
        }

		public CustomerReceiptChooserDocument Open(System.Windows.Forms.Form ParentForm)
		{
			// An empty receipt number leaves the constructor's default filter untouched.
			return Open(ParentForm, string.Empty, -1, -1);
		}
	}

}

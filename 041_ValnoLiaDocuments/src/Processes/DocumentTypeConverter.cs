/*
 * Translates between the DocumentTypes enumeration and the integer type codes defined as constants
 * on DocumentFactory, in both directions, through two GetType overloads. The enum-to-code overload
 * is a switch that returns -1 for any enum value it has no case for. The code-to-enum overload
 * tests the constants one after another and returns DocumentTypes.Unknown when none matches. The
 * two are not exact inverses: ReceiveItems also reads as Receiving, but Receiving always converts
 * back to PO_Receiving. Document classes such as STApproval call the enum-to-code overload to
 * stamp the DocumentType of their header.
 */
namespace ValnoLia.Documents.Processes 

{
	
	public class DocumentTypeConverter
	{
	  
	    public static int GetType(DocumentTypes docType)
	    {
	        // Each listed value maps to exactly one code; DocumentTypes.Unknown has no case here
	        // and falls through to the -1 below.
	        switch (docType)
	        {
                case DocumentTypes.Ordering: return DocumentFactory.PO_Ordering;
                case DocumentTypes.Approving: return DocumentFactory.PO_Approving;
                case DocumentTypes.Receiving: return DocumentFactory.PO_Receiving;
                case DocumentTypes.Billing: return DocumentFactory.PO_Billing;
	            case DocumentTypes.ReturnRequest: return DocumentFactory.RTV_Request;
	            case DocumentTypes.ReturnApproval: return DocumentFactory.RTV_Approving;
	            case DocumentTypes.ReturnShipping: return DocumentFactory.RTV_Shiping;
	            case DocumentTypes.VendorCredit: return DocumentFactory.RTV_VendorCredit;
                case DocumentTypes.VendorInvoice: return DocumentFactory.RTV_VendorInvoice;
                case DocumentTypes.ReturnReceive: return DocumentFactory.RTV_Receive;

                case DocumentTypes.InvCount: return DocumentFactory.InvCount;
                case DocumentTypes.InvReconciliation: return DocumentFactory.InvReconciliation;
                case DocumentTypes.InvAdjustmentAdd: return DocumentFactory.InvAdjustmentAdd;
                case DocumentTypes.InvAdjustmentSub: return DocumentFactory.InvAdjustmentSub;
                case DocumentTypes.StockMaintenance: return DocumentFactory.StockMaintenance;


                case DocumentTypes.ST_Request: return DocumentFactory.ST_Request;
                case DocumentTypes.ST_Approval: return DocumentFactory.ST_Approval;
                case DocumentTypes.ST_Shipping: return DocumentFactory.ST_Shipping;
                case DocumentTypes.ST_Receiving: return DocumentFactory.ST_Receiving;
                case DocumentTypes.InvoicingCustomerRequest:return DocumentFactory.InvoicingCustomerRequest;
                case DocumentTypes.InvoicingCustomerInvoice:return DocumentFactory.InvoicingCustomerInvoice;
	        }
            // Callers receive -1 for any enum value without a case, so a new document type needs a
            // case here and a matching branch in the overload below, or it converts to -1 one way
            // and to Unknown the other.
            return -1;
	    }

        public static DocumentTypes GetType(int docType)
        {
            // The tests run top to bottom and the first equal constant wins, so if two
            // DocumentFactory constants ever shared a value, the enum tested earlier would be
            // returned.
            if (DocumentFactory.PO_Ordering == docType)
                return DocumentTypes.Ordering;

            if (DocumentFactory.PO_Approving == docType)
                return DocumentTypes.Approving;

            // Two codes collapse onto Receiving: a ReceiveItems code read here and converted back
            // yields PO_Receiving, so the original code is not preserved.
            if (DocumentFactory.PO_Receiving == docType || DocumentFactory.ReceiveItems == docType)
                return DocumentTypes.Receiving;

            if (DocumentFactory.PO_Billing == docType)
                return DocumentTypes.Billing;

            if (DocumentFactory.RTV_Request == docType)
                return DocumentTypes.ReturnRequest;

            if (DocumentFactory.RTV_Approving == docType)
                return DocumentTypes.ReturnApproval;

            if (DocumentFactory.RTV_Shiping == docType)
                return DocumentTypes.ReturnShipping;

            if (DocumentFactory.RTV_VendorCredit == docType)
                return DocumentTypes.VendorCredit;

            if (DocumentFactory.RTV_VendorInvoice == docType)
                return DocumentTypes.VendorInvoice;

            if (DocumentFactory.RTV_Receive == docType)
                return DocumentTypes.ReturnReceive;

            if (DocumentFactory.InvCount == docType)
                return DocumentTypes.InvCount;

            if (DocumentFactory.InvReconciliation == docType)
                return DocumentTypes.InvReconciliation;

            if (DocumentFactory.InvAdjustmentAdd == docType)
                return DocumentTypes.InvAdjustmentAdd;

            if (DocumentFactory.InvAdjustmentSub == docType)
                return DocumentTypes.InvAdjustmentSub;

            if (DocumentFactory.StockMaintenance == docType)
                return DocumentTypes.StockMaintenance;

            if (DocumentFactory.ST_Request == docType)
                return DocumentTypes.ST_Request;
            
            if (DocumentFactory.ST_Approval == docType)
                return DocumentTypes.ST_Approval;
            
            if (DocumentFactory.ST_Shipping == docType)
                return DocumentTypes.ST_Shipping;
            
            if (DocumentFactory.ST_Receiving == docType)
                return DocumentTypes.ST_Receiving;

            if (DocumentFactory.InvoicingCustomerRequest == docType)
                return DocumentTypes.InvoicingCustomerRequest;

            if (DocumentFactory.InvoicingCustomerInvoice == docType)
                return DocumentTypes.InvoicingCustomerInvoice;


            // Any code that matches none of the tests above ends up here.
            return DocumentTypes.Unknown;
        }
	}
	
}
